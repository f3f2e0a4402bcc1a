/*
 * A user control for a station's class, contact and SMS-forwarding settings. Setting Accessor runs
 * Init, which fills the class combo with entries from the CC_STATION_CLASS_ENUM database enum that
 * are also in the AllowedClasses bit mask. Init then hands the scheme, prefix and number controls
 * to a CCControlsContact. Changes to the class, the contact or the check box all surface as
 * PropChanged. AllowedClasses must be set before Accessor, because Init reads it then.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace AdminAPI.CC.Add
{
    public partial class StationAddProp : UserControl
    {
        public event Wrapper.WrapperVoidDel PropChanged;

        public enum StationClass
        {
            Normal = 0x001,
            Sip = 0x002,
            External = 0x004,
            Email = 0x008
        }

        /// <summary>
        /// Static and filled once by the static constructor, so it is shared by all instances. It
        /// maps enum item names to their flag value.
        /// </summary>
        public static Dictionary<String, Int32> m_ClassDefs = new Dictionary<string, Int32>();

        CCControlsContact m_Contact;

        /// <summary>
        /// Assigning runs Init at once. Until then m_Contact is null, and the Contact properties
        /// return null or -1.
        /// </summary>
        public Wrapper.DbAccessor Accessor
        {
            set
            {
                m_Accessor = value;
                Init();
            }
        }

        Wrapper.DbAccessor m_Accessor;
        int m_AllowedClass;
        static StationAddProp()
        {
            m_ClassDefs.Add("EMAIL", (int)StationClass.Email);
            m_ClassDefs.Add("EXTERNAL", (int)StationClass.External);
            m_ClassDefs.Add("NORMAL", (int)StationClass.Normal);
            m_ClassDefs.Add("SIP", (int)StationClass.Sip);
        }
        public String Class
        {
            get
            {
                return comboBox7.SelectedItem == null ? null : ((CCAddNameEnumItem)comboBox7.SelectedItem).m_Value;
            }
        }

        public String ContactScheme
        {
            get 
            {   
                return m_Contact == null ?  null : m_Contact.Scheme;
            }
        }
        public decimal ContactPrefix
        {
            get
            {
                return m_Contact == null ? new decimal(-1) : m_Contact.Prefix;
            }
        }
        public String ContactpInfo
        {
            get
            {
                return m_Contact == null ? null : m_Contact.pInfo;
            }
        }
        public bool ResendSms
        {
            get
            {
                return checkBox5.Checked;
            }
        }
        
        public int AllowedClasses
        {
            get { return m_AllowedClass; }
            set { m_AllowedClass = value; }
        }
   
        public StationAddProp()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Builds a mask by substring search, so order and separators do not matter. For example,
        /// "NORMAL,SIP" gives 1 | 2 = 3. A null argument throws.
        /// </summary>
        public static int GetAllowedClasses(String Classes)
        {
            int ret = 0;
            if (Classes.Contains("EXTERNAL"))
                ret |= (int)StationClass.External;
            if (Classes.Contains("NORMAL"))
                ret |= (int)StationClass.Normal;
            if (Classes.Contains("SIP"))
                ret |= (int)StationClass.Sip;
            if (Classes.Contains("EMAIL"))
                ret |= (int)StationClass.Email;
            return ret;
        }
        private void Init()
        {
            int needed;
            Wrapper.DbEnum StationClasses = m_Accessor.GetEnumByName("CC_STATION_CLASS_ENUM");
            if (StationClasses == null)
                return;
            foreach (Wrapper.DbEnumItem Item in StationClasses.Items)
            {
                needed = -1;
                // On a miss, TryGetValue sets needed to 0, not -1, and 0 & mask is 0, so unknown
                // names are skipped. A known but disallowed class is skipped too: with mask 3,
                // EXTERNAL (4) gives 4 & 3 = 0.
                m_ClassDefs.TryGetValue(Item.Name, out needed);
                if (needed > -1 && (needed & m_AllowedClass) > 0)
                    comboBox7.Items.Add(new CCAddNameEnumItem("STATIONS_CLASS_" + Item.Name, Item.Name));
            }
            if (comboBox7.Items.Count > 0)
                comboBox7.SelectedIndex = 0;
            m_Contact = new CCControlsContact(m_Accessor, comboBox3, comboBox4, textBox2);

            // Handlers are attached after the default selection, so the first class does not run
            // the EMAIL/NORMAL logic below, and checkBox5 keeps its designer state.
            comboBox7.SelectedIndexChanged += new EventHandler(comboBox7_SelectedIndexChanged);
            m_Contact.ContactChanged += new Wrapper.WrapperVoidDel(m_Contact_ContactChanged);
            checkBox5.CheckedChanged += new EventHandler(checkBox5_CheckedChanged);
        }

        void checkBox5_CheckedChanged(object sender, EventArgs e)
        {
            if (PropChanged != null)
                PropChanged();
        }

        void m_Contact_ContactChanged()
        {
            if (PropChanged != null)
                PropChanged();
        }

        void comboBox7_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An e-mail station needs a URL contact. If SetScheme changes the scheme, the contact
            // raises PropChanged before this handler raises it again. The check box change below
            // can raise it as well.
            if (((CCAddNameEnumItem)comboBox7.SelectedItem).m_Value == "EMAIL")
                m_Contact.SetScheme("URL");
            // Normal stations do not forward SMS, so the box is cleared and disabled along with
            // its label. Any other class gets it checked and enabled.
            checkBox5.Checked = ((CCAddNameEnumItem)comboBox7.SelectedItem).m_Value != "NORMAL";
            checkBox5.Enabled = ((CCAddNameEnumItem)comboBox7.SelectedItem).m_Value != "NORMAL";
            label13.Enabled = ((CCAddNameEnumItem)comboBox7.SelectedItem).m_Value != "NORMAL";
            if (PropChanged != null)
                PropChanged();
        }
    }
}
