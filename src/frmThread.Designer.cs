namespace Debug_Tray
{
  partial class frmThread
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.ColumnHeader columnHeader1;
    private System.Windows.Forms.ColumnHeader columnHeader2;
    private System.Windows.Forms.ColumnHeader columnHeader3;
    private System.Windows.Forms.ColumnHeader columnHeader4;
    private System.Windows.Forms.ColumnHeader columnHeader5;
    public System.Windows.Forms.ListView LstThread;

    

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
      this.LstThread = new System.Windows.Forms.ListView();
      this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
      this.SuspendLayout();
      // 
      // LstThread
      // 
      this.LstThread.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
      this.LstThread.FullRowSelect = true;
      this.LstThread.GridLines = true;
      this.LstThread.Location = new System.Drawing.Point(12, 12);
      this.LstThread.Name = "LstThread";
      this.LstThread.Size = new System.Drawing.Size(463, 161);
      this.LstThread.TabIndex = 0;
      this.LstThread.UseCompatibleStateImageBehavior = false;
      this.LstThread.View = System.Windows.Forms.View.Details;
      // 
      // columnHeader1
      // 
      this.columnHeader1.Text = "ID";
      // 
      // columnHeader2
      // 
      this.columnHeader2.Text = "State";
      this.columnHeader2.Width = 110;
      // 
      // columnHeader3
      // 
      this.columnHeader3.Text = "Priority";
      this.columnHeader3.Width = 50;
      // 
      // columnHeader4
      // 
      this.columnHeader4.Text = "Privileged Time";
      this.columnHeader4.Width = 110;
      // 
      // columnHeader5
      // 
      this.columnHeader5.Text = "User Time";
      this.columnHeader5.Width = 110;
      // 
      // frmThread
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(487, 185);
      this.Controls.Add(this.LstThread);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
      this.Name = "frmThread";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
      this.Text = "Threads";
      this.Resize += new System.EventHandler(this.frmThread_Resize);
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmThread_FormClosing);
      this.ResumeLayout(false);

    }

    #endregion
  }
}
