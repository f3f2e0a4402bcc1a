/*
 * Holds one destination table definition: table name, primary key, column list, filter, sort order
 * and the column to display, which defaults to "Name" when the short constructor is used.
 */
using Wrapper;

namespace AdminAPI
{
  public class CCDestTableDef
  {
    public string m_TableName;
    public string m_Pk;
    public string m_Columns;
    public string m_Filter;
    public string m_Order;
    public string m_ColumnName;
    public CCDestTableDef(string tableName, string pk, string columns, string filter, string order)
      : this(tableName, pk, columns, filter, order, "Name")
    {
    }
    public CCDestTableDef(string tableName, string pk, string columns, string filter, string order, string columnName)
    {
      m_TableName = tableName;
      m_Pk = pk;
      m_Columns = columns;
      m_Filter = filter;
      m_Order = order;
      m_ColumnName = columnName;
    }
  }
}
