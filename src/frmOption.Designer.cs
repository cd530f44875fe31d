namespace Debug_Tray
{
  partial class frmOption
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    public System.Windows.Forms.CheckBox ChkCpu;
    public System.Windows.Forms.NumericUpDown NumCpuUsage;
    public System.Windows.Forms.NumericUpDown NumCpuSec;
    public System.Windows.Forms.CheckBox ChkMem;
    public System.Windows.Forms.NumericUpDown NumMemUsage;
    public System.Windows.Forms.NumericUpDown NumMemSec;
    public System.Windows.Forms.CheckBox ChkResize;
    public System.Windows.Forms.CheckBox ChkSlide;
    public System.Windows.Forms.CheckBox ChkTrayOnTop;
    public System.Windows.Forms.CheckBox ChkSubOnTop;
    public System.Windows.Forms.CheckBox ChkIgnoreHand;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label2;

    

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
        components.Dispose();

      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.ChkCpu = new System.Windows.Forms.CheckBox();
      this.NumCpuUsage = new System.Windows.Forms.NumericUpDown();
      this.NumCpuSec = new System.Windows.Forms.NumericUpDown();
      this.ChkMem = new System.Windows.Forms.CheckBox();
      this.NumMemUsage = new System.Windows.Forms.NumericUpDown();
      this.NumMemSec = new System.Windows.Forms.NumericUpDown();
      this.ChkResize = new System.Windows.Forms.CheckBox();
      this.ChkSlide = new System.Windows.Forms.CheckBox();
      this.ChkTrayOnTop = new System.Windows.Forms.CheckBox();
      this.ChkSubOnTop = new System.Windows.Forms.CheckBox();
      this.ChkIgnoreHand = new System.Windows.Forms.CheckBox();
      this.label1 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)(this.NumCpuUsage)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.NumCpuSec)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.NumMemUsage)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.NumMemSec)).BeginInit();
      this.SuspendLayout();
      // 
      // ChkCpu
      // 
      this.ChkCpu.AutoSize = true;
      this.ChkCpu.Location = new System.Drawing.Point(12, 13);
      this.ChkCpu.Name = "ChkCpu";
      this.ChkCpu.Size = new System.Drawing.Size(115, 17);
      this.ChkCpu.TabIndex = 0;
      this.ChkCpu.Text = "Kill at CPU usage %";
      this.ChkCpu.UseVisualStyleBackColor = true;
      // 
      // NumCpuUsage
      // 
      this.NumCpuUsage.Location = new System.Drawing.Point(150, 12);
      this.NumCpuUsage.Name = "NumCpuUsage";
      this.NumCpuUsage.Size = new System.Drawing.Size(90, 20);
      this.NumCpuUsage.TabIndex = 1;
      // 
      // NumCpuSec
      // 
      this.NumCpuSec.Location = new System.Drawing.Point(276, 12);
      this.NumCpuSec.Maximum = new decimal(new int[] {
            86400,
            0,
            0,
            0});
      this.NumCpuSec.Name = "NumCpuSec";
      this.NumCpuSec.Size = new System.Drawing.Size(60, 20);
      this.NumCpuSec.TabIndex = 2;
      // 
      // ChkMem
      // 
      this.ChkMem.AutoSize = true;
      this.ChkMem.Location = new System.Drawing.Point(12, 39);
      this.ChkMem.Name = "ChkMem";
      this.ChkMem.Size = new System.Drawing.Size(125, 17);
      this.ChkMem.TabIndex = 3;
      this.ChkMem.Text = "Kill at memory (k)";
      this.ChkMem.UseVisualStyleBackColor = true;
      // 
      // NumMemUsage
      // 
      this.NumMemUsage.Location = new System.Drawing.Point(150, 38);
      this.NumMemUsage.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
      this.NumMemUsage.Name = "NumMemUsage";
      this.NumMemUsage.Size = new System.Drawing.Size(90, 20);
      this.NumMemUsage.TabIndex = 4;
      // 
      // NumMemSec
      // 
      this.NumMemSec.Location = new System.Drawing.Point(276, 38);
      this.NumMemSec.Maximum = new decimal(new int[] {
            86400,
            0,
            0,
            0});
      this.NumMemSec.Name = "NumMemSec";
      this.NumMemSec.Size = new System.Drawing.Size(60, 20);
      this.NumMemSec.TabIndex = 5;
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(246, 15);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(24, 13);
      this.label1.TabIndex = 11;
      this.label1.Text = "sec";
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(246, 41);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(24, 13);
      this.label2.TabIndex = 12;
      this.label2.Text = "sec";
      // 
      // ChkResize
      // 
      this.ChkResize.AutoSize = true;
      this.ChkResize.Location = new System.Drawing.Point(12, 68);
      this.ChkResize.Name = "ChkResize";
      this.ChkResize.Size = new System.Drawing.Size(139, 17);
      this.ChkResize.TabIndex = 6;
      this.ChkResize.Text = "Reserve desktop space";
      this.ChkResize.UseVisualStyleBackColor = true;
      // 
      // ChkSlide
      // 
      this.ChkSlide.AutoSize = true;
      this.ChkSlide.Location = new System.Drawing.Point(12, 91);
      this.ChkSlide.Name = "ChkSlide";
      this.ChkSlide.Size = new System.Drawing.Size(49, 17);
      this.ChkSlide.TabIndex = 7;
      this.ChkSlide.Text = "Slide";
      this.ChkSlide.UseVisualStyleBackColor = true;
      // 
      // ChkTrayOnTop
      // 
      this.ChkTrayOnTop.AutoSize = true;
      this.ChkTrayOnTop.Location = new System.Drawing.Point(12, 114);
      this.ChkTrayOnTop.Name = "ChkTrayOnTop";
      this.ChkTrayOnTop.Size = new System.Drawing.Size(79, 17);
      this.ChkTrayOnTop.TabIndex = 8;
      this.ChkTrayOnTop.Text = "Bar on top";
      this.ChkTrayOnTop.UseVisualStyleBackColor = true;
      this.ChkTrayOnTop.CheckedChanged += new System.EventHandler(this.ChkTrayOnTop_CheckedChanged);
      // 
      // ChkSubOnTop
      // 
      this.ChkSubOnTop.AutoSize = true;
      this.ChkSubOnTop.Location = new System.Drawing.Point(12, 137);
      this.ChkSubOnTop.Name = "ChkSubOnTop";
      this.ChkSubOnTop.Size = new System.Drawing.Size(106, 17);
      this.ChkSubOnTop.TabIndex = 9;
      this.ChkSubOnTop.Text = "Windows on top";
      this.ChkSubOnTop.UseVisualStyleBackColor = true;
      this.ChkSubOnTop.CheckedChanged += new System.EventHandler(this.ChkSubOnTop_CheckedChanged);
      // 
      // ChkIgnoreHand
      // 
      this.ChkIgnoreHand.AutoSize = true;
      this.ChkIgnoreHand.Location = new System.Drawing.Point(12, 160);
      this.ChkIgnoreHand.Name = "ChkIgnoreHand";
      this.ChkIgnoreHand.Size = new System.Drawing.Size(164, 17);
      this.ChkIgnoreHand.TabIndex = 10;
      this.ChkIgnoreHand.Text = "Ignore handles without data";
      this.ChkIgnoreHand.UseVisualStyleBackColor = true;
      // 
      // frmOption
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(348, 189);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.ChkIgnoreHand);
      this.Controls.Add(this.ChkSubOnTop);
      this.Controls.Add(this.ChkTrayOnTop);
      this.Controls.Add(this.ChkSlide);
      this.Controls.Add(this.ChkResize);
      this.Controls.Add(this.NumMemSec);
      this.Controls.Add(this.NumMemUsage);
      this.Controls.Add(this.ChkMem);
      this.Controls.Add(this.NumCpuSec);
      this.Controls.Add(this.NumCpuUsage);
      this.Controls.Add(this.ChkCpu);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
      this.Name = "frmOption";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Options";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmOption_FormClosing);
      ((System.ComponentModel.ISupportInitialize)(this.NumCpuUsage)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.NumCpuSec)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.NumMemUsage)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.NumMemSec)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion
  }
}
