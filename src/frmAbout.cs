using System;
using System.Reflection;
using System.Windows.Forms;

namespace AgeDB
{
	/// <summary>
	/// The splash and the Help > About window: the program's title and version
	/// </summary>
	public partial class frmAbout : Form
	{
		public frmAbout()
		{
			InitializeComponent();

			// Title and version come from the assembly
			//
			Assembly a = Assembly.GetExecutingAssembly();
			AssemblyTitleAttribute title = (AssemblyTitleAttribute) Attribute.GetCustomAttribute( a, typeof(AssemblyTitleAttribute) );
			lblTitle.Text = title.Title;
			lblVersion.Text = "Version " + a.GetName().Version.ToString();
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
