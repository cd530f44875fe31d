/*
 * Shows the handles that one process holds in a sortable, owner-drawn list and keeps that list
 * current across refreshes. ListHandles asks FuncDll for the process's handle table and reads each
 * entry through GetHandle. It reuses rows that are already shown, removes rows not seen again, and
 * then hands the updated list to Main.HandleMon.CheckHandles. Each row is tagged with a HandleData
 * value that records whether the current pass saw it and whether it is new, and the subitem
 * painter turns new rows blue. The Find box searches the rows below the selection, and Close
 * Handle passes the selected handle value and Main.Proc.Id back to FuncDll.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Debug_Tray
{
    public partial class frmHandle : Form
    {
        /// <summary>
        /// Per-row state kept in ListViewItem.Tag. Because it is a struct, the Tag holds a boxed
        /// copy, so changing a field means unboxing it, editing it and assigning it back.
        /// </summary>
        public struct HandleData
        {
            /// <summary>
            /// Set once the current ListHandles pass has seen the row; rows still false after the
            /// pass are removed.
            /// </summary>
            public bool Checked;
            /// <summary>
            /// Paints the row blue. Every row is reset to false at the start of each pass, so a row
            /// stays blue for one refresh only.
            /// </summary>
            public bool IsNew;
        }
  
        /// <summary>
        /// Owner form. ListHandles, the buttons and the Find box all dereference it, so it must be
        /// assigned before any of them run.
        /// </summary>
        public frmMain Main ;
        /// <summary>
        /// Re-entry guard for ListHandles, which lets other messages run through
        /// Application.DoEvents while it reads handles.
        /// </summary>
        public bool Running;
        private ListViewColumnSorter lvwColumnSorter;

        [DllImport("FuncDll.dll")]
        private static extern bool GetHandleList(int PID);

        [DllImport("FuncDll.dll", CharSet = CharSet.Unicode)]
        private static extern bool GetHandle(int PID, ref int value, StringBuilder Type, StringBuilder Data);

        [DllImport("FuncDll.dll")]
        private static extern void FreeHandleList();

        [DllImport("FuncDll.dll")]
        private static extern void ClosePIDHandle(int Handle, int PID);

        public frmHandle()
        {
            InitializeComponent();

            // Assigning the sorter lets LstHandle_ColumnClick change its column and order and then
            // call Sort.
            lvwColumnSorter = new ListViewColumnSorter();
            this.LstHandle.ListViewItemSorter = lvwColumnSorter;
        }

        private void frmHandle_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Hiding instead of closing keeps this instance and its rows alive for Main and the
            // monitor to reuse.
            e.Cancel = true;
            this.Hide();
        }

        public void CleanList()
        {
            LstHandle.Items.Clear();
        }

        /// <summary>
        /// Linear scan that returns the index of the first row whose handle, type and data text all
        /// compare equal to the given strings, or -1 when no row does. Because it runs once per
        /// entry, each refresh costs rows times entries.
        /// </summary>
        public int GetIndex(string Cap, string Sub1, string Sub2)
        {
            for (int i = 0; i < LstHandle.Items.Count; i++)
            {
                if (LstHandle.Items[i].SubItems[0].Text.CompareTo(Cap) == 0)
                    if (LstHandle.Items[i].SubItems[1].Text.CompareTo(Sub1) == 0)
                        if (LstHandle.Items[i].SubItems[2].Text.CompareTo(Sub2) == 0)
                            return i;
            }
            return -1;
        }


        /// <summary>
        /// HandleCount sets how many entries are read from the list that GetHandleList builds.
        /// FreeHandleList runs afterwards whether or not the build succeeded.
        /// </summary>
        public void ListHandles(int PID, int HandleCount)
        {
            if (Running) return;
            Running = true;

            LstHandle.BeginUpdate();

            // Mark phase: every existing row starts as unseen and not new.
            for (int i = 0; i < LstHandle.Items.Count; i++)
            {
                HandleData RowData = new HandleData();
                RowData.Checked = false;
                RowData.IsNew = false;
                LstHandle.Items[i].Tag = RowData;
            }

            if (GetHandleList(PID) == true)
            {
                int Handle = 0;
                StringBuilder Type = new StringBuilder(14);
                StringBuilder Data = new StringBuilder(4096);

                for (int i = 0; i < HandleCount; i++)
                {
                    GetHandle(PID, ref Handle, Type, Data);

                    // Entries with empty data are skipped only when the options checkbox
                    // ChkIgnoreHand is ticked.
                    if (Data.Length != 0 || Main.Opt.ChkIgnoreHand.Checked == false)
                    {
                        ListViewItem lvItem = new ListViewItem();

                        lvItem.Text = Handle.ToString();
                        lvItem.SubItems.Add(Type.ToString());
                        lvItem.SubItems.Add(Data.ToString());

                        // Example: handle 44 with type File and the same data as an existing row
                        // returns that row's index, so the row is kept rather than added a second
                        // time.
                        int Idx = GetIndex(Handle.ToString(), Type.ToString(), Data.ToString());
                        if (Idx == -1)
                        {
                            HandleData RowData = new HandleData();
                            RowData.Checked = true;
                            // New rows are flagged for blue only when Main.SaveOldHand is set.
                            if (Main.SaveOldHand)
                                RowData.IsNew = true;
                            else
                                RowData.IsNew = false;
                            lvItem.Tag = RowData;

                            LstHandle.Items.Add(lvItem);
                        }
                        else
                        {
                            // Only Checked changes here, so an existing row keeps the IsNew value
                            // of false it got in the mark phase.
                            HandleData RowData = (HandleData)LstHandle.Items[Idx].Tag;
                            RowData.Checked = true;
                            LstHandle.Items[Idx].Tag = RowData;
                        }

                        // The same three buffers are reused for the next entry, so they are
                        // emptied after each row is handled.
                        Handle = 0;
                        Type.Length = 0;
                        Data.Length = 0;

                        // Keeps the window responsive while a long handle table is read.
                        Application.DoEvents();
                    }
                }
            }
            FreeHandleList();

            // Sweep phase. It runs backwards so RemoveAt does not shift the rows still to be
            // visited.
            for (int i = LstHandle.Items.Count - 1; i >= 0; i--)
            {
                HandleData RowData = (HandleData)LstHandle.Items[i].Tag;
                if (RowData.Checked == false)
                    LstHandle.Items.RemoveAt(i);
            }
            LstHandle.EndUpdate();

            Running = false;

            // Called after the sweep and after Running is cleared, so the monitor sees only the
            // rows from this pass.
            Main.HandleMon.CheckHandles(Main, this);
        }

        private void frmHandle_Resize(object sender, EventArgs e)
        {
            // Keeps 12-pixel margins beside the list and reserves the bottom strip for the button
            // row, whose Top is measured from the outer window height.
            LstHandle.Width = ClientRectangle.Right - 24 ;
            LstHandle.Height = ClientRectangle.Bottom - 60;
            BtnClose.Top = this.Height - 61;
            BtnHandMon.Top = this.Height - 61;
            LblFind .Top = this.Height - 51 ;
            TxtFind.Top = this.Height - 58;

        }

        private void BtnHandMon_Click(object sender, EventArgs e)
        {
            Main.HandleMon .Show();
        }

        private void LstHandle_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
        }

        private void LstHandle_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            // Rows without a Tag are drawn in their default colour.
            if (e.Item.Tag != null)
                if (((HandleData)e.Item.Tag).IsNew) 
                    e.SubItem.ForeColor = System.Drawing.Color.Blue;
            e.DrawText();
        }


        private void LstHandle_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            // Only the focus rectangle is painted here; the text of every column is drawn by
            // LstHandle_DrawSubItem.
            e.DrawFocusRectangle();
        }

        private void TxtFind_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Text containing both "T(" and "F(" is a typed query: a row must have exactly
                // that type and data that contains any one of the comma-separated terms. Any other
                // text is a plain substring search over all three columns.
                if (TxtFind.Text.IndexOf("T(") != -1 && TxtFind.Text.IndexOf("F(") != -1)
                {
                    int idx;
                    int j;

                    // When no row is selected the search starts at the top. It does not wrap
                    // around, and a miss leaves the selection as it was.
                    if (LstHandle.SelectedItems.Count == 0) idx = 0;
                    else idx = LstHandle.SelectedItems[0].Index + 1;
                    
                    StringBuilder FindType = new StringBuilder();
                    // The type is the text between "T(" and the next ")".
                    int start = TxtFind.Text.IndexOf("T(") + 2;
                    // Example: for "T(File) F(ab)", start is 2 and the next ")" is at 6, so
                    // FindType becomes "File".
                    FindType.Append (TxtFind.Text.Substring(start, TxtFind.Text.IndexOf(")", start) - start));

                    StringBuilder FindData = new StringBuilder();
                    int pos = TxtFind.Text.IndexOf("F(");
                    // Takes the text after "F(" up to the next ")", or to the end when there is none.
                    int end = TxtFind.Text.IndexOf(")", pos);
                    if (end == -1) end = TxtFind.Text.Length;
                    // In the same example pos is 8 and end is 12, so Substring(10, 2) gives "ab".
                    FindData.Append(TxtFind.Text.Substring(pos + 2, end - pos - 2));
                    FindData.Append(",");

                    // Searching starts after the selected row, so pressing Enter again finds the
                    // next matching row.
                    for (int i = idx; i < LstHandle.Items.Count; i++)
                    {
                        //loop thru the list of strings to find
                        for (j = 0; Main.GetParam(FindData.ToString(), j, ',') != ""; j++)
                        {
                            // The type must match exactly, while the data only has to contain the
                            // term; the first matching row wins.
                            if (LstHandle.Items[i].SubItems[1].Text == FindType.ToString())
                                if (LstHandle.Items[i].SubItems[2].Text.IndexOf(Main.GetParam(FindData.ToString(), j, ',')) != -1)
                                {
                                    // With MultiSelect off, selecting this row replaces the
                                    // previous selection, so the next Enter resumes the search
                                    // from here.
                                    LstHandle.Items[i].Selected = true;
                                    LstHandle.Items[i].Focused = true;
                                    LstHandle.Items[i].EnsureVisible();
                                    return;
                                }
                        }
                    }
                }
                else
                {
                    int idx;
                    if (LstHandle.SelectedItems.Count == 0) idx = 0;
                    else idx = LstHandle.SelectedItems[0].Index + 1;

                    for (int i = idx; i < LstHandle.Items.Count; i++)
                    {
                        // Case-sensitive substring test on the handle, type and data columns.
                        if (LstHandle.Items[i].Text.IndexOf(TxtFind.Text) != -1 ||
                            LstHandle.Items[i].SubItems[1].Text.IndexOf(TxtFind.Text) != -1 ||
                            LstHandle.Items[i].SubItems[2].Text.IndexOf(TxtFind.Text) != -1)
                        {
                            LstHandle.Items[i].Selected = true;
                            LstHandle.Items[i].Focused = true;
                            LstHandle.Items[i].EnsureVisible();
                            return;
                        }
                    }
                }
            }
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            if (LstHandle.SelectedItems.Count == 0) return;
            // The handle value is parsed back from the decimal text that ListHandles wrote. The
            // list is not refreshed here, so the row stays until the next pass.
            ClosePIDHandle(Convert.ToInt32(LstHandle.SelectedItems[0].SubItems[0].Text), Main.Proc.Id);
        }

        private void LstHandle_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Determine if clicked column is already the column that is being sorted.
            if (e.Column == lvwColumnSorter.SortColumn)
            {
                // Reverse the current sort direction for this column.
                if (lvwColumnSorter.Order == SortOrder.Ascending)
                {
                    lvwColumnSorter.Order = SortOrder.Descending;
                }
                else
                {
                    lvwColumnSorter.Order = SortOrder.Ascending;
                }
            }
            else
            {
                // Set the column number that is to be sorted; default to ascending.
                lvwColumnSorter.SortColumn = e.Column;
                lvwColumnSorter.Order = SortOrder.Ascending;
            }

            // Perform the sort with these new sort options.
            this.LstHandle.Sort();
        }
    }
}
