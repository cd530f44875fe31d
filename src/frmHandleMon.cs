/*
 * Holds user watch rules and matches them against the handle list after every refresh. Each rule
 * is a row in LstMon with a checkbox, a handle type and a data string, where "*" matches any data.
 * CheckHandles, called from frmHandle.ListHandles, copies every handle row that satisfies a ticked
 * rule into a frmNoti window and shows that window when at least one row matched. The window is
 * created on first use and sized from Settings.ini; closing it clears Noti, so the next check
 * builds a new one.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;


namespace Debug_Tray
{
    public partial class frmHandleMon : Form
    {
        [DllImport("user32.dll", EntryPoint = "SystemParametersInfoA")]
        private static extern int SystemParametersInfo(int uiAction, int uiParam, ref Rect pvParam,int fWinIni);
        
        /// <summary>
        /// The live notification window, or null before the first check and after frmNoti has been
        /// closed.
        /// </summary>
        public frmNoti Noti = null;

        public frmHandleMon()
        {
            InitializeComponent();
        }

        private void frmHandleMon_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = true;
            this.Hide();
        }

        private void BtnAdd_Click(object sender, EventArgs e)
        {
            if (this.CmbType.Text != "" && TxtData.Text != "") 
            {
                ListViewItem LstItem = new ListViewItem();
                // The Active column holds only the checkbox, which starts unticked, so a new rule
                // does not fire until it is ticked.
                LstItem.Text = "";
                LstItem.SubItems.Add(CmbType.Text);
                LstItem.SubItems.Add(TxtData.Text);
                LstMon.Items.Add(LstItem);
                TxtData.Text = "";
            }
        }

        private void BtnDel_Click(object sender, EventArgs e)
        {
            try
            {
                // Removes the first selected rule. With nothing selected the indexer throws, and
                // the empty catch ignores it.
                LstMon.SelectedItems[0].Remove();
            }
            catch
            {
            }
        }
        public struct Rect
        {
            public int Left,Top,Right,Bottom;
        }

        public void CheckHandles(frmMain Main,frmHandle Handles)
        {
            if (Noti == null)
            {
                Noti = new frmNoti();
                // TopMost is read from the options only when the window is created.
                Noti.TopMost = Main.Opt.ChkSubOnTop.Checked;

                Noti.Handles = Handles;
                Noti.Mon = this;

                IniFile iniFile = new IniFile();
                iniFile.SetPath(Application.StartupPath + "\\Settings.ini");


                // These are the same keys that frmNoti writes when it closes, so the window
                // reopens where it was left.
                Noti.Left = iniFile.ReadInt("Noti", "Left", 25);
                Noti.Top = iniFile.ReadInt("Noti", "Top", 25);
                Noti.Width = iniFile.ReadInt("Noti", "Width", 405);
                Noti.Height = iniFile.ReadInt("Noti", "Height", 147);
            }
            else
            {
                // A reused window is emptied so that it shows only this pass's matches.
                Noti.LstNoti.Items.Clear();             
            }


            for (int j = 0; j < Handles.LstHandle.Items.Count; j++)
            {
                for (int i = 0; i < LstMon.Items.Count; i++) 
                {
                    // The type must be equal, and the data must be "*" or contained in the
                    // handle's data. A handle that matches two ticked rules is listed twice.
                    if (LstMon.Items[i].Checked == true && Handles.LstHandle.Items[j].SubItems[1].Text == LstMon.Items[i].SubItems[1].Text)
                        if (LstMon.Items[i].SubItems[2].Text == "*" || Handles.LstHandle.Items[j].SubItems[2].Text.IndexOf(LstMon.Items[i].SubItems[2].Text) != -1) 
                        {
                            ListViewItem LstItem = new ListViewItem();
                            LstItem.Text = Handles.LstHandle.Items[j].SubItems[0].Text;
                            LstItem.SubItems.Add(Handles.LstHandle.Items[j].SubItems[1].Text);
                            LstItem.SubItems.Add(Handles.LstHandle.Items[j].SubItems[2].Text);
                            Noti.LstNoti.Items.Add(LstItem);
                        }
                }
            }

            if (Noti.LstNoti.Items.Count != 0)
            {
                Noti.Show();
            }

               
        }

        private void TxtData_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter) BtnAdd_Click(null, null);
        }


        private void frmHandleMon_Resize(object sender, EventArgs e)
        {
           
                // With the designer's 592x170 client area, BtnDel lands at 503,133, BtnAdd at
                // 420,133 and GrpAdd at 342,4, since 133/2 - 117/2 - 4 gives 4 with integer
                // division.
                BtnDel.Left = ClientSize.Width - BtnDel.Width - 14;
                BtnDel.Top = ClientSize.Height - BtnDel.Height - 14;

                BtnAdd.Left = BtnDel.Left - BtnAdd.Width - 8;
                BtnAdd.Top = BtnDel.Top;

                GrpAdd.Left = ClientSize.Width - GrpAdd.Width  - 12;
                GrpAdd.Top = BtnAdd.Top / 2 - GrpAdd.Height / 2 -4;

                // The monitor group takes the space left of GrpAdd and above the buttons, which is
                // 324 by 103 in the same example.
                GrpMon.Height = ClientSize.Height-67;
                GrpMon.Width = GrpAdd.Left - 18;

                LstMon.Height = GrpMon.Height - 25;
                LstMon.Width = GrpMon.Width - 12;
        }

    }
}
