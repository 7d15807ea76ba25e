/*
 * Main MDI window. On load it works out the program and Documents folders, copies the template
 * database into Documents if no working copy exists, shows a 3-second splash, and connects the
 * shared dbClass that child windows reach through dbObject. Menu handlers do one of two things:
 * bring up a single-instance child window found by its type name, or pass the command to the
 * active child after checking its type name. Child forms call register and unregister to show or
 * hide the Edit and Export items that apply to them. _currentDbFile records which file is open,
 * and archiving refuses to run unless it is the working database.
 */
using System;
using System.Windows.Forms;

namespace AgeDB {
  public partial class frmMain : Form {
    private frmAbout _splash;
    public dbClass dbObject { get { return _db; } }

    /// <summary>
    /// mnuEditSep is also set by AllowColumnSelect, so whichever setter runs last decides whether
    /// the separator shows.
    /// </summary>
    public bool AllowModify {
      set {
        if (value) {
          mnuEditSep.Visible = true;
          mnuEditModifyCase.Visible = true;
          mnuEditDeleteCase.Visible = true;

          mnuReportSep.Visible = true;
          mnuEditReport.Visible = true;
          mnuFileExport.Visible = true;
        } else {
          mnuEditSep.Visible = false;
          mnuEditModifyCase.Visible = false;
          mnuEditDeleteCase.Visible = false;

          mnuReportSep.Visible = false;
          mnuEditReport.Visible = false;
          mnuFileExport.Visible = false;
        }
      }
    }

    /// <summary>
    /// Sets the shared mnuEditSep too, so setting this to false hides the separator even while the
    /// modify items are visible.
    /// </summary>
    public bool AllowColumnSelect {
      set {
        if (value) {
          mnuEditSep.Visible = true;
          mnuEditSelect.Visible = true;
        } else {
          mnuEditSep.Visible = false;
          mnuEditSelect.Visible = false;
        }
      }
    }

    public frmMain() {
      InitializeComponent();
      this.Load += new EventHandler(frmMain_Load);
    }

    private dbClass _db;
    public string _mainDbFile = "ageMain.mdb";
    public string _defaultDbFile = "ageDefault.mdb";
    private string _currentDbFile = "";
    private string _originalTitle = "";

    public string _productDir = "";
    public string _docDir = "";

    private void frmMain_FormClosing(object sender, FormClosingEventArgs e) {
      _db.close();
    }

    private void frmMain_Load(object sender, EventArgs e) {
      string me = System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase;
      // Cuts the last 9 characters off the assembly's CodeBase URI, which leaves just its folder
      // when the file name is 9 characters long. LocalPath then turns the file URI into a path
      // that keeps its trailing separator, and mnuHelpManual_Click depends on that separator.
      _productDir = new Uri(me.Substring(0, me.Length - 9)).LocalPath;

      _docDir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
      // The working database lives in the user's Documents folder, the template beside the program.
      _mainDbFile = System.IO.Path.Combine(_docDir, _mainDbFile);
      _defaultDbFile = System.IO.Path.Combine(_productDir, _defaultDbFile);

      // Items that act on a specific child start hidden, and register makes them visible once a
      // matching child appears.
      mnuEditSep.Visible = false;
      mnuEditModifyCase.Visible = false;
      mnuEditDeleteCase.Visible = false;
      mnuEditSelect.Visible = false;
      mnuReportSep.Visible = false;
      mnuEditReport.Visible = false;
      mnuFileExport.Visible = false;

      // On first run the working copy is created from the template. After that the existing file
      // is kept.
      if (!System.IO.File.Exists(_mainDbFile)) {
        System.IO.File.Copy(_defaultDbFile, _mainDbFile);
      }

      // The plain title is kept so that later suffixes replace the previous one instead of piling
      // up.
      _originalTitle = this.Text;
      this.Text += " - " + _mainDbFile;

      showSplash();

      _db = new dbClass();
      _db.connect(_mainDbFile);
      // A failed connection only shows in the title bar. Loading goes on and verifySignature is
      // still called.
      if (!_db.Connected) {
        this.Text = _originalTitle + " - Not connected!";
      }
      // The archive handler compares this against _mainDbFile, so it must be set even when the
      // connection fails.
      _currentDbFile = _mainDbFile;

      _db.verifySignature();

      // These handlers are attached here, after the database is connected, and not in the
      // designer.
      mnuEditModifyCase.Click += new System.EventHandler(mnuEditModifyCase_Click);
      mnuFileOpen.Click += new System.EventHandler(mnuFileOpen_Click);

      mnuFilePrint.Click += new System.EventHandler(mnuFilePrint_Click);
      FormClosing += new FormClosingEventHandler(frmMain_FormClosing);
      this.Resize += new EventHandler(frmMain_Resize);
    }

    /// <summary>
    /// Centres the splash while it is open, for example (1039/2) - (400/2) = 319 across for a
    /// 400-wide splash.
    /// </summary>
    private void frmMain_Resize(object sender, EventArgs e) {
      if (_splash == null) {
        return;
      }
      int w = this.Width / 2;
      w -= _splash.Width / 2;

      int h = this.Height / 2;
      h -= _splash.Height / 2;

      _splash.Location = new System.Drawing.Point(w, h);
    }

    /// <summary>
    /// Only these three child types can print. Any other active child makes the item do nothing.
    /// </summary>
    private void mnuFilePrint_Click(object sender, EventArgs e) {
      if (ActiveMdiChild == null) {
        return;
      }
      string tname = ActiveMdiChild.GetType().Name;
      if (tname == "frmQuery") {
        ((frmQuery)ActiveMdiChild).print();
      } else if (tname == "frmDetail") {
        ((frmDetail)ActiveMdiChild).print();
      } else if (tname == "frmMolarView") {
        ((frmMolarView)ActiveMdiChild).print();
      }
    }

    // Add a registration process for those forms that need menu help
    public void register(Form f) {
      // frmDetail turns on the modify, report and export items, and frmQuery turns on column
      // selection. Any other form changes nothing.
      string tname = f.GetType().Name;
      if (tname == "frmDetail") {
        AllowModify = true;
      } else if (tname == "frmQuery") {
        AllowColumnSelect = true;
      }
    }
    /// <summary>
    /// Hides every child-specific item, including the shared separator.
    /// </summary>
    public void unregister() {
      AllowModify = false;
      AllowColumnSelect = false;
    }

    /// <summary>
    /// The splash is an MDI child with no control box. The timer closes it after 3000 ms.
    /// </summary>
    private void showSplash() {
      frmAbout f = new frmAbout();
      f.MdiParent = this;
      _splash = f;
      f.ControlBox = false;
      f.Show();

      Timer t = new Timer();
      t.Interval = 3000;
      t.Tick += new EventHandler(t_Tick);
      t.Start();
    }

    /// <summary>
    /// The timer is disabled so it fires only once. Clearing _splash stops frmMain_Resize from
    /// moving a closed form.
    /// </summary>
    private void t_Tick(object sender, EventArgs e) {
      Timer t = (Timer)sender;
      t.Enabled = false;
      if (_splash != null) {
        _splash.Close();
      }
      _splash = null;
    }

    /// <summary>
    /// Linear search of the MDI children by exact runtime type name. It returns the first match, or
    /// null if none matches. The single-instance windows rely on this.
    /// </summary>
    public Form findWindow(string tname) {
      int nlen = this.MdiChildren.Length;
      for (int i = 0; i < nlen; i++) {
        Form form = this.MdiChildren[i];
        string name = form.GetType().Name;
        if (name == tname) {
          return form;
        }
      }
      return null;
    }

    private void aboutToolStripMenuItem_Click(object sender, EventArgs e) {
      frmAbout f = (frmAbout)findWindow("frmAbout");
      if (f != null) {
        f.Activate();
      } else {
        f = new frmAbout();
        f.MdiParent = this;
        f.ControlBox = false;
        f.Show();
      }
    }

    private void exitToolStripMenuItem_Click(object sender, EventArgs e) {
      Close();
    }

    private void mnuFileQuery_Click(object sender, EventArgs e) {
      frmQuery f = (frmQuery)findWindow("frmQuery");
      if (f != null) {
        f.Activate();
        return;
      }
      f = new frmQuery();
      f.MdiParent = this;
      f.Show();
    }

    /// <summary>
    /// Unlike Query, Lists and Staging, each click opens another detail window.
    /// </summary>
    private void mnuFileNewCase_Click(object sender, EventArgs e) {
      frmDetail f = new frmDetail();
      f.MdiParent = this;
      f.Show();
    }

    /// <summary>
    /// The current connection is closed before the chosen file is connected. _currentDbFile changes
    /// even if the connection fails, which blocks archiving until the working database is reopened.
    /// </summary>
    private void mnuFileOpen_Click(object sender, EventArgs e) {
      OpenFileDialog openFile1 = new OpenFileDialog();
      openFile1.Title = "Open Database";
      openFile1.Filter = "Database files(*.mdb)|*.mdb";
      openFile1.FilterIndex = 1;
      openFile1.RestoreDirectory = true;

      if (openFile1.ShowDialog() == DialogResult.OK) {
        string name = openFile1.FileName;
        _db.close();
        _db.connect(name);
        _currentDbFile = name;
        if (_db.Connected) {
          this.Text = _originalTitle + " - " + name;
        } else {
          this.Text = _originalTitle + " - Not connected!";
        }
      }
    }

    private void mnuStaging_Click(object sender, EventArgs e) {
      frmMolarView f = (frmMolarView)findWindow("frmMolarView");
      if (f != null) {
        f.Activate();
        return;
      }
      f = new frmMolarView();
      f.MdiParent = this;
      f.Show();
    }

    private void mnuEditSelect_Click(object sender, EventArgs e) {
      if (ActiveMdiChild == null) {
        return;
      }
      string tname = ActiveMdiChild.GetType().Name;
      if (tname == "frmQuery") {
        ((frmQuery)ActiveMdiChild).selectColumns();
      }
    }

    private void mnuEditLists_Click(object sender, EventArgs e) {
      frmLists f = (frmLists)findWindow("frmLists");
      if (f != null) {
        f.Activate();
        return;
      }
      f = new frmLists();
      f.MdiParent = this;
      f.Show();
    }

    private void mnuEditModifyCase_Click(object sender, EventArgs e) {
      if (ActiveMdiChild == null) {
        return;
      }
      string tname = ActiveMdiChild.GetType().Name;
      if (tname == "frmDetail") {
        ((frmDetail)ActiveMdiChild).modifyCase();
      }
    }

    private void mnuEditDeleteCase_Click(object sender, EventArgs e) {
      if (ActiveMdiChild == null) {
        return;
      }
      string tname = ActiveMdiChild.GetType().Name;
      // The case number is read before deleteCase runs. An open query window is told about the
      // deletion only when deleteCase returns true.
      if (tname == "frmDetail") {
        frmDetail fr = (frmDetail)ActiveMdiChild;
        string caseNum = fr.caseNumber;
        if (fr.deleteCase()) {
          frmQuery q = (frmQuery)findWindow("frmQuery");
          if (q != null) {
            q.deletedCase(caseNum);
          }
        }
      }
    }

    private void mnuEditReport_Click(object sender, EventArgs e) {
      if (ActiveMdiChild == null) {
        return;
      }
      string tname = ActiveMdiChild.GetType().Name;
      if (tname == "frmDetail") {
        ((frmDetail)ActiveMdiChild).editReport();
      }
    }

    private void mnuFileExport_Click(object sender, EventArgs e) {
      if (ActiveMdiChild == null) {
        return;
      }
      string tname = ActiveMdiChild.GetType().Name;
      if (tname == "frmDetail") {
        ((frmDetail)ActiveMdiChild).exportToWord();
      }
    }

    private void mnuFileArchive_Click(object sender, EventArgs e) {
      string caption = "Archive Database";
      // At most one child window may be open.
      if (this.MdiChildren.Length > 1) {
        MessageBox.Show("Please close all windows before archiving.", caption);
        return;
      }
      if (_currentDbFile != _mainDbFile) {
        MessageBox.Show("Please re-connect product database or restart application before beginning an archive.", caption);
        return;
      }
      SaveFileDialog saveFile1 = new SaveFileDialog();
      saveFile1.Title = "Archive Database to";
      saveFile1.Filter = "Database files(*.mdb)|*.mdb";
      saveFile1.FilterIndex = 1;
      saveFile1.RestoreDirectory = true;
      if (saveFile1.ShowDialog() != DialogResult.OK) {
        return;
      }
      string fname = saveFile1.FileName;

      // Adds the extension unless the name already ends in .mdb, in any letter case.
      if (fname.Substring(fname.Length - 4).ToLower() != ".mdb") {
        fname = fname + ".mdb";
      }
      // List data is read while still connected so that it can be copied into a fresh database
      // later.
      string sql = "select lname, val, displayed from list_data order by lname, val";
      string[] lists = _db.doQueryList(sql);

      // Each handled exit below reconnects to the working file, so _db is connected again whatever
      // the user chooses.
      _db.close();
      try {
        System.IO.File.Copy(_mainDbFile, fname, true);
      } catch (Exception) {
        MessageBox.Show("Error writing to requested location.", caption);
        _db.connect(_mainDbFile);
        return;
      }
      // Yes replaces the working database with a copy of the template. No keeps the archived
      // working database in use.
      DialogResult r = MessageBox.Show("Database Archived.\n\nWould you like to start a blank database?", caption,
        MessageBoxButtons.YesNo);
      if (r != DialogResult.Yes) {
        _db.connect(_mainDbFile);
        return;
      }
      try {
        System.IO.File.Delete(_mainDbFile);
      } catch (Exception) {
        MessageBox.Show("Error re-initializing database.");
        _db.connect(_mainDbFile);
        return;
      }
      System.IO.File.Copy(_defaultDbFile, _mainDbFile);

      _db.connect(_mainDbFile);
      // Copy the saved list data into the new database
      if (lists != null) {
        if (lists.Length > 0) {
          _db.saveArchivedList(lists);
        }
      }
    }

    private void mnuHelpManual_Click(object sender, EventArgs e) {
      // Simple concatenation works because _productDir ends with a separator. Process.Start opens
      // the PDF with its associated program.
      string s = _productDir + "UTmanual.pdf";
      System.Diagnostics.Process.Start(s);
    }

  }
}
