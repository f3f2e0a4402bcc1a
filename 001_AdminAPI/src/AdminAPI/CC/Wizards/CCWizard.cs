/*
 * Runs a four-panel Windows Forms wizard for first-time setup through DbXmlExecutor commands.
 * Panel 0 holds the destination and its dialling prefixes, panel 1 creates stations or imports a
 * profile, panel 2 picks a default router profile, and panel 3 shows the result text.
 * OnPanelChanged does the work of the panel being left, so the Next press that reaches a panel
 * commits the previous one. Saving global data starts a chain of callbacks, each of which issues
 * the next command. The prefix grids need the three rows added in InitializeFirstPanel before
 * anything reads them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Wrapper;
using System.IO;
using CommonUtils;
using System.Globalization;
using AdminAPI.Global.Localisation;
using AdminAPI.Global.LangPackages;
using AdminAPI.CC.Add;
using AdminAPI.CC.Wizards;

namespace AdminAPI.CC.Wizards
{
    public partial class CCWizard : Wizard
    {
        #region class members

        /// <summary>
        /// Lazily loaded location table. It supplies both the destination combo items and the
        /// per-destination number, prefixes and router profile that loadFormData copies into the
        /// form.
        /// </summary>
        protected DataTable m_LocationsData;
        protected DataRow m_LocationsInsertedRow;
        /// <summary>
        /// Router profile name remembered from the chosen destination. It is applied to
        /// cmbLocalization each time the wizard arrives on panel 2.
        /// </summary>
        protected string m_SelectedRouterLocalization;
        /// <summary>
        /// A single handler instance is kept so EditingControlShowing can remove and re-add the
        /// same delegate.
        /// </summary>
        protected KeyPressEventHandler m_KeyPressedHandler;
        
        /// <summary>
        /// Panel the dialog was opened on. The Back button is disabled whenever the wizard is on
        /// this panel.
        /// </summary>
        private int m_StartPanel;
        /// <summary>
        /// Last panel reported by OnPanelChanged. OnFinish uses it to decide whether unsaved global
        /// data is pending.
        /// </summary>
        private int m_CurrentPanel;

        #endregion class members

        #region c'n'd
        
        public CCWizard()
            : base()
        {
            // Created before InitializeComponent, so the handler exists before any control events
            // can use it.
            m_KeyPressedHandler = new KeyPressEventHandler(KeyPressed);

            InitializeComponent();
            // Filling the destination combo can select a default item. That raises
            // cmbDestinace_SelectedIndexChanged, which needs m_LocationsData and the three grid
            // rows, both set up inside this call.
            InitializeFirstPanel();
            InitializeThirdPanel();
            
            base.Run();
            base.SetButtons(WizardButtons.NextCancel);

            tbxWizardResult.Text = National.GetText("CC_WIZARD_NOSTATIONSCREATED");
        }

        /// <summary>
        /// Opens the wizard on any panel. Back stays off until the user moves past the start panel.
        /// </summary>
        public void ShowDialog(int panel)
        {
            m_StartPanel = m_CurrentPanel = panel;
            base.GotoPanel(m_StartPanel);
            base.EnablePrevButton(false);
            base.ShowDialog();
        }

        #endregion c'n'd
        
        #region base overrides
        
        /// <summary>
        /// panel is the panel just reached, so each branch commits the data of the panel before it.
        /// For example, reaching 1 via Next saves panel 0's global settings.
        /// </summary>
        protected override void OnPanelChanged(int panel, WizardAction action)
        {
            m_CurrentPanel = panel;
            
            // enable/disable back button
            base.EnablePrevButton( !(panel == m_StartPanel) );

            // only in global panel
            if (panel == 1 && action == WizardAction.Next)
            {
                // Next is forced on afterwards, because panel 1 starts with rdNothing checked,
                // which needs no further input.
                SaveGlobalData();
                EnableNextButton(true);
            }

            if (panel == 0 && action == WizardAction.Previous)
            {
                EnableNextButton(true);
            }

            if (panel == 2)
            {
                if (action == WizardAction.Next)
                {
                    if (rdAuto.Checked)
                    {
                        SaveAutoInsertData();
                    }
                    else if (rdImport.Checked)
                    {
                        // A failed import jumps straight to the result panel, skipping router
                        // selection. The import writes its messages into tbxWizardResult.
                        CompanyProfileImport cpi = new CompanyProfileImport(null, tbxWizardResult);
                        FileInfo fileToOpen = new FileInfo(tbxImportPath.Text);

                        if (!cpi.Import(rdNewOnly.Checked, m_CbxAssignToPort.Checked, fileToOpen.FullName))
                        {
                            GotoPanel(3);
                        }
                    }
                }

                // Selects the first combo entry whose text equals the destination's router
                // profile. If several entries match, the last one wins; with no match, the
                // selection is left as it was.
                if (m_SelectedRouterLocalization != null && m_SelectedRouterLocalization != "")
                {
                    for (int i = 0; i < cmbLocalization.Items.Count; i++)
                    {
                        if (cmbLocalization.Items[i].ToString() == m_SelectedRouterLocalization)
                        {
                            cmbLocalization.SelectedIndex = i;
                        }
                    }
                }
            }

            if (panel == 3)
            {
                    if (action == WizardAction.Next)
                    {
                        // Reaching the last panel via Next applies the router profile chosen in
                        // cmbLocalization.
                        DbXmlExecutor.Execute(cmbLocalization, null);
                    }

                    SetButtons(WizardButtons.Finish);
            }
        }
        
        /// <summary>
        /// Finishing while still on panel 0 would skip the save that normally happens when leaving
        /// it, so the save is done here.
        /// </summary>
        protected override void OnFinish()
        {
            if (m_CurrentPanel == 0)
            {
                SaveGlobalData(); 
            }
            
            base.OnFinish();
        }

        #endregion base overrides

        #region wizard

        #region save data

        /// <summary>
        /// Sends every panel-0 setting in one CCInsertCCGlobal call. Empty grid cells become "" so
        /// each Prefixes array always holds three values. Completion runs DefaultsAfterGlobal, then
        /// SaveGlobalDone, then SaveGlobal2Done, then InstallLangPackage, each started from the
        /// previous callback.
        /// </summary>
        private void SaveGlobalData()
        {
            // Without a chosen location there is no language to save, so nothing is saved.
            if (cmbDestinace.SelectedItem == null)
            {
                return;
            }
            DbXmlExecutor.Execute("CCInsertCCGlobal", new DbXmlTaskDone(DefaultsAfterGlobal), cbxLocalPossible.Checked, false,
                cbxNormalizeCLIPS.Checked, false, false, false, false,
                new Prefixes(dgvInternational.Rows[0].Cells[0].Value != null ? dgvInternational.Rows[0].Cells[0].Value : "",
                                dgvInternational.Rows[1].Cells[0].Value != null ? dgvInternational.Rows[1].Cells[0].Value : "",
                                dgvInternational.Rows[2].Cells[0].Value != null ? dgvInternational.Rows[2].Cells[0].Value : ""),
                new Prefixes(dgvNational.Rows[0].Cells[0].Value != null ? dgvNational.Rows[0].Cells[0].Value : "",
                                dgvNational.Rows[1].Cells[0].Value != null ? dgvNational.Rows[1].Cells[0].Value : "",
                                dgvNational.Rows[2].Cells[0].Value != null ? dgvNational.Rows[2].Cells[0].Value : ""),
                tbxNumberInt.Text, tbxNumberLoc.Text, ((AdminAPI.Global.Localisation.CmbDestinaceItem)cmbDestinace.SelectedItem).Id, 0m);
        }


        /// <summary>
        /// Reads cmbDestinace.SelectedItem again when the callback runs, so the selection must
        /// still be set at that point.
        /// </summary>
        private void SaveGlobalDone(DbXmlTask task)
        {
            DbXmlExecutor.Execute("SetPortTypeLangId", new DbXmlTaskDone(SaveGlobal2Done), "Default IN", ((AdminAPI.Global.Localisation.CmbDestinaceItem)cmbDestinace.SelectedItem).LangId, true);
        }

        private void SaveGlobal2Done(DbXmlTask task)
        {
            DbXmlExecutor.Execute("SetPortTypeLangId", new DbXmlTaskDone(InstallLangPackage), "Default OUT", ((AdminAPI.Global.Localisation.CmbDestinaceItem)cmbDestinace.SelectedItem).LangId, true);
        }

        /// <summary>
        /// Last link of the save chain. A language pack is installed only when a path was entered.
        /// </summary>
        private void InstallLangPackage(DbXmlTask task)
        {
            if (tbxLangPackPath.Text != "")
            {
                new LanguagePackInstaller(m_Accessor, ctiHelper).Install(tbxLangPackPath.Text);
            }
        }

        private void DefaultsAfterGlobal(DbXmlTask task)
        {
            DbXmlExecutor.Execute("WizardDefaultsCCTGlobal", new DbXmlTaskDone(SaveGlobalDone));
        }


        /// <summary>
        /// An empty start number is sent as 0. Counts come from the NumericUpDown text, which is
        /// limited to 0–500 by the designer.
        /// </summary>
        private void SaveAutoInsertData()
        {
            DbXmlExecutor.Execute("CCAutoInsert", new DbXmlTaskDone(InsertDone), decimal.Parse(tbxNumberPlanStartAVL.Text != "" ? tbxNumberPlanStartAVL.Text : "0"), decimal.Parse(tbxStationsCntAVL.Text),
                decimal.Parse(tbxNumberPlanStartSIP.Text != "" ? tbxNumberPlanStartSIP.Text : "0"), decimal.Parse(tbxStationsCntSIP.Text),
                decimal.Parse(tbxNumberPlanStartCornet.Text != "" ? tbxNumberPlanStartCornet.Text : "0"), decimal.Parse(tbxStationsCntCornet.Text), "",
                CommonUtils.National.GetText("CC_WIZARD_DEFAULT_GROUP_NAME"));
        }


        #endregion save data

        #region in code defined events

        /// <summary>
        /// Lets through digits, '+', space and backspace (char 8). Every other key is swallowed by
        /// setting Handled.
        /// </summary>
        void KeyPressed(object sender, KeyPressEventArgs e)
        {
            string allowedChars = "0123456789+ ";
            if (!allowedChars.Contains(e.KeyChar.ToString()) && e.KeyChar != (char)8)
                e.Handled = true;
        }

        #endregion in code defined events
        #endregion wizard

        #region designer defined events

        #region first panel

        private void InitializeFirstPanel()
        {
            // Exactly three rows per grid. SaveGlobalData and loadFormData index rows 0–2
            // directly.
            dgvInternational.Rows.AddRange(new DataGridViewRow[] { new DataGridViewRow(), new DataGridViewRow(), new DataGridViewRow() });
            dgvNational.Rows.AddRange(new DataGridViewRow[] { new DataGridViewRow(), new DataGridViewRow(), new DataGridViewRow() });

            if (m_LocationsData == null)
            {
                m_LocationsData = DbXmlExecutor.GetTable("LOCATIONS");
            }

            CmbDestinaceItem defaultItem = null;
            foreach (DataRow dr in m_LocationsData.Rows)
            {
                CmbDestinaceItem item = new CmbDestinaceItem((decimal)dr["Lang"], (string)dr["Short"], (string)dr["Name"]);
                cmbDestinace.Items.Add(item);
                // Preselects the location whose Name equals the OS region's English name. If
                // several match, the last one is used.
                if (item.Name == RegionInfo.CurrentRegion.EnglishName)
                {
                    defaultItem = item;
                }
            }

            if (defaultItem != null)
            {
                cmbDestinace.SelectedItem = defaultItem;
            }
        }

        /// <summary>
        /// Copies the newly chosen destination's stored values into the form.
        /// </summary>
        private void cmbDestinace_SelectedIndexChanged(object sender, EventArgs e)
        {           
            loadFormData(((CmbDestinaceItem)cmbDestinace.SelectedItem).Name);
        }

        /// <summary>
        /// Uses only the first row whose Name matches. IntPref is split on commas into at most
        /// three grid rows; for example, "00,+" fills "00", "+" and "". Prefixes beyond the third
        /// are dropped.
        /// </summary>
        private void loadFormData(string destName)
        {
            foreach (DataRow dr in m_LocationsData.Rows)
            {
                if ((string)dr["Name"] == destName)
                {
                    tbxNumberInt.Text = (string)dr["IntNum"].ToString();
                    string[] intPrefixes = ((string)dr["IntPref"]).Split(',');
                    for (int i = 0; i < 3; i++)
                    {
                        if (i < intPrefixes.Length)
                            dgvInternational.Rows[i].Cells[0].Value = intPrefixes[i];
                        else
                            dgvInternational.Rows[i].Cells[0].Value = "";
                    }
                    m_SelectedRouterLocalization = (string)dr["Routers"].ToString();
                    return;
                }
            }
        }

        /// <summary>
        /// Unchecking Advanced reloads the destination's stored values, which discards any manual
        /// edits to the international number and prefixes.
        /// </summary>
        private void advanced_CheckedChanged(object sender, EventArgs e)
        {
            pnlAdvanced.Enabled = ((CheckBox)sender).Checked;
            if (!cbxAdvanced.Checked && cmbDestinace.SelectedItem != null)
            {
                loadFormData(((AdminAPI.Global.Localisation.CmbDestinaceItem)cmbDestinace.SelectedItem).Name);
            }
        }

        private void EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The grid reuses its editing control, so removing the handler before adding it keeps
            // it from being attached twice.
            DataGridViewTextBoxEditingControl tb = (DataGridViewTextBoxEditingControl)e.Control;
            tb.KeyPress -= m_KeyPressedHandler;
            tb.KeyPress += m_KeyPressedHandler;
        }

        private void button4_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "Zip archive [*.zip]|*.zip";
            if (openFileDialog1.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            tbxLangPackPath.Text = openFileDialog1.FileName;
        }

        #endregion first panel

        #region second panel

        private void radio_CheckedChanged(object sender, EventArgs e)
        {            
            // Dispatches on the control Name, so renaming a radio button breaks this mapping. Auto
            // and Import turn Next off until their input handlers approve it.
            switch (((RadioButton)sender).Name)
            {
                case "rdAuto":
                    grpImport.Enabled = false;
                    grpAuto.Enabled = true;
                    EnableNextButton(false);
                    break;
                case "rdImport":
                    grpImport.Enabled = true;
                    grpAuto.Enabled = false;
                    EnableNextButton(false);
                    break;
                case "rdNothing":
                    grpImport.Enabled = false;
                    grpAuto.Enabled = false;
                    EnableNextButton(true);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Next is enabled only when the typed path names a file that exists.
        /// </summary>
        private void tbxPath_TextChanged(object sender, EventArgs e)
        {
            // An empty path turns Next off. Any path that FileInfo rejects counts as not
            // existing.
            if (((TextBox)sender).Text != "")
            {
                FileInfo fileInfo = null;
                try
                {
                    fileInfo = new FileInfo(((TextBox)sender).Text);
                }
                catch (FileNotFoundException)
                {
                    // nothing to do
                }
                catch (ArgumentException)
                {
                }
                catch (NotSupportedException)
                {
                }
                catch (PathTooLongException)
                {
                }
                EnableNextButton(fileInfo != null && fileInfo.Exists);
            }
            else
            {
                EnableNextButton(false);
            }
        }

        private void buttonImportChoose_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "CSV files (*.csv)|*.csv|XML files (*.xml)|*.xml|All files (*.*)|*.*";
            dlg.RestoreDirectory = true;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                tbxImportPath.Text = dlg.FileName;
            }
        }

        /// <summary>
        /// Next requires at least one start number that parses and all three station counts to
        /// parse. For example, AVL "100" with SIP and Cornet empty passes, as long as the counts
        /// read "0" or more.
        /// </summary>
        private void tbx_TextChanged(object sender, EventArgs e)
        {
            decimal dummyvar;

            bool canEnable = decimal.TryParse(tbxNumberPlanStartAVL.Text, out dummyvar)
                    || decimal.TryParse(tbxNumberPlanStartSIP.Text, out dummyvar)
                    || decimal.TryParse(tbxNumberPlanStartCornet.Text, out dummyvar);

            if (!canEnable)
            {
                EnableNextButton(false);
                return;
            }
            
            bool canParse = true;

            try
            {
                decimal.Parse(tbxStationsCntAVL.Text);
                decimal.Parse(tbxStationsCntSIP.Text);
                decimal.Parse(tbxStationsCntCornet.Text);
            }
            catch (FormatException)
            {
                canParse = false;
            }

            EnableNextButton(canParse);
        }

        /// <summary>
        /// Runs when CCAutoInsert completes and replaces the default "no stations" result text.
        /// </summary>
        private void InsertDone(DbXmlTask task)
        {
            tbxWizardResult.Text = CommonUtils.National.GetText("CC_WIZARD_AUTOINSERTDONE");
        }

        #endregion second panel

        #region third panel

        /// <summary>
        /// Loads the router profiles that panel 2 later preselects from
        /// m_SelectedRouterLocalization.
        /// </summary>
        private void InitializeThirdPanel()
        {
            DbXmlExecutor.Fill(cmbLocalization, "CCInitRoutersProfile");
        }
        
        #endregion third panel

        #endregion designer defined events

        #region nested types

        /// <summary>
        /// Wraps a plain object array as an IDbXmlArray so prefix lists can be passed to
        /// DbXmlExecutor. Decimal indices are converted with decimal.ToInt32 before use.
        /// </summary>
        protected class Prefixes : IDbXmlArray
        {
            private object[] data;

            public Prefixes(params object[] values)
            {
                // Stores the array that was passed in, so its length is fixed at construction.
                data = values;
            }

            public object Get(decimal index)
            {
                return data[decimal.ToInt32(index)];
            }

            public void Set(decimal index, object value)
            {
                data[decimal.ToInt32(index)] = value;
            }

            public decimal Length
            {
                get { return data.Length; }
            }
        }

        #endregion nested types
    }
}
