using System;
using System.Data;
using System.Data.Odbc;
using System.IO;
using System.Collections;
using System.Text;
using System.Windows.Forms;


namespace AgeDB
{
	/// <summary>
	/// Wrapper for ODBC database actions
	/// </summary>
	public class dbClass
	{

		private bool			_connected = false;
		private string			_connStr = "DSN=MyDSN;uid=Admin;pwd=;";
		private OdbcConnection	_conn = null;
		private string[]		_lastQryColumns = null;
		private string[]		_lastQryValues = null;
		private Hashtable		_binaryData = new Hashtable();


		public dbClass()
		{}

		/// <summary>
		/// Connects to the db
		/// </summary>
		/// <param name="fname">Path and name of db</param>
		public void connect( string fname )
		{
			try
			{
				//Open the connection to the Database seting its Password property
				//to now allow anyone can access that since no any user name is set we do not need to set
				//the username:password, just specify the database property
				string strConnection = @"Driver={Microsoft Access Driver (*.mdb)};Pwd=YOUR_DB_PASSWORD;DBQ=" + fname;  
												
											
				//Instantiate an access OdbcConnection class and pass the ONdbcConnection string to its construction
				_conn = new OdbcConnection( strConnection );
													


				// Open the connection
				//
				_conn.Open();

				_connected = true;
			}
			catch (Exception err)
			{
				// A failed open is reported to the user rather than thrown, so callers must check
				// Connected.
				MessageBox.Show("Connection to database failed as follows:\n\n" + err.Message);
				_connected = false;
			}
		}

		public bool Connected { get{ return _connected; } }

		public string[] LastQryColumns { get{ return _lastQryColumns; } }

		public void close()
		{
			if( _connected )
			{
				_conn.Close();
			}
			_connected = false;
		}

		/// <summary>
		/// Returns an htable of the first row returned by the query, keyed by column. Null if no row.
		/// </summary>
		/// <param name="sql"></param>
		/// <returns></returns>
		public Hashtable doHQuery(string sql)
		{
			Hashtable retVal = null; // default

			// Do query
			//
			string fields = doQuery(sql);
			if( fields == "" )
			{
				return retVal; // null
			}

			retVal = new Hashtable();
			string[] flist = _lastQryValues;
			for( int f = 0; f < flist.Length; f++ )
			{
				// Column names and values come from the row doQuery just read, so they line up
				// by position, whatever '|' a value holds.
				string fld = _lastQryColumns[f];
				string val = flist[f];
				retVal[fld] = val;
			}

			return retVal;
		}

		/// <summary>
		/// Returns an htable of case detail for specified caseno. Null if no case.
		/// </summary>
		/// <param name="caseno"></param>
		/// <returns></returns>
		public Hashtable getCaseDetail(string caseno)
		{
			Hashtable retVal = null; // default

			// Create query
			//
			string sql = "select * from case_information where caseno='" + sqlQuote( caseno ) + "'";

			// Release any pre-existing binary data
			//
			_binaryData.Clear();

			// Do query
			//
			string fields = doQuery(sql);
			if( fields == "" )
			{
				return retVal; // null
			}

			retVal = new Hashtable();
			string[] flist = _lastQryValues;
			for( int f = 0; f < flist.Length; f++ )
			{
				string fld = _lastQryColumns[f];
				string val = flist[f];
				switch( fld )
				{
					case "Photo_Pan":
					case "Photo_Prof":
					case "Photo_Port":
					case "Photo_P1":
					case "Photo_P2":
					case "Photo_P3":
					case "Photo_P4":
					case "LetterHead":
					case "ReportDoc":
					case "Signature":
						// Image columns come back from doQuery as empty strings; the bytes were
						// stashed in _binaryData by getField while the row was read. A null image
						// column is never stashed, so its entry here is null.
						retVal[fld] = _binaryData[fld];
						break;
					default:
						retVal[fld] = val;
						break;
				}
			}

			return retVal;
		}
		
		/// <summary>
		/// Updates a case detail record
		/// </summary>
		/// <param name="caseno">caseno key</param>
		/// <param name="uht">Field/val htable</param>
		public bool updateCaseDetail(string caseno, Hashtable uht)
		{
			// If no case currenlty exists, do an insert
			//
			Hashtable ht = getCaseDetail( caseno );
			// A null result means no row matched, but it also comes back when the query itself
			// fails, and then an insert is tried instead.
			if( ht == null )
			{
				return addNewCase( caseno, uht );
			}

			// Build an update statement. Seperate out the images, we have to update
			// it separaterly
			//
			Hashtable hImages = new Hashtable();

			StringBuilder sbFields = new StringBuilder();

			int i = 0;
			foreach( string key in uht.Keys )
			{
				switch( key )
				{
					case "Photo_Pan":
					case "Photo_Prof":
					case "Photo_Port":
					case "Photo_P1":
					case "Photo_P2":
					case "Photo_P3":
					case "Photo_P4":
					case "LetterHead":
					case "ReportDoc":
					case "Signature":
						hImages[key] = uht[key];
						break;
					default:
						// A comma is placed only before the second and later non-image fields, so
						// image keys never leave stray separators.
						if( i++ > 0 )
						{
							sbFields.Append(",");
						}
						sbFields.Append( key + "='" + sqlQuote( uht[key].ToString() ) + "'" );
						break;
				}
			}

			// Do the update
			//
			string sql = "update case_information set " + sbFields.ToString() + " where caseno=?";
			OdbcCommand cmd = new OdbcCommand( sql );
			cmd.Connection = _conn;
			// ODBC parameters bind by position, not by name, so this must be the only placeholder
			// and must come after the set list.
			cmd.Parameters.AddWithValue( "caseno", caseno );
			try
			{
				// Images alone leave no set list
				//
				if( i > 0 )
				{
					cmd.ExecuteNonQuery();
				}
			}
			catch( Exception e )
			{
				return false;
			}

			// Do the images update
			//
			if( hImages.Count > 0 )
			{
				return updateImages( caseno, hImages );
			}

			return true;
		}

		/// <summary>
		/// Deletes list selections for the specified list
		/// </summary>
		/// <param name="lname"></param>
		/// <returns></returns>
		public bool deleteListSelections(string lname)
		{
			string sql = "delete from list_data where lname=?";
			OdbcCommand cmd = new OdbcCommand( sql );
			cmd.Connection = _conn;
			cmd.Parameters.AddWithValue( "lname", lname );
			try
			{
				cmd.ExecuteNonQuery();
			}
			catch( Exception e )
			{
				return false;
			}
			return true;
		}

		public bool deleteAllCases()
		{
			string sql = "delete from case_information";
			OdbcCommand cmd = new OdbcCommand( sql );
			cmd.Connection = _conn;
			try
			{
				cmd.ExecuteNonQuery();
			}
			catch( Exception e )
			{
				return false;
			}
			return true;
		}

		public bool deleteCase(string caseno)
		{
			string sql = "delete from case_information where caseno=?";
			OdbcCommand cmd = new OdbcCommand( sql );
			cmd.Connection = _conn;
			cmd.Parameters.AddWithValue( "caseno", caseno );
			try
			{
				cmd.ExecuteNonQuery();
			}
			catch( Exception e )
			{
				return false;
			}
			return true;
		}

		public bool saveArchivedList(string[] list)
		{
			bool retVal = true; // default
			string prev = null;
			int count = list.Length;
			for( int i = 0; i < count; i++ )
			{
				// Each entry must hold at least three '|'-separated parts, or the index throws.
				// The third part is read but never stored.
				string[] flds = list[i].Split('|');
				string lname = flds[0];
				string val = flds[1];
				string display = flds[2];

				// Each archived list replaces the template's list of that name
				//
				if( lname != prev )
				{
					deleteListSelections( lname );
					prev = lname;
				}

				// Shouldn't be blank
				//
				if( val == "" )
				{
					continue;
				}

				string sql = "insert into list_data (lname, val, displayed) values (?,?,true )";
				OdbcCommand cmd = new OdbcCommand( sql );
				cmd.Connection = _conn;
				cmd.Parameters.AddWithValue( "lname", lname );
				cmd.Parameters.AddWithValue( "val", val );
				try
				{
					cmd.ExecuteNonQuery();
				}
				catch( Exception e )
				{
					retVal = false;
				}

			}

			return retVal;
		}
		
		/// <summary>
		/// Saves list selections
		/// </summary>
		/// <param name="lname"></param>
		/// <param name="list"></param>
		/// <returns></returns>
		public bool saveListSelections(string lname, string[] list)
		{
			bool retVal = true; // default

			// Clear the old ones
			//
			deleteListSelections( lname );

			int count = list.Length;
			for( int i = 0; i < count; i++ )
			{
				// No empty strings
				//
				if( list[i] == "" )
				{
					continue;
				}

				string sql = "insert into list_data (lname, val, displayed) values (?,?,true )";
				OdbcCommand cmd = new OdbcCommand( sql );
				cmd.Connection = _conn;
				cmd.Parameters.AddWithValue( "lname", lname );
				cmd.Parameters.AddWithValue( "val", list[i] );
				try
				{
					// An insert that fails is skipped, and the method returns false.
					cmd.ExecuteNonQuery();
				}
				catch( Exception e )
				{
					retVal = false;
				}
			}
			return retVal;
		}

		/// <summary>
		/// Deletes an image based on the caseno/imagename key
		/// </summary>
		/// <param name="caseno"></param>
		/// <param name="imagename"></param>
		/// <returns></returns>
		public bool deleteCaseImage(string caseno, string imagename)
		{
			// Do image update
			//
			string sql = "update case_information set " + imagename + "=null where caseno=?";
			OdbcCommand cmd = new OdbcCommand( sql );
			cmd.Connection = _conn;
			cmd.Parameters.AddWithValue( "caseno", caseno );
			try
			{
				cmd.ExecuteNonQuery();
			}
			catch( Exception e )
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Updates images
		/// </summary>
		private bool updateImages(string caseno, Hashtable images)
		{
			// Do image update
			//
			foreach( string key in images.Keys )
			{
				// Each image gets its own statement. A failure returns false at once, so the
				// images before it stay written and the ones after it are skipped.
				string sql = "update case_information set " + key + "=? where caseno=?";
				OdbcCommand cmd = new OdbcCommand( sql );
				cmd.Connection = _conn;
				OdbcParameterCollection p = cmd.Parameters;
				// The image is bound as a parameter rather than placed in the SQL text. The order
				// image-then-caseno matches the two '?' placeholders.
				p.Add( key, OdbcType.Image );
				p[key].Value = images[key];
				p.AddWithValue( "caseno", caseno );
				try
				{
					cmd.ExecuteNonQuery();
				}
				catch( Exception e )
				{
					return false;
				}
			}
			return true;
		}
		

		/// <summary>
		/// Performs an insert of all case detail values
		/// </summary>
		/// <param name="caseno"></param>
		/// <param name="ht"></param>
		/// <returns></returns>
		private bool addNewCase(string caseno, Hashtable ht)
		{
			// FIELD INSERT STUFF
			//
			StringBuilder sbFields = new StringBuilder();

			// VALUE INSERT STUFF
			//
			StringBuilder sbValues = new StringBuilder();

			// IMAGE STORE
			//
			Hashtable hImages = new Hashtable();

			int i = 0;
			foreach( string key in ht.Keys )
			{
				switch( key )
				{
					case "Photo_Pan":
					case "Photo_Prof":
					case "Photo_Port":
					case "Photo_P1":
					case "Photo_P2":
					case "Photo_P3":
					case "Photo_P4":
					case "LetterHead":
					case "ReportDoc":
					case "Signature":
						hImages[key] = ht[key];
						break;
					default:
						if( i++ > 0 )
						{
							sbFields.Append(",");
							sbValues.Append(",");
						}
						sbFields.Append( key );
						sbValues.Append( "'" + sqlQuote( ht[key].ToString() ) + "'" );
						break;
				}
			}

			string sql = "insert into case_information (" + sbFields.ToString() + ") values (" + sbValues.ToString() + ")";
			// The caseno argument is not inserted unless ht also carries it as a key, and the
			// image update that follows keys its rows on that caseno.
			OdbcCommand cmd = new OdbcCommand( sql );
			cmd.Connection = _conn;
			try
			{
				cmd.ExecuteNonQuery();
			}
			catch( Exception e )
			{
				return false;
			}

			if( hImages.Count > 0 )
			{
				return updateImages( caseno, hImages );
			}
			return true;
		}

		/// <summary>
		/// Escapes a value for use inside a quoted SQL literal
		/// </summary>
		private static string sqlQuote(string s)
		{
			return s == null ? "" : s.Replace( "'", "''" );
		}

		/// <summary>
		/// Mungs returned data values
		/// </summary>
		/// <param name="rdr"></param>
		/// <param name="fld"></param>
		/// <returns></returns>
		private string getField(OdbcDataReader rdr, int fld)
		{
			string s = "";

			string type = rdr.GetDataTypeName(fld).ToLower();
			switch( type )
			{
				case "datetime":
				case "smalldatetime":
					// Dates are reduced to month/day/year text, so the time of day is dropped.
					return rdr.GetDateTime( fld ).ToString("MM/dd/yyyy");

				case "longbinary":
					byte[] b = (byte[]) rdr.GetValue( fld );
					string fldName = rdr.GetName( fld );
					// Binary columns are kept by column name for getCaseDetail, and an empty
					// string stands in the delimited row.
					_binaryData[fldName] = b;
					return s;

				default:
					try
					{
						object o = rdr.GetValue(fld);
						s = o.ToString();
					}
					catch( Exception e )
					{
						s = "";
					}
					break;
			}
			return s;
		}

		/// <summary>
		/// Returns data of the first set of rows returned. In pipe-delimter format.
		/// </summary>
		/// <param name="sql"></param>
		/// <returns></returns>
		public string doQuery(string sql)
		{
			// Prepare command
			//
			OdbcCommand cmd = new OdbcCommand( sql );
			cmd.Connection = _conn;

			// Get reader
			//
			OdbcDataReader rdr = null;
			try
			{
				rdr = cmd.ExecuteReader();
			}
			catch( Exception e )
			{
				return "";
			}

			string retVal = "";

			// Build up the columns
			//
			try
			{
				// The result of Read is not checked. With no rows, the IsDBNull call throws, so
				// the catch returns "" and that empty string means no row.
				rdr.Read();
				int cols = rdr.FieldCount;
				_lastQryColumns = new string[cols];
				_lastQryValues = new string[cols];
				for( int c = 0; c < cols; c++ )
				{
					_lastQryColumns[c] = rdr.GetName(c);
					_lastQryValues[c] = "";
					if( c > 0 )
					{
						// NULL columns add nothing between pipes. For example, columns a=1,
						// b=NULL, c=3 give "1||3".
						retVal += "|";
					}

					if( !rdr.IsDBNull(c) )
					{
						_lastQryValues[c] = getField( rdr, c );
						retVal += _lastQryValues[c];
					}
				}
			}
			catch( Exception e )
			{
				rdr.Close();
				return "";
			}
			rdr.Close();

			return retVal;
		}

		/// <summary>
		/// Returns all rows in pipe-delimited format, one string per row. Null if no rows.
		/// </summary>
		public string[] doQueryList(string sql)
		{
			string[] retVal = null; // default

			// Prepare command
			//
			OdbcCommand cmd = new OdbcCommand( sql );
			cmd.Connection = _conn;

			// Get reader
			//
			OdbcDataReader rdr = null;
			try
			{
				rdr = cmd.ExecuteReader();
			}
			catch( Exception e )
			{
				return retVal;
			}

			int rowCount = 0;
			StringBuilder sb = new StringBuilder();

			bool hasRows = rdr.Read();
			int colCount = rdr.FieldCount;

			// Build up the columns
			//
			if( hasRows )
			{
				_lastQryColumns = new string[colCount];
				for( int f = 0; f < colCount; f++ )
				{
					_lastQryColumns[f] = rdr.GetName(f);
				}
			}

			while( hasRows )
			{
				if( rowCount > 0 )
				{
					// Rows are joined with '~' and then split apart again, so a value that
					// contains '~' breaks one row into two.
					sb.Append("~");
				}
				rowCount++;
				for( int c = 0; c < colCount; c++ )
				{
					if( c > 0 )
					{
						sb.Append("|");
					}
					if( !rdr.IsDBNull(c) )
					{
						sb.Append( getField( rdr, c ) );
					}
				}
				hasRows = rdr.Read();
			}
			rdr.Close();

			// See if any rows
			//
			if( rowCount == 0 )
			{
				return retVal;
			}

			// Convert pipe to array 
			//
			string s = sb.ToString();
			retVal = s.Split('~');

			return retVal;
		}

		public string getDefaultReportText(string ancestry)
		{
			string sql = "select defaulttext from DefaultReportText where ancestry='" + sqlQuote( ancestry ) + "'";
			string retVal = doQuery( sql );

			return retVal;
		}

		public bool verifySignature()
		{
			string sql = "alter table case_information add column Signature oleobject";
			// doQuery swallows the error raised when the column already exists, so repeated calls
			// are harmless and this always returns true.
			this.doQuery(sql);

			return true;
		}

		private bool columnExists(string cname)
		{
			cname = cname.ToLower();
			string[] a = _lastQryColumns;
			// This reads the columns of the most recent query and throws if no query has yet set
			// them.
			int n = a.Length;
			for( int i = 0; i < n; i++ )
			{
				string s = a[i].ToLower();
				if( s == cname )
				{
					return true;
				}
			}
			return false;
		}
	}
}
