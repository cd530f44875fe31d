using System;
using System.Windows.Forms;
using System.Text;
using System.Drawing;
using System.Collections.Specialized;
using System.Threading;
using System.Diagnostics;
using System.Runtime.InteropServices;
using Debug_Tray.Properties;

namespace Debug_Tray
{
	
	public class frmMain : Form
	{

        public struct Rect
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        // Components
		private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer TmrProc;
        private System.Windows.Forms.Timer TmrCpu;
        private System.Windows.Forms.Timer TmrCpuUsage;
        private Button BtnClose;
        private Button BtnOp;
        private System.Windows.Forms.Timer TmrMemUsage;
        private Button BtnAbout;
        private Button BtnLeft;
        private Button BtnRight;
        private Panel PnlDock;
        private Panel PnlMove;
        private Label LblMod;
        private Label LblCPU;
        private Label LblMem;
        private Label LblHand;
        private Label LblThread;
        private Label LblStat;
        private ComboBox CmbProc;
        private Label LblProc;
        private Button BtnHide;
        public NotifyIcon TrayIcon;
        private ContextMenuStrip TrayMenu;
        private ToolStripMenuItem showThreadsToolStripMenuItem;
        private ToolStripMenuItem showHandlesToolStripMenuItem;
        private ToolStripMenuItem showModulesToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem exitToolStripMenuItem;

        // Vars
        private int[] PID;
        public Process Proc;
        private PerformanceCounter Pc;
        public frmOption Opt;
        public frmThread Threads;
        public frmHandle Handles;
        public frmHandleMon HandleMon;
        public frmModule Modules;
        private frmAbout About;
        private int Usage;
        private int IntOldHand;
        private int IntOldMem;
        private int IntOldMod;
        private Rect OrigDesk;
        public bool SaveOldMem;
        public bool SaveOldHand;
        public bool SaveOldMod;
        public bool IsHidden;
        private int VisObject;
        private int LastHandleCount;
        private int LastThreadCount;
        private int LastModuleCount;

        // Work area
        private const int SPI_SETWORKAREA = 47;
        private const int SPI_GETWORKAREA = 48;
        private const int SPIF_SENDWININICHANGE = 2;

        [DllImport("FuncDll.dll")]
        private static extern bool SetAsDebug();

        [DllImport("user32", CharSet = CharSet.Auto)]
        private static extern int SystemParametersInfo(int uiAction, int uiParam, ref Rect pvParam, int fWinIni);

        // Focus Window
        [DllImport("user32", CharSet = CharSet.Auto)]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        protected override void Dispose(bool disposing)
		{
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.TmrProc = new System.Windows.Forms.Timer(this.components);
            this.TmrCpu = new System.Windows.Forms.Timer(this.components);
            this.TmrCpuUsage = new System.Windows.Forms.Timer(this.components);
            this.BtnOp = new System.Windows.Forms.Button();
            this.TmrMemUsage = new System.Windows.Forms.Timer(this.components);
            this.BtnAbout = new System.Windows.Forms.Button();
            this.BtnLeft = new System.Windows.Forms.Button();
            this.BtnRight = new System.Windows.Forms.Button();
            this.PnlDock = new System.Windows.Forms.Panel();
            this.PnlMove = new System.Windows.Forms.Panel();
            this.LblMod = new System.Windows.Forms.Label();
            this.LblCPU = new System.Windows.Forms.Label();
            this.LblMem = new System.Windows.Forms.Label();
            this.LblHand = new System.Windows.Forms.Label();
            this.LblThread = new System.Windows.Forms.Label();
            this.LblStat = new System.Windows.Forms.Label();
            this.CmbProc = new System.Windows.Forms.ComboBox();
            this.LblProc = new System.Windows.Forms.Label();
            this.BtnHide = new System.Windows.Forms.Button();
            this.TrayIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.TrayMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.showThreadsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showHandlesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showModulesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.BtnClose = new System.Windows.Forms.Button();
            this.PnlDock.SuspendLayout();
            this.PnlMove.SuspendLayout();
            this.TrayMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // TmrProc
            // 
            this.TmrProc.Enabled = true;
            this.TmrProc.Interval = 500;
            this.TmrProc.Tick += new System.EventHandler(this.TmrProc_Tick);
            // 
            // TmrCpu
            // 
            this.TmrCpu.Enabled = true;
            this.TmrCpu.Interval = 400;
            this.TmrCpu.Tick += new System.EventHandler(this.TmrCpu_Tick);
            // 
            // TmrCpuUsage
            // 
            this.TmrCpuUsage.Tick += new System.EventHandler(this.TmrCpuUsage_Tick);
            // 
            // BtnOp
            // 
            this.BtnOp.Location = new System.Drawing.Point(1000, 2);
            this.BtnOp.Name = "BtnOp";
            this.BtnOp.Size = new System.Drawing.Size(63, 23);
            this.BtnOp.TabIndex = 11;
            this.BtnOp.Text = "Options";
            this.BtnOp.UseVisualStyleBackColor = true;
            this.BtnOp.Click += new System.EventHandler(this.BtnOp_Click);
            // 
            // TmrMemUsage
            // 
            this.TmrMemUsage.Tick += new System.EventHandler(this.TmrMemUsage_Tick);
            // 
            // BtnAbout
            // 
            this.BtnAbout.Location = new System.Drawing.Point(931, 2);
            this.BtnAbout.Name = "BtnAbout";
            this.BtnAbout.Size = new System.Drawing.Size(63, 23);
            this.BtnAbout.TabIndex = 12;
            this.BtnAbout.Text = "About";
            this.BtnAbout.UseVisualStyleBackColor = true;
            this.BtnAbout.Click += new System.EventHandler(this.BtnAbout_Click);
            // 
            // BtnLeft
            // 
            this.BtnLeft.Location = new System.Drawing.Point(2, 2);
            this.BtnLeft.Name = "BtnLeft";
            this.BtnLeft.Size = new System.Drawing.Size(16, 23);
            this.BtnLeft.TabIndex = 13;
            this.BtnLeft.Text = "<";
            this.BtnLeft.UseVisualStyleBackColor = true;
            this.BtnLeft.Click += new System.EventHandler(this.BtnLeft_Click);
            // 
            // BtnRight
            // 
            this.BtnRight.Location = new System.Drawing.Point(18, 2);
            this.BtnRight.Name = "BtnRight";
            this.BtnRight.Size = new System.Drawing.Size(16, 23);
            this.BtnRight.TabIndex = 14;
            this.BtnRight.Text = ">";
            this.BtnRight.UseVisualStyleBackColor = true;
            this.BtnRight.Click += new System.EventHandler(this.BtnRight_Click);
            // 
            // PnlDock
            // 
            this.PnlDock.Controls.Add(this.PnlMove);
            this.PnlDock.Location = new System.Drawing.Point(40, 2);
            this.PnlDock.Name = "PnlDock";
            this.PnlDock.Size = new System.Drawing.Size(880, 23);
            this.PnlDock.TabIndex = 15;
            // 
            // PnlMove
            // 
            this.PnlMove.Controls.Add(this.LblMod);
            this.PnlMove.Controls.Add(this.LblCPU);
            this.PnlMove.Controls.Add(this.LblMem);
            this.PnlMove.Controls.Add(this.LblHand);
            this.PnlMove.Controls.Add(this.LblThread);
            this.PnlMove.Controls.Add(this.LblStat);
            this.PnlMove.Controls.Add(this.CmbProc);
            this.PnlMove.Controls.Add(this.LblProc);
            this.PnlMove.Location = new System.Drawing.Point(0, 0);
            this.PnlMove.Name = "PnlMove";
            this.PnlMove.Size = new System.Drawing.Size(879, 23);
            this.PnlMove.TabIndex = 16;
            // 
            // LblMod
            // 
            this.LblMod.AutoSize = true;
            this.LblMod.Location = new System.Drawing.Point(572, 10);
            this.LblMod.Name = "LblMod";
            this.LblMod.Size = new System.Drawing.Size(59, 13);
            this.LblMod.TabIndex = 17;
            this.LblMod.Text = "Modules: 0";
            this.LblMod.DoubleClick += new System.EventHandler(this.LblMod_DoubleClick);
            this.LblMod.Click += new System.EventHandler(this.LblMod_Click);
            // 
            // LblCPU
            // 
            this.LblCPU.AutoSize = true;
            this.LblCPU.Location = new System.Drawing.Point(517, 10);
            this.LblCPU.Name = "LblCPU";
            this.LblCPU.Size = new System.Drawing.Size(49, 13);
            this.LblCPU.TabIndex = 16;
            this.LblCPU.Text = "CPU: 0%";
            // 
            // LblMem
            // 
            this.LblMem.AutoSize = true;
            this.LblMem.BackColor = System.Drawing.SystemColors.Control;
            this.LblMem.Location = new System.Drawing.Point(449, 10);
            this.LblMem.Name = "LblMem";
            this.LblMem.Size = new System.Drawing.Size(62, 13);
            this.LblMem.TabIndex = 15;
            this.LblMem.Text = "Memory: 0k";
            this.LblMem.DoubleClick += new System.EventHandler(this.LblMem_DoubleClick);
            // 
            // LblHand
            // 
            this.LblHand.AutoSize = true;
            this.LblHand.Location = new System.Drawing.Point(385, 10);
            this.LblHand.Name = "LblHand";
            this.LblHand.Size = new System.Drawing.Size(58, 13);
            this.LblHand.TabIndex = 14;
            this.LblHand.Text = "Handles: 0";
            this.LblHand.DoubleClick += new System.EventHandler(this.LblHand_DoubleClick);
            this.LblHand.Click += new System.EventHandler(this.LblHand_Click);
            // 
            // LblThread
            // 
            this.LblThread.AutoSize = true;
            this.LblThread.Location = new System.Drawing.Point(321, 10);
            this.LblThread.Name = "LblThread";
            this.LblThread.Size = new System.Drawing.Size(58, 13);
            this.LblThread.TabIndex = 13;
            this.LblThread.Text = "Threads: 0";
            this.LblThread.Click += new System.EventHandler(this.LblThread_Click);
            // 
            // LblStat
            // 
            this.LblStat.AutoSize = true;
            this.LblStat.Location = new System.Drawing.Point(255, 10);
            this.LblStat.Name = "LblStat";
            this.LblStat.Size = new System.Drawing.Size(60, 13);
            this.LblStat.TabIndex = 12;
            this.LblStat.Text = "Status: Idle";
            // 
            // CmbProc
            // 
            this.CmbProc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbProc.FormattingEnabled = true;
            this.CmbProc.Location = new System.Drawing.Point(57, 2);
            this.CmbProc.MaxDropDownItems = 16;
            this.CmbProc.Name = "CmbProc";
            this.CmbProc.Size = new System.Drawing.Size(192, 21);
            this.CmbProc.TabIndex = 11;
            this.CmbProc.DropDown += new System.EventHandler(this.CmbProc_DropDown);
            // 
            // LblProc
            // 
            this.LblProc.AutoSize = true;
            this.LblProc.Location = new System.Drawing.Point(3, 10);
            this.LblProc.Name = "LblProc";
            this.LblProc.Size = new System.Drawing.Size(48, 13);
            this.LblProc.TabIndex = 10;
            this.LblProc.Text = "Process:";
            // 
            // BtnHide
            // 
            this.BtnHide.Location = new System.Drawing.Point(1098, 2);
            this.BtnHide.Name = "BtnHide";
            this.BtnHide.Size = new System.Drawing.Size(16, 23);
            this.BtnHide.TabIndex = 16;
            this.BtnHide.Text = ">";
            this.BtnHide.UseVisualStyleBackColor = true;
            this.BtnHide.Click += new System.EventHandler(this.BtnHide_Click);
            // 
            // TrayIcon
            // 
            this.TrayIcon.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Warning;
            this.TrayIcon.ContextMenuStrip = this.TrayMenu;
            this.TrayIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("TrayIcon.Icon")));
            this.TrayIcon.Text = "Debug Tray";
            this.TrayIcon.Visible = true;
            this.TrayIcon.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TrayIcon_MouseDown);
            // 
            // TrayMenu
            // 
            this.TrayMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showThreadsToolStripMenuItem,
            this.showHandlesToolStripMenuItem,
            this.showModulesToolStripMenuItem,
            this.toolStripSeparator1,
            this.exitToolStripMenuItem});
            this.TrayMenu.Name = "TrayMenu";
            this.TrayMenu.Size = new System.Drawing.Size(154, 98);
            // 
            // showThreadsToolStripMenuItem
            // 
            this.showThreadsToolStripMenuItem.Name = "showThreadsToolStripMenuItem";
            this.showThreadsToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.showThreadsToolStripMenuItem.Text = "Show Threads";
            this.showThreadsToolStripMenuItem.Click += new System.EventHandler(this.showThreadsToolStripMenuItem_Click);
            // 
            // showHandlesToolStripMenuItem
            // 
            this.showHandlesToolStripMenuItem.Name = "showHandlesToolStripMenuItem";
            this.showHandlesToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.showHandlesToolStripMenuItem.Text = "Show Handles";
            this.showHandlesToolStripMenuItem.Click += new System.EventHandler(this.showHandlesToolStripMenuItem_Click);
            // 
            // showModulesToolStripMenuItem
            // 
            this.showModulesToolStripMenuItem.Name = "showModulesToolStripMenuItem";
            this.showModulesToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.showModulesToolStripMenuItem.Text = "Show Modules";
            this.showModulesToolStripMenuItem.Click += new System.EventHandler(this.showModulesToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(150, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // BtnClose
            // 
            this.BtnClose.Image = global::Debug_Tray.Properties.Resources.Close;
            this.BtnClose.Location = new System.Drawing.Point(1069, 2);
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.Size = new System.Drawing.Size(23, 23);
            this.BtnClose.TabIndex = 10;
            this.BtnClose.UseVisualStyleBackColor = true;
            this.BtnClose.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // frmMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1114, 27);
            this.ControlBox = false;
            this.Controls.Add(this.BtnHide);
            this.Controls.Add(this.PnlDock);
            this.Controls.Add(this.BtnRight);
            this.Controls.Add(this.BtnLeft);
            this.Controls.Add(this.BtnAbout);
            this.Controls.Add(this.BtnOp);
            this.Controls.Add(this.BtnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(27, 0);
            this.Name = "frmMain";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Debug Tray";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
            this.PnlDock.ResumeLayout(false);
            this.PnlMove.ResumeLayout(false);
            this.PnlMove.PerformLayout();
            this.TrayMenu.ResumeLayout(false);
            this.ResumeLayout(false);

		}

        public string GetParam(string InStr, int Index, char Delim)
        {
            return InStr.Split(Delim)[Index];
        }

        public void LoadOptSettings(frmOption Opt)
        {
            IniFile MyIni = new IniFile();

            MyIni.SetPath(Application.StartupPath + "\\Settings.ini");
            Opt.ChkCpu.Checked = Convert.ToBoolean(MyIni.ReadString("CPU", "Enabled", "False"));
            Opt.NumCpuUsage.Value = Convert.ToDecimal(MyIni.ReadInt("CPU", "Usage", 0));
            Opt.NumCpuSec.Value = Convert.ToDecimal(MyIni.ReadInt("CPU", "Interval", 0));
            Opt.ChkMem.Checked = Convert.ToBoolean(MyIni.ReadString("Memory", "Enabled", "False"));
            Opt.NumMemUsage.Value = Convert.ToDecimal(MyIni.ReadInt("Memory", "Usage", 0));
            Opt.NumMemSec.Value = Convert.ToDecimal(MyIni.ReadInt("Memory", "Interval", 0));
            Opt.ChkResize.Checked = Convert.ToBoolean(MyIni.ReadString("GUI", "Resize", "False"));
            Opt.ChkSlide.Checked = Convert.ToBoolean(MyIni.ReadString("GUI", "Slide", "True"));
            Opt.ChkTrayOnTop.Checked = Convert.ToBoolean(MyIni.ReadString("GUI", "TrayOnTop", "True"));
            Opt.ChkTrayOnTop_CheckedChanged(null, null);
            Opt.ChkSubOnTop.Checked = Convert.ToBoolean(MyIni.ReadString("GUI", "SubOnTop", "True"));
            Opt.ChkSubOnTop_CheckedChanged(null, null);
            Opt.ChkIgnoreHand.Checked = Convert.ToBoolean(MyIni.ReadString("Core", "IgnoreHand", "True"));
        }

        #region -> Public Subs <-

        public frmMain()
        {
            InitializeComponent();
            SetAsDebug();

            // Set Components
            Opt = new frmOption();
            Opt.Main = this;
            Threads = new frmThread();
            Handles = new frmHandle();
            Handles.Main = this;
            HandleMon = new frmHandleMon();
            Modules = new frmModule();
            Modules.Main = this;
            About = new frmAbout();

            // Load Settings
            LoadOptSettings(Opt);

            IniFile MyIni = new IniFile();
            MyIni.SetPath(Application.StartupPath + "\\Settings.ini");
            Threads.Left = MyIni.ReadInt("Threads", "Left", 0);
            Threads.Top = MyIni.ReadInt("Threads", "Top", 0);
            Threads.Width = MyIni.ReadInt("Threads", "Width", 495);
            Threads.Height = MyIni.ReadInt("Threads", "Height", 212);
            Handles.Left = MyIni.ReadInt("Handles", "Left", 0);
            Handles.Top = MyIni.ReadInt("Handles", "Top", 0);
            Handles.Width = MyIni.ReadInt("Handles", "Width", 598);
            Handles.Height = MyIni.ReadInt("Handles", "Height", 214);
            HandleMon.Left = MyIni.ReadInt("HandleMon", "Left", 0);
            HandleMon.Top = MyIni.ReadInt("HandleMon", "Top", 0);
            HandleMon.Width = MyIni.ReadInt("HandleMon", "Width", 598);
            HandleMon.Height = MyIni.ReadInt("HandleMon", "Height", 194);
            StringCollection ValueCol = new StringCollection();
            MyIni.ReadSection("HandleMonData", ValueCol);

            string TempStr;
            ListViewItem TempItem;
            for (int Index = 0; Index < ValueCol.Count; Index++)
            {
                TempStr = MyIni.ReadString("HandleMonData", ValueCol[Index], "");
                TempItem = new ListViewItem();
                TempItem.Checked = Convert.ToBoolean(GetParam(TempStr, 0, '|'));
                TempItem.SubItems.Add(GetParam(TempStr, 1, '|'));
                TempItem.SubItems.Add(GetParam(TempStr, 2, '|'));
                HandleMon.LstMon.Items.Add(TempItem);
            }

            Modules.Left = MyIni.ReadInt("Modules", "Left", 0);
            Modules.Top = MyIni.ReadInt("Modules", "Top", 0);
            Modules.Width = MyIni.ReadInt("Modules", "Width", 298);
            Modules.Height = MyIni.ReadInt("Modules", "Height", 266);

            // Set Up Desk
            Rect OriginalDesk = new Rect();
            SystemParametersInfo(SPI_GETWORKAREA, 0, ref OriginalDesk, SPIF_SENDWININICHANGE);
            OrigDesk = OriginalDesk;
            Left = 0;
            Width = OriginalDesk.Right;
            Top = OriginalDesk.Bottom - Height;
            BtnHide.Left = Width - BtnHide.Width;
            BtnClose.Left = BtnHide.Left - BtnClose.Width - 6;
            BtnOp.Left = BtnClose.Left - BtnOp.Width - 6;
            BtnAbout.Left = BtnOp.Left - BtnAbout.Width - 6;
            PnlDock.Width = BtnAbout.Left - PnlDock.Left - 6;
            if (Opt.ChkResize.Checked)
            {
                OriginalDesk.Bottom = OriginalDesk.Bottom - Height;
                SystemParametersInfo(SPI_SETWORKAREA, 0, ref OriginalDesk, SPIF_SENDWININICHANGE);
            }

            // CPU Monitor
            Pc = new PerformanceCounter
            {
                CategoryName = "Process",
                CounterName = "% Processor Time",
            };
        }

        #endregion

        #region -> Private Subs <-

        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Revert OrigDeskTop
            SystemParametersInfo(SPI_SETWORKAREA, 0, ref OrigDesk, SPIF_SENDWININICHANGE);

            IniFile MyIni = new IniFile();
            MyIni.SetPath(Application.StartupPath + "\\Settings.ini");
            MyIni.WriteInt("Threads", "Left", Threads.Left);
            MyIni.WriteInt("Threads", "Top", Threads.Top);
            MyIni.WriteInt("Threads", "Width", Threads.Width);
            MyIni.WriteInt("Threads", "Height", Threads.Height);
            MyIni.WriteInt("Handles", "Left", Handles.Left);
            MyIni.WriteInt("Handles", "Top", Handles.Top);
            MyIni.WriteInt("Handles", "Width", Handles.Width);
            MyIni.WriteInt("Handles", "Height", Handles.Height);
            MyIni.WriteInt("HandleMon", "Left", HandleMon.Left);
            MyIni.WriteInt("HandleMon", "Top", HandleMon.Top);
            MyIni.WriteInt("HandleMon", "Width", HandleMon.Width);
            MyIni.WriteInt("HandleMon", "Height", HandleMon.Height);
            if (HandleMon.Noti != null)
            {
                MyIni.WriteInt("Noti", "Left", HandleMon.Noti.Left);
                MyIni.WriteInt("Noti", "Top", HandleMon.Noti.Top);
                MyIni.WriteInt("Noti", "Width", HandleMon.Noti.Width);
                MyIni.WriteInt("Noti", "Height", HandleMon.Noti.Height);
            }
            MyIni.EraseSection("HandleMonData");
            
            StringBuilder TempStr = new StringBuilder();
            for (int Index = 0; Index < HandleMon.LstMon.Items.Count; Index++)
            {
                TempStr.Append(HandleMon.LstMon.Items[Index].Checked);
                TempStr.Append("|");
                TempStr.Append(HandleMon.LstMon.Items[Index].SubItems[1].Text);
                TempStr.Append("|");
                TempStr.Append(HandleMon.LstMon.Items[Index].SubItems[2].Text);
                TempStr.Append("|");
                MyIni.WriteString("HandleMonData", Index.ToString(), TempStr.ToString());
                TempStr.Length = 0;
            }

            MyIni.WriteInt("Modules", "Left", Modules.Left);
            MyIni.WriteInt("Modules", "Top", Modules.Top);
            MyIni.WriteInt("Modules", "Width", Modules.Width);
            MyIni.WriteInt("Modules", "Height", Modules.Height);
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void CmbProc_DropDown(object sender, EventArgs e)
        {
            Process[] ProcArray;
            int OldPID = CmbProc.SelectedIndex > 0 ? PID[CmbProc.SelectedIndex] : -1;
            CmbProc.Items.Clear();
            ProcArray = Process.GetProcesses();
            PID = new int[ProcArray.Length + 1];
            PID[0] = -1;
            CmbProc.Items.Add("");
            for (int Index = 0; Index < ProcArray.Length; Index++)
            {
                PID[Index + 1] = ProcArray[Index].Id;
                try
                {
                    CmbProc.Items.Add(ProcArray[Index].ProcessName);
                }
                catch (InvalidOperationException)
                {
                    // The process ended while the list was filled: its row stays blank.
                    CmbProc.Items.Add("");
                }
            }
            // Closing the list without a choice keeps the process picked before.
            if (OldPID != -1)
            {
                CmbProc.SelectedIndex = Array.IndexOf(PID, OldPID);
            }
        }

        private int RepCount()
        {
            int Count = 0;
            for (int Index = 0; Index < CmbProc.SelectedIndex; Index++)
            {
                if (CmbProc.Items[Index].ToString() == CmbProc.Text)
                {
                    Count += 1;
                }
            }
            return Count;
        }

        private string FormatMem(int Mem)
        {
            StringBuilder Str = new StringBuilder();
            Str.Append(Mem.ToString());
            if (Mem > 1000)
            {
                for (int Pos = Str.Length - 3; Pos > 0; Pos -= 3)
                {
                    Str.Insert(Pos, ",");
                }
            }
            return Str.Append("k").ToString();
        }

        // A process without a message loop has no input idle state and counts as idle; a busy one
        // is waited for one tick at most.
        private bool ProcIdle()
        {
            try
            {
                return Proc.WaitForInputIdle(TmrProc.Interval);
            }
            catch (InvalidOperationException)
            {
                return true;
            }
        }

        private void TmrProc_Tick(object sender, EventArgs e)
        {
            if (CmbProc.SelectedIndex != -1)
            {
                try
                {
                    StringBuilder MyStr = new StringBuilder();

                    Proc = Process.GetProcessesByName(CmbProc.Text)[this.RepCount()];
                    if (VisObject < 3)
                    {
                        LblStat.Text = "Status: Monitoring";
                    }

                    // Threads
                    if (VisObject < 4)
                    {
                        MyStr.Append("Threads: ");
                        MyStr.Append(Proc.Threads.Count.ToString());
                        LblThread.Text = MyStr.ToString();
                        MyStr.Length = 0;
                    }
                    ListViewItem ItemRow;
                    if (Threads.Visible)
                    {
                        if (LastThreadCount != Proc.Threads.Count)
                        {
                            LastThreadCount = Proc.Threads.Count;
                            Threads.ListThread(Proc.Threads);
                        }
                        else
                        {
                            foreach (ProcessThread ProcessThread in Proc.Threads)
                            {
                                try
                                {
                                    ItemRow = Threads.LstThread.Items.Find(ProcessThread.Id.ToString(), false)[0];
                                    MyStr.Append(Convert.ToString(ProcessThread.ThreadState));
                                    MyStr.Append(":");
                                    MyStr.Append(Convert.ToString(ProcessThread.WaitReason));
                                    ItemRow.SubItems[1].Text = MyStr.ToString();
                                    MyStr.Length = 0;
                                    ItemRow.SubItems[3].Text = ProcessThread.PrivilegedProcessorTime.ToString();
                                    ItemRow.SubItems[4].Text = ProcessThread.UserProcessorTime.ToString();
                                    Application.DoEvents();
                                }
                                catch (IndexOutOfRangeException)
                                {
                                    // A thread that is not listed yet: the next tick lists them again.
                                    LastThreadCount = 0;
                                }
                                catch
                                {
                                }
                            }
                        }
                    }

                    // Handles
                    if (SaveOldHand)
                    {
                        if (LblHand.Text == "Handles: 0" && ProcIdle())
                        {
                            IntOldHand = Proc.HandleCount;
                        }

                        if (VisObject < 5)
                        {
                            MyStr.Append("Handles: ");
                            MyStr.Append(Convert.ToString(IntOldHand));
                            MyStr.Append(" - ");
                            MyStr.Append(Proc.HandleCount.ToString());
                            MyStr.Append(" - ");
                            MyStr.Append(Convert.ToString(Proc.HandleCount - IntOldHand));
                            LblHand.Text = MyStr.ToString();
                            MyStr.Length = 0;
                        }
                    }
                    else
                    {
                        if (VisObject < 5)
                        {
                            MyStr.Append("Handles: ");
                            MyStr.Append(Proc.HandleCount.ToString());
                            LblHand.Text = MyStr.ToString();
                            MyStr.Length = 0;
                        }
                    }
                    if (Handles.Visible && LastHandleCount != Proc.HandleCount || Handles.LstHandle.Items.Count == 0)
                    {
                        LastHandleCount = Proc.HandleCount;
                        Handles.ListHandles(Proc.Id, LastHandleCount);
                    }

                    // Memory
                    int CurMem = Convert.ToInt32(Proc.WorkingSet64 / 1024);
                    if (SaveOldMem)
                    {
                        if (LblMem.Text == "Memory: 0k" && ProcIdle())
                        {
                            IntOldMem = CurMem;
                        }

                        if (VisObject < 6)
                        {
                            MyStr.Append("Memory: ");
                            MyStr.Append(FormatMem(IntOldMem));
                            MyStr.Append(" - ");
                            MyStr.Append(FormatMem(CurMem));
                            MyStr.Append(" - ");
                            MyStr.Append(FormatMem(CurMem - IntOldMem));
                            LblMem.Text = MyStr.ToString();
                            MyStr.Length = 0;
                        }
                    }
                    else
                    {
                        if (VisObject < 6)
                        {
                            MyStr.Append("Memory: ");
                            MyStr.Append(FormatMem(CurMem));
                            LblMem.Text = MyStr.ToString();
                            MyStr.Length = 0;
                        }
                    }

                    if (Opt.ChkMem.Checked && CurMem > (int)Opt.NumMemUsage.Value)
                    {
                        TmrMemUsage.Interval = (int)Opt.NumMemSec.Value * 1000;
                        TmrMemUsage.Enabled = true;
                    }
                    else if (CurMem < (int)Opt.NumMemUsage.Value)
                    {
                        TmrMemUsage.Enabled = false;
                    }

                    // Modules
                    if (SaveOldMod)
                    {
                        if (LblMod.Text == "Modules: 0" && ProcIdle())
                        {
                            IntOldMod = Proc.Modules.Count;
                        }

                        if (VisObject < 8)
                        {
                            MyStr.Append("Modules: ");
                            MyStr.Append(Convert.ToString(IntOldMod));
                            MyStr.Append(" - ");
                            MyStr.Append(Proc.Modules.Count.ToString());
                            MyStr.Append(" - ");
                            MyStr.Append(Convert.ToString(Proc.Modules.Count - IntOldMod));
                            LblMod.Text = MyStr.ToString();
                            MyStr.Length = 0;
                        }
                    }
                    else
                    {
                        if (VisObject < 8)
                        {
                            MyStr.Append("Modules: ");
                            MyStr.Append(Convert.ToString(Proc.Modules.Count));
                            LblMod.Text = MyStr.ToString();
                            MyStr.Length = 0;
                        }
                    }
                    if (Modules.Visible && LastModuleCount != Proc.Modules.Count)
                    {
                        LastModuleCount = Proc.Modules.Count;
                        Modules.LstMod.BeginUpdate();
                        Modules.LstMod.Items.Clear();
                        for (int Index = 0; Index < Proc.Modules.Count; Index++)
                        {
                            Modules.LstMod.Items.Add(Proc.Modules[Index].FileName);
                        }
                        Modules.LstMod.EndUpdate();
                    }
                }
                catch (System.ComponentModel.Win32Exception)
                {
                    // The module list is denied; the process still runs.
                    LblMod.Text = "Modules: 0";
                    Modules.LstMod.Items.Clear();
                    LastModuleCount = 0;
                }
                catch
                {
                    Threads.LstThread.Items.Clear();
                    LblThread.Text = "Threads: 0";
                    Handles.CleanList();
                    if (HandleMon.Noti != null)
                    {
                        HandleMon.Noti.LstNoti.Items.Clear();
                    }
                    LastThreadCount = 0;
                    LblHand.Text = "Handles: 0";
                    IntOldHand = 0;
                    LastHandleCount = 0;
                    LblMem.Text = "Memory: 0k";
                    IntOldMem = 0;
                    LblMod.Text = "Modules: 0";
                    Modules.LstMod.Items.Clear();
                    LastModuleCount = 0;
                    LblStat.Text = "Status: Process not Active";
                }
                LblThread.Left = LblStat.Left + LblStat.Width + 6;
                LblHand.Left = LblThread.Left + LblThread.Width + 6;
                LblMem.Left = LblHand.Left + LblHand.Width + 6;
                LblCPU.Left = LblMem.Left + LblMem.Width + 6;
                LblMod.Left = LblCPU.Left + LblCPU.Width + 6;
                PnlMove.Width = LblMod.Left + LblMod.Width + 6;
            }
        }

        private void TmrCpu_Tick(object sender, EventArgs e)
        {
            try
            {
                Process[] Named = Process.GetProcessesByName(CmbProc.Text);
                Process CpuProc = Named[this.RepCount()];
                string Instance = CpuProc.ProcessName;
                // Same-named processes are told apart by the instance whose "ID Process" is this id.
                if (Named.Length > 1)
                {
                    foreach (string Name in new PerformanceCounterCategory("Process").GetInstanceNames())
                    {
                        if (Name.StartsWith(CpuProc.ProcessName + "#") && new PerformanceCounter("Process", "ID Process", Name, true).RawValue == CpuProc.Id)
                        {
                            Instance = Name;
                        }
                    }
                }
                Pc.InstanceName = Instance;
                Usage = Convert.ToInt32(Math.Round((double)Pc.NextValue() / Environment.ProcessorCount));
                if (Opt.ChkCpu.Checked && Usage > Convert.ToInt32(Opt.NumCpuUsage.Value) && TmrCpuUsage.Enabled == false)
                {
                    TmrCpuUsage.Interval = Convert.ToInt32(Opt.NumCpuSec.Value) * 1000;
                    TmrCpuUsage.Enabled = true;
                }
                else if (Usage < Convert.ToInt32(Opt.NumCpuUsage.Value))
                {
                    TmrCpuUsage.Enabled = false;
                }
                StringBuilder Str = new StringBuilder();
                Str.Append("CPU: ");
                Str.Append(Convert.ToString(Usage));
                Str.Append("%");
                LblCPU.Text = Str.ToString();
            }
            catch
            {
                LblCPU.Text = "CPU: 0%";
            }
        }

        private void BtnOp_Click(object sender, EventArgs e)
        {
            Opt.Show();
            Opt.BringToFront();
        }

        private void TmrCpuUsage_Tick(object sender, EventArgs e)
        {
            TmrCpuUsage.Enabled = false;
            if (Proc != null)
            {
                // The process may have ended already or refuse to end.
                try
                {
                    Proc.Kill();
                }
                catch
                {
                }
            }
        }

        private void TmrMemUsage_Tick(object sender, EventArgs e)
        {
            TmrMemUsage.Enabled = false;
            if (Proc != null)
            {
                // The process may have ended already or refuse to end.
                try
                {
                    Proc.Kill();
                }
                catch
                {
                }
            }
        }

        private void BtnAbout_Click(object sender, EventArgs e)
        {
            About.Show();
            About.BringToFront();
        }

        private void MoveLeft()
        {
            switch (VisObject)
            {
                // Process
                case 1:
                    PnlMove.Left = PnlMove.Left - (LblProc.Width + 6);
                    break;
                // ProcessCmb
                case 2:
                    PnlMove.Left = PnlMove.Left - (CmbProc.Width + 6);
                    break;
                // Status
                case 3:
                    PnlMove.Left = PnlMove.Left - (LblStat.Width + 6);
                    break;
                // Threads
                case 4:
                    PnlMove.Left = PnlMove.Left - (LblThread.Width + 6);
                    break;
                // Handles
                case 5:
                    PnlMove.Left = PnlMove.Left - (LblHand.Width + 6);
                    break;
                // Memory
                case 6:
                    PnlMove.Left = PnlMove.Left - (LblMem.Width + 6);
                    break;
                // CPU
                case 7:
                    PnlMove.Left = PnlMove.Left - (LblCPU.Width + 6);
                    break;
                // Modules
                case 8:
                    PnlMove.Left = PnlMove.Left - (LblMod.Width + 6);
                    break;
            }
        }

        private void MoveRight()
        {
            switch (VisObject)
            {
                // Process
                case 1:
                    PnlMove.Left = PnlMove.Left + (LblProc.Width + 6);
                    break;
                // ProcessCmb
                case 2:
                    PnlMove.Left = PnlMove.Left + (CmbProc.Width + 6);
                    break;
                // Status
                case 3:
                    PnlMove.Left = PnlMove.Left + (LblStat.Width + 6);
                    break;
                // Threads
                case 4:
                    PnlMove.Left = PnlMove.Left + (LblThread.Width + 6);
                    break;
                // Handles
                case 5:
                    PnlMove.Left = PnlMove.Left + (LblHand.Width + 6);
                    break;
                // Memory
                case 6:
                    PnlMove.Left = PnlMove.Left + (LblMem.Width + 6);
                    break;
                // CPU
                case 7:
                    PnlMove.Left = PnlMove.Left + (LblCPU.Width + 6);
                    break;
                // Modules
                case 8:
                    PnlMove.Left = PnlMove.Left + (LblMod.Width + 6);
                    break;
            }
        }

        private void BtnLeft_Click(object sender, EventArgs e)
        {
            if (IsHidden)
            {
                IsHidden = false;
                if (Opt.ChkSlide.Checked)
                {
                    for (int Index = OrigDesk.Right; 0 <= Index; Index--)
                    {
                        Width = OrigDesk.Right - Index;
                        Left = Index;
                        Application.DoEvents();
                    }
                }
                else
                {
                    this.Width = OrigDesk.Right;
                    this.Left = 0;
                }
            }
            else
            {
                VisObject += 1;
                if (VisObject < 10)
                {
                    MoveLeft();
                }
                else
                {
                    VisObject = 9;
                }
            }
        }

        private void BtnRight_Click(object sender, EventArgs e)
        {
            if (VisObject > 0)
            {
                MoveRight();
            }
            else
            {
                VisObject = 0;
            }
            VisObject -= 1;
        }

        private void BtnHide_Click(object sender, EventArgs e)
        {
            IsHidden = true;
            if (Opt.ChkSlide.Checked)
            {
                for (int Index = 0; Index < OrigDesk.Right - 14; Index++)
                {
                    Width = OrigDesk.Right - Index;
                    Left = Index;
                    Thread.Sleep(1);
                    Application.DoEvents();
                }
            }
            else
            {
                this.Left = OrigDesk.Right - 14;
                this.Width = 14;
            }
        }

        private void LblMem_DoubleClick(object sender, EventArgs e)
        {
            if (SaveOldMem)
            {
                SaveOldMem = false;
                IntOldMem = 0;
                LblMem.ForeColor = SystemColors.ControlText;
            }
            else
            {
                SaveOldMem = true;
                if (Proc != null)
                {
                    IntOldMem = Convert.ToInt32(Proc.WorkingSet64 / 1024);
                }
                LblMem.ForeColor = Color.Blue;
            }
        }

        private void LblThread_Click(object sender, EventArgs e)
        {
            SetForegroundWindow(this.Handle);
            Threads.Show();
            Threads.BringToFront();
        }

        private void LblMod_DoubleClick(object sender, EventArgs e)
        {
            if (SaveOldMod)
            {
                SaveOldMod = false;
                IntOldMod = 0;
                LblMod.ForeColor = SystemColors.ControlText;
            }
            else
            {
                SaveOldMod = true;
                if (Proc != null)
                {
                    IntOldMod = Proc.Modules.Count;
                }
                LblMod.ForeColor = Color.Blue;
            }
        }

        private void LblMod_Click(object sender, EventArgs e)
        {
            SetForegroundWindow(this.Handle);
            Modules.Show();
            Modules.BringToFront();
        }

        private void LblHand_Click(object sender, EventArgs e)
        {
            SetForegroundWindow(this.Handle);
            Handles.Show();
            Handles.BringToFront();
        }

        private void LblHand_DoubleClick(object sender, EventArgs e)
        {
            if (SaveOldHand)
            {
                SaveOldHand = false;
                IntOldHand = 0;
                LblHand.ForeColor = SystemColors.ControlText;
            }
            else
            {
                SaveOldHand = true;
                if (Proc != null)
                {
                    IntOldHand = Proc.HandleCount;
                }
                LblHand.ForeColor = Color.Blue;
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BtnClose_Click(null, null);
        }

        private void showThreadsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LblThread_Click(null, null);
        }

        private void showHandlesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LblHand_Click(null, null);
        }

        private void showModulesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LblMod_Click(null, null);
        }

        private void TrayIcon_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                SetForegroundWindow(this.Handle);
                LblThread_Click(null, null);
                LblHand_Click(null, null);
                HandleMon.BringToFront();
                LblMod_Click(null, null);
            }
        }

        #endregion

    }
}
