/*
 * Drives the case, query and lists windows through the main form's menus on a live frmMain, then
 * checks what reached the database through dbObject. xUnit builds a new instance for each test, so
 * every test starts a fresh main form in the field initializer and closes it in Dispose. The
 * helpers save a new case with File > New Case and Edit > Modify Case, open the query window, and
 * open a row by calling its double-click handler. Private controls, fields and handlers are named
 * as strings to Ui.get and Ui.call, so renaming any of them in the forms breaks these tests.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace AgeDB.Tests
{
	/// <summary>
	/// The detail, query and lists windows, as frmMain opens them
	/// </summary>
	public class CaseTests : IDisposable
	{
		private frmMain m = Ui.start();

		public void Dispose()
		{
			m.Close();
		}

		/// <summary>
		/// One set pixel in a 4 by 4 PNG; the tests compare the stored bytes with a second call, so
		/// they rely on the same colour encoding to the same bytes.
		/// </summary>
		private static byte[] picture(Color c)
		{
			Bitmap b = new Bitmap( 4, 4 );
			b.SetPixel( 0, 0, c );
			MemoryStream ms = new MemoryStream();
			b.Save( ms, ImageFormat.Png );
			return ms.ToArray();
		}

		/// <summary>
		/// frmDetail maps each picture column to its PictureBox, whose Tag holds the bytes that
		/// modifyCase saves.
		/// </summary>
		private PictureBox slot(frmDetail d, string col)
		{
			return (PictureBox) Ui.get<Hashtable>( d, "_pictures" )[col];
		}

		/// <summary>
		/// File > New Case, filled in and saved with Edit > Modify Case
		/// </summary>
		private frmDetail newCase(string caseno, string ancestry, params string[] pictures)
		{
			Ui.click( m, "mnuFileNewCase" );
			frmDetail d = (frmDetail) m.ActiveMdiChild;
			Ui.get<TextBox>( d, "txtCaseNo" ).Text = caseno;
			Ui.get<ComboBox>( d, "cboAncestry" ).Text = ancestry;
			foreach( string col in pictures )
			{
				// setPicture sets both Tag and Image, as Load Picture does, but without the file
				// dialog.
				Ui.call( d, "setPicture", slot( d, col ), picture( Color.Red ) );
			}
			Ui.click( m, "mnuEditModifyCase" );
			return d;
		}

		private frmQuery query()
		{
			Ui.click( m, "mnuFileQuery" );
			return (frmQuery) m.findWindow( "frmQuery" );
		}

		/// <summary>
		/// Activating first lets frmQuery's Activated handler reload the list, so a row index
		/// follows the current cases in caseno order.
		/// </summary>
		private frmDetail open(frmQuery q, int row)
		{
			q.Activate();
			Ui.pump();
			Ui.get<ListView>( q, "lvCases" ).Items[row].Selected = true;
			// The handler reads the case number from the selected item's Tag and calls loadCase on
			// a new detail window.
			Ui.call( q, "lvCases_DoubleClick", q, EventArgs.Empty );
			Ui.pump();
			return (frmDetail) m.ActiveMdiChild;
		}

		private bool menuShown(string item)
		{
			return Ui.get<ToolStripMenuItem>( m, item ).Available;
		}

		[Fact]
		public void newCaseIsInsertedWithItsPictures()
		{
			newCase( "C1", "White", "Photo_Pan", "Signature" );
			Hashtable ht = m.dbObject.getCaseDetail( "C1" );
			Assert.Equal( "White", ht["ancestry"] );
			Assert.Equal( picture( Color.Red ), ht["Photo_Pan"] );
			Assert.Equal( picture( Color.Red ), ht["Signature"] );
			// A slot given no picture keeps a null Tag, so modifyCase leaves it out and then sets
			// its column to null.
			Assert.Null( ht["Photo_Prof"] );
		}

		[Fact]
		public void emptyCaseNumberIsRefusedAndWritesNothing()
		{
			Ui.answer( "OK" );
			// modifyCase shows its message and returns before updateCaseDetail, so no row is
			// written.
			newCase( "", "White", "Photo_Pan" );
			Assert.Null( m.dbObject.doQueryList( "select * from case_information" ) );
		}

		[Fact]
		public void openedCaseIsUpdatedAndAClearedPictureIsNull()
		{
			newCase( "C1", "White", "Photo_Pan", "Photo_P1" );
			frmDetail d = open( query(), 0 );
			Assert.Equal( "C1", d.caseNumber );
			Assert.Equal( "White", Ui.get<ComboBox>( d, "cboAncestry" ).Text );
			Assert.NotNull( slot( d, "Photo_Pan" ).Image );

			Ui.get<ComboBox>( d, "cboAncestry" ).Text = "Black";
			// Clearing nulls the Tag, so modifyCase omits Photo_Pan and deletes its image while
			// Photo_P1 keeps its bytes; Single shows the save updated C1 rather than adding a row.
			Ui.call( d, "setPicture", slot( d, "Photo_Pan" ), null );
			Ui.click( m, "mnuEditModifyCase" );
			Hashtable ht = m.dbObject.getCaseDetail( "C1" );
			Assert.Equal( "Black", ht["ancestry"] );
			Assert.Null( ht["Photo_Pan"] );
			Assert.NotNull( ht["Photo_P1"] );
			Assert.Single( m.dbObject.doQueryList( "select caseno from case_information" ) );
		}

		[Fact]
		public void reportStartsFromTheDefaultTextIsKeptAndExported()
		{
			frmDetail d = newCase( "C1", "Asian" );
			// The report is empty, so editReport fills it with the default text for the selected
			// ancestry.
			Ui.click( m, "mnuEditReport" );
			RichTextBox rtb = Ui.get<RichTextBox>( d, "rtbReport" );
			Assert.Equal( m.dbObject.getDefaultReportText( "Asian" ), rtb.Text );
			Assert.Contains( "Asian ancestry", rtb.Text );
			rtb.AppendText( " Estimated age 18." );
			// The report text is saved as UTF-8 in ReportDoc and read back by loadCase.
			Ui.click( m, "mnuEditModifyCase" );
			d.Close();

			d = open( query(), 0 );
			Assert.EndsWith( "Estimated age 18.", Ui.get<RichTextBox>( d, "rtbReport" ).Text );

			string file = Path.Combine( Path.GetTempPath(), Guid.NewGuid().ToString() + ".rtf" );
			// This answer is for exportToWord's save dialog, which writes the report as rich text
			// to this file.
			Ui.answer( file + ">Save" );
			Ui.click( m, "mnuFileExport" );
			Ui.pump( 500 );
			string rtf = File.ReadAllText( file );
			Assert.StartsWith( @"{\rtf", rtf );
			Assert.Contains( "Estimated age 18.", rtf );
		}

		[Fact]
		public void deleteAsksFirstAndDropsTheQueryRow()
		{
			newCase( "C1", "White" ).Close();
			newCase( "C2", "White" ).Close();
			frmQuery q = query();
			frmDetail d = open( q, 0 );

			// A No answer makes deleteCase return false before it calls the database.
			Ui.answer( "No" );
			Ui.click( m, "mnuEditDeleteCase" );
			Assert.NotNull( m.dbObject.getCaseDetail( "C1" ) );

			Ui.answer( "Yes" );
			Ui.click( m, "mnuEditDeleteCase" );
			Assert.Null( m.dbObject.getCaseDetail( "C1" ) );
			// Close after a successful delete disposes the detail window, and the query window
			// keeps only C2's row.
			Assert.True( d.IsDisposed );
			ListView lv = Ui.get<ListView>( q, "lvCases" );
			Assert.Single( lv.Items );
			Assert.Equal( "C2", lv.Items[0].Text );
		}

		[Fact]
		public void queryListsEveryCaseAndOneSavedWhileOpen()
		{
			newCase( "C1", "White" ).Close();
			newCase( "C2", "Black" ).Close();
			newCase( "C3", "Asian" ).Close();
			frmQuery q = query();
			ListView lv = Ui.get<ListView>( q, "lvCases" );
			Assert.Equal( 3, lv.Items.Count );

			// A case saved while the query window is open shows up only after the window is
			// activated again, since loadList runs on Activated.
			newCase( "C4", "Asian" );
			q.Activate();
			Ui.pump();
			Assert.Equal( 4, lv.Items.Count );
			Assert.Equal( "C3", open( q, 2 ).caseNumber );
		}

		[Fact]
		public void menusFollowTheActiveWindow()
		{
			frmDetail d = newCase( "C1", "White" );
			// Which menu items are available follows the window that last registered with the main
			// form on activation.
			Assert.True( menuShown( "mnuEditModifyCase" ) && menuShown( "mnuFileExport" ) );
			Assert.False( menuShown( "mnuEditSelect" ) );

			query();
			Assert.True( menuShown( "mnuEditSelect" ) );
			Assert.False( menuShown( "mnuEditModifyCase" ) || menuShown( "mnuEditReport" ) );

			d.Activate();
			Ui.pump();
			Assert.True( menuShown( "mnuEditDeleteCase" ) );
			Assert.False( menuShown( "mnuEditSelect" ) );
		}

		[Fact]
		public void selectColumnsHidesAColumnAtOnce()
		{
			newCase( "C1", "White" );
			frmQuery q = query();
			Ui.click( m, "mnuEditSelect" );
			CheckedListBox clb = Ui.get<CheckedListBox>( q, "clbColumns" );
			Assert.True( clb.Visible );
			// On the first load the checked list is filled from LastQryColumns minus the picture
			// and report columns, so only caseno and ancestry remain.
			Assert.Equal( new string[] { "caseno", "ancestry" }, new ArrayList( clb.Items ).ToArray() );

			// ItemCheck queues loadList with BeginInvoke, so the list is rebuilt only after the
			// pump.
			clb.SetItemChecked( 1, false );
			Ui.pump();
			ListView lv = Ui.get<ListView>( q, "lvCases" );
			Assert.Single( lv.Columns );
			Assert.Equal( "caseno", lv.Columns[0].Text );
		}

		[Fact]
		public void queryAndCasePrint()
		{
			frmDetail d = newCase( "C1", "White", "LetterHead", "Signature" );
			PreviewPrintController preview = new PreviewPrintController();
			Ui.get<PrintDocument>( d, "m_printDoc" ).PrintController = preview;
			Ui.answer( "OK" );
			Ui.click( m, "mnuFilePrint" );
			Assert.Single( preview.GetPreviewPageInfo() );

			// With these 79 rows the list runs to 80 rows, which OnPrintPage's row loop spreads
			// over two pages.
			for( int i = 2; i <= 80; i++ )
			{
				Hashtable ht = new Hashtable();
				ht["caseno"] = "C" + i;
				m.dbObject.updateCaseDetail( "C" + i, ht );
			}
			frmQuery q = query();
			Ui.get<PrintDocument>( q, "m_printDoc" ).PrintController = preview;
			Ui.answer( "OK" );
			Ui.click( m, "mnuFilePrint" );
			Assert.Equal( 2, preview.GetPreviewPageInfo().Length );
		}

		[Fact]
		public void listsAreSavedInOrderWithoutBlanksAndOfferedToNewCases()
		{
			Ui.click( m, "mnuEditLists" );
			Form f = m.findWindow( "frmLists" );
			Assert.Equal( new string[] { "Asian", "Black", "Hispanic", "White" }, Ui.get<TextBox>( f, "txtValues" ).Lines );
			Ui.get<TextBox>( f, "txtValues" ).Lines = new string[] { "White", "", "Mixed" };
			// The saved list skips the blank line and keeps the order of the other lines.
			Ui.get<Button>( f, "btnSave" ).PerformClick();

			Assert.Equal( new string[] { "White", "Mixed" }, frmLists.listValues( m.dbObject, "ancestry" ) );
			Ui.click( m, "mnuFileNewCase" );
			// The new detail window's Load handler fills cboAncestry with the saved list.
			Assert.Equal( new object[] { "White", "Mixed" }, new ArrayList( Ui.get<ComboBox>( m.ActiveMdiChild, "cboAncestry" ).Items ).ToArray() );
		}
	}
}
