/*
 * Writes a finished export to disk. When the base export completes, ExecuteDone passes the
 * exported DataTable to one of two static writers, chosen by the format given at construction. The
 * XML writer emits a root element holding one table element. That element's attributes list the
 * field names and per-column default values, followed by one rec element per live row with that
 * row's values in a single comma-separated string. The CSV writer emits a header line and then one
 * delimited line per row. Both writers return false on any exception instead of throwing.
 */
using System;
using System.Data;
using System.Text;
using System.IO;
using System.Xml;
using System.Globalization;
using Wrapper;

namespace AdminAPI.CC.Add
{
	public class CSVXMLExport : Export
	{
		public enum Format { CSV, XML };

		protected Format m_ExportFormat;
		protected string m_ExportFileName;

		public CSVXMLExport( string xmlFunc, ColumnMappingCollection cmc, Format format, string filename ) : base( xmlFunc, cmc )
		{
			m_ExportFormat = format;
			m_ExportFileName = filename;
		}

		/// <summary>
		/// The base call runs first. Writing happens only when exported data is present, and the
		/// writer's return value is not checked.
		/// </summary>
		public override void ExecuteDone(DbXmlTask taskDone)
		{
			base.ExecuteDone (taskDone);
			if( m_ExportedData != null )
			{
				switch( m_ExportFormat )
				{
					case Format.CSV :
						WriteDataTableToCSVFile( m_ExportedData, m_ExportFileName );
						break;
					case Format.XML :
						WriteDataTableToXMLFile( m_ExportedData, m_ExportFileName );
						break;
				}
			}
		}

		/// <summary>
		/// Returns true only if the whole document was written. Any exception makes it return
		/// false, and the writer is still closed in finally.
		/// </summary>
		public static bool WriteDataTableToXMLFile( DataTable data, string filename )
		{
			XmlTextWriter writer = null;
			bool result = true;
			try
			{
				if(File.Exists( filename ))
					new IOException(String.Format("File '{0}' already exists", filename));
				writer = new XmlTextWriter(new StreamWriter(filename, false));
				writer.WriteStartElement("root");
				writer.WriteWhitespace("\r\n\t");
				writer.WriteStartElement("table");
				writer.WriteAttributeString("Name", data.TableName);
	
				string defRow = "";
				string field = "";
				string def;
				// Defaults come from the value types in the first row: 0 for numbers, '' for
				// strings and nulls, false for bools, a fixed date, or #b# for bytes. Any other
				// type gives an empty entry. With no rows, every column, "__pp" included, is
				// listed with an empty default.
				if( data.Rows.Count > 0 )
				{
					foreach( DataColumn dc in data.Columns)
					{
						if( dc.ColumnName == "__pp" )	// skipping primary keys
							continue;
						def = "";
						if(data.Rows[0][dc.ColumnName] is decimal || data.Rows[0][dc.ColumnName] is int)
							def = "0";
						else if(data.Rows[0][dc.ColumnName] is string || data.Rows[0][dc.ColumnName] is DBNull)
							def = "''";
						else if(data.Rows[0][dc.ColumnName] is bool)
							def = "false";
						else if(data.Rows[0][dc.ColumnName] is DateTime)
							def = "#d1/1/1601 0:00:00#";
						else if(data.Rows[0][dc.ColumnName] is byte[])
							def = "#b#";
						field = field + "," + dc.ColumnName;
						defRow = defRow + "," + def;
					}
				}
				else
				{
					foreach( DataColumn dc in data.Columns)
					{
						def = "";
						field = field + "," + dc.ColumnName;
						defRow = defRow + "," + def;
					}
				}

				// Each part was appended with a leading comma, so the first character is cut. For
				// example, columns Id (int) and Name (string) give Fields "Id,Name" and Default
				// "0,''".
				if(defRow.Length>0)
					defRow = defRow.Substring(1, defRow.Length-1);
				if(field.Length>0)
					field = field.Substring(1, field.Length-1);

				writer.WriteAttributeString("Fields", field);
				writer.WriteAttributeString("Default", defRow);
			
				writer.WriteWhitespace("\r\n\t");

				foreach(DataRow dr in data.Rows)
				{
					string row = "";

					// Deleted and detached rows are skipped, so only live rows produce rec
					// elements.
					if( dr.RowState == DataRowState.Deleted || dr.RowState == DataRowState.Detached )
						continue;

					foreach( DataColumn dc in data.Columns )
					{
						if( dc.ColumnName == "__pp" )	// skipping primary keys
							continue;
						// Decimals and ints are written plain, strings in single quotes with a
						// backslash before a backslash or a quote, as the reader expects, and
						// DBNull as '' (the reader takes no empty value), bools in lower case,
						// dates as #d...# (day first) and byte arrays as #b...# in hex. Any other
						// type adds nothing to the row.
						if(dr[dc.ColumnName] is decimal || dr[dc.ColumnName] is int)
							row = row + "," + Convert.ToString(dr[dc.ColumnName], CultureInfo.InvariantCulture);
						else if(dr[dc.ColumnName] is string || dr[dc.ColumnName] is DBNull)
							row = row + ",'" + Convert.ToString(dr[dc.ColumnName]).Replace("\\", "\\\\").Replace("'", "\\'")+"'";
						else if(dr[dc.ColumnName] is bool)
							row = row + "," + Convert.ToString(dr[dc.ColumnName]).ToLower();
						else if(dr[dc.ColumnName] is DateTime)
							row = row + ",#d" + string.Format(CultureInfo.InvariantCulture, "{0:d/M/yyyy H:mm:ss}", dr[dc.ColumnName])+"#";
						else if(dr[dc.ColumnName] is byte[])
							row = row + ",#b" + BitConverter.ToString((byte[])dr[dc.ColumnName]).Replace("-", "")+"#";
					}

					// For example, a row with Id 5 and Name O'Hara becomes Rec "5,'O\'Hara'" once
					// the leading comma is cut.
					if( row.Length > 0 )
						row = row.Substring( 1, row.Length - 1 );

					writer.WriteStartElement("rec");
					writer.WriteAttributeString("Rec", row);
					writer.WriteEndElement();
					writer.WriteWhitespace("\r\n\t" );
				}
				writer.WriteEndElement();
				writer.WriteWhitespace("\r\n" );
				writer.WriteEndElement();
			}
			catch
			{
				result = false;
			}
			finally
			{
				if( writer != null )
					writer.Close();
			}
			return result;
		}

		/// <summary>
		/// Writes a header line of column names, then one line per live row with the same value
		/// encoding as the XML rec values, except dates, written as #...# in the current culture,
		/// strings, written as they are, and DBNull, an empty part, as ReadCSV reads them. Any
		/// exception makes it return false.
		/// </summary>
		public static bool WriteDataTableToCSVFile( DataTable data, string filename )
		{
			TextWriter writer = null;
			bool result = true;
			// The current culture's list separator is used, so the same file can split differently
			// under another culture setting; ReadCSV follows the same rule.
			string delimiter = CultureInfo.CurrentCulture.TextInfo.ListSeparator;
			
			try
			{
				if(File.Exists( filename ))
					new IOException(String.Format("File '{0}' already exists", filename));
				writer = new StreamWriter(filename, false, Encoding.Default);
				string header = "";
				// The header lists every column, "__pp" included, unlike the XML writer.
				foreach( DataColumn dc in data.Columns )
					header = header + delimiter + dc.ColumnName;
				// The leading delimiter is cut by its full length, which can be more than one
				// character.
				if(header.Length>0)
					header = header.Substring(delimiter.Length, header.Length-delimiter.Length);
				writer.WriteLine(header);
				foreach(DataRow dr in data.Rows)
				{
					string row = "";

					if( dr.RowState == DataRowState.Deleted || dr.RowState == DataRowState.Detached )
						continue;

					foreach( DataColumn dc in data.Columns )
					{
						// Numbers are converted with the current culture, the same culture that
						// decimal.TryParse in ReadCSV uses.
						if(dr[dc.ColumnName] is decimal || dr[dc.ColumnName] is int)
							row = row + delimiter + Convert.ToString(dr[dc.ColumnName]);
						else if(dr[dc.ColumnName] is DBNull)
							row = row + delimiter;
						else if(dr[dc.ColumnName] is string)
							row = row + delimiter + "'" + Convert.ToString(dr[dc.ColumnName])+"'";
						else if(dr[dc.ColumnName] is bool)
							row = row + delimiter + Convert.ToString(dr[dc.ColumnName]).ToLower();
						else if(dr[dc.ColumnName] is DateTime)
							row = row + delimiter + "#" + Convert.ToString(dr[dc.ColumnName]) + "#";
						else if(dr[dc.ColumnName] is byte[])
							row = row + delimiter + "#b" + BitConverter.ToString((byte[])dr[dc.ColumnName]).Replace("-", "") + "#";
					}

					if( row.Length > 0 )
						row = row.Substring( delimiter.Length, row.Length - delimiter.Length );

					writer.WriteLine(row);
				}
			}
			catch
			{
				result = false;
			}
			finally
			{
				if( writer != null )
					writer.Close();
			}
			return result;
		}
	}
}
