/*
 * Collection item that carries m_IsConst. The four-argument constructor sets it false, so
 * DbWpfParEnumFiller.Fill may remove such items once their value leaves the view.
 */
namespace Wrapper
{
    public class DbWpfEnumItem : DbWpfCollectionItem
    {
        public bool m_IsConst;
        public DbWpfEnumItem(DbWpfCommonSource source, string text, object value, bool isNational, bool isConst) :
            base(source,text,value,isNational,null)
        {
            m_IsConst = isConst;
        }
        public DbWpfEnumItem(DbWpfCommonSource source, string text, object value, bool isNational) :
            this(source, text, value, isNational, false) { }
    }
}
