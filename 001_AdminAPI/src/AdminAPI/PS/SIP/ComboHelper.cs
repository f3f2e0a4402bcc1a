/*
 * Fills a WinForms combo box with Item objects that pair a database name with a decimal value and
 * a display text, and gets or sets the selection by name or value. The enum constructor adds one
 * localized item per DbEnum entry, and AddConstItem can append literal-text items afterwards.
 * Every access casts entries back to Item, so the combo must hold nothing else.
 */
using System.Data;
using System.Windows.Forms;
using Wrapper;

namespace AdminAPI.PS.SIP
{
    // for enumerations in DbEnums
    internal class ComboHelper
    {
        /// <summary>
        /// The combo shows ToString, so only m_Display is visible; Name and Value are kept for
        /// lookups.
        /// </summary>
        private class Item
        {
            private string m_Name; // db name
            private decimal m_Value;
            private string m_Display; // text identifier

            public string Name { get { return m_Name; } }
            public decimal Value { get { return m_Value; } }

            public Item(string name, decimal value, string display, bool national)
            {
                m_Name = name; // db name
                m_Value = value;
                // The localization key is the display prefix joined to the db name, e.g. prefix
                // "P_" and name "X" look up "P_X".
                if (national)
                    m_Display = CommonUtils.National.GetText(display + m_Name);
                else
                    m_Display = display;
            }

            public override string ToString()
            {
                return m_Display;
            }
        }

        private ComboBox m_Combo;

        public ComboHelper(ComboBox combo)
        {
            m_Combo = combo;
        }

        public ComboHelper(ComboBox combo, DbEnum dbEnum, string prefix)
        {
            m_Combo = combo;
            // A null enum leaves the combo empty but still wrapped, so the selection properties
            // stay usable.
            if (dbEnum == null)
                return;

            foreach(DbEnumItem dbEnumItem in dbEnum.Items)
            {
                m_Combo.Items.Add(new Item(dbEnumItem.Name, dbEnumItem.Value, prefix, true));
            }
        }

        public void AddConstItem(DbEnum dbEnum, string name, string display)
        {
            decimal val;
            // Names unknown to the enum are skipped without error.
            if (dbEnum.GetValue(name, out val))
                m_Combo.Items.Add(new Item(name, val, display, false));
        }

        public string SelectedName
        {
            get { 
                if (m_Combo.SelectedIndex < 0)
                    return null;
                Item item = (Item)m_Combo.SelectedItem;
                return item.Name;
            }
            set {
                // The first item with a matching name is selected; if none matches, the selection
                // is cleared.
                for (int i = 0; i < m_Combo.Items.Count; i++)
                {
                    Item item = (Item)m_Combo.Items[i];
                    if (item.Name == value)
                    {
                        m_Combo.SelectedIndex = i;
                        return;
                    }
                    m_Combo.SelectedIndex = -1;
                }
            }
        }

        public decimal SelectedValue
        {
            get
            {
                // Returns 0 when nothing is selected, which looks the same as an item whose value
                // is 0.
                if (m_Combo.SelectedIndex < 0)
                    return 0;
                Item item = (Item)m_Combo.SelectedItem;
                return item.Value;
            }
            set
            {
                for (int i = 0; i < m_Combo.Items.Count; i++)
                {
                    Item item = (Item)m_Combo.Items[i];
                    if (item.Value == value)
                    {
                        m_Combo.SelectedIndex = i;
                        return;
                    }
                    m_Combo.SelectedIndex = -1;
                }
            }
        }

    }
}
