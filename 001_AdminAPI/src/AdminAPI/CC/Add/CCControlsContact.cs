/*
 * Binds a scheme combo box, a prefix combo box and a text box into one contact editor. The
 * constructor fills the prefix list from the CCT_PREFIXES table and the scheme list with
 * phone-number and URL entries, then listens to all three controls. Each later edit raises
 * ContactChanged, and choosing the URL scheme disables the prefix combo. Callers read the current
 * choice through Scheme, Prefix and pInfo, and can pick a scheme by value with SetScheme.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace AdminAPI.CC.Add
{
    public class CCControlsContact
    {
        /// <summary>
        /// Raised after any edit to the three controls; it is null while nobody subscribes, so each
        /// raise checks it first.
        /// </summary>
        public event Wrapper.WrapperVoidDel ContactChanged;
        ComboBox m_ComboScheme;
        ComboBox m_ComboPrefix;
        TextBox m_BoxpInfo;
        Wrapper.DbAccessor m_Accessor;

        public String Scheme
        {
            get { return m_ComboScheme.SelectedItem == null ? null : ((CCAddNameEnumItem)m_ComboScheme.SelectedItem).m_Value; }
        }
        public decimal Prefix
        {
            // -1 means no prefix. It is returned both when nothing is selected and for the leading
            // none entry added by the constructor.
            get { return m_ComboPrefix.SelectedItem == null ? new decimal(-1) : ((CCAddComboItem)m_ComboPrefix.SelectedItem).m_Value; }
        }
        public String pInfo
        {
            get { return m_BoxpInfo.Text; }
        }

        public CCControlsContact(Wrapper.DbAccessor acessor, System.Windows.Forms.ComboBox combo_scheme, ComboBox combo_prefix, TextBox text_pinfo)
        {
            m_Accessor = acessor;
            m_BoxpInfo = text_pinfo;
            m_ComboPrefix = combo_prefix;
            m_ComboScheme = combo_scheme;
            Wrapper.DbDataTable Prefixes;
            Prefixes = m_Accessor.GetTable("CCT_PREFIXES");
            // The none entry is added unconditionally and first, so index 0 is a valid default
            // even when CCT_PREFIXES is missing.
            m_ComboPrefix.Items.Add(new CCAddComboItem(CommonUtils.National.GetText("COMMON_NONE"), new decimal(-1)));
            if (Prefixes != null)
            {
                foreach (DataRow dr in Prefixes.Rows)
                {
                    m_ComboPrefix.Items.Add(new CCAddComboItem((String)dr["Name"], (decimal)dr["Id"]));
                }
            }
            m_ComboPrefix.SelectedIndex = 0;
            m_ComboScheme.Items.Add(new CCAddNameEnumItem("ADDRESS_PHONE_NUMBER", "PHONE_NUMBER"));
            m_ComboScheme.Items.Add(new CCAddNameEnumItem("ADDRESS_URL", "URL"));
            m_ComboScheme.SelectedIndex = 0;
            // The default selections above are made before these handlers are attached, so they do
            // not raise ContactChanged.
            m_ComboScheme.SelectedIndexChanged += new EventHandler(m_ComboScheme_SelectedIndexChanged);
            m_ComboPrefix.SelectedIndexChanged += new EventHandler(m_ComboPrefix_SelectedIndexChanged);
            m_BoxpInfo.TextChanged += new EventHandler(m_BoxpInfo_TextChanged);
        }

        void m_BoxpInfo_TextChanged(object sender, EventArgs e)
        {
            if (ContactChanged != null)
                ContactChanged();
        }

        void m_ComboPrefix_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ContactChanged != null)
                ContactChanged();
        }

        void m_ComboScheme_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(m_ComboScheme.SelectedItem==null)
                return;
            // URL contacts take no prefix, so the prefix combo is disabled. Its selection is left
            // as it was, and Prefix still returns it.
            m_ComboPrefix.Enabled = ((CCAddNameEnumItem)m_ComboScheme.SelectedItem).m_Value != "URL";
            if (ContactChanged != null)
                ContactChanged();
        }
        /// <summary>
        /// Selects the first item whose m_Value equals Value, for example "URL". An unknown value
        /// leaves the selection unchanged.
        /// </summary>
        public void SetScheme(String Value)
        {
            if (m_ComboScheme.Items == null)
                return;
            foreach (CCAddNameEnumItem param in m_ComboScheme.Items)
            {
                if (param.m_Value == Value)
                {
                    m_ComboScheme.SelectedItem = param;
                    break;
                }

            }
        }


    }
}
