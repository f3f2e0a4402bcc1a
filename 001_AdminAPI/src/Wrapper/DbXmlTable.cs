/*
 * Wraps an ADO.NET DataTable so scripts can use it two ways: as a struct, reading columns of its
 * first row by name, or as an array of row wrappers indexed by position. Set on either path only
 * reports an error through DbXmlExc.
 */
namespace Wrapper
{
	using System.Collections.Generic;
	using System.Data;
	
	public class  DbXmlTable :  DataTable,  IDbXmlArray,  IDbXmlStruct
	{
		public  string  m_Source;
		public  int  m_Line;
		public  DbXmlDataRow[] m_Cache;
		public  int  m_LoadId;
		/// <summary>
		/// Per-column default values by position; xml_insert copies entry x into column x when that
		/// cell is still DBNull.
		/// </summary>
		public  DbXmlArray m_Default;
		public  List<int> m_ExtLoadIds;
		/// <summary>
		/// Checked by xml_insert and xml_delete before they change any row.
		/// </summary>
		public  bool  m_ReadOnly;
		
		public  bool Has(string member)
		{
			return Columns.IndexOf(member) >= 0;
		}
		
		public  object Get(string member)
		{
			if(Rows.Count <= 0)
				DbXmlExc.Throw("Index out of bounds");
			
			int idx = Columns.IndexOf(member);
			if(idx < 0)
				DbXmlExc.Throw("Column '{0}' not defined in table '{1}'", member, TableName);
			
			return Rows[0][idx];
		}
		
		public  void Set(string member, object value)
		{
			DbXmlExc.Throw("Could not set DbXmlTable");
		}
		
		public  object Get(decimal index)
		{
			if(index < 0 || index >= Rows.Count)
				DbXmlExc.Throw("Index out of bounds");
			
			// Row wrappers are created lazily and reused; the cache grows when rows are added.
			if(m_Cache == null)
				m_Cache = new DbXmlDataRow[Rows.Count];
			else if(m_Cache.Length < Rows.Count)
				System.Array.Resize(ref m_Cache, Rows.Count);
			
			// Fractional indexes are truncated, so 1.7 on a two-row table passes the bounds check
			// and reads row 1.
			int idx = (int) index;
			if(m_Cache[idx] == null)
				m_Cache[idx] = new DbXmlDataRow(Rows[idx]);
			
			return m_Cache[idx];
		}
		
		public  void Set(decimal index, object value)
		{
			DbXmlExc.Throw("Could not set DbXmlTable");
		}
		
		public  decimal Length
		{
			get {
				return Rows.Count;
			}
		}
	}

}
