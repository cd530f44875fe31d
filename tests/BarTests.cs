/*
 * xUnit tests that build a frmMain through Helper, call its handlers by name and read its controls
 * by name. They check label texts, layout, hiding and scrolling, the tray menu, and what
 * Settings.ini holds before start and after exit. Several tests start a target process and pick it
 * in the bar before reading its counters, and each test closes or exits the bar at its end.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Debug_Tray;
using Xunit;

namespace DebugTray.Tests
{
    public class BarTests : Helper
    {
        [Fact]
        public void PickedProcessIsMonitoredUntilItEnds()
        {
            StartTarget();
            frmMain Main = NewBar();
            Pick(Main, Target);
            Assert.Equal("Status: Monitoring", Text(Main, "LblStat"));
            Assert.Matches(@"^Threads: [1-9]\d*$", Text(Main, "LblThread"));
            Assert.Equal("Handles: 0", Text(Main, "LblHand"));
            Assert.Matches(@"^Memory: [\d,]+k$", Text(Main, "LblMem"));
            Assert.NotEqual("Memory: 0k", Text(Main, "LblMem"));
            Assert.Matches(@"^Modules: [1-9]\d*$", Text(Main, "LblMod"));
            Label Stat = Get<Label>(Main, "LblStat");
            // LblThread must start 6 pixels after LblStat's right edge.
            Assert.Equal(Stat.Left + Stat.Width + 6, Get<Label>(Main, "LblThread").Left);

            Target.Kill();
            Target.WaitForExit();
            // One timer tick after the target exits must turn the status to not active and zero
            // the counters.
            Tick(Main);
            Assert.Equal("Status: Process not Active", Text(Main, "LblStat"));
            Assert.Equal("Threads: 0", Text(Main, "LblThread"));
            Assert.Equal("Memory: 0k", Text(Main, "LblMem"));
            Assert.Equal("Modules: 0", Text(Main, "LblMod"));
            Main.Close();
        }

        [Fact]
        public void StartPlacesBarAndReadsSettings()
        {
            // HandleMonData rows are checked|type|name|; ChkIgnoreHand is expected checked even
            // though this file has no IgnoreHand key.
            WriteIni("[GUI]\nSlide=False\n[Threads]\nLeft=33\nWidth=300\n[Modules]\nTop=44\n" +
                "[HandleMonData]\n0=True|File|abc|\n1=False|Event|*|\n");
            frmMain Main = NewBar();
            frmMain.Rect Area = WorkArea();
            // The bar spans the whole work area width from x 0 and sits on the work area's bottom
            // edge.
            Assert.Equal(0, Main.Left);
            Assert.Equal(Area.Right, Main.Width);
            Assert.Equal(Area.Bottom, Main.Top + Main.Height);
            Assert.True(Main.TrayIcon.Visible);
            Assert.False(Main.Opt.ChkSlide.Checked);
            Assert.True(Main.Opt.ChkIgnoreHand.Checked);
            Assert.Equal(33, Main.Threads.Left);
            Assert.Equal(300, Main.Threads.Width);
            Assert.Equal(44, Main.Modules.Top);
            // The first field sets the checkbox, and the next two fill SubItems 1 and 2.
            Assert.Equal(2, Main.HandleMon.LstMon.Items.Count);
            Assert.True(Main.HandleMon.LstMon.Items[0].Checked);
            Assert.Equal("abc", Main.HandleMon.LstMon.Items[0].SubItems[2].Text);
            Assert.False(Main.HandleMon.LstMon.Items[1].Checked);
            Assert.Equal("Event", Main.HandleMon.LstMon.Items[1].SubItems[1].Text);
            Main.Close();
        }

        [Fact]
        public void CpuLabelFollowsTheCounter()
        {
            StartTarget();
            frmMain Main = NewBar();
            Pick(Main, Target);
            Main.Opt.ChkCpu.Checked = true;
            Main.Opt.NumCpuUsage.Value = 50;
            // With the limit at 50, one tick must show a whole percent and leave TmrCpuUsage
            // disabled.
            Call(Main, "TmrCpu_Tick", null, EventArgs.Empty);
            Assert.Matches(@"^CPU: \d+%$", Text(Main, "LblCPU"));
            Assert.False(Get<Timer>(Main, "TmrCpuUsage").Enabled);
            Main.Close();
        }

        [Fact]
        public void DoubleClickTogglesBaselines()
        {
            StartTarget();
            frmMain Main = NewBar();
            Pick(Main, Target);
            foreach (string Name in new string[] { "LblHand", "LblMem", "LblMod" })
            {
                // The first double-click switches the label to three values, the last possibly
                // negative, in blue; the second goes back to one value in the normal text colour.
                Call(Main, Name + "_DoubleClick", null, EventArgs.Empty);
                Tick(Main);
                Assert.Matches(@"^\w+: [\d,]+k? - [\d,]+k? - -?[\d,]+k?$", Text(Main, Name));
                Assert.Equal(System.Drawing.Color.Blue, Get<Label>(Main, Name).ForeColor);

                Call(Main, Name + "_DoubleClick", null, EventArgs.Empty);
                Tick(Main);
                Assert.Matches(@"^\w+: [\d,]+k?$", Text(Main, Name));
                Assert.Equal(System.Drawing.SystemColors.ControlText, Get<Label>(Main, Name).ForeColor);
            }
            Main.Close();
        }

        [Fact]
        public void ArrowsScrollTheLabelsByOneItem()
        {
            frmMain Main = NewBar();
            Panel Move = Get<Panel>(Main, "PnlMove");
            int Start = Move.Left;
            Call(Main, "BtnLeft_Click", null, EventArgs.Empty);
            // Each arrow press moves PnlMove by one item's width plus a 6-pixel gap, first
            // LblProc, then CmbProc; two right presses undo both.
            Assert.Equal(Start - Get<Label>(Main, "LblProc").Width - 6, Move.Left);
            Call(Main, "BtnLeft_Click", null, EventArgs.Empty);
            Assert.Equal(Start - Get<Label>(Main, "LblProc").Width - Get<ComboBox>(Main, "CmbProc").Width - 12, Move.Left);
            Call(Main, "BtnRight_Click", null, EventArgs.Empty);
            Call(Main, "BtnRight_Click", null, EventArgs.Empty);
            Assert.Equal(Start, Move.Left);
            Main.Close();
        }

        [Fact]
        public void HideLeavesAStripAndShowBringsTheBarBack()
        {
            frmMain.Rect Area = WorkArea();
            frmMain Main = NewBar();
            Main.Opt.ChkSlide.Checked = false;
            Call(Main, "BtnHide_Click", null, EventArgs.Empty);
            Assert.True(Main.IsHidden);
            // Without sliding, hiding leaves a 14-pixel strip at the right of the work area, and
            // an arrow press restores the full bar.
            Assert.Equal(Area.Right - 14, Main.Left);
            Call(Main, "BtnLeft_Click", null, EventArgs.Empty);
            Assert.False(Main.IsHidden);
            Assert.Equal(0, Main.Left);
            Assert.Equal(Area.Right, Main.Width);

            Main.Opt.ChkSlide.Checked = true;
            Call(Main, "BtnHide_Click", null, EventArgs.Empty);
            // With sliding, the final position may land one pixel off, so ranges are checked.
            Assert.InRange(Main.Left, Area.Right - 15, Area.Right - 14);
            Call(Main, "BtnLeft_Click", null, EventArgs.Empty);
            Assert.InRange(Main.Left, 0, 1);
            Assert.True(Main.Left + Main.Width >= Area.Right);
            Main.Close();
        }

        [Fact]
        public void TrayIconShowsWindowsAndExits()
        {
            frmMain Main = NewBar();
            // A left press on the tray icon shows all three windows; closing them only hides them,
            // and the menu items show them again.
            Call(Main, "TrayIcon_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            Assert.True(Main.Threads.Visible && Main.Handles.Visible && Main.Modules.Visible);
            Main.Threads.Close();
            Main.Handles.Close();
            Main.Modules.Close();
            Assert.False(Main.Threads.Visible || Main.Handles.Visible || Main.Modules.Visible);
            Call(Main, "showThreadsToolStripMenuItem_Click", null, EventArgs.Empty);
            Call(Main, "showHandlesToolStripMenuItem_Click", null, EventArgs.Empty);
            Call(Main, "showModulesToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.True(Main.Threads.Visible && Main.Handles.Visible && Main.Modules.Visible);
            Call(Main, "exitToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.True(Main.IsDisposed);
        }

        [Fact]
        public void ExitWritesPlacesAndRules()
        {
            frmMain Main = NewBar();
            Main.Threads.Left = 21;
            Main.Handles.Height = 222;
            Main.HandleMon.Top = 23;
            Main.Modules.Width = 240;
            ListViewItem Rule = new ListViewItem();
            Rule.Checked = true;
            Rule.SubItems.Add("File");
            Rule.SubItems.Add("log");
            Main.HandleMon.LstMon.Items.Add(Rule);
            Main.Handles.ListHandles(Process.GetCurrentProcess().Id, 0);
            Main.HandleMon.Noti.Left = 25;
            // BtnClose must dispose the bar after saving each window's place under a section named
            // after it, Noti included, and each rule as a HandleMonData row.
            Call(Main, "BtnClose_Click", null, EventArgs.Empty);
            Assert.True(Main.IsDisposed);

            IniFile Ini = new IniFile();
            Ini.SetPath(IniPath);
            Assert.Equal(21, Ini.ReadInt("Threads", "Left", 0));
            Assert.Equal(222, Ini.ReadInt("Handles", "Height", 0));
            Assert.Equal(23, Ini.ReadInt("HandleMon", "Top", 0));
            Assert.Equal(240, Ini.ReadInt("Modules", "Width", 0));
            Assert.Equal(25, Ini.ReadInt("Noti", "Left", 0));
            Assert.Equal("True|File|log|", Ini.ReadString("HandleMonData", "0", ""));
            frmMain.Rect Area = WorkArea();
            // The bar's bottom is still on the work area bottom after exit.
            Assert.Equal(Main.Top + Main.Height, Area.Bottom);
        }
    }
}
