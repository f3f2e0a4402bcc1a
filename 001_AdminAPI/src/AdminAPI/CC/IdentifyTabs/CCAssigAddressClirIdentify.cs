/*
 * Binds the address attribute columns of an identify tab (numbering plan, screening and
 * presentation indicators, and two disable flags) to three combo boxes and two check boxes.
 * checkBox1 works as a master switch: when it is cleared, those controls are disabled and the
 * current row is reset to "DEFAULT" and false. SetData finds the row for the current parent tab
 * and key, and checks the switch only when the row holds any non-default value.
 */
using System;
using Wrapper;
using System.Data;

namespace AdminAPI.CC.IdentifyTabs
{
    public class CCAssigAddressClirIdentify : DbAssignCommon
    {
        /// <summary>
        /// Handle returned by AddPar, later passed to GetPar to get the bound view.
        /// </summary>
        private int m_Par;
        /// <summary>
        /// Row whose values the master switch resets; null when no single row matches.
        /// </summary>
        private DataRow m_Row;
        private string m_Parent;

        private IdentifyTabsRecProp View;
        private DbAssignComboBox m_ComboBoxPlan;
        private DbAssignComboBox m_ComboBoxScreen;
        private DbAssignComboBox m_ComboBoxPres;
        private DbAssignCheckBox m_CheckFacility;
        private DbAssignCheckBox m_CheckRedirecting;

        public CCAssigAddressClirIdentify(IdentifyTabsRecProp view, int par) : base(view)
        {

            m_Par = AddPar(par, true,
                new DbAssignColumn("Address_Attr_Flags_NumberingPlan", typeof(string)),
                new DbAssignColumn("Address_Attr_Flags_SreeeningInd", typeof(string)),
                new DbAssignColumn("Address_Attr_Flags_PresentationInd", typeof(string)),
                new DbAssignColumn("Flags_DISABLE_FACILITY", typeof(bool)),
                new DbAssignColumn("Flags_DISABLE_REDIRECTING", typeof(bool)));
            m_ComboBoxPlan = new DbAssignComboBox(view, view.comboBox1, view.label1, par, "Address_Attr_Flags_NumberingPlan");
            // Each combo takes its choices from a named enum, with the "ADDRESS_ATTR_" prefix
            // passed to the filler.
            m_ComboBoxPlan.AddEnumFiller("CP_NUMBERING_PLAN", "ADDRESS_ATTR_");
            view.AddAssign(m_ComboBoxPlan);
            m_ComboBoxScreen = new DbAssignComboBox(view, view.comboBox2, view.label2, par, "Address_Attr_Flags_SreeeningInd");
            m_ComboBoxScreen.AddEnumFiller("CP_SCREENING_IND", "ADDRESS_ATTR_");
            view.AddAssign(m_ComboBoxScreen);
            m_ComboBoxPres = new DbAssignComboBox(view, view.comboBox3, view.label2, par, "Address_Attr_Flags_PresentationInd");
            m_ComboBoxPres.AddEnumFiller("CP_PRESENTATION_IND", "ADDRESS_ATTR_");
            view.AddAssign(m_ComboBoxPres);
            m_CheckFacility = view.Assign(view.checkBox2,null, par, "Flags_DISABLE_FACILITY");
            m_CheckRedirecting = view.Assign(view.checkBox3, null, par, "Flags_DISABLE_REDIRECTING");


            View =  view;
            View.checkBox1.CheckedChanged += new EventHandler(checkBox_CheckedChagned);
            // Calling the handler directly applies the disabled state at start-up even if the
            // checkbox was already unchecked and no change event fires; m_Row is still null here,
            // so nothing is reset.
            View.checkBox1.Checked = false;
            checkBox_CheckedChagned(null, null);
        }

        public void checkBox_CheckedChagned(object sender, EventArgs e)
        {
            m_ComboBoxScreen.Enabled = View.checkBox1.Checked;
            m_ComboBoxPres.Enabled = View.checkBox1.Checked;
            m_ComboBoxPlan.Enabled = View.checkBox1.Checked;
            View.label1.Enabled = View.checkBox1.Checked;
            View.label2.Enabled = View.checkBox1.Checked;
            View.label3.Enabled = View.checkBox1.Checked;
            m_CheckFacility.Enabled = View.checkBox1.Checked;
            m_CheckRedirecting.Enabled = View.checkBox1.Checked;

            // Unchecking writes the defaults back so the row looks the same as one SetData would
            // show unchecked.
            if (!View.checkBox1.Checked)
            {
                if( m_Row != null)
                {
                    m_Row.BeginEdit();
                    m_Row["Address_Attr_Flags_NumberingPlan"] = "DEFAULT";
                    m_Row["Address_Attr_Flags_SreeeningInd"] = "DEFAULT";
                    m_Row["Address_Attr_Flags_PresentationInd"] = "DEFAULT";
                    m_Row["Flags_DISABLE_REDIRECTING"] = false;
                    m_Row["Flags_DISABLE_FACILITY"] = false;
                    m_Row.EndEdit();
                }
            }
        }


        public override void SetData(SetDataEvent e)
        {
            // Cleared first so that setting Checked to false below, which fires the handler, does
            // not reset the previously shown row.
            m_Row = null;
            DataView view = GetPar(m_Par);
            if (view == null)
            {
                View.checkBox1.Checked = false;
                return;
            }

            string parent = m_View.m_Accessor.FormatParam("Par(IdentifyTabs_ParentTabId)");
            string key = m_View.m_Accessor.FormatParam("Par(IdentifyTabs_KeyId)");

            View.checkBox1.Enabled = true;

            // Without both parameters no row can be chosen, so all controls are disabled.
            if (parent == "" || key == "")
            {
                View.checkBox1.Enabled = false;
                View.checkBox1.Checked = false;
                View.checkBox2.Enabled = false;
                View.checkBox3.Enabled = false;
                return;
            }

            DataRow[] rows = view.Table.Select(
                string.Format("IdentifyTabs_ParentTabId={0} AND IdentifyTabs_KeyId={1}", parent, key));

            // Zero or several matches leave m_Row null and the switch unchecked.
            if (rows.Length == 1)
            {
                
                m_Row = rows[0];

                // The switch is shown checked if any of the five columns differs from its default,
                // e.g. a row with only Flags_DISABLE_FACILITY true.
                if (rows[0]["Address_Attr_Flags_NumberingPlan"].ToString() == "DEFAULT" && 
                    rows[0]["Address_Attr_Flags_SreeeningInd"].ToString() == "DEFAULT" && 
                    rows[0]["Address_Attr_Flags_PresentationInd"].ToString() == "DEFAULT" && 
                    !((bool)rows[0]["Flags_DISABLE_REDIRECTING"]) && 
                    !((bool)rows[0]["Flags_DISABLE_FACILITY"]))
                    View.checkBox1.Checked = false;
                else
                    View.checkBox1.Checked = true;
            }
            else
            {
                View.checkBox1.Checked = false;
            }
            m_Parent = parent;
        }
    }
}
