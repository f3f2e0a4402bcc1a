/*
 * Keeps an observable list of WPF items in step with the rows of a DataTable, and keeps a
 * dictionary from each item's Value to the item so items can be looked up fast.
 * OnCollectionChanged and ClearItems update that dictionary whenever the list changes, so GetItem
 * can find an item from its key column value. Refill walks the rows: deleted or detached rows
 * remove their item, and any other row either updates its existing item through a caller delegate
 * or creates and appends a new one. Each kept row is reported to the optional source. Items whose
 * value no longer appears among the non-deleted rows are then removed.
 */
namespace Wrapper
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.Data;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;

    public class DbWpfCollection : ObservableCollection<DbWpfCollectionItem>
    {
        public delegate DbWpfCollectionRowItem CreateItemDel(DataRow row);
        public delegate void SetItemDel(DbWpfCollectionItem item, DataRow row);

        /// <summary>
        /// Index from item Value to item; values must be unique, because Dictionary.Add throws when
        /// two items carry an equal Value.
        /// </summary>
        private Dictionary<object, DbWpfCollectionItem> m_Items;

        /// <summary>
        /// Optional; when set, Refill reports each updated or created item together with its row.
        /// </summary>
        public DbWpfCollectionSource m_Source;

        public DbWpfCollection()
            : base()
        {
            m_Items = new Dictionary<object, DbWpfCollectionItem>();
        }

        /// <summary>
        /// Runs the base notification first, then mirrors adds, removes and resets into m_Items;
        /// Replace and Move actions are not mirrored here.
        /// </summary>
        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            base.OnCollectionChanged(e);

            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    foreach (DbWpfCollectionItem item in e.NewItems)
                    {
                        m_Items.Add(item.GetValue(DbWpfCollectionItem.ValueProperty), item);
                    }
                    break;

                case NotifyCollectionChangedAction.Remove:
                    foreach (DbWpfCollectionItem item in e.OldItems)
                    {
                        m_Items.Remove(item.GetValue(DbWpfCollectionItem.ValueProperty));
                    }
                    break;

                case NotifyCollectionChangedAction.Reset:
                    m_Items.Clear();
                    break;
            }
        }

        protected override void ClearItems()
        {
            base.ClearItems();

            m_Items.Clear();
        }

        public DbWpfCollectionItem GetItem(object value)
        {
            DbWpfCollectionItem item = null;

            m_Items.TryGetValue(value, out item);

            return item;
        }

        public void Refill(DataRow[] dataRows, string columnValue, SetItemDel setItem, CreateItemDel createItem)
        {
            // aktualizace nebo vytvoreni noveho ze zdroje dat
            if (dataRows != null)
            {
                foreach (DataRow dataRow in dataRows)
                {
                    var row = dataRow;
                    DbWpfCollectionRowItem item = null;

                    if(DataRowState.Deleted == row.RowState ||
                       DataRowState.Detached == row.RowState)
                    {
                        // A deleted row's current values can't be read, so its key comes from the
                        // Original version; a detached row uses the Default version.
                        if(null != (item = (DbWpfCollectionRowItem)GetItem(row[columnValue, DataRowState.Deleted == row.RowState ? DataRowVersion.Original : DataRowVersion.Default])))
                        {
                            Remove(item);
                        }
                    }
                    else
                    {
                        if (null != (item = (DbWpfCollectionRowItem)GetItem(row[columnValue])))
                        {
                            setItem.Invoke(item, row);
                        }
                        else
                        {
                            // The caller's delegate builds the item, and the Add notification then
                            // indexes it in m_Items under its Value.
                            item = createItem.Invoke(row);

                            base.Add(item);
                        }
                        
                        if (null != m_Source)
                        {
                            m_Source.ItemChanged(item, row);
                        }
                    }
                }

                // smaze polozky, ktere se uz nevyskytuji
                DeleteObsolete(dataRows, columnValue);

            }
            else
            {
                // A null row array empties the collection, and through ClearItems it empties the
                // index too.
                Clear();
            }
        }

        /// <summary>
        /// Copies the view's rows, in view order, into an array; a null view gives a null array,
        /// which clears the collection.
        /// </summary>
        public void Refill(DataView dataView, string columnValue, SetItemDel setItem, CreateItemDel createItem)
        {
            DataRow[] rows = null;

            if (null != dataView)
            {
                var list_rows = new List<DataRow>();

                foreach(DataRowView row_view in dataView)
                {
                    list_rows.Add(row_view.Row);
                }

                rows = list_rows.ToArray();
            }

            this.Refill(rows, columnValue, setItem, createItem);
        }

        /// <summary>
        /// Values are gathered first and removed in a second loop, because m_Items can't be changed
        /// while its Values are being enumerated.
        /// </summary>
        private void DeleteObsolete(DataRow[] rows, string columnValue)
        {
            var obsolete_values = new List<object>();

            foreach (DbWpfCollectionItem item in m_Items.Values)
            {
                if (false == Contains(rows, item.GetValue(DbWpfCollectionItem.ValueProperty), columnValue))
                {
                    obsolete_values.Add(item.Value);
                }
            }

            foreach (object value in obsolete_values)
            {
                Remove(m_Items[value]);

                m_Items.Remove(value);
            }
        }

        /// <summary>
        /// Linear scan that skips deleted rows and compares with Equals, so a boxed int 5 doesn't
        /// match a boxed long 5.
        /// </summary>
        private bool Contains(DataRow[] rows, object value, string columnValue)
        {
            foreach (DataRow row in rows)
            {
                if (DataRowState.Deleted != row.RowState && row[columnValue].Equals(value))
                {
                    return true;
                }
            }

            return false;
        }
    }
}
