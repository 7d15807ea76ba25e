using System;
using System.Collections;
using System.Windows.Forms;

namespace AgeDB
{
	/// <summary>
	/// Edits the pick lists kept in list_data, one value a line
	/// </summary>
	public partial class frmLists : Form
	{
		public frmLists()
		{
			InitializeComponent();
		}

		private dbClass db { get{ return ((frmMain) MdiParent).dbObject; } }

		/// <summary>
		/// Returns the values of a pick list in the order they were saved
		/// </summary>
		/// <param name="db"></param>
		/// <param name="lname">List name</param>
		/// <returns></returns>
		public static string[] listValues(dbClass db, string lname)
		{
			ArrayList vals = new ArrayList();
			string[] rows = db.doQueryList( "select lname, val from list_data" );
			if( rows != null )
			{
				foreach( string row in rows )
				{
					string[] flds = row.Split('|');
					if( flds[0] == lname )
					{
						vals.Add( flds[1] );
					}
				}
			}
			return (string[]) vals.ToArray( typeof(string) );
		}

		private void frmLists_Load(object sender, EventArgs e)
		{
			cboList.SelectedIndex = 0;
		}

		private void cboList_SelectedIndexChanged(object sender, EventArgs e)
		{
			txtValues.Lines = listValues( db, cboList.Text );
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			db.saveListSelections( cboList.Text, txtValues.Lines );
			txtValues.Lines = listValues( db, cboList.Text );
		}
	}
}
