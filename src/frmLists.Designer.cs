namespace AgeDB {
  partial class frmLists {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent() {
      this.cboList = new System.Windows.Forms.ComboBox();
      this.txtValues = new System.Windows.Forms.TextBox();
      this.btnSave = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // cboList
      // 
      this.cboList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cboList.Items.AddRange(new object[] {
            "ancestry"});
      this.cboList.Location = new System.Drawing.Point(12, 12);
      this.cboList.Name = "cboList";
      this.cboList.Size = new System.Drawing.Size(200, 21);
      this.cboList.TabIndex = 0;
      this.cboList.SelectedIndexChanged += new System.EventHandler(this.cboList_SelectedIndexChanged);
      // 
      // txtValues
      // 
      this.txtValues.Location = new System.Drawing.Point(12, 42);
      this.txtValues.Multiline = true;
      this.txtValues.Name = "txtValues";
      this.txtValues.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.txtValues.Size = new System.Drawing.Size(280, 220);
      this.txtValues.TabIndex = 1;
      // 
      // btnSave
      // 
      this.btnSave.Location = new System.Drawing.Point(217, 270);
      this.btnSave.Name = "btnSave";
      this.btnSave.Size = new System.Drawing.Size(75, 23);
      this.btnSave.TabIndex = 2;
      this.btnSave.Text = "&Save";
      this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
      // 
      // frmLists
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(304, 305);
      this.Controls.Add(this.cboList);
      this.Controls.Add(this.txtValues);
      this.Controls.Add(this.btnSave);
      this.Name = "frmLists";
      this.ShowInTaskbar = false;
      this.Text = "Lists";
      this.Load += new System.EventHandler(this.frmLists_Load);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private System.Windows.Forms.ComboBox cboList;
    private System.Windows.Forms.TextBox txtValues;
    private System.Windows.Forms.Button btnSave;
  }
}
