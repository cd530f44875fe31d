/*
 * Shows the assembly version in LblVersion; closing and OK only hide the form, so the same
 * instance can be shown again.
 */
using System;
using System.Windows.Forms;

namespace Debug_Tray
{
    public partial class frmAbout : Form
    {
        public frmAbout()
        {
            InitializeComponent();
            LblVersion.Text = "Version " + typeof(frmAbout).Assembly.GetName().Version.ToString();
        }

        private void frmAbout_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = true;
            this.Hide();
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            this.Hide();
        }
    }
}
