/*
 * A resizable list window whose closing hides it instead of disposing it.
 */
using System;
using System.Windows.Forms;

namespace Debug_Tray
{
    public partial class frmModule : Form
    {
        public frmMain Main;

        public frmModule()
        {
            InitializeComponent();
        }

        private void frmModule_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = true;
            this.Hide();
        }

        private void frmModule_Resize(object sender, EventArgs e)
        {
            // Subtracting 24 keeps the 12-pixel margin that LstMod's location sets on each side.
            LstMod.Width = ClientSize.Width - 24;
            LstMod.Height = ClientSize.Height - 24;
        }
    }
}
