/*
 * Binds an enum-like column to a selectable item list exposed through the Items dependency
 * property. Init creates the collection and filler list, so it must run before any Add*Filler
 * call. Constant and database-enum fillers fill once, at the moment they are added, and are not
 * kept. Parameter fillers are stored and refilled on each DbDataChanged, which then selects the
 * item matching the row's column value. A user selection writes the chosen item's Value back into
 * the row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows;
using System.Windows.Controls;




namespace Wrapper
{
    public class DbWpfEnumSource : DbWpfSingleSource
    {
        public static readonly DependencyProperty ItemsProperty = DependencyProperty.Register("Items", typeof(DbWpfCollection), typeof(DbWpfEnumSource), new UIPropertyMetadata(null));
        public DbWpfCollection Items
        {
            get { return (DbWpfCollection)GetValue(ItemsProperty); }
            set { SetValue(ItemsProperty, value); }
        }

        protected string m_ColumnText;
        protected List<DbWpfEnumFiller> m_Fillers;
        /// <summary>
        /// Counter that hands out per-source view ids through GetParId.
        /// </summary>
        internal int m_Pars; //Count of parameters

        /// <summary>
        /// Same collection instance that Init places in ItemsProperty, so fillers and bindings
        /// share one list.
        /// </summary>
        private DbWpfCollection m_Items; //For SetData operation

        public DbWpfEnumSource(DbWpfView view)
            : base(view)
        {
        }

        public override void Init(int par, Control caption, string column, Type columnType)
        {
            m_Items = new DbWpfCollection();
            m_Pars = 0;
            SetValue(ItemsProperty, m_Items);
            m_Fillers = new List<DbWpfEnumFiller>();

            base.Init(par, caption, column, columnType);
        }
        
        /// <summary>
        /// Fillers run before the selection lookup, so a value added to the view in this update can
        /// already be found.
        /// </summary>
        public override void DbDataChanged(DataRow row, SetDataEvent data)
        {
            foreach (DbWpfEnumFiller f in m_Fillers)
            {
                if (f.m_FillOnSetData)
                {
                    f.Fill();
                }
            }

            if (row != null)
            {
                // The value is read through m_Row, then matched against item values to pick the
                // selected item.
                var val = m_Row[m_Column];
                var item = (DbWpfEnumItem)(m_Items.GetItem(val));
                SetDataProperty(item);
            }
            else
            {
                SetDataProperty(null);
            }
        }

        protected override void UserDataChanged(object dataObject, DependencyProperty property, object oldValue, object newValue)
        {
            // Only changes of the Data property reach the row; a null or non-enum-item new value
            // leaves the row as it is.
            if (property == DbWpfCommonSource.DataProperty)
            {                
                var item = newValue as DbWpfEnumItem;
                if (item != null)
                {
                    m_Row[m_Column] = item.GetValue(DbWpfCollectionItem.ValueProperty);
                }
            }
        }

        internal int GetParId()
        {
            // Post-increment: the first call returns 0 and the count grows by one per parameter
            // filler.
            return m_Pars++;
        }

        protected override void Cleared()
        {
            // Clears constant and database-enum items too, and these are not re-added by
            // DbDataChanged.
            m_Items.Clear();
        }

        public void AddConstFiller(object value)
        {
            if (value == null)
                DbExc.Throw("Parameter 'value' cannot be null.");
            // Without explicit text, the item shows value.ToString(); for example, 5 shows "5".
            AddConstFiller(value, value.ToString(), false);
        }
        public void AddConstFiller(object value, string text)
        {
            if (value == null)
                DbExc.Throw("Parameter 'value' cannot be null.");            
            AddConstFiller(value, text, false);
        }
        public void AddConstFiller(object value, string text, bool isNational)
        {
            if (value == null)
                DbExc.Throw("Parameter 'value' cannot be null.");
            if(string.IsNullOrEmpty(text))
                DbExc.Throw("Parameter 'text' cannot be null or empty.");

            // The filler is used once and discarded, so this item is not refreshed later.
            new DbWpfConstEnumFiller(m_Items, this, value, text, isNational).Fill();
        }

        public void AddDbEnumFiller(string dbEnumName, string locPrefix, bool isNational)
        {
            new DbWpfDbEnumFiller(m_Items, this, dbEnumName, locPrefix, isNational).Fill();
        }

        public void AddParFiller(int par, string columnId, string columnText, Type columnTextType)
        {
            // Only parameter fillers are stored, so that DbDataChanged can refill them.
            m_Fillers.Add(new DbWpfParEnumFiller(m_Items, this, par, columnId, columnText, columnTextType));
        }

    }
}
