/*
 * A user control page that edits the global preference row registered as CCT_GLOBAL. Init
 * registers that parameter and loads the LOCATIONS table. It then fills the destination combo with
 * one CmbDestinaceItem per location. Finally it binds the prefix grids, checkboxes, length field,
 * number boxes, destination combo and an error display to the same parameter index. When the user
 * later picks a different destination, the international number and the three international
 * prefixes are refilled from that location's row.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Wrapper;

namespace AdminAPI.Global.Localisation
{
    public partial class Localisation : DbBasicView
    {
        

        private int m_GlobalPrefs;
        
                
        private DbAssignItem m_Destination;

        private EventHandler m_SelectedIndexChangedHandler;

        protected DataTable m_LocationData;
        

        public Localisation()
        {
            InitializeComponent();
        }

        public override void Init()
        {

           
            // Every binding below shares this index, so they all read and write the same
            // preference row.
            m_GlobalPrefs = AddNeededPar("CCT_GLOBAL", "", "");

            m_LocationData = DbXmlExecutor.GetTable("LOCATIONS");


            loadDestComboBoxData();
                
            m_SelectedIndexChangedHandler = new EventHandler(cmbDestinace_SelectedIndexChanged);
            
            AddAssign(new AssignDataGrid(this, dgvNational, null, m_GlobalPrefs, new DbAssignColumn("NationalPrefix_0_", typeof(Object)), new DbAssignColumn("NationalPrefix_1_", typeof(Object)), new DbAssignColumn("NationalPrefix_2_", typeof(Object))));
            AddAssign(new AssignDataGrid(this, dgvInternational, null, m_GlobalPrefs, new DbAssignColumn("InternationalPrefix_0_", typeof(Object)), new DbAssignColumn("InternationalPrefix_1_", typeof(Object)), new DbAssignColumn("InternationalPrefix_2_", typeof(Object))));

            Assign(cbxLocalPossible, lblLocalPossible, m_GlobalPrefs, "Flags_LOCAL_POSSIBLE");
            Assign(cbxNormalizeCLIPS, lblNormalizeCLIPS, m_GlobalPrefs, "Flags_NORMALIZE_CLIPS");
            Assign(numericInternalLength, lblInternalLength, m_GlobalPrefs, "InternalLength", 1);
            Assign(tbxNumberInt, lblNumberInt , m_GlobalPrefs, "InternationalNumber");
            Assign(tbxNumberLoc, lblNumberLoc , m_GlobalPrefs, "NationalNumber");
            // Set here from the current check state; later changes are handled by
            // cbxLocalPossible_CheckedChanged.
            gbNational.Visible = cbxLocalPossible.Checked;
            
            m_Destination = new AssignDestinationComboBox(this, cmbDestinace, label4, m_GlobalPrefs, "DefaultLanguageId");
            AddAssign(m_Destination);

            //Connect the event after creating AssignDestionationComboBox, because we need to set the value
            //in that class to the first possible value in teh combo box. But we would have to disable the parameters
            //if set here.
            cmbDestinace.SelectedIndexChanged += m_SelectedIndexChangedHandler;
           
            AddAssign(new AssignCCGlobalError(this, label1, button1 , m_GlobalPrefs));

            //We need the form with the finish button to show
            CCWizardChecker.CheckCCWizard(WizardButtons.Finish);

        }

        private void cbxLocalPossible_CheckedChanged(object sender, EventArgs e)
        {
            gbNational.Visible= cbxLocalPossible.Checked;
        }

        private void loadDestComboBoxData()
        {
               foreach (DataRow dr in m_LocationData.Rows)
                {
                    // Lang must be stored as a decimal and Short and Name as strings, or these
                    // casts throw.
                    cmbDestinace.Items.Add(new CmbDestinaceItem((decimal)dr["Lang"],(string)dr["Short"], (string)dr["Name"]));                               
                }
          
        }

        private void loadFormData(string destName)
        {
            foreach (DataRow dr in m_LocationData.Rows)
                if ((string)dr["Name"] == destName)
                {
                    tbxNumberInt.Text = dr["IntNum"].ToString();
                    String[] internationalPrefixesArray = ((string)dr["IntPref"]).Split(new char[] { ',' });
                    // Exactly three prefix rows are filled: missing entries become empty strings
                    // and extra entries are ignored. For "00,+" the rows get "00", "+" and "".
                    // Rows 0 to 2 are indexed directly, so the grid must already hold three rows
                    // from its SetData.
                    for (int i = 0; i < 3; i++)
                    {
                        dgvInternational.Rows[i].Cells[0].Value = (i < internationalPrefixesArray.Length) ? internationalPrefixesArray[i] : "";
                    }
                    return;
                }
        }

        /// <summary>
        /// Empty until the first selection. The first selection change therefore only records the
        /// text and does not overwrite the form with location data.
        /// </summary>
        private string lastSelected = "";
        private void cmbDestinace_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!lastSelected.Equals("") && !lastSelected.Equals(cmbDestinace.Text))
            {
                loadFormData(((CmbDestinaceItem)cmbDestinace.SelectedItem).Name);
            }
            lastSelected = cmbDestinace.Text;
        }

    }

    public class CmbDestinaceItem
    {
        private decimal id;
        private decimal langId;
        private string name;
        public decimal Id
        {
            get
            {
                return id;
            }
        }

        public decimal LangId
        {
            get
            {
                return langId;
            }
        }

        public string Name
        {
            get
            {
                return name;
            }
        }

        public CmbDestinaceItem(decimal langId, string shortLoc, string name)
        {
            this.langId = langId;
            id = (decimal) createDefaultLangId(shortLoc, langId);
            this.name = name;

        }

        public override string ToString()
        {
            return name;
        }

        public static int createDefaultLangId(string shortLoc, decimal lang)
        {
            // The byte values of the second and then the first character are written as hex
            // digits, "0000" is appended, and Lang is added to the result. For short code "ab" and
            // Lang 5: "62"+"61"+"0000" is 0x62610000 = 1650524160, giving 1650524165. shortLoc
            // needs at least two characters.
            return (int)lang + Int32.Parse(((byte)shortLoc.ToCharArray()[1]).ToString("x") + ((byte)shortLoc.ToCharArray()[0]).ToString("x") + "0000", System.Globalization.NumberStyles.HexNumber);
        }

    }
}
