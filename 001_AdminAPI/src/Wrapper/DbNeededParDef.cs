namespace Wrapper
{
    /// <summary>
    /// The arguments of a DbBasicView.AddNeededPar(table_name, pk, columns, filter, order) call,
    /// kept so that a definition (e.g. the users and groups of the rights pages) can name a
    /// needed parameter before a view exists.
    /// </summary>
    public class DbNeededParDef
    {
        public string m_TableName;
        public string m_Pk;
        public string m_Columns;
        public string m_Filter;
        public string m_Order;

        public DbNeededParDef(string table_name, string pk, string columns, string filter, string order)
        {
            m_TableName = table_name;
            m_Pk = pk;
            m_Columns = columns;
            m_Filter = filter;
            m_Order = order;
        }
    }
}
