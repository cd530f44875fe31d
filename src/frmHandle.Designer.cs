namespace Debug_Tray
{
  partial class frmHandle
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.ColumnHeader columnHeader1;
    private System.Windows.Forms.ColumnHeader columnHeader2;
    private System.Windows.Forms.ColumnHeader columnHeader3;
    public System.Windows.Forms.ListView LstHandle;
    private System.Windows.Forms.Button BtnClose;
    private System.Windows.Forms.Button BtnHandMon;
    private System.Windows.Forms.Label LblFind;
    private System.Windows.Forms.TextBox TxtFind;

    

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
      this.LstHandle = new System.Windows.Forms.ListView();
      this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
      this.BtnClose = new System.Windows.Forms.Button();
      this.BtnHandMon = new System.Windows.Forms.Button();
      this.LblFind = new System.Windows.Forms.Label();
      this.TxtFind = new System.Windows.Forms.TextBox();
      this.SuspendLayout();
      // 
      // LstHandle
      // 
      this.LstHandle.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
      this.LstHandle.FullRowSelect = true;
      this.LstHandle.GridLines = true;
      this.LstHandle.Location = new System.Drawing.Point(12, 12);
      this.LstHandle.MultiSelect = false;
      this.LstHandle.Name = "LstHandle";
      this.LstHandle.OwnerDraw = true;
      this.LstHandle.ShowItemToolTips = true;
      this.LstHandle.Size = new System.Drawing.Size(566, 135);
      this.LstHandle.Sorting = System.Windows.Forms.SortOrder.Ascending;
      this.LstHandle.TabIndex = 0;
      this.LstHandle.UseCompatibleStateImageBehavior = false;
      this.LstHandle.View = System.Windows.Forms.View.Details;
      this.LstHandle.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.LstHandle_DrawItem);
      this.LstHandle.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.LstHandle_DrawSubItem);
      this.LstHandle.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.LstHandle_ColumnClick);
      this.LstHandle.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.LstHandle_DrawColumnHeader);
      // 
      // columnHeader1
      // 
      this.columnHeader1.Text = "Handle";
      // 
      // columnHeader2
      // 
      this.columnHeader2.Text = "Type";
      // 
      // columnHeader3
      // 
      this.columnHeader3.Text = "Data";
      this.columnHeader3.Width = 440;
      // 
      // BtnClose
      // 
      this.BtnClose.Location = new System.Drawing.Point(12, 153);
      this.BtnClose.Name = "BtnClose";
      this.BtnClose.Size = new System.Drawing.Size(91, 23);
      this.BtnClose.TabIndex = 1;
      this.BtnClose.Text = "Close Handle";
      this.BtnClose.UseVisualStyleBackColor = true;
      this.BtnClose.Click += new System.EventHandler(this.BtnClose_Click);
      // 
      // BtnHandMon
      // 
      this.BtnHandMon.Location = new System.Drawing.Point(109, 153);
      this.BtnHandMon.Name = "BtnHandMon";
      this.BtnHandMon.Size = new System.Drawing.Size(91, 23);
      this.BtnHandMon.TabIndex = 2;
      this.BtnHandMon.Text = "Handle Monitor";
      this.BtnHandMon.UseVisualStyleBackColor = true;
      this.BtnHandMon.Click += new System.EventHandler(this.BtnHandMon_Click);
      // 
      // LblFind
      // 
      this.LblFind.AutoSize = true;
      this.LblFind.Location = new System.Drawing.Point(206, 163);
      this.LblFind.Name = "LblFind";
      this.LblFind.Size = new System.Drawing.Size(30, 13);
      this.LblFind.TabIndex = 3;
      this.LblFind.Text = "Find:";
      // 
      // TxtFind
      // 
      this.TxtFind.Location = new System.Drawing.Point(242, 156);
      this.TxtFind.Name = "TxtFind";
      this.TxtFind.Size = new System.Drawing.Size(208, 20);
      this.TxtFind.TabIndex = 4;
      this.TxtFind.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtFind_KeyPress);
      // 
      // frmHandle
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(590, 188);
      this.Controls.Add(this.TxtFind);
      this.Controls.Add(this.LblFind);
      this.Controls.Add(this.BtnHandMon);
      this.Controls.Add(this.BtnClose);
      this.Controls.Add(this.LstHandle);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
      this.Name = "frmHandle";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
      this.Text = "Handles";
      this.Resize += new System.EventHandler(this.frmHandle_Resize);
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmHandle_FormClosing);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion
  }
}
