/*
 * Grid cell item that shows a column value as text and edits it through the grid's shared
 * ComboBox. Its options come from constant entries (value and text, optionally localized, or built
 * from a DbEnum's names or values) and from parameter entries that take value and text columns
 * from a view parameter's DataView. Get maps the stored value to its display text, BeginEdit fills
 * the combo box and selects the current value, and EndEdit writes the chosen Item's value back
 * into the row that BeginEdit remembered.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

namespace Wrapper
{
    public class DbFastDataGridComboBox : CommonUtils.FastDataGridItem
    {
        /// <summary>
        /// An m_Par of -1 marks a constant entry using m_Text and m_Value; otherwise m_Text and
        /// m_Column name the text and value columns of that parameter's view.
        /// </summary>
        protected class BasItem
        {
            public string m_Text;
            public bool m_Localize;
            public object m_Value;
            public string m_Column;
            public int m_Par;
        }
        /// <summary>
        /// Entry placed in the combo box; ToString gives its shown text, localized at display time
        /// when m_Localize is set.
        /// </summary>
        protected class Item
        {
            public string m_Text;
            public object m_Value;
            public bool m_Localize;
            public Item(string text, object value, bool localize)
            {
                m_Text = text;
                m_Value = value;
                m_Localize = localize;
            }

            public override string ToString()
            {
                if(m_Localize)
                    return CommonUtils.National.GetText(m_Text);
                else
                    return m_Text;
            }
        }

        protected bool m_Sorted;
        protected List<BasItem> m_BasItems;
        protected DbAssignFastDataGrid m_Grid;
        protected DataRow m_Row;

        public bool Sorted
        {
            get { return m_Sorted; }
            set { m_Sorted = value; }
        }

        public DbFastDataGridComboBox(DbAssignFastDataGrid grid)
        {
            m_BasItems = new List<BasItem>();
            m_Grid = grid;
            // New lists are sorted by default, which orders the combo box entries by their
            // ToString text.
            m_Sorted = true;
        }

        public void AddConstFiller(object value, string text)
        {
            // Without a flag the text is treated as a localization key.
            AddConstFiller(value, text, true);
        }

        public void AddConstFiller(object value, string text, bool localize)
        {
            BasItem b = new BasItem();
            b.m_Text = text;
            b.m_Value = value;
            b.m_Localize = localize;
            b.m_Par = -1;
            m_BasItems.Add(b);
        }

        /// <summary>
        /// Each entry's value is the enum item's Name and its text the prefix plus that Name.
        /// </summary>
        public void AddConstFillersFromEnum(string EnumName, bool localize, string prefix)
        {
            DbEnum e = DbMain.GetEnumByName(EnumName);
            if (e == null)
                return;

            List<DbEnumItem> items = e.GetItems();
            foreach (DbEnumItem i in items)
            {
                string val = i.Name;
                AddConstFiller(val, prefix + val, localize);
            }
        }

        /// <summary>
        /// Values are boxed decimals, so they match only cells that hold decimals, since boxed
        /// values are compared with Equals.
        /// </summary>
        public void AddConstFillersFromEnumValue(string EnumName, bool localize, string prefix)
        {
            DbEnum e = DbMain.GetEnumByName(EnumName);
            if (e == null)
                return;

            //this is enumerated with index values
            foreach (DbEnumItem i in e.Items)
            {
                AddConstFiller((decimal)i.Value, prefix + i.Name, localize);
            }
        }

        public void AddParFiller(int par, string column_text, string column_value)
        {
            BasItem b = new BasItem();
            b.m_Text = column_text;
            b.m_Column = column_value;
            b.m_Value = null;
            b.m_Par = par;
            m_BasItems.Add(b);
        }

        /// <summary>
        /// Returns "" when the item has no column or any parameter entry has no data. Entries are
        /// tried in the order they were added and the first Equals match wins; a parameter view
        /// lacking either column ends the search with "".
        /// </summary>
        public override string Get(DataRow row, bool edit)
        {

            if (ColumnPos != -1)
            {
                object o = row[ColumnPos];
                bool doit = true;
                foreach (BasItem b in m_BasItems)
                {
                    if (b.m_Par != -1 && m_Grid.GetNeededPar(b.m_Par) == null)
                        doit = false;
                }
                if (!doit)
                    return "";

                foreach (BasItem b in m_BasItems)
                {
                    if (b.m_Par != -1)
                    {
                        DataView dat = m_Grid.GetNeededPar(b.m_Par);
                        if (dat == null)
                            return "";
                        int i1 = dat.Table.Columns.IndexOf(b.m_Text);
                        int i = dat.Table.Columns.IndexOf(b.m_Column);
                        if (i1 == -1 || i == -1)
                            return "";
                        foreach (DataRowView drv in dat)
                        {
                            if (drv.Row[i].Equals(o))
                                return drv.Row[i1].ToString();
                        }
                    }
                    else if (b.m_Value.Equals(o))
                    {
                        if (b.m_Localize == true)
                            return CommonUtils.National.GetText(b.m_Text);
                        else
                            return b.m_Text;
                    }
                }
            }
            return "";

        }

        /// <summary>
        /// Clears and refills the shared combo box; a parameter without data or a missing column
        /// returns false with the box only partly filled. The current value is selected, else the
        /// first entry, and the row is kept in m_Row for EndEdit.
        /// </summary>
        public override bool BeginEdit(DataRow row)
        {
            if (Grid == null || ColumnPos == -1)
                return false;

            ComboBox boxItem = Grid.GetComboBox();

            Item selItem = null;

            object o = row[ColumnPos];
            boxItem.Sorted = m_Sorted;
            boxItem.Items.Clear();

            foreach (BasItem b in m_BasItems)
            {

                if (b.m_Par != -1)
                {
                    DataView dat = m_Grid.GetNeededPar(b.m_Par);
                    if (dat == null)
                        return false;
                    int i1 = dat.Table.Columns.IndexOf(b.m_Text);
                    int i = dat.Table.Columns.IndexOf(b.m_Column);
                    if (i1 == -1 || i == -1)
                        return false;
                    foreach (DataRowView drv in dat)
                    {
                        // The text column is converted to its string form, as Get shows it.
                        Item item2 = new Item(drv.Row[i1].ToString(), drv.Row[i], false);
                        boxItem.Items.Add(item2);
                        if (drv.Row[i].Equals(o))
                            selItem = item2;
                    }
                }
                else
                {
                    Item item1 = new Item(b.m_Text, b.m_Value, b.m_Localize);
                    boxItem.Items.Add(item1);
                    if (b.m_Value.Equals(o))
                        selItem = item1;
                }
            }

            if(selItem != null)
                boxItem.SelectedItem = selItem;
            else if (boxItem.Items.Count > 0)
                boxItem.SelectedIndex = 0;

            m_Row = row;
            

            Grid.SetComboBox();
            return true;
        }

        /// <summary>
        /// Writes into m_Row from BeginEdit, not the row argument, and only when an Item is
        /// selected; clearing m_Row makes a second call do nothing.
        /// </summary>
        public override void EndEdit(DataRow row)
        {
            if (m_Row == null || Grid == null || ColumnPos == -1)
                return;

            ComboBox boxItem = Grid.GetComboBox();

            if (boxItem.SelectedItem != null && boxItem.SelectedItem is Item)
            {
                Item i = (Item)boxItem.SelectedItem;
                m_Row.BeginEdit();
                m_Row[ColumnPos] = i.m_Value;
                m_Row.EndEdit();
            }
            m_Row = null;
        }
    }
}
