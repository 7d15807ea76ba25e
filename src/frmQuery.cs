using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace AgeDB
{
	/// <summary>
	/// Lists every case; a double-click opens one in a detail window
	/// </summary>
	public partial class frmQuery : Form
	{
		// Picture and report columns hold no text and are not listed
		//
		private static string[]	_binaryColumns = { "Photo_Pan", "Photo_Prof", "Photo_Port", "Photo_P1", "Photo_P2",
												   "Photo_P3", "Photo_P4", "LetterHead", "ReportDoc", "Signature" };

		private PrintDocument	m_printDoc = new PrintDocument();
		private PrintDialog		m_printDlg = new PrintDialog();
		private int				_printRow = 0;

		public frmQuery()
		{
			InitializeComponent();

			m_printDoc.BeginPrint += new PrintEventHandler( OnBeginPrint );
			m_printDoc.PrintPage += new PrintPageEventHandler( OnPrintPage );
			m_printDlg.Document = m_printDoc;
			m_printDlg.AllowSomePages = false;
		}

		private dbClass db { get{ return ((frmMain) MdiParent).dbObject; } }

		private void frmQuery_Activated(object sender, EventArgs e)
		{
			((frmMain) MdiParent).register( this );
			loadList();
		}

		private void frmQuery_Deactivate(object sender, EventArgs e)
		{
			((frmMain) MdiParent).unregister();
		}

		/// <summary>
		/// Lists every case in the columns checked in clbColumns
		/// </summary>
		private void loadList()
		{
			lvCases.BeginUpdate();
			lvCases.Items.Clear();
			lvCases.Columns.Clear();

			string[] rows = db.doQueryList( "select * from case_information order by caseno" );
			if( rows != null )
			{
				// Every text column is offered, and shown until unchecked
				//
				string[] cols = db.LastQryColumns;
				if( clbColumns.Items.Count == 0 )
				{
					foreach( string col in cols )
					{
						if( Array.IndexOf( _binaryColumns, col ) < 0 )
						{
							clbColumns.Items.Add( col, true );
						}
					}
				}

				ArrayList shown = new ArrayList();
				foreach( string col in clbColumns.CheckedItems )
				{
					shown.Add( Array.IndexOf( cols, col ) );
					lvCases.Columns.Add( col, 120 );
				}

				foreach( string row in rows )
				{
					string[] flds = row.Split('|');
					string[] vals = new string[shown.Count];
					for( int i = 0; i < vals.Length; i++ )
					{
						vals[i] = flds[(int) shown[i]];
					}
					ListViewItem item = new ListViewItem( vals );
					item.Tag = flds[Array.IndexOf( cols, "caseno" )];
					lvCases.Items.Add( item );
				}
			}
			lvCases.EndUpdate();
		}

		/// <summary>
		/// Shows or hides the column choice; a change applies at once
		/// </summary>
		public void selectColumns()
		{
			clbColumns.Visible = !clbColumns.Visible;
		}

		private void clbColumns_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			// The check changes after this event, so the list is rebuilt after it
			//
			BeginInvoke( new MethodInvoker( loadList ) );
		}

		private void lvCases_DoubleClick(object sender, EventArgs e)
		{
			if( lvCases.SelectedItems.Count == 0 )
			{
				return;
			}
			frmDetail f = new frmDetail();
			f.MdiParent = MdiParent;
			f.Show();
			f.loadCase( (string) lvCases.SelectedItems[0].Tag );
		}

		/// <summary>
		/// Drops a deleted case's row
		/// </summary>
		public void deletedCase(string caseno)
		{
			foreach( ListViewItem item in lvCases.Items )
			{
				if( (string) item.Tag == caseno )
				{
					lvCases.Items.Remove( item );
					return;
				}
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

		private void OnBeginPrint(object sender, PrintEventArgs e)
		{
			_printRow = 0;
		}

		/// <summary>
		/// The columns shown, a header line and then a line a row, as many pages as it takes
		/// </summary>
		private void OnPrintPage(object sender, PrintPageEventArgs e)
		{
			Graphics graph = e.Graphics;
			Rectangle r = e.MarginBounds;
			float lineHeight = Font.GetHeight( graph ) + 4;
			int ncols = Math.Max( lvCases.Columns.Count, 1 );
			float colWidth = r.Width / (float) ncols;

			float y = r.Top;
			Font bold = new Font( Font, FontStyle.Bold );
			for( int c = 0; c < lvCases.Columns.Count; c++ )
			{
				graph.DrawString( lvCases.Columns[c].Text, bold, Brushes.Black, r.Left + c * colWidth, y );
			}
			bold.Dispose();
			y += lineHeight;

			while( _printRow < lvCases.Items.Count && y + lineHeight <= r.Bottom )
			{
				ListViewItem item = lvCases.Items[_printRow++];
				for( int c = 0; c < item.SubItems.Count; c++ )
				{
					graph.DrawString( item.SubItems[c].Text, Font, Brushes.Black, r.Left + c * colWidth, y );
				}
				y += lineHeight;
			}
			e.HasMorePages = _printRow < lvCases.Items.Count;
		}
	}
}
