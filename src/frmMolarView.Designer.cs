namespace AgeDB {
  partial class frmMolarView {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMolarView));
      this.pMolar = new System.Windows.Forms.PictureBox();
      ((System.ComponentModel.ISupportInitialize)(this.pMolar)).BeginInit();
      this.SuspendLayout();
      // 
      // pMolar
      // 
      this.pMolar.Image = ((System.Drawing.Image)(resources.GetObject("pMolar.Image")));
      this.pMolar.InitialImage = ((System.Drawing.Image)(resources.GetObject("pMolar.InitialImage")));
      this.pMolar.Location = new System.Drawing.Point(-1, 2);
      this.pMolar.Name = "pMolar";
      this.pMolar.Size = new System.Drawing.Size(800, 282);
      this.pMolar.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this.pMolar.TabIndex = 0;
      this.pMolar.TabStop = false;
      // 
      // frmMolarView
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(803, 287);
      this.Controls.Add(this.pMolar);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "frmMolarView";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
      this.Text = "Demirjian Staging";
      ((System.ComponentModel.ISupportInitialize)(this.pMolar)).EndInit();
      this.ResumeLayout(false);
    }

    private System.Windows.Forms.PictureBox pMolar;
  }
}
