/*
 * Fills a list of DbAssignEnumItem entries from a DbEnum and, when one is chosen, writes values of
 * the matching enum item into provided parameters. The enum is the one named to the constructor
 * or, when that name is null, the one attached to the DbDataColumn behind the parent's column in
 * parameter 0, looked up again on each GetEnum call. Overrides set through DefineItemText and
 * EnableItem change the shown text of an enum item or hide it during Fill. SetProvidedPars maps
 * the chosen item's filler data back to an enum item, with or without the localization prefix, and
 * sets one value per provided parameter between ProvidedUpdateBegin and ProvidedUpdateEnd.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CommonUtils;
using System.Windows.Forms;
using Wrapper;

namespace Wrapper
{
    public class DbAssignEnumFillerEnum : DbAssignEnumFiller
    {
        /// <summary>
        /// What each provided parameter receives: None gets null, Id the enum item's Value, Value
        /// its Name, and Localized the localized text of the prefix plus the Name.
        /// </summary>
        public enum ProvType
        {
            None,
            Id,
            Value,
            Localized
        }

        /// <summary>
        /// Override for one enum item name; a null m_Text keeps the default text that Fill would
        /// produce.
        /// </summary>
        private class Item
        {
            public string m_Text;
            public bool m_Localized;
            public bool m_Enabled;

            public Item(string text, bool localized, bool enabled)
            {
                m_Text = text;
                m_Localized = localized;
                m_Enabled = enabled;
            }
        }

        private DbEnum m_Enum;
        private string m_Prefix;
        /// <summary>
        /// Keyed by enum item name and created by the first DefineItemText or EnableItem call;
        /// while it is null Fill applies no overrides.
        /// </summary>
        private Dictionary<string, Item> m_Items;
        
        /// <summary>
        /// The provided parameters data. Each parameter and its type.
        /// </summary>
        private ProvType[] m_Provided;

        /// <summary>
        /// The provided count is checked with the parent first. A name that finds no enum disables
        /// the parent and returns early, leaving m_Enum, m_Prefix and m_Provided null.
        /// </summary>
        public DbAssignEnumFillerEnum(DbAssignEnum parent, string enum_name, string localized_prefix, params ProvType[] provided)
            : base(parent)
        {
            m_Parent.CheckProvidedParsCount(provided.Length);
            DbEnum e = null;
            if (enum_name != null)
            {
                e = m_Parent.GetView().m_Accessor.GetEnumByName(enum_name);
                if (e == null)
                {
                    m_Parent.Disabled = true;
                    return;
                }
            }
            m_Enum = e;
            m_Prefix = localized_prefix;
            m_Provided = provided;
        }

        /// <summary>
        /// An existing entry keeps its enabled flag and gets only new text; a new entry starts
        /// enabled.
        /// </summary>
        public void DefineItemText(string item, string text, bool localized)
        {
            if (m_Items == null)
                m_Items = new Dictionary<string, Item>();

            Item a;
            if (m_Items.TryGetValue(item, out a))
            {
                a.m_Text = text;
                a.m_Localized = localized;
            }
            else
                m_Items.Add(item, new Item(text, localized, true));
        }

        /// <summary>
        /// A new entry has null text, so Fill still shows the default text for that item.
        /// </summary>
        public void EnableItem(string item, bool enabled)
        {
            if (m_Items == null)
                m_Items = new Dictionary<string, Item>();

            Item a;
            if (m_Items.TryGetValue(item, out a))
            {
                a.m_Enabled = enabled;
            }
            else
                m_Items.Add(item, new Item(null, false, enabled));
        }

        /// <summary>
        /// If enum defined, m_Enum is returned. If NULL, then parameter is used and enum is read from parameter (if parameter is null the m_Enum stays null also)
        /// </summary>
        private DbEnum GetEnum()
        {
            // With no fixed enum there must be a column; no data in parameter 0 yields null
            // quietly, and a column without an enum also makes the parent not accessible.
            DbEnum e = m_Enum;
            if (e == null)
            {
                string column = m_Parent.GetColumn();
                if (column == null)
                    throw new SystemException("Enum in enum filler cannot be null, unless parametr is specified");

                DataView dat = m_Parent.GetPar(0);
                if (dat == null)
                    return null;

                DbDataColumn dc = dat.Table.Columns[column] as DbDataColumn;
                if (dc == null)
                    throw new SystemException("Cannot specify null enum in enum filler, when using on non DbDataTable");

                e = dc.GetEnum();
                if (e == null)
                {
                    m_Parent.SetAccessible(false);

                    return null;
                }
            }

            return e;
        }

        #region IDbAssignEnumFiller Members

        /// <summary>
        /// Disabled overrides are skipped and overrides with text are added as given. Otherwise,
        /// with prefix "ST_" and item "Open", the key "ST_Open" is shown localized when that text
        /// exists, else "Open" unlocalized, and "ST_Open" is kept as filler data either way.
        /// </summary>
        public override void Fill(System.Collections.IList collection)
        {
            DbEnum e = GetEnum();
            if (e == null)
                return;

            Item itm;
            List<DbEnumItem> b = e.GetItems();
            foreach (DbEnumItem i in b)
            {
                if (m_Items != null && m_Items.TryGetValue(i.Name, out itm))
                {
                    if (!itm.m_Enabled)
                        continue;

                    if (itm.m_Text != null)
                    {
                        collection.Add(new DbAssignEnumItem(i.Name, itm.m_Text, itm.m_Localized, this, i.Name));
                        continue;
                    }
                }

                if (m_Prefix == null)
                    collection.Add(new DbAssignEnumItem(i.Name, i.Name, false, this, i.Name));
                else
                {
                    string a = m_Prefix + i.Name;
                    if (CommonUtils.National.TextExists(a))
                        collection.Add(new DbAssignEnumItem(i.Name, a, true, this, a));
                    else
                        collection.Add(new DbAssignEnumItem(i.Name, i.Name, false, this, a));
                }
            }
        }

        public override bool SetProvidedPars(List<string> pars, DbAssignEnumItem item)
        {
            DbEnum e = GetEnum();
            if(e == null || item.m_FillerData == null)
                    return false;

            string data = item.m_FillerData.ToString();
            DbEnumItem ItemFound = e.GetItem(data);
            // Filler data may hold the prefixed key, so when the direct lookup fails "ST_Open" is
            // retried as "Open".
            if (ItemFound == null && m_Prefix != null && data.StartsWith(m_Prefix, StringComparison.Ordinal))
                ItemFound = e.GetItem(data.Substring(m_Prefix.Length));

            if (ItemFound == null)
                return false;

            
            ProvidedUpdateBegin();

            //set all provided parameters. Each in its own way (name, value or idex)
            for (int i = 0; i < pars.Count; i++)
            {
                // Parameter i is paired with m_Provided[i], the type given at the same position in
                // the constructor.
                switch(m_Provided[i])
                {
                    case ProvType.Id:
                        SetProvidedPar(pars[i], ItemFound.Value);
                        break;
                    case ProvType.Value:
                        SetProvidedPar(pars[i], ItemFound.Name);
                        break;
                    case ProvType.Localized:
                        SetProvidedPar(pars[i], CommonUtils.National.GetText(m_Prefix + ItemFound.Name));
                        break;
                    case ProvType.None:
                        SetProvidedPar(pars[i], null);
                        break;
                }
            }

            
            ProvidedUpdateEnd();

            return true;
        }

        #endregion

    }
}
