/*
 * Helpers drive the program the way a user would, reaching private fields and methods by
 * reflection. start deletes ageMain.mdb from the Personal folder before building the window, and
 * pump spins the message loop so queued events, timers and dialogs get to run. Parallel test runs
 * are disabled because every test shares that one file and the process-wide current directory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AgeDB.Tests
{
	/// <summary>
	/// Drives the program as a user would: the main window on a fresh ageMain.mdb in $HOME, its
	/// menus clicked, and the modal dialogs answered
	/// </summary>
	public static class Ui
	{
		public static string mainDb { get{ return Path.Combine( Environment.GetFolderPath( Environment.SpecialFolder.Personal ), "ageMain.mdb" ); } }

		public static frmMain start()
		{
			File.Delete( mainDb );
			// Resets the current directory, which a test may have changed.
			Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
			frmMain m = new frmMain();
			m.Show();
			pump();
			return m;
		}

		public static void pump(int ms = 200)
		{
			// Busy-loops on DoEvents until ms milliseconds pass, 200 by default.
			DateTime end = DateTime.Now.AddMilliseconds( ms );
			while( DateTime.Now < end )
			{
				Application.DoEvents();
			}
		}

		public static T get<T>(object o, string name)
		{
			// GetField returns null for an unknown name, so a misspelled field name throws.
			return (T) o.GetType().GetField( name, BindingFlags.Instance | BindingFlags.NonPublic ).GetValue( o );
		}

		public static object call(object o, string name, params object[] args)
		{
			return o.GetType().GetMethod( name, BindingFlags.Instance | BindingFlags.NonPublic ).Invoke( o, args );
		}

		public static void click(frmMain m, string item)
		{
			get<ToolStripMenuItem>( m, item ).PerformClick();
			pump();
		}

		/// <summary>
		/// Answers the next modal dialogs in turn: "Yes" clicks that button, "/a/b.mdb>Save" types
		/// the file name first
		/// </summary>
		public static void answer(params string[] steps)
		{
			Queue<string> q = new Queue<string>( steps );
			Timer t = new Timer();
			t.Interval = 300;
			// The tick runs on the UI thread every 300 ms and handles one visible modal form per
			// tick. A step like "x>Save" splits into ["x","Save"]: "x" goes into the first
			// editable combo box, and the button whose text, without its & mnemonic, equals "Save"
			// is pressed.
			t.Tick += delegate
			{
				foreach( Form f in Application.OpenForms )
				{
					if( f.Modal && f.Visible )
					{
						string[] step = q.Dequeue().Split('>');
						if( step.Length > 1 )
						{
							find<ComboBox>( f, c => c.DropDownStyle == ComboBoxStyle.DropDown ).Text = step[0];
						}
						find<Button>( f, b => b.Text.Replace( "&", "" ) == step[step.Length - 1] ).PerformClick();
						if( q.Count == 0 )
						{
							t.Stop();
						}
						return;
					}
				}
			};
			t.Start();
		}

		/// <summary>
		/// Depth-first, checking each control before its children; returns the first match or null.
		/// </summary>
		private static T find<T>(Control parent, Predicate<T> match) where T : Control
		{
			foreach( Control c in parent.Controls )
			{
				T hit = c as T;
				if( hit != null && match( hit ) )
				{
					return hit;
				}
				hit = find<T>( c, match );
				if( hit != null )
				{
					return hit;
				}
			}
			return null;
		}
	}
}
