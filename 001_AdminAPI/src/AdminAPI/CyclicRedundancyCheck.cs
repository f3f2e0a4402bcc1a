/*
 * Builds and edits the address columns of a data grid: a scheme, a type that depends on the
 * scheme, free info text, and optional numbering plan, screening and presentation columns.
 * CCAddress.AddToFastDataGrid inserts these side by side from a given position. It gives the
 * scheme and type columns one shared CCAddressDefine, which maps scheme keys to CCAddressDef
 * entries. Scheme and type cells are edited through the grid's combo box. BeginEdit fills the box,
 * remembers the row and subscribes to selection changes. The handler writes the chosen key into
 * the row. EndEdit forgets the row and unsubscribes, so each BeginEdit needs a matching EndEdit.
 */
using System;
using System.Security.Cryptography;
using System.Collections.Generic;
using System.Drawing;

namespace AdminAPI
{
    public class CCAddress
    {
        /// <summary>
        /// Scheme bits are tested against CCAddressDef.Mask, and a column mask can combine them
        /// with |.
        /// </summary>
        public const uint Default     = 1;
        public const uint PhoneNumber = 2;
        public const uint Url         = 4;
        public const uint Preserve    = 8;

        /// <summary>
        /// 1|2|4 = 7, which is every scheme bit except Preserve.
        /// </summary>
        public const uint TD_Identify = (Default | PhoneNumber | Url);
        /// <summary>
        /// 6 = PhoneNumber | Url (2 | 4), leaving out Default and Preserve.
        /// </summary>
        public const uint TD_RingPatterns = 6;

        /// <summary>
        /// The column objects are kept so SetBackColor can recolor them later. The info column and
        /// the three optional columns stay null when they are not created.
        /// </summary>
        private CommonUtils.FastDataGridComboBox m_Pres;
        private CommonUtils.FastDataGridComboBox m_Screen;
        private CommonUtils.FastDataGridComboBox m_NumPlan;
        private FastDataGridAddressScheme m_Scheme;
        private FastDataGridAddressType m_Type;
        private FastDataGridAddressInfo m_Info;
        
        /*extension with pos*/
        public void AddToFastDataGrid(Wrapper.DbAssignFastDataGrid grid, int pos, uint mask, string address_scheme, string address_type, string address_info,
                                        string address_numbering_plan, string address_screening, string address_presentation,
                                        string column_scheme, string column_type, string column_info,
                                        string default_scheme_text, string column_numbering_plan, string column_screening, string column_presentation,
                                        string default_type_text, string default_type, uint type_mask, string dest_column, string dest_value,
                                        Color back_color, bool disable_default_pinfo) {

            // One definition object serves both the scheme and the type columns, so both look up
            // scheme keys in the same map.
            CCAddressDefine address_define = new CCAddressDefine(default_scheme_text, default_type);

            //scheme
            m_Scheme = new FastDataGridAddressScheme(column_type, column_info, mask, address_define, dest_column, dest_value, disable_default_pinfo);
            m_Scheme.ColumnName = column_scheme;
            m_Scheme.HeaderText = address_scheme;
            m_Scheme.BackColor = back_color;
            // Columns go in at pos, pos+1 and so on. Each insert shifts the later items right, so
            // the columns end up side by side in this order.
            grid.m_Grid.Items.Insert(pos, m_Scheme);

            //type
            CCAddressType address_type_def = new CCAddressType(default_type, default_type_text, type_mask);
            // The type column is bound to column_type. It also reads column_scheme to decide what
            // the type cell means for the row's scheme.
            m_Type = new FastDataGridAddressType(column_type, column_scheme, address_define, address_type_def, default_type_text, dest_column, dest_value);
            m_Type.ColumnName = column_type;
            m_Type.HeaderText = address_type;
            m_Type.BackColor = back_color;
            grid.m_Grid.Items.Insert(pos+1, m_Type);

            //info
            if (column_info != "") {
                // The info column is created only when column_info is not empty. The scheme column
                // and the info column both receive disable_default_pinfo.
                m_Info = new FastDataGridAddressInfo(column_scheme, disable_default_pinfo);
                m_Info.HeaderText = address_info;
                m_Info.ColumnName = column_info;
                m_Info.BackColor = back_color;
                grid.m_Grid.Items.Insert(pos + 2, m_Info);
            }

            //numplan
            if (address_numbering_plan != null) {
                // Each optional column is created only when its header text is not null.
                m_NumPlan = new CommonUtils.FastDataGridComboBox(true);
                m_NumPlan.HeaderText = address_numbering_plan;
                m_NumPlan.ColumnName = column_numbering_plan;
                m_NumPlan.BackColor = back_color;
                // The index is clamped to the item count because a skipped info column leaves one
                // slot fewer. Example: with 5 items and pos 5, the scheme and type columns make 7
                // items and no info column is added. pos+3 is 8, so the numbering plan goes in at
                // 7, the end.
                grid.m_Grid.Items.Insert(Math.Min(pos + 3, grid.m_Grid.Items.Count), m_NumPlan);
            }
            //Screen
            if (address_screening != null) {
                m_Screen = new CommonUtils.FastDataGridComboBox(true);
                m_Screen.HeaderText = address_screening;
                m_Screen.ColumnName = column_screening;
                m_Screen.BackColor = back_color;
                grid.m_Grid.Items.Insert(Math.Min(pos + 4, grid.m_Grid.Items.Count), m_Screen);
            }
            //Presentation
            if (address_presentation != null) {
                m_Pres = new CommonUtils.FastDataGridComboBox(true);
                m_Pres.HeaderText = address_presentation;
                m_Pres.ColumnName = column_presentation;
                m_Pres.BackColor = back_color;
                grid.m_Grid.Items.Insert(Math.Min(pos + 5, grid.m_Grid.Items.Count), m_Pres);
            }
        }

        /// <summary>
        /// Shorter form with no numbering plan, screening or presentation columns. It uses the
        /// window background colour and sets disable_default_pinfo to true.
        /// </summary>
        public void AddToFastDataGrid(Wrapper.DbAssignFastDataGrid grid, int pos, uint mask, string address_scheme, string address_type, string address_info,
                                        string column_scheme, string column_type, string column_info, 
                                        string default_scheme_text,
                                        string default_type_text, string default_type, uint type_mask, string dest_column, string dest_value) {
            
            AddToFastDataGrid(grid, pos, mask, address_scheme, address_type, address_info, null, null, null,
                                column_scheme, column_type, column_info,
                                default_scheme_text, null, null, null,
                                default_type_text, default_type, type_mask, dest_column, dest_value,
                                SystemColors.Window, true);
        }

        /// <summary>
        /// AddToFastDataGrid must have run first, because the scheme and type columns are used here
        /// without a null check.
        /// </summary>
        public void SetBackColor(Color back_color)
        {
            m_Scheme.BackColor = back_color;
            m_Type.BackColor = back_color;
            if (m_Info != null) {
                m_Info.BackColor = back_color;
            }
            if (m_Pres != null) {
                m_Pres.BackColor = back_color;
            }
            if (m_Screen != null) {
                m_Screen.BackColor = back_color;
            }
            if (m_NumPlan != null) {
                m_NumPlan.BackColor = back_color;
            }
        }
    }

    /// <summary>
    /// One scheme entry. Text is the localization key shown, and Mask is matched against a column's
    /// mask. Type drives how the type column treats rows with this scheme. DefaultType is written
    /// to the type column when DEFAULT is picked.
    /// </summary>
    public class CCAddressDef
    {
        public string Text;
        public uint Mask;
        public string DefaultType;
        public CCAddressScheme Type;
        public bool Info;

        /// <summary>
        /// Scheme entries are put into the combo box as objects, so this localized text is what the
        /// user sees.
        /// </summary>
        public override string ToString()
        {
            return CommonUtils.National.GetText(Text);
        }

        public CCAddressDef(string text, uint mask, CCAddressScheme type, bool info, string default_type)
        {
            Text = text;
            Mask = mask;
            Info = info;
            Type = type;
            DefaultType = default_type;
            
        }
    }

    public class FastDataGridAddressScheme : CommonUtils.FastDataGridItem
    {
        /// <summary>
        /// The row being edited: BeginEdit sets it, EndEdit clears it, and the selection handler
        /// uses it in between.
        /// </summary>
        public System.Data.DataRow m_Row;
        /// <summary>
        /// Only entries whose Mask shares a bit with this mask are offered for editing.
        /// </summary>
        public uint m_Mask;
        /// <summary>
        /// These name the type and info columns that a new scheme choice resets.
        /// </summary>
        public string m_AddressType;
        public string m_AddresspInfo;
        public bool m_DisableDefaultPInfo;

        private CCAddressDefine m_Address;
        private string m_DestColumn;
        private string m_DestValue;

        public FastDataGridAddressScheme(string address_type, 
                                            string address_pInfo, 
                                            uint mask, 
                                            CCAddressDefine address,
                                            string dest_column, 
                                            string dest_value, 
                                            bool disable_default_pinfo)
        {
            m_AddressType = address_type;
            m_Mask = mask;
            m_Address = address;
            m_DestColumn = dest_column;
            m_DestValue = dest_value;
            m_AddresspInfo = address_pInfo;
            m_DisableDefaultPInfo = disable_default_pinfo;
        }

        /// <summary>
        /// Returns the localized COMMON_NONE text in four cases: an unbound column, a row outside
        /// the destination filter, a non-string cell such as DBNull, or a key missing from the map.
        /// Otherwise it returns the entry's translated text.
        /// </summary>
        public override string Get(System.Data.DataRow row, bool edit)
        {
            if (ColumnPos != -1) {
                
                // The destination filter applies only when both dest_value and dest_column are
                // non-empty. A table without that column hides every row.
                if (m_DestValue != "" && m_DestColumn != "") {
                    int col = row.Table.Columns.IndexOf(m_DestColumn);
                    if (col < 0 || row[col].ToString() != m_DestValue) {
                        return CommonUtils.National.GetText("COMMON_NONE");
                    }
                }
                
                if (row[ColumnPos] is string) {
                    CCAddressDef def;
                    if (m_Address.m_Address.TryGetValue((string)row[ColumnPos], out def)) {
                        return CommonUtils.National.GetText(def.Text);
                    }
                }
            }
            return CommonUtils.National.GetText("COMMON_NONE");
        }

        public override bool BeginEdit(System.Data.DataRow row)
        {
            // A DBNull or other non-string scheme cell is not editable.
            if (Grid == null || ColumnPos == -1 || !(row[ColumnPos] is string)) {
                return false;
            }
            if (m_DestValue != "" && m_DestColumn != "") {
                int col = row.Table.Columns.IndexOf(m_DestColumn);
                if (col < 0 || row[col].ToString() != m_DestValue) {
                    return false;
                }
            }

            Grid.SetComboBox();

            System.Windows.Forms.ComboBox cb = Grid.GetComboBox();
            object selected = null;
            string address = (string)row[ColumnPos];

            // The combo box comes from the grid and is also used by the type column, so earlier
            // items are removed first.
            cb.Items.Clear();

            foreach (KeyValuePair<string, CCAddressDef> pair in m_Address.m_Address) {
                // Example: with column mask 6 (PhoneNumber|Url), an entry with mask 1 gives 1 & 6
                // = 0 and is left out, while an entry with mask 2 is listed.
                if ((pair.Value.Mask & m_Mask) != 0) {
                    cb.Items.Add(pair.Value);
                    if (pair.Key == address) {
                        selected = pair.Value;
                    }
                }
            }
            // A stored key that is not among the listed entries falls back to the first item. The
            // selection is set before the handler is attached, so this initial choice does not
            // write to the row.
            if (selected != null) {
                cb.SelectedItem = selected;
            } else if (cb.Items.Count > 0) {
                cb.SelectedIndex = 0;
            }
            m_Row = row;
            cb.SelectedIndexChanged += new System.EventHandler(SelectedIndexChanged);
            return true;
        }

        /// <summary>
        /// Finds the entry by reference, which works because the combo items are the entry objects
        /// themselves.
        /// </summary>
        private void SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (m_Row == null || Grid == null || ColumnPos == -1) {
                return;
            }
            System.Windows.Forms.ComboBox cb = Grid.GetComboBox();

            foreach (KeyValuePair<string, CCAddressDef> pair in m_Address.m_Address) {
                if (pair.Value == cb.SelectedItem) {
                    // All writes happen inside one edit of the row, opened here and closed by
                    // EndEdit below.
                    m_Row.BeginEdit();

                    m_Row[ColumnPos] = pair.Key;
                    // Picking a scheme also resets the type. DEFAULT writes the entry's
                    // DefaultType, or UNKNOWN when that is empty, and clears the info column only
                    // when it is named and m_DisableDefaultPInfo is set. PHONE_NUMBER and URL
                    // write UNKNOWN, and any other key changes the scheme alone.
                    switch (pair.Key) {
                        case "DEFAULT":
                            if (pair.Value.DefaultType == "") {
                                m_Row[m_AddressType] = "UNKNOWN";
                            } else {
                                m_Row[m_AddressType] = pair.Value.DefaultType;
                            }
                            if (m_AddresspInfo != null && m_AddresspInfo != "" && m_DisableDefaultPInfo) {
                                m_Row[m_AddresspInfo] = "";
                            }
                            break;

                        case "PHONE_NUMBER":
                            m_Row[m_AddressType] = "UNKNOWN";
                            break;

                        case "URL":
                            m_Row[m_AddressType] = "UNKNOWN";
                            break;
                    }
                    m_Row.EndEdit();
                    break;
                }
            }
        }

        public override void EndEdit(System.Data.DataRow row)
        {
            // Clearing the row turns any later handler call into a no-op. Removing a new delegate
            // works because delegates compare equal by target and method.
            m_Row = null;
            if (Grid != null) {
                System.Windows.Forms.ComboBox cbox = Grid.GetComboBox();
                cbox.SelectedIndexChanged -= new System.EventHandler(SelectedIndexChanged);
            }
        }
    }

    public class CCAddressTypeDef
    {
        /// <summary>
        /// Type bits that CCAddressType tests to decide which entries exist.
        /// </summary>
        public const uint Default = 0x01;
        public const uint Internal = 0x02;
        public const uint International = 0x04;
        public const uint Local = 0x08;
        public const uint National = 0x10;
        public const uint Unknown = 0x20;

        /// <summary>
        /// All bits are set here. TD_NoDefault clears bit 0x01, giving 0xFFFFFFFE, which is every
        /// type except the default one.
        /// </summary>
        public const uint All = 0xFFFFFFFF;
        public const uint TD_All = 0xFFFFFFFF;
        public const uint TD_NoDefault = (TD_All & ~CCAddressTypeDef.Default);
    }

    public class CCAddressType
    {
        /// <summary>
        /// Maps a stored type key to the localization key shown for it.
        /// </summary>
        public Dictionary<string, string> m_Type;

        /// <summary>
        /// Entries are added in the order unknown, internal, local, national, international, then
        /// the default entry keyed by default_type. An empty default_type_text becomes
        /// COMMON_DEFAULT. Dictionary.Add rejects duplicate keys, so a default_type equal to one of
        /// the fixed keys, such as UNKNOWN with both bits set, throws ArgumentException. Example:
        /// TD_NoDefault yields the five fixed entries only.
        /// </summary>
        public CCAddressType(string default_type, string default_type_text, uint mask)
        {
            m_Type = new Dictionary<string, string>();
            if (default_type_text == "") {
                default_type_text = "COMMON_DEFAULT";
            }
            if ((mask & CCAddressTypeDef.Unknown) > 0) {
                m_Type.Add("UNKNOWN", "COMMON_UNKNOWN");
            }
            if ((mask & CCAddressTypeDef.Internal) > 0) {
                m_Type.Add("INTERNAL", "COMMON_INTERNAL");
            }
            if ((mask & CCAddressTypeDef.Local) > 0) {
                m_Type.Add("LOCAL", "COMMON_LOCAL");
            }
            if ((mask & CCAddressTypeDef.National) > 0) {
                m_Type.Add("NATIONAL", "COMMON_NATIONAL");
            }
            if ((mask & CCAddressTypeDef.International) > 0) {
                m_Type.Add("INTERNATIONAL", "COMMON_INTERNATIONAL");
            }
            if ((mask & CCAddressTypeDef.Default) > 0) {
                m_Type.Add(default_type, default_type_text);
            }
        }
    }

    public class FastDataGridAddressType : CommonUtils.FastDataGridItem
    {
        public string m_DestScheme;
        public string m_Type;
        /// <summary>
        /// Name of the scheme column. The row's scheme decides whether this type cell is shown and
        /// whether it can be edited.
        /// </summary>
        public string m_Scheme;
        public System.Data.DataRow m_Row;
        public Wrapper.DbAccessor m_Accesor;

        private CCAddressDefine m_Address;
        private CCAddressType m_AddressType;
        /// <summary>
        /// Text shown for rows whose scheme entry has Type CCAddressScheme.Default. An empty string
        /// shows nothing.
        /// </summary>
        private string m_TypeDefaultText;
        private string m_DestColumn;
        private string m_DestValue;


        public FastDataGridAddressType(string address_type, string adrress_scheme, CCAddressDefine address, CCAddressType type, string type_default_text, string dest_column, string dest_value)
        {
            m_Type = address_type;
            m_Scheme = adrress_scheme;
            m_Address= address;
            m_AddressType = type;
            m_TypeDefaultText = type_default_text;
            m_DestColumn = dest_column;
            m_DestValue = dest_value;
        }

        /// <summary>
        /// Uses the row's scheme entry to choose the display. Type looks up the stored key in the
        /// type map, None shows empty text, and Default shows the translated default text. The
        /// scheme column is read by name, so it must exist in the table.
        /// </summary>
        public override string Get(System.Data.DataRow row, bool edit)
        {
            if (ColumnPos != -1) {
                if (m_DestValue != "" && m_DestColumn != "") {
                    int col = row.Table.Columns.IndexOf(m_DestColumn);
                    if (col < 0 || row[col].ToString() != m_DestValue) {
                        return CommonUtils.National.GetText("COMMON_NONE");
                    }
                }
                CCAddressDef def;
                // A DBNull scheme shows as empty text, as in the info column.
                if (row[m_Scheme] is string && m_Address.m_Address.TryGetValue((string)row[m_Scheme], out def)) {
                    switch (def.Type) {
                        case CCAddressScheme.Type:
                            string type = null;
                            // A DBNull type or a type not in the table leaves type null and shows none.
                            if (row[ColumnPos] is string)
                                m_AddressType.m_Type.TryGetValue((string)row[ColumnPos], out type);
                            if (type == null) {
                                return CommonUtils.National.GetText("COMMON_NONE");
                            }
                            return CommonUtils.National.GetText(type);
                        case CCAddressScheme.None:
                            return "";
                        case CCAddressScheme.Default:
                            if (m_TypeDefaultText != "") {
                                return CommonUtils.National.GetText(m_TypeDefaultText);
                            } else {
                                return "";
                            }
                    }
                }  
            }
            // Unbound columns and schemes missing from the map show empty text, not COMMON_NONE.
            return "";
        }

        /// <summary>
        /// Editing is allowed only when both cells hold strings and the row's scheme entry has Type
        /// CCAddressScheme.Type. Refusals after the combo box is cleared leave it empty.
        /// </summary>
        public override bool BeginEdit(System.Data.DataRow row)
        {
            if (Grid == null || ColumnPos == -1) {
                return false;
            }
            if (m_DestValue != "" && m_DestColumn != "") {
                int col = row.Table.Columns.IndexOf(m_DestColumn);
                if (col < 0 || row[col].ToString() != m_DestValue) {
                    return false;
                }
            }
            System.Windows.Forms.ComboBox cb = Grid.GetComboBox();
            cb.Items.Clear();

            object selected = null;

            CCAddressScheme type;
            CCAddressDef definition;
            if (!(row[ColumnPos] is string) || !(row[m_Scheme] is string)) {
                return false;
            }
            string value = (string)row[ColumnPos];

            if (m_Address.m_Address.TryGetValue((string)row[m_Scheme], out definition)) {
                type = definition.Type;
                if (type == CCAddressScheme.Type) {
                    cb.Items.Clear();
                    cb.Sorted = false;
                    // Items are plain translated strings rather than keys, so the handler later
                    // matches a choice back by its text. Sorted is turned off to keep the map's
                    // order.
                    foreach (KeyValuePair<string, string> pair in m_AddressType.m_Type) {
                        cb.Items.Add(CommonUtils.National.GetText(pair.Value));
                        if (pair.Key == value) {
                            selected = CommonUtils.National.GetText(pair.Value);
                        }
                    }
                } else {
                    return false;
                }
            } else {
                return false;
            }
            
            if (selected != null) {
                cb.SelectedItem = selected;
            } else if (cb.Items.Count > 0) {
                cb.SelectedIndex = 0;
            }
            // As in the scheme column, the handler is attached after the initial selection, so
            // that choice writes nothing.
            m_Row = row;
            cb.SelectedIndexChanged += new System.EventHandler(SelectedIndexChanged);
            Grid.SetComboBox();
            return true;
        }

        /// <summary>
        /// The first type whose translated text equals the selected item wins. For example, if two
        /// keys translate to the same text, the earlier one in the map is stored.
        /// </summary>
        private void SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (m_Row == null || Grid == null || ColumnPos == -1) {
                return;
            }
            System.Windows.Forms.ComboBox cb = Grid.GetComboBox();
            
            foreach (KeyValuePair<string, string> pair in m_AddressType.m_Type) {
                if (CommonUtils.National.GetText(pair.Value) == (string)cb.SelectedItem) {
                    m_Row.BeginEdit();
                    m_Row[ColumnPos] = pair.Key;
                    m_Row.EndEdit();
                    break;
                }
            }
        }

        /// <summary>
        /// Mirrors the scheme column's EndEdit: it drops the row and detaches the handler.
        /// </summary>
        public override void EndEdit(System.Data.DataRow row)
        {
            m_Row = null;
            if(Grid != null){
                System.Windows.Forms.ComboBox cbox = Grid.GetComboBox();
                cbox.SelectedIndexChanged -= new System.EventHandler(SelectedIndexChanged);
            }
        }
    }

    /// <summary>
    /// Plain text column for the address info, which can be hidden and locked for rows whose scheme
    /// is DEFAULT.
    /// </summary>
    public class FastDataGridAddressInfo : CommonUtils.FastDataGridItem
    {
        private string m_Scheme;
        private bool m_DisableDefault;

        public FastDataGridAddressInfo(string adrress_scheme, bool disable_default)
        {
            m_Scheme = adrress_scheme;
            m_DisableDefault = disable_default;
        }

        /// <summary>
        /// The scheme column is found with IndexOf, so a missing or non-string scheme gives empty
        /// text instead of an error. A non-string info value other than DBNull makes the cast
        /// throw.
        /// </summary>
        public override string Get(System.Data.DataRow row, bool edit)
        {
            if (ColumnPos != -1) {
                int scheme_pos = row.Table.Columns.IndexOf(m_Scheme);
                if (scheme_pos >= 0 && row[scheme_pos] is string) {

                    if (m_DisableDefault) {
                        if ((string)row[scheme_pos] == "DEFAULT") {
                            return "";
                        }
                    }
                    object ret = row[ColumnPos];
                    if (ret is System.DBNull) {
                        return "";
                    }
                    return (string)ret;
                }  
            }
            return "";
        }

        /// <summary>
        /// Unlike Get, a missing or non-string scheme does not block editing; only a DEFAULT scheme
        /// with m_DisableDefault set does. DBNull turns into empty text through ToString.
        /// </summary>
        public override bool BeginEdit(System.Data.DataRow row)
        {
            if (ColumnPos != -1) {

                int scheme_pos = row.Table.Columns.IndexOf(m_Scheme);
                if (scheme_pos >= 0 && row[scheme_pos] is string) {
                    if (m_DisableDefault && (string)row[scheme_pos] == "DEFAULT") {
                        return false;
                    }
                }
                Grid.SetTextBox(row[ColumnPos].ToString());
                return true;
            }
            return false;
        }

        /// <summary>
        /// Writes the text box contents into the row each time editing ends, whether or not the
        /// text changed.
        /// </summary>
        public override void EndEdit(System.Data.DataRow row)
        {
            if (ColumnPos != -1 && Grid != null) {
                row[ColumnPos] = Grid.GetTextBox().Text;
            }
        }
    }
}
