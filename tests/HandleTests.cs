/*
 * Drives the handle list, its search box, its close button and the handle monitor against a
 * sleeping process that holds two known files open. Each test builds its own bar and fires private
 * handlers through the helper's reflection calls. It then checks the rows, their tags and the
 * notifications that result. ListHandles always gets the process id and a handle count, and in
 * these tests the number of rows follows that count. Rules are checked again on a second bar, so
 * the test relies on the helper clearing Settings.ini before each test.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Debug_Tray;
using Xunit;

namespace DebugTray.Tests
{
    public class HandleTests : Helper
    {
        /// <summary>
        /// Set by each test or by StartListed, and read by Row, Enter and AddRule, so those helpers
        /// must run after it is assigned.
        /// </summary>
        private frmMain Main;

        /// <summary>
        /// Opens the handle window through the bar's label handler and lists every descriptor the
        /// target has, so rows for a-file (fd 3) and b-file (fd 4) are present.
        /// </summary>
        private ListView StartListed()
        {
            StartTarget("a-file", "b-file");
            Main = NewBar();
            Call(Main, "LblHand_Click", null, EventArgs.Empty);
            Main.Handles.ListHandles(Target.Id, FdCount(Target));
            return Main.Handles.LstHandle;
        }

        private ListViewItem Row(string Data)
        {
            // Matches on the third column, the handle's path. Single throws when no row or more
            // than one row ends with Data, which fails the test.
            return Main.Handles.LstHandle.Items.Cast<ListViewItem>().Single(Item => Item.SubItems[2].Text.EndsWith(Data));
        }

        private void Enter(string Find)
        {
            Get<TextBox>(Main.Handles, "TxtFind").Text = Find;
            // A carriage-return key press stands in for Enter, which makes the handler run the
            // search held in TxtFind.
            Call(Main.Handles, "TxtFind_KeyPress", null, new KeyPressEventArgs('\r'));
        }

        private void AddRule(string Type, string Data)
        {
            // A null Type leaves the combo box with no selection, which lets a test add a rule
            // that has no type.
            Get<ComboBox>(Main.HandleMon, "CmbType").SelectedItem = Type;
            Get<TextBox>(Main.HandleMon, "TxtData").Text = Data;
            Call(Main.HandleMon, "BtnAdd_Click", null, EventArgs.Empty);
        }

        [Fact]
        public void ListingMarksNewRowsAndLeavesOutEmptyOnes()
        {
            StartTarget("a-file", "b-file");
            Main = NewBar();
            Main.Opt.ChkIgnoreHand.Checked = false;
            int Count = FdCount(Target);
            // One below the real count; the test expects exactly that many rows, with b-file (fd
            // 4) missing, since b-file is later flagged as new.
            Main.Handles.ListHandles(Target.Id, Count - 1);
            Assert.Equal(Count - 1, Main.Handles.LstHandle.Items.Count);

            Call(Main, "LblHand_DoubleClick", null, EventArgs.Empty);
            // One above the real count adds a row with an empty path and the number "0", which the
            // Single check below expects exactly once.
            Main.Handles.ListHandles(Target.Id, Count + 1);
            Assert.Equal(Count + 1, Main.Handles.LstHandle.Items.Count);
            Assert.Equal("File", Row("/a-file").SubItems[1].Text);
            Assert.Equal(Path.Combine(Dir, "b-file"), Row("/b-file").SubItems[2].Text);
            // StartTarget opens each file at descriptor i + 3, so b-file, the second file, is 4.
            Assert.Equal("4", Row("/b-file").Text);
            Assert.False(((frmHandle.HandleData)Row("/a-file").Tag).IsNew);
            Assert.True(((frmHandle.HandleData)Row("/b-file").Tag).IsNew);
            Assert.Single(Main.Handles.LstHandle.Items.Cast<ListViewItem>(), Item => Item.SubItems[2].Text == "" && Item.Text == "0");

            // With the ignore option ticked, the same oversized count yields only the real
            // descriptors, and the empty row is left out.
            Main.Opt.ChkIgnoreHand.Checked = true;
            Main.Handles.ListHandles(Target.Id, Count + 1);
            Assert.Equal(Count, Main.Handles.LstHandle.Items.Count);
            Assert.DoesNotContain(Main.Handles.LstHandle.Items.Cast<ListViewItem>(), Item => Item.SubItems[2].Text == "");
            Main.Close();
        }

        [Fact]
        public void ColumnClickSortsAndReverses()
        {
            ListView List = StartListed();
            // Column 0 holds the descriptor number. The first click sorts it ascending and a
            // second click on the same column reverses it.
            Call(Main.Handles, "LstHandle_ColumnClick", null, new ColumnClickEventArgs(0));
            int[] Numbers = List.Items.Cast<ListViewItem>().Select(Item => int.Parse(Item.Text)).ToArray();
            Assert.Equal(Numbers.OrderBy(N => N), Numbers);
            Call(Main.Handles, "LstHandle_ColumnClick", null, new ColumnClickEventArgs(0));
            Numbers = List.Items.Cast<ListViewItem>().Select(Item => int.Parse(Item.Text)).ToArray();
            Assert.Equal(Numbers.OrderByDescending(N => N), Numbers);
            // A click on a different column sorts it ascending, here by path, compared ordinal and
            // case-insensitive.
            Call(Main.Handles, "LstHandle_ColumnClick", null, new ColumnClickEventArgs(2));
            string[] Data = List.Items.Cast<ListViewItem>().Select(Item => Item.SubItems[2].Text).ToArray();
            Assert.Equal(Data.OrderBy(S => S, StringComparer.OrdinalIgnoreCase), Data);
            Main.Close();
        }

        [Fact]
        public void FindSelectsTextAndTypeWithDataRows()
        {
            ListView List = StartListed();
            // Entering the same plain text twice steps from the first match to the next one:
            // a-file, then b-file.
            Enter("-file");
            Assert.EndsWith("/a-file", List.SelectedItems[0].SubItems[2].Text);
            Enter("-file");
            Assert.EndsWith("/b-file", List.SelectedItems[0].SubItems[2].Text);

            // The combined query below starts with nothing selected. It is expected to select
            // exactly one row per Enter and move to the next match on a repeat.
            List.SelectedItems.Clear();
            Enter("T(File)F(nothing,-file)");
            Assert.Equal(new[] { Row("/a-file") }, List.SelectedItems.Cast<ListViewItem>());
            Enter("T(File)F(nothing,-file)");
            Assert.Equal(new[] { Row("/b-file") }, List.SelectedItems.Cast<ListViewItem>());
            Main.Close();
        }

        [Fact]
        public void CloseHandleClosesItInsideTheProcess()
        {
            ListView List = StartListed();
            // The bar is pointed at the target first. With no row selected, the close button must
            // leave the descriptor count alone.
            Pick(Main, Target);
            int Count = FdCount(Target);
            Call(Main.Handles, "BtnClose_Click", null, EventArgs.Empty);
            Assert.Equal(Count, FdCount(Target));

            Row("/a-file").Selected = true;
            Call(Main.Handles, "BtnClose_Click", null, EventArgs.Empty);
            // fd 3 is a-file's descriptor, so its /proc entry vanishing shows the close happened
            // inside the target.
            Assert.False(File.Exists("/proc/" + Target.Id + "/fd/3"));
            Assert.Equal(Count - 1, FdCount(Target));
            Main.Handles.ListHandles(Target.Id, Count - 1);
            Assert.DoesNotContain(List.Items.Cast<ListViewItem>(), Item => Item.SubItems[2].Text.EndsWith("/a-file"));
            Main.Close();
        }

        [Fact]
        public void MonitorRulesAreAddedDeletedAndKept()
        {
            Main = NewBar();
            Call(Main, "LblHand_Click", null, EventArgs.Empty);
            Call(Main.Handles, "BtnHandMon_Click", null, EventArgs.Empty);
            ListView Rules = Main.HandleMon.LstMon;
            // A rule with empty data and one with no type are both rejected, so the list stays
            // empty until the valid pair.
            AddRule("File", "");
            AddRule(null, "data");
            Assert.Empty(Rules.Items);
            AddRule("File", "log");
            AddRule("Event", "*");
            Assert.Equal(2, Rules.Items.Count);
            // A successful add clears the data box.
            Assert.Equal("", Get<TextBox>(Main.HandleMon, "TxtData").Text);

            // With no rule selected, delete removes nothing.
            Call(Main.HandleMon, "BtnDel_Click", null, EventArgs.Empty);
            Assert.Equal(2, Rules.Items.Count);
            Rules.Items[1].Selected = true;
            Call(Main.HandleMon, "BtnDel_Click", null, EventArgs.Empty);
            Assert.Single(Rules.Items);
            Rules.Items[0].Checked = true;
            // Closing the bar saves the remaining rule and its tick. The new bar below must read
            // back the same type, data and checked state.
            Main.Close();

            Main = NewBar();
            Rules = Main.HandleMon.LstMon;
            Assert.Single(Rules.Items);
            Assert.True(Rules.Items[0].Checked);
            Assert.Equal("File", Rules.Items[0].SubItems[1].Text);
            Assert.Equal("log", Rules.Items[0].SubItems[2].Text);
            Main.Close();
        }

        [Fact]
        public void NotificationsListMatchesOfTickedRules()
        {
            StartListed();
            AddRule("File", "a-file");
            AddRule("File", "b-file");
            AddRule("Event", "*");
            // Only the first rule (File, a-file) is ticked, so only a-file's row is expected in
            // the notification list after relisting.
            Main.HandleMon.LstMon.Items[0].Checked = true;
            Main.Handles.ListHandles(Target.Id, FdCount(Target));
            frmNoti Noti = Main.HandleMon.Noti;
            Assert.True(Noti.Visible);
            Assert.Equal(new[] { Row("/a-file").Text }, Noti.LstNoti.Items.Cast<ListViewItem>().Select(Item => Item.Text));

            Main.HandleMon.LstMon.Items[0].Checked = false;
            AddRule("File", "*");
            // Index 3 is the File "*" rule just added. With it alone ticked, every File row is
            // expected to be notified.
            Main.HandleMon.LstMon.Items[3].Checked = true;
            Main.Handles.ListHandles(Target.Id, FdCount(Target));
            Assert.Equal(Main.Handles.LstHandle.Items.Cast<ListViewItem>().Count(Item => Item.SubItems[1].Text == "File"), Noti.LstNoti.Items.Count);

            ListViewItem Last = Noti.LstNoti.Items[Noti.LstNoti.Items.Count - 1];
            Last.Selected = true;
            // Double-clicking a notification focuses the matching row in the handle list, compared
            // here by descriptor number.
            Call(Noti, "LstNoti_DoubleClick", null, EventArgs.Empty);
            Assert.Equal(Last.Text, Main.Handles.LstHandle.FocusedItem.Text);

            // Closing the notification window clears the monitor's reference. The next listing
            // makes a new window that reuses the position of the old one.
            Noti.Left = 31;
            Noti.Close();
            Assert.Null(Main.HandleMon.Noti);
            Main.Handles.ListHandles(Target.Id, FdCount(Target));
            Assert.NotSame(Noti, Main.HandleMon.Noti);
            Assert.Equal(31, Main.HandleMon.Noti.Left);
            Main.Close();
        }
    }
}
