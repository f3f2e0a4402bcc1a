/*
 * Typed list of report items over CollectionBase: the indexer, Add, Insert and Remove forward to
 * the inner List and cast to and from ReportLayoutItem, and the owning item given to the
 * constructor is only stored.
 */
using System.Collections.Generic;

namespace CommonUtils.Printing.Reports
{
    public class ReportLayoutItemCollection : System.Collections.CollectionBase
    {
        private ReportLayoutItem m_Parent = null;

        public ReportLayoutItemCollection(ReportLayoutItem parent)
        {
            m_Parent = parent;
        }

        public ReportLayoutItem this[int index]
        {
            get { return (ReportLayoutItem)List[index]; }
            set { List[index] = value; }
        }

        public void Add(ReportLayoutItem item)
        {
            List.Add(item);
        }

        public void Insert(int index, ReportLayoutItem item)
        {
            List.Insert(index, item);
        }

        public void Remove(ReportLayoutItem item)
        {
            List.Remove(item);
        }
    }
}
