namespace Debug_Tray
{
  partial class frmAbout
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Label LblName;
    private System.Windows.Forms.Label LblVersion;
    private System.Windows.Forms.Button BtnOK;

    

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
      this.LblName = new System.Windows.Forms.Label();
      this.LblVersion = new System.Windows.Forms.Label();
      this.BtnOK = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // LblName
      // 
      this.LblName.AutoSize = true;
      this.LblName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
      this.LblName.Location = new System.Drawing.Point(12, 12);
      this.LblName.Name = "LblName";
      this.LblName.Size = new System.Drawing.Size(96, 20);
      this.LblName.TabIndex = 0;
      this.LblName.Text = "Debug Tray";
      // 
      // LblVersion
      // 
      this.LblVersion.AutoSize = true;
      this.LblVersion.Location = new System.Drawing.Point(13, 40);
      this.LblVersion.Name = "LblVersion";
      this.LblVersion.Size = new System.Drawing.Size(42, 13);
      this.LblVersion.TabIndex = 1;
      this.LblVersion.Text = "Version";
      // 
      // BtnOK
      // 
      this.BtnOK.Location = new System.Drawing.Point(137, 66);
      this.BtnOK.Name = "BtnOK";
      this.BtnOK.Size = new System.Drawing.Size(75, 23);
      this.BtnOK.TabIndex = 2;
      this.BtnOK.Text = "OK";
      this.BtnOK.UseVisualStyleBackColor = true;
      this.BtnOK.Click += new System.EventHandler(this.BtnOK_Click);
      // 
      // frmAbout
      // 
      this.AcceptButton = this.BtnOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(224, 101);
      this.Controls.Add(this.BtnOK);
      this.Controls.Add(this.LblVersion);
      this.Controls.Add(this.LblName);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
      this.Name = "frmAbout";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "About";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAbout_FormClosing);
      this.ResumeLayout(false);

    }

    #endregion
  }
}
