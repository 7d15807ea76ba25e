namespace AgeDB {
  partial class frmDetail {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      this.lblCaseNo = new System.Windows.Forms.Label();
      this.txtCaseNo = new System.Windows.Forms.TextBox();
      this.lblAncestry = new System.Windows.Forms.Label();
      this.cboAncestry = new System.Windows.Forms.ComboBox();
      this.flpPictures = new System.Windows.Forms.FlowLayoutPanel();
      this.lblReport = new System.Windows.Forms.Label();
      this.rtbReport = new System.Windows.Forms.RichTextBox();
      this.mnuPicture = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.mnuPictureLoad = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuPictureClear = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuPicture.SuspendLayout();
      this.SuspendLayout();
      // 
      // lblCaseNo
      // 
      this.lblCaseNo.Location = new System.Drawing.Point(12, 15);
      this.lblCaseNo.Name = "lblCaseNo";
      this.lblCaseNo.Size = new System.Drawing.Size(80, 20);
      this.lblCaseNo.Text = "Case No:";
      // 
      // txtCaseNo
      // 
      this.txtCaseNo.Location = new System.Drawing.Point(95, 12);
      this.txtCaseNo.Name = "txtCaseNo";
      this.txtCaseNo.Size = new System.Drawing.Size(160, 20);
      this.txtCaseNo.TabIndex = 0;
      // 
      // lblAncestry
      // 
      this.lblAncestry.Location = new System.Drawing.Point(280, 15);
      this.lblAncestry.Name = "lblAncestry";
      this.lblAncestry.Size = new System.Drawing.Size(80, 20);
      this.lblAncestry.Text = "Ancestry:";
      // 
      // cboAncestry
      // 
      this.cboAncestry.Location = new System.Drawing.Point(363, 12);
      this.cboAncestry.Name = "cboAncestry";
      this.cboAncestry.Size = new System.Drawing.Size(160, 21);
      this.cboAncestry.TabIndex = 1;
      // 
      // flpPictures
      // 
      this.flpPictures.Location = new System.Drawing.Point(12, 45);
      this.flpPictures.Name = "flpPictures";
      this.flpPictures.Size = new System.Drawing.Size(790, 275);
      this.flpPictures.TabIndex = 2;
      // 
      // lblReport
      // 
      this.lblReport.Location = new System.Drawing.Point(12, 328);
      this.lblReport.Name = "lblReport";
      this.lblReport.Size = new System.Drawing.Size(80, 20);
      this.lblReport.Text = "Report:";
      // 
      // rtbReport
      // 
      this.rtbReport.Location = new System.Drawing.Point(12, 350);
      this.rtbReport.Name = "rtbReport";
      this.rtbReport.Size = new System.Drawing.Size(790, 150);
      this.rtbReport.TabIndex = 3;
      this.rtbReport.Text = "";
      // 
      // mnuPicture
      // 
      this.mnuPicture.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuPictureLoad,
            this.mnuPictureClear});
      this.mnuPicture.Name = "mnuPicture";
      // 
      // mnuPictureLoad
      // 
      this.mnuPictureLoad.Name = "mnuPictureLoad";
      this.mnuPictureLoad.Text = "&Load Picture...";
      this.mnuPictureLoad.Click += new System.EventHandler(this.mnuPictureLoad_Click);
      // 
      // mnuPictureClear
      // 
      this.mnuPictureClear.Name = "mnuPictureClear";
      this.mnuPictureClear.Text = "&Clear Picture";
      this.mnuPictureClear.Click += new System.EventHandler(this.mnuPictureClear_Click);
      // 
      // frmDetail
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(814, 512);
      this.Controls.Add(this.lblCaseNo);
      this.Controls.Add(this.txtCaseNo);
      this.Controls.Add(this.lblAncestry);
      this.Controls.Add(this.cboAncestry);
      this.Controls.Add(this.flpPictures);
      this.Controls.Add(this.lblReport);
      this.Controls.Add(this.rtbReport);
      this.Name = "frmDetail";
      this.ShowInTaskbar = false;
      this.Text = "New Case";
      this.Activated += new System.EventHandler(this.frmDetail_Activated);
      this.Deactivate += new System.EventHandler(this.frmDetail_Deactivate);
      this.Load += new System.EventHandler(this.frmDetail_Load);
      this.mnuPicture.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private System.Windows.Forms.Label lblCaseNo;
    private System.Windows.Forms.TextBox txtCaseNo;
    private System.Windows.Forms.Label lblAncestry;
    private System.Windows.Forms.ComboBox cboAncestry;
    private System.Windows.Forms.FlowLayoutPanel flpPictures;
    private System.Windows.Forms.Label lblReport;
    private System.Windows.Forms.RichTextBox rtbReport;
    private System.Windows.Forms.ContextMenuStrip mnuPicture;
    private System.Windows.Forms.ToolStripMenuItem mnuPictureLoad;
    private System.Windows.Forms.ToolStripMenuItem mnuPictureClear;
  }
}
