namespace Wrapper
{
    /// <summary>
    /// Read of the related columns a delete needs; tells its DbDelete when it is done.
    /// </summary>
    public class DbDeleteReq : DbRequest
    {
        DbDelete m_Delete;

        public DbDeleteReq(DbDelete delete)
        {
            m_Delete = delete;
        }

        public override void Done(long time)
        {
            m_Delete.RequestDone();
        }
    }

    /// <summary>
    /// Table related to a deleted row and its columns (comma separated, null for none) that must
    /// be read before the delete.
    /// </summary>
    public class DbDeleteItem
    {
        public string m_Table;
        public string m_Columns;
    }
}
