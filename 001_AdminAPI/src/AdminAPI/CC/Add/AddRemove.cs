/*
 * Wraps the import and export classes in file dialogs. ExportDialog asks for a save path, picks
 * CSV or XML from its extension and builds a CSVXMLExport. ImportDialog asks for a file, builds a
 * CSVXMLImport and turns its load errors into message boxes. Both then pass control parameters,
 * completion callbacks and Start through to the wrapped object, so callers set parameters first
 * and call Start last. PreparedColumnMappingCollections returns a ready-made column mapping set.
 */
using System;
using System.IO;
using Wrapper;
using System.Windows.Forms;

namespace AdminAPI.CC.Add
{
	public class ExportDialog
	{
		protected CSVXMLExport m_Export;
		protected string m_FuncName;
		protected ColumnMappingCollection m_ColumnMappings;

		/// <summary>
		/// The init out value reports whether the user chose a file. When it is false no export
		/// object exists, and the other methods must not be called.
		/// </summary>
		public ExportDialog( string xmlFuncName, ColumnMappingCollection cmc, out bool init )
		{
			m_FuncName = xmlFuncName;
			m_ColumnMappings = cmc;
			init = Init();
		}

		private bool Init()
		{
			SaveFileDialog form = new SaveFileDialog();
			form.Filter = "CSV files (*.csv)|*.csv|XML files (*.xml)|*.xml";
			if (form.ShowDialog() == DialogResult.OK)
			{
				FileInfo fi = new FileInfo(form.FileName);
				// This is the fallback for any extension the branches below do not match: the file
				// is written as XML, with ".xml" in place of the chosen extension. The comparisons
				// pass false, so they are case-sensitive, and a name ending in ".CSV" also ends up
				// here.
				string filename = fi.FullName.Replace(fi.Extension, ".xml");
				CSVXMLExport.Format format = CSVXMLExport.Format.XML;
				if (String.Compare(fi.Extension, ".csv", false) == 0)
				{
					format = CSVXMLExport.Format.CSV;
					filename = fi.FullName;
				}
				else if( String.Compare( fi.Extension, ".xml", false) == 0 )
				{
					format = CSVXMLExport.Format.XML;
					filename = fi.FullName;
				}
				m_Export = new CSVXMLExport(m_FuncName, m_ColumnMappings, format, filename);
				return true;
			}
			return false;
		}

		public void AddControlParam(string key, object value)
		{
			m_Export.AddControlParam(key, value);
		}

		public object GetControlParam(string key)
		{
			// Returns null unless the export's transfer data is a TransferParam that holds the
			// key.
			if ((m_Export.ControlTransferData is TransferParam) && ((TransferParam)m_Export.ControlTransferData).Has(key))
			{
				return ((TransferParam)m_Export.ControlTransferData).Get(key);
			}
			return null;
		}

		public void AfterDone(_ImpExp.ActionDone done)
		{
			m_Export.CallAfterActionDone(done);
		}


		public void Start( )
	    {
		   m_Export.Execute();
	    }
	}

	public class ImportDialog
	{
		protected CSVXMLImport m_Import;
		protected string m_FuncName;
		protected ColumnMappingCollection m_ColumnMappings;
		protected string m_TableName;

		/// <summary>
		/// No success flag is reported here. If the user cancels or loading fails, m_Import stays
		/// null and every method below does nothing or returns null.
		/// </summary>
		public ImportDialog( string xmlFuncName, ColumnMappingCollection cmc, string tableName )
		{
			m_FuncName = xmlFuncName;
			m_ColumnMappings = cmc;
			m_TableName = tableName;
			Init();
		}

		public void AddControlParam( string key, object value )
		{
			if (m_Import != null)
			{
				m_Import.AddControlParam(key, value);
			}
		}

		public object GetControlParam(string key)
		{
			if (m_Import == null)
				return null;
			if ((m_Import.ControlTransferData is TransferParam) && ((TransferParam)m_Import.ControlTransferData).Has(key))
			{
				return ((TransferParam)m_Import.ControlTransferData).Get(key);
			}
			return null;
		}

		private void Init()
		{
			OpenFileDialog form = new OpenFileDialog();
			
			form.Filter = "CSV files (*.csv)|*.csv|XML files (*.xml)|*.xml";
			if( form.ShowDialog() == DialogResult.OK )
			{
				FileInfo fi = new FileInfo( form.FileName );
				try
				{
					// The CSVXMLImport constructor reads the file at once, so format, table and
					// file errors surface here rather than in Start. ImportDone is registered as
					// the first completion callback.
					m_Import = new CSVXMLImport( m_FuncName, m_ColumnMappings, fi.FullName, m_TableName );
					m_Import.CallAfterActionDone( new _ImpExp.ActionDone( ImportDone ) );
				}
				catch( ImportException ie )
				{
					if( ie.m_ErrorCode == ImportException.ErrorCode.BADTABLESCHEMA )
					{
						MessageBox.Show( CommonUtils.National.GetText( "IMPORT_BADTABLESCHEMA" ) );
					}
					if( ie.m_ErrorCode == ImportException.ErrorCode.BADFILEFORMAT )
					{
						MessageBox.Show( CommonUtils.National.GetText( "IMPORT_BADFILEFORMAT" ) );
					}
					if( ie.m_ErrorCode == ImportException.ErrorCode.TABLENOTFOUND )
					{
						MessageBox.Show( CommonUtils.National.GetText( "IMPORT_TABLENOTFOUND" ) );
					}
				}
				catch( IOException )
				{
					// ReadCSV opens its reader outside its own try block, so an IOException from
					// opening the file reaches this handler instead of becoming BADFILEFORMAT.
					MessageBox.Show( CommonUtils.National.GetText( "IMPORT_FILEINUSE" ) );
				}
			}
		}

		public void Start( )
		{
			if( m_Import != null )
			   m_Import.Execute();
		}

		public void AfterDone( _ImpExp.ActionDone done )
		{
			if( m_Import != null )
				m_Import.CallAfterActionDone( done );
		}

		/// <summary>
		/// This empty hook runs when the import completes; subclasses override it to act on
		/// outparams.
		/// </summary>
		protected virtual void ImportDone( object outparams )
		{
		}
	}

	public class PreparedColumnMappingCollections
	{
		public enum PreparedCollections { TELNUMS };

		/// <summary>
		/// Returns null for any value without a case. Each mapping takes two names; the later
		/// mappings also pass a value and a flag, and the ring mapping is given a decimal check
		/// type.
		/// </summary>
		public static ColumnMappingCollection GetColumnMappingCollection( PreparedCollections pc )
		{
			ColumnMappingCollection cmc = null;
			switch( pc )
			{
				case PreparedCollections.TELNUMS :
					ColumnMapping pribuh = new ColumnMapping( "Nick", "Prezdivka" );
					ColumnMapping jmeno = new ColumnMapping( "Name", "Jmeno" );
					ColumnMapping scheme = new ColumnMapping( "Contact_Scheme", "Schema" );
					ColumnMapping prefix = new ColumnMapping( "Contact_Prefix", "PrefixID" );
					ColumnMapping cislo = new ColumnMapping( "Contact_pInfo", "CisloURL" );
					ColumnMapping ring = new ColumnMapping( "RingPatternId", "RingTon", -1, false );
					ring.m_CheckType = ColumnMapping.CheckType.DECIMAL;
					ColumnMapping cfnaid = new ColumnMapping( "CFNADest_Id", "CFNAId", -1, false );
					ColumnMapping cfnatype = new ColumnMapping( "CFNADest_Type", "CFNAType", "DEFAULT", false );
					ColumnMapping cfuid = new ColumnMapping( "CFUDest_Id", "CFUId", -1, false );
					ColumnMapping cfutype = new ColumnMapping( "CFUDest_Type", "CFUType", "DEFAULT", false );
					ColumnMapping cfecid = new ColumnMapping( "CFECDest_Id", "CFECId", -1, false );
					ColumnMapping cfectype = new ColumnMapping( "CFECDest_Type", "CFECType", "DEFAULT", false );
					cmc = ColumnMappingCollection.Create( pribuh, jmeno, scheme, prefix, cislo, ring, cfnaid, cfnatype, cfuid, cfutype, 
						cfecid, cfectype );
					break;
			}
			return cmc;
		}
	}
}
