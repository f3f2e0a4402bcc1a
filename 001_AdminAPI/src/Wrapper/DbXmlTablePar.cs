/*
 * Builds a DataView over a named xml table, narrowed by a filter with its parameters expanded and
 * sorted by the given order. A missing table, a filter that FormatParam turns into null, or any
 * error while building the view leaves m_DataView null.
 */
namespace Wrapper
{
	using System.Data;

	public class DbXmlTablePar : DbNeededPar
	{
		private DbXmlTable m_Table;
		private string m_Filter;
		private string m_Order;
		
		public DbXmlTablePar(DbBasicView view, string table, string filter, string order) : base(view)
		{
			m_Table = DbXmlExecutor.GetTable(table);
			m_Filter = filter;
			m_Order = order;
		}
		
		protected override  void SetDataView()
		{
			if(m_Table == null)
			{
				m_DataView = null;
				return;
			}
			
			try
			{
				string filter;
				if(m_Filter != null && m_Filter.Length > 0)
				{
					filter = FormatParam(m_Filter);
					if(filter == null)
					{
						m_DataView = null;
						return;
					}
				}
				else
				{
					filter = null;
				}
				
				// CurrentRows leaves out rows that xml_delete has deleted.
				m_DataView = new DataView(m_Table, filter, m_Order, DataViewRowState.CurrentRows);
			}
			catch
			{
				m_DataView = null;
			}
		}
	}
}
