/*
 * Tests drive the main window end to end: each test gets a fresh window from Ui.start, and Dispose
 * closes whichever window the test holds at the end. Menu items are pressed through Ui.click.
 * Modal dialogs are answered with Ui.answer, called before the click that opens them. Results are
 * checked on the window title, its MDI children and the database object.
 */
using System;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace AgeDB.Tests
{
	/// <summary>
	/// The main window's own jobs: start, About, staging chart, manual, open, archive, exit
	/// </summary>
	public class MainTests : IDisposable
	{
		/// <summary>
		/// xUnit builds a new instance for every test, so each test starts from a freshly created
		/// ageMain.mdb.
		/// </summary>
		private frmMain m = Ui.start();

		public void Dispose()
		{
			m.Close();
		}

		[Fact]
		public void startCopiesTemplateConnectsAndNamesTheFile()
		{
			Assert.True( File.Exists( Ui.mainDb ) );
			Assert.True( m.dbObject.Connected );
			Assert.Equal( "UT - Age 2018 - " + Ui.mainDb, m.Text );
			Assert.True( File.Exists( m._productDir + "UTmanual.pdf" ) );
		}

		[Fact]
		public void startAddsAMissingSignatureColumn()
		{
			// Once the column is dropped, deleting the Signature image of case 1 fails; a new
			// window must add the column back, so the same call then succeeds.
			m.dbObject.doQuery( "alter table case_information drop column Signature" );
			Assert.False( m.dbObject.deleteCaseImage( "1", "Signature" ) );
			m.Close();

			// m is replaced so that Dispose closes the new window rather than the one already
			// closed.
			m = new frmMain();
			m.Show();
			Ui.pump();
			Assert.True( m.dbObject.deleteCaseImage( "1", "Signature" ) );
		}

		[Fact]
		public void splashClosesItselfAndResizeIsHarmlessAfter()
		{
			Assert.NotNull( Ui.get<frmAbout>( m, "_splash" ) );
			// 3.5 seconds is long enough for the splash to close on its own; resizing afterwards
			// must not touch the closed splash.
			Ui.pump( 3500 );
			Assert.Null( m.findWindow( "frmAbout" ) );
			m.Width -= 50;
		}

		[Fact]
		public void aboutIsSingleAndClosesWithItsButton()
		{
			Ui.click( m, "mnuHelpAbout" );
			// A second click must reuse the open About window rather than add another child.
			Ui.click( m, "mnuHelpAbout" );
			Form f = m.findWindow( "frmAbout" );
			Assert.Single( m.MdiChildren );
			Assert.False( f.ControlBox );
			Ui.get<Button>( f, "btnOK" ).PerformClick();
			Ui.pump( 3500 );
			Assert.Empty( m.MdiChildren );
		}

		[Fact]
		public void stagingIsSingleFollowsTheWindowAndPrints()
		{
			Ui.click( m, "mnuStaging" );
			Ui.click( m, "mnuStaging" );
			frmMolarView f = (frmMolarView) m.findWindow( "frmMolarView" );
			Assert.Equal( 2, m.MdiChildren.Length );
			f.Size = new System.Drawing.Size( 500, 300 );
			Assert.Equal( f.ClientRectangle.Size, Ui.get<PictureBox>( f, "pMolar" ).Size );

			// The preview controller renders pages into memory, and the "OK" answer presses the
			// print dialog's button; exactly one page is expected.
			PreviewPrintController preview = new PreviewPrintController();
			Ui.get<PrintDocument>( f, "m_printDoc" ).PrintController = preview;
			Ui.answer( "OK" );
			Ui.click( m, "mnuFilePrint" );
			Assert.Single( preview.GetPreviewPageInfo() );
		}

		[Fact]
		public void openDatabaseConnectsOrSaysNotConnected()
		{
			string other = Path.Combine( Path.GetTempPath(), "other.mdb" );
			File.Copy( Ui.mainDb, other, true );
			// "path>Open" types the path into the file dialog's combo box and then presses Open.
			Ui.answer( other + ">Open" );
			Ui.click( m, "mnuFileOpen" );
			Assert.Equal( "UT - Age 2018 - " + other, m.Text );

			// Overwriting the copy with text makes the next connect fail; "OK" dismisses the
			// resulting message.
			File.WriteAllText( other, "not a database" );
			Ui.answer( other + ">Open", "OK" );
			Ui.click( m, "mnuFileOpen" );
			Assert.Equal( "UT - Age 2018 - Not connected!", m.Text );
			Assert.False( m.dbObject.Connected );
		}

		[Fact]
		public void archiveCopiesAndBlankStartKeepsTheLists()
		{
			System.Collections.Hashtable ht = new System.Collections.Hashtable();
			ht["caseno"] = "A1";
			m.dbObject.updateCaseDetail( "A1", ht );
			// The values are saved out of order, and after the archive they are expected back
			// sorted.
			m.dbObject.saveListSelections( "ancestry", new string[] { "Zulu", "Alpha" } );

			string archive = Path.Combine( Path.GetTempPath(), Guid.NewGuid().ToString() + ".mdb" );
			// "Save" names the archive file and "Yes" confirms the next prompt.
			Ui.answer( archive + ">Save", "Yes" );
			Environment.CurrentDirectory = Path.GetTempPath();
			Ui.click( m, "mnuFileArchive" );
			Ui.pump( 1000 );

			// Case A1 must be gone from the main database but present in the archive copy.
			Assert.Null( m.dbObject.getCaseDetail( "A1" ) );
			Assert.Equal( new string[] { "Alpha", "Zulu" }, frmLists.listValues( m.dbObject, "ancestry" ) );
			dbClass db = new dbClass();
			db.connect( archive );
			Assert.NotNull( db.getCaseDetail( "A1" ) );
			db.close();
		}

		[Fact]
		public void exitClosesTheDatabase()
		{
			Ui.click( m, "mnuFileExit" );
			Assert.False( m.dbObject.Connected );
		}
	}
}
