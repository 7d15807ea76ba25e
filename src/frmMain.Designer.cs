namespace AgeDB {
  partial class frmMain {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
      this.menuStrip1 = new System.Windows.Forms.MenuStrip();
      this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuFileQuery = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuFileNewCase = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuFilePrint = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuFileExport = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.mnuFileOpen = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuFileArchive = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.mnuFileExit = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuEdit = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuEditLists = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuEditSep = new System.Windows.Forms.ToolStripSeparator();
      this.mnuEditModifyCase = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuEditDeleteCase = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuEditSelect = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuReportSep = new System.Windows.Forms.ToolStripSeparator();
      this.mnuEditReport = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuWindow = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuStaging = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuHelpManual = new System.Windows.Forms.ToolStripMenuItem();
      this.menuStrip1.SuspendLayout();
      this.SuspendLayout();
      // 
      // menuStrip1
      // 
      this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuEdit,
            this.mnuWindow,
            this.mnuHelp});
      this.menuStrip1.Location = new System.Drawing.Point(0, 0);
      this.menuStrip1.MdiWindowListItem = this.mnuWindow;
      this.menuStrip1.Name = "menuStrip1";
      this.menuStrip1.Size = new System.Drawing.Size(1039, 24);
      this.menuStrip1.TabIndex = 1;
      this.menuStrip1.Text = "menuStrip1";
      // 
      // mnuFile
      // 
      this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFileQuery,
            this.mnuFileNewCase,
            this.mnuFilePrint,
            this.mnuFileExport,
            this.toolStripSeparator1,
            this.mnuFileOpen,
            this.mnuFileArchive,
            this.toolStripSeparator2,
            this.mnuFileExit});
      this.mnuFile.Name = "mnuFile";
      this.mnuFile.Size = new System.Drawing.Size(35, 20);
      this.mnuFile.Text = "&File";
      // 
      // mnuFileQuery
      // 
      this.mnuFileQuery.Name = "mnuFileQuery";
      this.mnuFileQuery.Size = new System.Drawing.Size(191, 22);
      this.mnuFileQuery.Text = "&Query";
      this.mnuFileQuery.Click += new System.EventHandler(this.mnuFileQuery_Click);
      // 
      // mnuFileNewCase
      // 
      this.mnuFileNewCase.Name = "mnuFileNewCase";
      this.mnuFileNewCase.Size = new System.Drawing.Size(191, 22);
      this.mnuFileNewCase.Text = "&New Case";
      this.mnuFileNewCase.Click += new System.EventHandler(this.mnuFileNewCase_Click);
      // 
      // mnuFilePrint
      // 
      this.mnuFilePrint.Name = "mnuFilePrint";
      this.mnuFilePrint.Size = new System.Drawing.Size(191, 22);
      this.mnuFilePrint.Text = "&Print Report 1...";
      // 
      // mnuFileExport
      // 
      this.mnuFileExport.Name = "mnuFileExport";
      this.mnuFileExport.Size = new System.Drawing.Size(191, 22);
      this.mnuFileExport.Text = "&Export LAM  Report...";
      this.mnuFileExport.Click += new System.EventHandler(this.mnuFileExport_Click);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(188, 6);
      // 
      // mnuFileOpen
      // 
      this.mnuFileOpen.Name = "mnuFileOpen";
      this.mnuFileOpen.Size = new System.Drawing.Size(191, 22);
      this.mnuFileOpen.Text = "&Open Database...";
      // 
      // mnuFileArchive
      // 
      this.mnuFileArchive.Name = "mnuFileArchive";
      this.mnuFileArchive.Size = new System.Drawing.Size(191, 22);
      this.mnuFileArchive.Text = "&Archive Database...";
      this.mnuFileArchive.Click += new System.EventHandler(this.mnuFileArchive_Click);
      // 
      // toolStripSeparator2
      // 
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      this.toolStripSeparator2.Size = new System.Drawing.Size(188, 6);
      // 
      // mnuFileExit
      // 
      this.mnuFileExit.Name = "mnuFileExit";
      this.mnuFileExit.Size = new System.Drawing.Size(191, 22);
      this.mnuFileExit.Text = "E&xit";
      this.mnuFileExit.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
      // 
      // mnuEdit
      // 
      this.mnuEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuEditLists,
            this.mnuEditSep,
            this.mnuEditModifyCase,
            this.mnuEditDeleteCase,
            this.mnuEditSelect,
            this.mnuReportSep,
            this.mnuEditReport});
      this.mnuEdit.Name = "mnuEdit";
      this.mnuEdit.Size = new System.Drawing.Size(37, 20);
      this.mnuEdit.Text = "&Edit";
      // 
      // mnuEditLists
      // 
      this.mnuEditLists.Name = "mnuEditLists";
      this.mnuEditLists.Size = new System.Drawing.Size(157, 22);
      this.mnuEditLists.Text = "&Lists";
      this.mnuEditLists.Click += new System.EventHandler(this.mnuEditLists_Click);
      // 
      // mnuEditSep
      // 
      this.mnuEditSep.Name = "mnuEditSep";
      this.mnuEditSep.Size = new System.Drawing.Size(154, 6);
      // 
      // mnuEditModifyCase
      // 
      this.mnuEditModifyCase.Name = "mnuEditModifyCase";
      this.mnuEditModifyCase.Size = new System.Drawing.Size(157, 22);
      this.mnuEditModifyCase.Text = "&Modify Case";
      // 
      // mnuEditDeleteCase
      // 
      this.mnuEditDeleteCase.Name = "mnuEditDeleteCase";
      this.mnuEditDeleteCase.Size = new System.Drawing.Size(157, 22);
      this.mnuEditDeleteCase.Text = "&Delete Case";
      this.mnuEditDeleteCase.Click += new System.EventHandler(this.mnuEditDeleteCase_Click);
      // 
      // mnuEditSelect
      // 
      this.mnuEditSelect.Name = "mnuEditSelect";
      this.mnuEditSelect.Size = new System.Drawing.Size(157, 22);
      this.mnuEditSelect.Text = "&Select Columns";
      this.mnuEditSelect.Click += new System.EventHandler(this.mnuEditSelect_Click);
      // 
      // mnuReportSep
      // 
      this.mnuReportSep.Name = "mnuReportSep";
      this.mnuReportSep.Size = new System.Drawing.Size(154, 6);
      // 
      // mnuEditReport
      // 
      this.mnuEditReport.Name = "mnuEditReport";
      this.mnuEditReport.Size = new System.Drawing.Size(157, 22);
      this.mnuEditReport.Text = "&Report";
      this.mnuEditReport.Click += new System.EventHandler(this.mnuEditReport_Click);
      // 
      // mnuWindow
      // 
      this.mnuWindow.Name = "mnuWindow";
      this.mnuWindow.Size = new System.Drawing.Size(57, 20);
      this.mnuWindow.Text = "&Window";
      // 
      // mnuHelp
      // 
      this.mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuHelpAbout,
            this.mnuStaging,
            this.mnuHelpManual});
      this.mnuHelp.Name = "mnuHelp";
      this.mnuHelp.Size = new System.Drawing.Size(40, 20);
      this.mnuHelp.Text = "&Help";
      // 
      // mnuHelpAbout
      // 
      this.mnuHelpAbout.Name = "mnuHelpAbout";
      this.mnuHelpAbout.Size = new System.Drawing.Size(168, 22);
      this.mnuHelpAbout.Text = "&About";
      this.mnuHelpAbout.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
      // 
      // mnuStaging
      // 
      this.mnuStaging.Name = "mnuStaging";
      this.mnuStaging.Size = new System.Drawing.Size(168, 22);
      this.mnuStaging.Text = "&Demirjian Staging";
      this.mnuStaging.Click += new System.EventHandler(this.mnuStaging_Click);
      // 
      // mnuHelpManual
      // 
      this.mnuHelpManual.Name = "mnuHelpManual";
      this.mnuHelpManual.Size = new System.Drawing.Size(168, 22);
      this.mnuHelpManual.Text = "&Manual";
      this.mnuHelpManual.Click += new System.EventHandler(this.mnuHelpManual_Click);
      // 
      // frmMain
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.ClientSize = new System.Drawing.Size(1039, 661);
      this.Controls.Add(this.menuStrip1);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.IsMdiContainer = true;
      this.MainMenuStrip = this.menuStrip1;
      this.Name = "frmMain";
      this.Text = "UT - Age 2018";
      this.menuStrip1.ResumeLayout(false);
      this.menuStrip1.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private System.Windows.Forms.MenuStrip menuStrip1;
    private System.Windows.Forms.ToolStripMenuItem mnuFile;
    private System.Windows.Forms.ToolStripMenuItem mnuEdit;
    private System.Windows.Forms.ToolStripMenuItem mnuWindow;
    private System.Windows.Forms.ToolStripMenuItem mnuHelp;
    private System.Windows.Forms.ToolStripMenuItem mnuHelpAbout;
    private System.Windows.Forms.ToolStripMenuItem mnuFileExit;
    private System.Windows.Forms.ToolStripMenuItem mnuFileQuery;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripMenuItem mnuFileNewCase;
    private System.Windows.Forms.ToolStripMenuItem mnuEditLists;
    private System.Windows.Forms.ToolStripSeparator mnuEditSep;
    private System.Windows.Forms.ToolStripMenuItem mnuEditModifyCase;
    private System.Windows.Forms.ToolStripMenuItem mnuFileOpen;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private System.Windows.Forms.ToolStripMenuItem mnuStaging;
    private System.Windows.Forms.ToolStripMenuItem mnuFilePrint;
    private System.Windows.Forms.ToolStripMenuItem mnuEditSelect;
    private System.Windows.Forms.ToolStripMenuItem mnuEditDeleteCase;
    private System.Windows.Forms.ToolStripMenuItem mnuEditReport;
    private System.Windows.Forms.ToolStripSeparator mnuReportSep;
    private System.Windows.Forms.ToolStripMenuItem mnuFileExport;
    private System.Windows.Forms.ToolStripMenuItem mnuFileArchive;
    private System.Windows.Forms.ToolStripMenuItem mnuHelpManual;
  }
}
