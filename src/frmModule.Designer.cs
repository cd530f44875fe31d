namespace Debug_Tray
{
  partial class frmModule
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    public System.Windows.Forms.ListBox LstMod;

    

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
      this.LstMod = new System.Windows.Forms.ListBox();
      this.SuspendLayout();
      // 
      // LstMod
      // 
      this.LstMod.FormattingEnabled = true;
      this.LstMod.HorizontalScrollbar = true;
      this.LstMod.IntegralHeight = false;
      this.LstMod.Location = new System.Drawing.Point(12, 12);
      this.LstMod.Name = "LstMod";
      this.LstMod.Size = new System.Drawing.Size(266, 215);
      this.LstMod.TabIndex = 0;
      // 
      // frmModule
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(290, 239);
      this.Controls.Add(this.LstMod);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
      this.Name = "frmModule";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
      this.Text = "Modules";
      this.Resize += new System.EventHandler(this.frmModule_Resize);
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmModule_FormClosing);
      this.ResumeLayout(false);

    }

    #endregion
  }
}
