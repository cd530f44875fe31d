namespace Debug_Tray
{
  partial class frmHandleMon
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.ColumnHeader columnHeader1;
    private System.Windows.Forms.ColumnHeader columnHeader2;
    private System.Windows.Forms.GroupBox GrpMon;
    private System.Windows.Forms.Button BtnAdd;
    private System.Windows.Forms.Button BtnDel;
    private System.Windows.Forms.GroupBox GrpAdd;
    private System.Windows.Forms.TextBox TxtData;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.ComboBox CmbType;
    private System.Windows.Forms.ColumnHeader columnHeader3;
    public System.Windows.Forms.ListView LstMon;

    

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
      this.GrpMon = new System.Windows.Forms.GroupBox();
      this.LstMon = new System.Windows.Forms.ListView();
      this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
      this.BtnAdd = new System.Windows.Forms.Button();
      this.BtnDel = new System.Windows.Forms.Button();
      this.GrpAdd = new System.Windows.Forms.GroupBox();
      this.TxtData = new System.Windows.Forms.TextBox();
      this.label2 = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.CmbType = new System.Windows.Forms.ComboBox();
      this.GrpMon.SuspendLayout();
      this.GrpAdd.SuspendLayout();
      this.SuspendLayout();
      // 
      // GrpMon
      // 
      this.GrpMon.Controls.Add(this.LstMon);
      this.GrpMon.Location = new System.Drawing.Point(12, 12);
      this.GrpMon.Name = "GrpMon";
      this.GrpMon.Size = new System.Drawing.Size(324, 117);
      this.GrpMon.TabIndex = 0;
      this.GrpMon.TabStop = false;
      this.GrpMon.Text = "Monitoring";
      // 
      // LstMon
      // 
      this.LstMon.CheckBoxes = true;
      this.LstMon.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader1,
            this.columnHeader2});
      this.LstMon.FullRowSelect = true;
      this.LstMon.GridLines = true;
      this.LstMon.Location = new System.Drawing.Point(6, 19);
      this.LstMon.Name = "LstMon";
      this.LstMon.Size = new System.Drawing.Size(310, 91);
      this.LstMon.TabIndex = 0;
      this.LstMon.UseCompatibleStateImageBehavior = false;
      this.LstMon.View = System.Windows.Forms.View.Details;
      // 
      // columnHeader3
      // 
      this.columnHeader3.Text = "Active";
      this.columnHeader3.Width = 44;
      // 
      // columnHeader1
      // 
      this.columnHeader1.Text = "Type";
      // 
      // columnHeader2
      // 
      this.columnHeader2.Text = "Data";
      this.columnHeader2.Width = 200;
      // 
      // BtnAdd
      // 
      this.BtnAdd.Location = new System.Drawing.Point(424, 135);
      this.BtnAdd.Name = "BtnAdd";
      this.BtnAdd.Size = new System.Drawing.Size(75, 23);
      this.BtnAdd.TabIndex = 1;
      this.BtnAdd.Text = "Add";
      this.BtnAdd.UseVisualStyleBackColor = true;
      this.BtnAdd.Click += new System.EventHandler(this.BtnAdd_Click);
      // 
      // BtnDel
      // 
      this.BtnDel.Location = new System.Drawing.Point(505, 135);
      this.BtnDel.Name = "BtnDel";
      this.BtnDel.Size = new System.Drawing.Size(75, 23);
      this.BtnDel.TabIndex = 2;
      this.BtnDel.Text = "Delete";
      this.BtnDel.UseVisualStyleBackColor = true;
      this.BtnDel.Click += new System.EventHandler(this.BtnDel_Click);
      // 
      // GrpAdd
      // 
      this.GrpAdd.Controls.Add(this.TxtData);
      this.GrpAdd.Controls.Add(this.label2);
      this.GrpAdd.Controls.Add(this.label1);
      this.GrpAdd.Controls.Add(this.CmbType);
      this.GrpAdd.Location = new System.Drawing.Point(342, 12);
      this.GrpAdd.Name = "GrpAdd";
      this.GrpAdd.Size = new System.Drawing.Size(238, 117);
      this.GrpAdd.TabIndex = 4;
      this.GrpAdd.TabStop = false;
      this.GrpAdd.Text = "Add Monitor";
      // 
      // TxtData
      // 
      this.TxtData.Location = new System.Drawing.Point(9, 90);
      this.TxtData.Name = "TxtData";
      this.TxtData.Size = new System.Drawing.Size(223, 20);
      this.TxtData.TabIndex = 3;
      this.TxtData.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtData_KeyPress);
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(7, 74);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(33, 13);
      this.label2.TabIndex = 2;
      this.label2.Text = "Data:";
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(6, 24);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(34, 13);
      this.label1.TabIndex = 1;
      this.label1.Text = "Type:";
      // 
      // CmbType
      // 
      this.CmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.CmbType.FormattingEnabled = true;
      this.CmbType.Items.AddRange(new object[] {
            "File",
            "Thread",
            "Key",
            "Semaphore",
            "Mutant",
            "Process",
            "Directory",
            "WindowStation",
            "Desktop",
            "KeyedEvent",
            "Section",
            "Port",
            "Event",
            "IoCompletion"});
      this.CmbType.Location = new System.Drawing.Point(10, 40);
      this.CmbType.MaxDropDownItems = 14;
      this.CmbType.Name = "CmbType";
      this.CmbType.Size = new System.Drawing.Size(121, 21);
      this.CmbType.TabIndex = 0;
      // 
      // frmHandleMon
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(592, 170);
      this.Controls.Add(this.GrpAdd);
      this.Controls.Add(this.BtnDel);
      this.Controls.Add(this.BtnAdd);
      this.Controls.Add(this.GrpMon);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
      this.Name = "frmHandleMon";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
      this.Text = "Handle Monitor";
      this.Resize += new System.EventHandler(this.frmHandleMon_Resize);
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmHandleMon_FormClosing);
      this.GrpMon.ResumeLayout(false);
      this.GrpAdd.ResumeLayout(false);
      this.GrpAdd.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion

  }
}
