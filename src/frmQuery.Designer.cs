namespace AgeDB {
  partial class frmQuery {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent() {
      this.lvCases = new System.Windows.Forms.ListView();
      this.clbColumns = new System.Windows.Forms.CheckedListBox();
      this.SuspendLayout();
      // 
      // lvCases
      // 
      this.lvCases.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lvCases.FullRowSelect = true;
      this.lvCases.MultiSelect = false;
      this.lvCases.Name = "lvCases";
      this.lvCases.TabIndex = 0;
      this.lvCases.View = System.Windows.Forms.View.Details;
      this.lvCases.DoubleClick += new System.EventHandler(this.lvCases_DoubleClick);
      // 
      // clbColumns
      // 
      this.clbColumns.CheckOnClick = true;
      this.clbColumns.Dock = System.Windows.Forms.DockStyle.Right;
      this.clbColumns.Name = "clbColumns";
      this.clbColumns.Size = new System.Drawing.Size(150, 350);
      this.clbColumns.TabIndex = 1;
      this.clbColumns.Visible = false;
      this.clbColumns.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbColumns_ItemCheck);
      // 
      // frmQuery
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(600, 350);
      this.Controls.Add(this.lvCases);
      this.Controls.Add(this.clbColumns);
      this.Name = "frmQuery";
      this.ShowInTaskbar = false;
      this.Text = "Query";
      this.Activated += new System.EventHandler(this.frmQuery_Activated);
      this.Deactivate += new System.EventHandler(this.frmQuery_Deactivate);
      this.ResumeLayout(false);
    }

    private System.Windows.Forms.ListView lvCases;
    private System.Windows.Forms.CheckedListBox clbColumns;
  }
}
