/*
 * Ties a contact to form controls and to data grid columns; a contact is made of a scheme, a phone
 * prefix and free info text. CCAssignContact builds three assigns on the columns named
 * contact_name plus _Scheme, _Prefix and _pInfo. Every scheme change or Enabled assignment reruns
 * SchemeValueChange, so only the controls that scheme uses are enabled.
 * CCContact.AddToFastDataGrid appends matching scheme, prefix and info grid columns. Each of these
 * shows the localized COMMON_NONE text and refuses editing on rows that CCContact.CheckDest
 * rejects, and the prefix column further needs the PHONE_NUMBER scheme.
 */
using System;
using System.Security.Cryptography;

#pragma warning disable 168

namespace AdminAPI
{
    public class CCAssignContact
    {
        protected Wrapper.DbAssignComboBox m_ComboBoxScheme;
        protected Wrapper.DbAssignComboBox m_ComboBoxPrefix;
        protected Wrapper.DbAssignControl m_TextBoxInfo;

        protected Wrapper.DbBasicView m_View;
        protected int m_Par;

        protected string m_AddrName;
        protected int m_PrefixesPar;

        protected bool m_Enabled;

        /// <summary>
        /// Setting the flag reapplies it through the current scheme. Prefix and info therefore stay
        /// disabled for schemes that do not use them, even when the contact is enabled.
        /// </summary>
        public bool Enabled{
            set{
                m_Enabled = value;
                if(m_ComboBoxScheme != null){
                    SchemeValueChange(m_ComboBoxScheme.GetSelectedValue());
                }
            }
            get{
                return m_Enabled;
            }
        }

        public CCAssignContact(Wrapper.DbBasicView view, System.Windows.Forms.ComboBox combo_box_scheme, System.Windows.Forms.Label caption_scheme,
                                System.Windows.Forms.ComboBox combo_box_prefix, System.Windows.Forms.Label caption_prefix,
                                System.Windows.Forms.TextBox text_box_info, System.Windows.Forms.Label caption_info, CCAddressDefault address_default,
                                int par, string contact_name, int prefixes_par)
        {
            m_PrefixesPar = prefixes_par;
            //Scheme
            string nam = contact_name + "_Scheme";
            m_ComboBoxScheme = new Wrapper.DbAssignComboBox(view, combo_box_scheme, caption_scheme, par, nam );
            // The scheme list comes from the enum items that carry the ADDRESS_ prefix. The switch
            // then either disables the DEFAULT item or relabels it for the chosen default
            // behaviour.
            Wrapper.DbAssignEnumFillerEnum aef = m_ComboBoxScheme.AddEnumFiller(null, "ADDRESS_");
            switch (address_default) {
                case CCAddressDefault.None:
                    aef.EnableItem("DEFAULT", false);
                    break;
                case CCAddressDefault.Default:
                    aef.DefineItemText("DEFAULT", "ADDRESS_DEFAULT", true);
                    break;
                case CCAddressDefault.Disabled:
                    aef.DefineItemText("DEFAULT", "ADDRESS_DISABLED", true);
                    break;
                case CCAddressDefault.Preserve:
                    aef.DefineItemText("DEFAULT", "ADDRESS_PRESERVE", true);
                    break;
            }
            view.AddAssign(m_ComboBoxScheme);
            m_ComboBoxScheme.ValueChanged += new Wrapper.WrapperObjectDel(SchemeValueChange);
            
            //Prefix
            nam = contact_name + "_Prefix";
            m_ComboBoxPrefix = new Wrapper.DbAssignComboBox(view, combo_box_prefix, caption_prefix, par , nam);  
            // -1 is the value stored for the localized none entry, which is listed ahead of the
            // prefixes read from the prefixes parameter.
            m_ComboBoxPrefix.AddConstFiller(-1m, "COMMON_NONE", true);
            m_ComboBoxPrefix.AddParFiller(prefixes_par, "Id", "Name");
            view.AddAssign(m_ComboBoxPrefix);
            
            //Info
            nam = contact_name + "_pInfo";
            m_TextBoxInfo = view.Assign(text_box_info, caption_info, par, nam);

            m_AddrName = contact_name;
            m_Par = par;
            m_View = view;
            m_Enabled = true;
                
        }

        /// <summary>
        /// A null value is treated like DEFAULT, and any non-string value makes the cast throw.
        /// Example: with Enabled false and scheme PHONE_NUMBER, all three controls end up disabled.
        /// With Enabled true and scheme URL, the prefix box is disabled and the info box enabled.
        /// </summary>
        private void SchemeValueChange(object val)
        {
            string val_st = (string)val;

            m_ComboBoxScheme.Enabled = m_Enabled;

            switch (val_st) {
                case "DEFAULT":
                case null:
                    m_ComboBoxPrefix.Enabled = false;
                    m_TextBoxInfo.Enabled = false;
                    break;

                case "PHONE_NUMBER":
                    m_ComboBoxPrefix.Enabled = m_Enabled;
                    m_TextBoxInfo.Enabled = m_Enabled;
                    break;

                default:
                    m_ComboBoxPrefix.Enabled = false;
                    m_TextBoxInfo.Enabled = m_Enabled;
                    break;
            }
        }
    }

    public static class CCContact
    {
        /// <summary>
        /// Returns the parameter index of the prefix table. Pass it as prefixes_par or prefix_par
        /// to the other members here.
        /// </summary>
        public static int AddPrefixPar(Wrapper.DbBasicView view)
        {
            return view.AddNeededPar("CCT_PREFIXES", "", "Name");
        }

        /// <summary>
        /// Columns are appended to the end of the grid's items in scheme, prefix, info order, with
        /// fixed widths of 70, 70 and 100.
        /// </summary>
        public static void AddToFastDataGrid(Wrapper.DbAssignFastDataGrid grid, int pos, string caption_scheme, string caption_prefix,
            string caption_info, string column_scheme, string column_prefix, string column_info, int prefix_par, string column_dest_type)
        {
            FastDataGridContactInfo info;
            FastDataGridContactPrefix prefix;

            FastDataGridContactScheme scheme = new FastDataGridContactScheme(grid, column_dest_type);
            scheme.HeaderText = caption_scheme;
            scheme.ColumnName = column_scheme;
            scheme.Width = 70;
            grid.m_Grid.Items.Add(scheme);

            prefix = new FastDataGridContactPrefix(grid, column_scheme, column_dest_type, prefix_par);
            prefix.HeaderText = caption_prefix;
            prefix.ColumnName = column_prefix;
            prefix.Width = 70;
            grid.m_Grid.Items.Add(prefix);

            info = new FastDataGridContactInfo(column_scheme, column_dest_type);
            info.HeaderText = caption_info;
            info.ColumnName = column_info;
            info.Width = 100;
            grid.m_Grid.Items.Add(info);
        }

        /// <summary>
        /// A null or empty column name accepts every row. Otherwise a row passes only if the table
        /// has that column and the column's value, as text, is ADDRESS; a table without the column
        /// rejects every row.
        /// </summary>
        public static bool CheckDest(System.Data.DataRow row, string column_dest_type)
        {
            if (column_dest_type == null || column_dest_type == "") {
                return true;
            }
            int pos = row.Table.Columns.IndexOf(column_dest_type);
            if (pos >= 0 && row[pos].ToString() == "ADDRESS") {
                return true;
            }
            return false;
        }
    }

    public class FastDataGridContactScheme : Wrapper.DbFastDataGridComboBox
    {
        public string m_ColumnDestType;

        public FastDataGridContactScheme(Wrapper.DbAssignFastDataGrid grid, string column_dest_type) : base(grid)
        {
            m_ColumnDestType = column_dest_type;
            // The grid combo offers only the phone number and URL schemes.
            AddConstFiller("PHONE_NUMBER", "ADDRESS_PHONE_NUMBER", true);
            AddConstFiller("URL", "ADDRESS_URL", true);
        }

        public override string Get(System.Data.DataRow row, bool edit)
        {
            if (CCContact.CheckDest(row, m_ColumnDestType)) {
                return base.Get(row, edit);
            }
            return CommonUtils.National.GetText("COMMON_NONE");
        }

        public override bool BeginEdit(System.Data.DataRow row)
        {
            // The short-circuit skips the base editor entirely for rejected rows.
            return CCContact.CheckDest(row, m_ColumnDestType) && base.BeginEdit(row);
        }
    }

    public class FastDataGridContactPrefix : Wrapper.DbFastDataGridComboBox
    {
        public string m_ColumnScheme;
        public string m_ColumnDestType;

        public FastDataGridContactPrefix(Wrapper.DbAssignFastDataGrid grid, string column_scheme, string column_dest_type, int prefix_par) : base(grid)
        {
            m_ColumnScheme = column_scheme;
            m_ColumnDestType = column_dest_type;
            // -1 stores the none entry, as in the form's prefix combo.
            AddConstFiller(-1m, "COMMON_NONE", true);
            AddParFiller(prefix_par, "Name", "Id");
        }

        /// <summary>
        /// True only for rows that CheckDest accepts and whose scheme column exists and holds
        /// PHONE_NUMBER. For example, a URL row shows none here and cannot be edited.
        /// </summary>
        public bool Check(System.Data.DataRow row)
        {
            if (!CCContact.CheckDest(row, m_ColumnDestType)) {
                return false;
            }
            int pos = row.Table.Columns.IndexOf(m_ColumnScheme);
            if (pos >= 0 && row[pos].ToString() == "PHONE_NUMBER") {
                return true;
            }
            return false;
        }

        public override string Get(System.Data.DataRow row, bool edit)
        {
            if (Check(row)) {
                return base.Get(row, edit);
            }
            return CommonUtils.National.GetText("COMMON_NONE");
        }

        public override bool BeginEdit(System.Data.DataRow row)
        {
            return Check(row) && base.BeginEdit(row);
        }
    }

    public class FastDataGridContactInfo : CommonUtils.FastDataGridItem
    {
        public string m_ColumnScheme;
        public string m_ColumnDestType;

        public FastDataGridContactInfo(string column_scheme, string column_dest_type)
        {
            m_ColumnScheme = column_scheme;
            m_ColumnDestType = column_dest_type;
        }

        /// <summary>
        /// Info stays visible and editable for every scheme, as long as the row passes the
        /// destination check.
        /// </summary>
        public override string Get(System.Data.DataRow row, bool edit)
        {
            if (CCContact.CheckDest(row, m_ColumnDestType)) {
                return base.Get(row, edit);
            }
            return CommonUtils.National.GetText("COMMON_NONE");
        }

        public override bool BeginEdit(System.Data.DataRow row)
        {
            return CCContact.CheckDest(row, m_ColumnDestType) && base.BeginEdit(row);
        }
    }
}
