/*
 * Lists the handles that matched a monitor rule and remembers its own bounds. Double-clicking a
 * row moves focus in frmHandle's list to the first row with the same handle text. Closing the
 * window writes its position and size to Settings.ini and clears Mon.Noti, so frmHandleMon creates
 * a fresh window next time.
 */
using System;
using System.Windows.Forms;

namespace Debug_Tray
{
    public partial class frmNoti : Form
    {
        public frmHandle Handles;
        public frmHandleMon Mon; 
        
        public frmNoti()
        {
            InitializeComponent();
        }

        private void LstNoti_DoubleClick(object sender, EventArgs e)
        {
            int i;
            if (LstNoti.SelectedItems.Count != 0)
            {
                // Only Focused is set, so the selection in the handle list is left unchanged.
                for (i = 0; i < Handles.LstHandle.Items.Count; i++)
                    if (Handles.LstHandle.Items[i].Text == LstNoti.SelectedItems[0].Text)
                    {
                        Handles.LstHandle.Items[i].Focused = true;
                        Handles.LstHandle.Items[i].EnsureVisible();
                        return;
                    }



            }
        }

        private void frmNoti_FormClosing(object sender, FormClosingEventArgs e)
        {
            IniFile iniFile = new IniFile();
            iniFile.SetPath(Application.StartupPath + "\\Settings.ini");

            iniFile.WriteInt("Noti", "Left", this.Left);
            iniFile.WriteInt("Noti", "Top", this.Top);
            iniFile.WriteInt("Noti", "Width", this.Width);
            iniFile.WriteInt("Noti", "Height", this.Height);

            Mon.Noti = null ;
        }

        private void frmNoti_Resize(object sender, EventArgs e)
        {
            // Keeps a 12-pixel margin on every side of the list.
            LstNoti.Width = ClientSize.Width - 24;
            LstNoti.Height = ClientSize.Height - 24;
        }
    }
}
