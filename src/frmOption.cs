/*
 * Options window: the two on-top checkboxes apply to frmMain and its windows as soon as they
 * change, and closing hides the form and saves every option to Settings.ini in the startup folder.
 */
using System;
using System.Windows.Forms;

namespace Debug_Tray
{
    public partial class frmOption : Form
    {
        /// <summary>
        /// Must be set before either on-top checkbox changes, since both handlers read it.
        /// </summary>
        public frmMain Main;

        public frmOption()
        {
            InitializeComponent();
        }

        public void ChkTrayOnTop_CheckedChanged(object sender, EventArgs e)
        {
            Main.TopMost = ChkTrayOnTop.Checked;
        }

        public void ChkSubOnTop_CheckedChanged(object sender, EventArgs e)
        {
            Main.Threads.TopMost = ChkSubOnTop.Checked;
            Main.Handles.TopMost = ChkSubOnTop.Checked;
            Main.HandleMon.TopMost = ChkSubOnTop.Checked;
            Main.Modules.TopMost = ChkSubOnTop.Checked;
            // Noti may not exist yet, so it is set only when present.
            if (Main.HandleMon.Noti != null)
                Main.HandleMon.Noti.TopMost = ChkSubOnTop.Checked;
        }

        /// <summary>
        /// Closing only hides the form; the options are written under the sections and keys that
        /// frmMain.LoadOptSettings reads.
        /// </summary>
        private void frmOption_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = true;
            this.Hide();

            IniFile MyIni = new IniFile();
            MyIni.SetPath(Application.StartupPath + "\\Settings.ini");
            // Each write reloads and rewrites the file, eleven times per close; checkbox states
            // are saved as True or False, and numbers are cast to int, which fits since no
            // control's maximum exceeds int.MaxValue.
            MyIni.WriteString("CPU", "Enabled", ChkCpu.Checked.ToString());
            MyIni.WriteInt("CPU", "Usage", (int)NumCpuUsage.Value);
            MyIni.WriteInt("CPU", "Interval", (int)NumCpuSec.Value);
            MyIni.WriteString("Memory", "Enabled", ChkMem.Checked.ToString());
            MyIni.WriteInt("Memory", "Usage", (int)NumMemUsage.Value);
            MyIni.WriteInt("Memory", "Interval", (int)NumMemSec.Value);
            MyIni.WriteString("GUI", "Resize", ChkResize.Checked.ToString());
            MyIni.WriteString("GUI", "Slide", ChkSlide.Checked.ToString());
            MyIni.WriteString("GUI", "TrayOnTop", ChkTrayOnTop.Checked.ToString());
            MyIni.WriteString("GUI", "SubOnTop", ChkSubOnTop.Checked.ToString());
            MyIni.WriteString("Core", "IgnoreHand", ChkIgnoreHand.Checked.ToString());
        }
    }
}
