/*
 * Fills a DbWpfCollection of DbWpfEnumItem entries for an enum source. Three fillers feed it: a
 * single constant item, the items of a named database enum, and the rows of a parameter data view.
 * The parameter filler registers its view with the source in its constructor. Its Fill then keeps
 * the collection in step with that view: it adds new rows, updates the text of existing ones and
 * removes stale non-constant items. DbWpfEnumSource calls Fill again only for fillers whose
 * m_FillOnSetData is true.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows;
using System.Windows.Controls;

namespace Wrapper
{
    public abstract class DbWpfEnumFiller
    {
        protected DbWpfCollection m_Items;
        protected DbWpfEnumSource m_Source;
        internal bool m_FillOnSetData; //if this opton is true filler will fill only on SetData operation
        //filler will ignore filler in other cases

        public abstract void Fill();

        public DbWpfEnumFiller(DbWpfCollection items, DbWpfEnumSource source)
        {
            m_Items = items;
            m_Source = source;
            m_FillOnSetData = false;
        }
    }

    public class DbWpfConstEnumFiller : DbWpfEnumFiller
    {
        protected string m_Text;
        protected object m_Value;
        protected bool m_IsNational;
        public DbWpfConstEnumFiller(DbWpfCollection items, DbWpfEnumSource source, object value, string text, bool isNational)
            : base(items, source)
        {
            m_Text = text;
            m_Value = value;
            m_IsNational = isNational;
        }
        public override void Fill()
        {
            m_Items.Add(new DbWpfEnumItem(m_Source, m_Text, m_Value, m_IsNational, true));   
        }
    }

    public class DbWpfDbEnumFiller : DbWpfEnumFiller
    {
        protected string m_DbEnumName;
        protected object m_LocPrefix;
        protected bool m_IsNational;
        public DbWpfDbEnumFiller(DbWpfCollection items, DbWpfEnumSource source, string dbEnumName, string locPrefix, bool isNational)
            : base(items, source)
        {
            m_DbEnumName = dbEnumName;
            m_LocPrefix = locPrefix;
            m_IsNational = isNational;
        }

        public override void Fill()
        {
            var acc = new DbAccessor();
            var e = acc.GetEnumByName(m_DbEnumName);
            if (e != null)
            {
                var items = e.GetItems().ToArray();
                foreach (var item in items)
                {
                    // For national items, the text is the prefix joined to the item name, while
                    // the value stays the bare name. For example, prefix "Enum_" and item "Red"
                    // give text "Enum_Red" and value "Red".
                    m_Items.Add(new DbWpfEnumItem(m_Source, m_IsNational ? m_LocPrefix + item.Name : item.Name, item.Name, m_IsNational, true));
                }
            }
        }
    }

    public class DbWpfParEnumFiller : DbWpfEnumFiller
    {
        protected string m_ColumnId;
        protected string m_ColumnText;
        protected string m_ParId; //ID of shared parameter

        public DbWpfParEnumFiller(DbWpfCollection items, DbWpfEnumSource source, int par, string columnId, string columnText, Type columnTextType)
            : base(items, source)
        {
            if (String.IsNullOrEmpty(columnText))
            {
                // Both column names are checked before the source is touched or the data view is
                // registered.
                DbExc.Throw("Parameter 'columnText' cannot be null or empty.");
            }
            if (String.IsNullOrEmpty(columnId))
            {
                DbExc.Throw("Parameter 'columnId' cannot be null or empty.");
            }
            m_ColumnId = columnId;
            m_ColumnText = columnText;
            // Each parameter filler gets a distinct view key from the source counter, so the first
            // is "PAR0" and the next "PAR1".
            m_ParId = "PAR" + m_Source.GetParId();
            // Marks this filler for refilling on every DbDataChanged, because its rows depend on
            // the current data.
            m_FillOnSetData = true;

            // Registers the view under m_ParId with a decimal id column and a text column of the
            // given type; Fill later reads it back by that key.
            m_Source.AddDataView(par, m_ParId, true, new DbAssignColumn(columnId, typeof(decimal)), new DbAssignColumn(columnText, columnTextType));
        }

        public override void Fill()
        {
            //DataView with all items (must be always filled when binded to DB or any filler must be ready for data to be null)
            var dw = m_Source.GetDataView(m_ParId);

            //Adding new items to collection
            if (dw != null)
            {
                foreach (DataRowView dr in dw)
                {
                    // Existing items are matched by value, so a row whose id is already present
                    // only refreshes the text and adds no duplicate.
                    DbWpfEnumItem citem = (DbWpfEnumItem)(m_Items.GetItem(dr[m_ColumnId]));
                    if (citem == null)
                    {
                        m_Items.Add(new DbWpfEnumItem(m_Source, dr[m_ColumnText].ToString(), dr[m_ColumnId], false));
                    }
                    else
                    {
                        citem.SetValue(DbWpfCollectionItem.TextProperty, dr[m_ColumnText].ToString());
                    }
                }
            }

            //Removing non-const items
            for (var i = m_Items.Count - 1; i >= 0; i--)
            {
                // Constant and database-enum items are created with m_IsConst true and are never
                // removed here; only items added by this filler are checked against the view.
                if (!((DbWpfEnumItem)m_Items[i]).m_IsConst)
                {
                    var found = false;
                    if (dw != null)
                    {
                        foreach (DataRowView dr in dw)
                        {
                            var val = m_Items[i].GetValue(DbWpfCollectionItem.ValueProperty);
                            // An item is kept only if some row's id column equals its value; a
                            // null view removes every non-constant item.
                            if (val.Equals(dr[m_ColumnId]))
                            {
                                found = true;
                                break;
                            }
                        }
                    }

                    if (!found)
                    {
                        // The loop runs from the end, so removing index i leaves the indexes still
                        // to be visited unchanged.
                        m_Items.RemoveAt(i);
                    }
                }
            }
        }

    }
}
