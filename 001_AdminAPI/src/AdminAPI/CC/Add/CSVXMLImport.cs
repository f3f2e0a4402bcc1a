/*
 * Loads a CSV or XML file into a table for import. A CSV file, matched case-insensitively by
 * extension, is parsed here line by line into an untyped DataTable. Any other file is loaded
 * through DbXmlExecutor; its named table is handed to the base class, and the loaded item is
 * removed again. Failures surface as ImportException.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Globalization;
using Wrapper;

namespace AdminAPI.CC.Add
{
	public class CSVXMLImport : Import
	{
		public CSVXMLImport( string xmlFunc,  ColumnMappingCollection cmc, string filename, string tableName ) : base( xmlFunc, cmc )
		{
			FileInfo fi = new FileInfo( filename );
			if( String.Compare( fi.Extension, ".csv", true ) == 0 )
			{
				ReadCSV( fi.FullName );
			}
			else
			{
				// Any exception in this branch, including the TABLENOTFOUND thrown for a null
				// table, is replaced by TABLENOTFOUND after m_IsReady is cleared.
				try
				{
    				int id = DbXmlExecutor.AddFile(fi.DirectoryName, fi.Name);
    				DbXmlTable dtData = DbXmlExecutor.GetTable(tableName);
					
					SetDataForImport( dtData );
    				DbXmlExecutor.DeleteItems(id);
					
					if( dtData == null )
						throw new ImportException( ImportException.ErrorCode.TABLENOTFOUND );
				}
				catch
				{ 
					m_IsReady = false;
					throw new ImportException( ImportException.ErrorCode.TABLENOTFOUND );
				}
			}
		}

		protected bool ReadCSV( string filename )
		{
			string delimiter = CultureInfo.CurrentCulture.TextInfo.ListSeparator;
			string[] dataparts;
			string[] names;
			string line;
			int j;
			StreamReader sr;
			m_DataTable = new DataTable();
			sr = new StreamReader( filename, Encoding.Default );
			bool result = true;
			
			try
			{
				line=sr.ReadLine();
				j=0;
				while( line != null )
				{
					if( j++ > 0 )
					{
						if( line != "" )	// redundant case, but file can end with empty line
						{
							// Split breaks on each character of the delimiter. A line with more
							// parts than columns makes dr[i] throw, which is reported as
							// BADFILEFORMAT.
							dataparts = line.Split(delimiter.ToCharArray());
							DataRow	dr = m_DataTable.NewRow();
							for( int i = 0; i < dataparts.Length; i++ )
							{
								decimal d;
								DateTime dt;
								// Each part is tried in this order: decimal, quoted string, string
								// with only a closing quote, #...# date, and otherwise plain text.
								// A #...# part that is not a date, such as #b0AFF#, leaves the
								// cell DBNull; an empty part becomes an empty string.
								if(decimal.TryParse(dataparts[i], out d))
								{
									dr[i] = d;
								}
								else if(dataparts[i].StartsWith("'") && dataparts[i].EndsWith("'"))
								{
									dr[i] = dataparts[i].Substring(1, dataparts[i].Length-2);
								}
								else if(!dataparts[i].StartsWith("'") && dataparts[i].EndsWith("'"))
								{
									dr[i] = dataparts[i].Substring(0, dataparts[i].Length-1);
								}
								else if(dataparts[i].StartsWith("#") && dataparts[i].EndsWith("#"))
								{
									if(DateTime.TryParse(dataparts[i].Substring(1, dataparts[i].Length-2), out dt))
										dr[i] = dt;
								}
								else
								{
									dr[i] = dataparts[i];
								}
							}
							m_DataTable.Rows.Add( dr );
						}
					}
					else
					{
						names=line.Split(delimiter.ToCharArray());
						for( int i = 0; i < names.Length; i++ )
						{
						  m_DataTable.Columns.Add(names[i], typeof(object));
						}
					}
					line=sr.ReadLine();
				}
			}
			catch
			{
				result = false;
				throw new ImportException( ImportException.ErrorCode.BADFILEFORMAT);
			}
			finally
			{
				sr.Close();
			}
			return result;
		}
	}
}
