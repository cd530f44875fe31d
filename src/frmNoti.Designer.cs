namespace Debug_Tray
{
  partial class frmNoti
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.ColumnHeader columnHeader0;
    private System.Windows.Forms.ColumnHeader columnHeader1;
    private System.Windows.Forms.ColumnHeader columnHeader2;
    public System.Windows.Forms.ListView LstNoti;

    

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
      this.LstNoti = new System.Windows.Forms.ListView();
      this.columnHeader0 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
      this.SuspendLayout();
      // 
      // LstNoti
      // 
      this.LstNoti.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader0,
            this.columnHeader1,
            this.columnHeader2});
      this.LstNoti.FullRowSelect = true;
      this.LstNoti.GridLines = true;
      this.LstNoti.Location = new System.Drawing.Point(12, 12);
      this.LstNoti.Name = "LstNoti";
      this.LstNoti.Size = new System.Drawing.Size(374, 98);
      this.LstNoti.TabIndex = 0;
      this.LstNoti.UseCompatibleStateImageBehavior = false;
      this.LstNoti.View = System.Windows.Forms.View.Details;
      this.LstNoti.DoubleClick += new System.EventHandler(this.LstNoti_DoubleClick);
      // 
      // columnHeader0
      // 
      this.columnHeader0.Text = "Handle";
      this.columnHeader0.Width = 50;
      // 
      // columnHeader1
      // 
      this.columnHeader1.Text = "Type";
      // 
      // columnHeader2
      // 
      this.columnHeader2.Text = "Data";
      this.columnHeader2.Width = 260;
      // 
      // frmNoti
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(399, 123);
      this.Controls.Add(this.LstNoti);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
      this.Name = "frmNoti";
      this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
      this.Text = "Handle Monitor Notification";
      this.Resize += new System.EventHandler(this.frmNoti_Resize);
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmNoti_FormClosing);
      this.ResumeLayout(false);

    }

    #endregion
  }
}
