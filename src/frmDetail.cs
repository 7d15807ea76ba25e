using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace AgeDB
{
	/// <summary>
	/// Case detail window: a case's fields, pictures and report
	/// </summary>
	public partial class frmDetail : Form
	{
		// One picture slot for each binary column but ReportDoc
		//
		private static string[]	_pictureColumns = { "Photo_Pan", "Photo_Prof", "Photo_Port", "Photo_P1", "Photo_P2",
													"Photo_P3", "Photo_P4", "LetterHead", "Signature" };

		// Column name to its PictureBox; the box's Tag holds the picture's bytes
		//
		private Hashtable		_pictures = new Hashtable();

		private PrintDocument	m_printDoc = new PrintDocument();
		private PrintDialog		m_printDlg = new PrintDialog();

		public frmDetail()
		{
			InitializeComponent();

			foreach( string col in _pictureColumns )
			{
				GroupBox g = new GroupBox();
				g.Text = col;
				g.Size = new Size( 150, 130 );
				PictureBox p = new PictureBox();
				p.Dock = DockStyle.Fill;
				p.SizeMode = PictureBoxSizeMode.Zoom;
				p.ContextMenuStrip = mnuPicture;
				g.Controls.Add( p );
				flpPictures.Controls.Add( g );
				_pictures[col] = p;
			}

			m_printDoc.PrintPage += new PrintPageEventHandler( OnPrintPage );
			m_printDlg.Document = m_printDoc;
			m_printDlg.AllowSomePages = false;
		}

		private dbClass db { get{ return ((frmMain) MdiParent).dbObject; } }

		public string caseNumber { get{ return txtCaseNo.Text; } }

		private void frmDetail_Load(object sender, EventArgs e)
		{
			cboAncestry.Items.AddRange( frmLists.listValues( db, "ancestry" ) );
		}

		private void frmDetail_Activated(object sender, EventArgs e)
		{
			((frmMain) MdiParent).register( this );
		}

		private void frmDetail_Deactivate(object sender, EventArgs e)
		{
			((frmMain) MdiParent).unregister();
		}

		/// <summary>
		/// Fills the window with a stored case
		/// </summary>
		/// <param name="caseno"></param>
		public void loadCase(string caseno)
		{
			Hashtable ht = db.getCaseDetail( caseno );
			if( ht == null )
			{
				return;
			}

			txtCaseNo.Text = (string) ht["caseno"];
			cboAncestry.Text = (string) ht["ancestry"];
			foreach( string col in _pictureColumns )
			{
				setPicture( (PictureBox) _pictures[col], (byte[]) ht[col] );
			}
			byte[] report = (byte[]) ht["ReportDoc"];
			rtbReport.Text = report == null ? "" : Encoding.UTF8.GetString( report );
			Text = "Case " + caseno;
		}

		private void setPicture(PictureBox p, byte[] b)
		{
			p.Tag = b;
			p.Image = b == null ? null : Image.FromStream( new MemoryStream( b ) );
		}

		private void mnuPictureLoad_Click(object sender, EventArgs e)
		{
			OpenFileDialog openFile1 = new OpenFileDialog();
			openFile1.Title = "Load Picture";
			openFile1.Filter = "Image files|*.jpg;*.jpeg;*.png;*.bmp;*.gif|All files|*.*";
			if( openFile1.ShowDialog() == DialogResult.OK )
			{
				setPicture( (PictureBox) mnuPicture.SourceControl, File.ReadAllBytes( openFile1.FileName ) );
			}
		}

		private void mnuPictureClear_Click(object sender, EventArgs e)
		{
			setPicture( (PictureBox) mnuPicture.SourceControl, null );
		}

		/// <summary>
		/// Saves the window: a new case is inserted, a stored one updated
		/// </summary>
		public void modifyCase()
		{
			string caseno = caseNumber;
			if( caseno == "" )
			{
				MessageBox.Show( "Please enter a case number.", Text );
				return;
			}

			Hashtable ht = new Hashtable();
			ht["caseno"] = caseno;
			ht["ancestry"] = cboAncestry.Text;
			if( rtbReport.TextLength > 0 )
			{
				ht["ReportDoc"] = Encoding.UTF8.GetBytes( rtbReport.Text );
			}
			foreach( string col in _pictureColumns )
			{
				byte[] b = (byte[]) ((PictureBox) _pictures[col]).Tag;
				if( b != null )
				{
					ht[col] = b;
				}
			}

			if( !db.updateCaseDetail( caseno, ht ) )
			{
				MessageBox.Show( "The case could not be saved.", Text );
				return;
			}

			// A cleared picture or report is set to null
			//
			foreach( string col in _pictureColumns )
			{
				if( !ht.ContainsKey( col ) )
				{
					db.deleteCaseImage( caseno, col );
				}
			}
			if( !ht.ContainsKey( "ReportDoc" ) )
			{
				db.deleteCaseImage( caseno, "ReportDoc" );
			}
			Text = "Case " + caseno;
		}

		/// <summary>
		/// Deletes the case after confirmation and closes the window. True if deleted.
		/// </summary>
		public bool deleteCase()
		{
			if( MessageBox.Show( "Delete case " + caseNumber + "?", Text, MessageBoxButtons.YesNo ) != DialogResult.Yes )
			{
				return false;
			}
			if( !db.deleteCase( caseNumber ) )
			{
				return false;
			}
			Close();
			return true;
		}

		/// <summary>
		/// A case with no report yet starts from its ancestry's default text
		/// </summary>
		public void editReport()
		{
			if( rtbReport.TextLength == 0 )
			{
				rtbReport.Text = db.getDefaultReportText( cboAncestry.Text );
			}
			rtbReport.Focus();
		}

		/// <summary>
		/// Writes the report as rich text, which Word opens
		/// </summary>
		public void exportToWord()
		{
			SaveFileDialog saveFile1 = new SaveFileDialog();
			saveFile1.Title = "Export LAM Report";
			saveFile1.Filter = "Rich Text Format(*.rtf)|*.rtf";
			saveFile1.FileName = caseNumber + ".rtf";
			if( saveFile1.ShowDialog() == DialogResult.OK )
			{
				rtbReport.SaveFile( saveFile1.FileName, RichTextBoxStreamType.RichText );
			}
		}

		public void print()
		{
			if( m_printDlg.ShowDialog( this ) == DialogResult.OK )
			{
				m_printDoc.DocumentName = Text;
				m_printDoc.Print();
			}
		}

		/// <summary>
		/// One page: the letterhead, the case's fields, the report and the signature
		/// </summary>
		private void OnPrintPage(object sender, PrintPageEventArgs e)
		{
			Graphics graph = e.Graphics;
			Rectangle r = e.MarginBounds;

			int y = drawPicture( graph, "LetterHead", r.Left, r.Top, r.Width );
			string s = "Case: " + caseNumber + "\nAncestry: " + cboAncestry.Text + "\n\n" + rtbReport.Text;
			SizeF sz = graph.MeasureString( s, Font, r.Width );
			graph.DrawString( s, Font, Brushes.Black, new RectangleF( r.Left, y, r.Width, r.Bottom - y ) );
			drawPicture( graph, "Signature", r.Left, y + (int) sz.Height + 20, r.Width / 3 );
		}

		/// <summary>
		/// Draws a slot's picture w wide at x, y and returns the y below it
		/// </summary>
		private int drawPicture(Graphics graph, string col, int x, int y, int w)
		{
			Image img = ((PictureBox) _pictures[col]).Image;
			if( img == null )
			{
				return y;
			}
			int h = img.Height * w / img.Width;
			graph.DrawImage( img, x, y, w, h );
			return y + h + 20;
		}
	}
}
