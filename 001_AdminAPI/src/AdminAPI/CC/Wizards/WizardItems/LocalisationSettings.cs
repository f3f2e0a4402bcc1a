using System;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using AdminAPI.Global.LangPackages;
using System.Data.SqlClient;
using Wrapper;
using AdminAPI.Global.Localisation;

namespace AdminAPI.CC.Wizards.WizardItems
{
    public partial class LocalisationSettings : UserControl, IWizardItem
    {
        protected DataTable m_LocationsData;
        protected DataRow m_LocationsInsertedRow;

        protected KeyPressEventHandler m_KeyPressedHandler;
        protected string m_SelectedRouterLocalization;

        public IWizardItem m_TimeSettings;
        public ResultItem m_ResultItem;

        private bool m_AutoProcess;

        public bool AutoProcess
        {
            set { m_AutoProcess = value; }
            get { return m_AutoProcess; }
        }

        private bool processed;
        private DbAccessor m_Accessor;

        public LocalisationSettings(DbAccessor accessor)
        {
            m_Accessor = accessor;

            InitializeComponent();
            InitializePanel();
            GotFocus += new EventHandler(LocalisationSettings_GotFocus);
            Hide();
        }

        private void LocalisationSettings_GotFocus(object sender, EventArgs e)
        {
            // Filled is always true, so focus always reports this step as complete.
            EventHandler<DataFilledEventArgs> handler = el;
            if (handler != null)
            {
                handler(this, new DataFilledEventArgs(Filled));
            }
        }

        private EventHandler<DataFilledEventArgs> el;
        public event EventHandler<DataFilledEventArgs> DataFilled
        { 
            // Synchronized accessors lock on this instance while subscribers are added or removed.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { el += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { el -= value; }
        }

        public bool Filled
        {
            get { return true; }
        }

        void IWizardItem.Show() { Show(); }

        void IWizardItem.Hide() { Hide(); }

        public WizardButtons Buttons
        {
            get { return WizardButtons.NextCancel; }
        }

        public IWizardItem GetNext()
        {
            // Without AutoProcess, moving to the next step saves nothing, and Process must be
            // called elsewhere.
            if (m_AutoProcess)
                Process();

            return m_TimeSettings;
        }

        public IWizardItem GetPrevious()
        {
            return null;
        }

        public void SetPrevious(IWizardItem item)
        {
        }

        /// <summary>
        /// Runs at most once per instance. Each later step is started from the completion callback
        /// of the one before, so the saves run in a fixed order: global insert, wizard defaults,
        /// inbound language, outbound language, then the language pack.
        /// </summary>
        public void Process()
        {
            // Without a chosen destination there is no language to save, so nothing is saved.
            if (processed || cmbDestinace.SelectedItem == null)
            {
                return;
            }

            string text = "CCInsertCCGlobal";
            DbXmlTaskDone done = new DbXmlTaskDone(DefaultsAfterGlobal);
            // The arguments are positional and must match the parameter order of
            // "CCInsertCCGlobal". Reading Rows[0] to Rows[2] relies on the three rows added in
            // InitializePanel. An empty cell is sent as "".
            object[] args = new object[] {
                cbxLocalPossible.Checked,
                false,
                cbxNormalizeCLIPS.Checked,
                false,
                false,
                false,
                false,
                new Prefixes(dgvInternational.Rows[0].Cells[0].Value != null ? dgvInternational.Rows[0].Cells[0].Value : "", dgvInternational.Rows[1].Cells[0].Value != null ? dgvInternational.Rows[1].Cells[0].Value : "", dgvInternational.Rows[2].Cells[0].Value != null ? dgvInternational.Rows[2].Cells[0].Value : ""),
                new Prefixes(dgvNational.Rows[0].Cells[0].Value != null ? dgvNational.Rows[0].Cells[0].Value : "", dgvNational.Rows[1].Cells[0].Value != null ? dgvNational.Rows[1].Cells[0].Value : "", dgvNational.Rows[2].Cells[0].Value != null ? dgvNational.Rows[2].Cells[0].Value : ""),
                tbxNumberInt.Text,
                tbxNumberLoc.Text,
                ((CmbDestinaceItem)cmbDestinace.SelectedItem).Id,
                (decimal)0
            };

            DbXmlExecutor.Execute(text, done, args);

            processed = true;
            // The control is disabled once the save is queued, so values cannot change after they
            // have been sent.
            Enabled = false;
        }

        private void DefaultsAfterGlobal(DbXmlTask task)
        {
            if (m_ResultItem != null)
            {
                m_ResultItem.InsertLeftRightText("WIZITEM_LOCALISATIONITEM_RESULTOK", "COMMON_OK", true);
            }

            DbXmlExecutor.Execute("WizardDefaultsCCTGlobal", new DbXmlTaskDone(SaveGlobalDone), new object[0]);
        }

        private void SaveGlobalDone( DbXmlTask task )
        {
            string text = "SetPortTypeLangId";
            DbXmlTaskDone done = new DbXmlTaskDone(SaveGlobal2Done);
            // The inbound default gets the language of the selected destination. Outbound is set
            // in the next callback.
            object[] args = new object[] { "Default IN", ((CmbDestinaceItem)cmbDestinace.SelectedItem).LangId, true };

            DbXmlExecutor.Execute(text, done, args);
        }

        private void SaveGlobal2Done( DbXmlTask task )
        {
            string text = "SetPortTypeLangId";
            DbXmlTaskDone done = new DbXmlTaskDone(InstallLangPackage);
            object[] args = new object[] { "Default OUT", ((CmbDestinaceItem)cmbDestinace.SelectedItem).LangId, true };

            DbXmlExecutor.Execute(text, done, args);
        }

        private void InstallLangPackage(DbXmlTask task)
        {
            // An empty path skips installation. It is the last step of the chain.
            if (tbxLangPackPath.Text != "")
            {
                new LanguagePackInstaller(m_Accessor, ctiHelper).Install(tbxLangPackPath.Text);
            }
        }

        private void InitializePanel()
        {
            // Both grids need exactly three rows, because Process and loadFormData index rows 0 to
            // 2. Users cannot add or delete rows.
            dgvInternational.Rows.AddRange(new DataGridViewRow[] { new DataGridViewRow(), new DataGridViewRow(), new DataGridViewRow() });
            dgvNational.Rows.AddRange(new DataGridViewRow[] { new DataGridViewRow(), new DataGridViewRow(), new DataGridViewRow() });

            if (m_LocationsData == null)
            {
                m_LocationsData = DbXmlExecutor.GetTable("LOCATIONS");
            }

            CmbDestinaceItem lDefault = null;
            CmbDestinaceItem item;

            foreach (DataRow row in m_LocationsData.Rows)
            {
                item = new CmbDestinaceItem((decimal)row["Lang"], (string)row["Short"], (string)row["Name"]);
                cmbDestinace.Items.Add(item);

                // A location is preselected only when its Name equals the current region's English
                // name. Setting SelectedItem raises SelectedIndexChanged, which fills the form.
                if (item.Name == System.Globalization.RegionInfo.CurrentRegion.EnglishName)
                {
                    lDefault = item;
                }
            }

            if (lDefault != null)
            {
                cmbDestinace.SelectedItem = lDefault;
            }
        }

        private void cmbDestinace_SelectedIndexChanged(object sender, EventArgs e)
        {
            loadFormData(((CmbDestinaceItem)cmbDestinace.SelectedItem).Name);
        }

        private void loadFormData(string destName)
        {
            foreach (DataRow row in m_LocationsData.Rows)
            {
                if ((string)row["Name"] == destName)
                {
                    tbxNumberInt.Text = row["IntNum"].ToString();

                    // IntPref holds comma-separated prefixes. Only the first three are kept and
                    // missing ones become "". For example, "00,+" gives "00", "+" and "". National
                    // fields are left untouched.
                    string[] exNum = ((string)row["IntPref"]).Split(',');

                    for (int i = 0; i < 3; i++)
                    {
                        dgvInternational.Rows[i].Cells[0].Value = i < exNum.Length ? exNum[i] : "";
                    }

                    m_SelectedRouterLocalization = row["Routers"].ToString();
                    break;
                }
            }
        }
        
        private void advanced_CheckedChanged(object sender, EventArgs e)
        {
            pnlAdvanced.Visible = ((CheckBox)sender).Checked;
            pnlAdvanced.Enabled = ((CheckBox)sender).Checked;

            // Showing the panel reloads the selected location's international values, which
            // replaces any edits to them.
            if (cbxAdvanced.Checked && cmbDestinace.SelectedItem != null)
            {
                loadFormData(((CmbDestinaceItem)cmbDestinace.SelectedItem).Name);
            }
        }

        private void EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            DataGridViewTextBoxEditingControl tb = (DataGridViewTextBoxEditingControl)e.Control;
            // Removing before adding keeps the handler from being attached twice when the grid
            // reuses the same editing control.
            tb.KeyPress -= m_KeyPressedHandler;
            tb.KeyPress += m_KeyPressedHandler;
        }

        private void button4_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = "Zip archive [*.zip]|*.zip";

            if (fileDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }

            tbxLangPackPath.Text = fileDialog.FileName;
        }

        /// <summary>
        /// This keeps the disabled checkbox derived from the data. It is checked when a local
        /// number or any national prefix is present. EditedFormattedValue counts a cell that is
        /// still being edited.
        /// </summary>
        private void SetCbxLocalPossible()
        {
            if (tbxNumberLoc.Text.Length > 0)
            {
                cbxLocalPossible.Checked = true;
            }
            else
            {
                cbxLocalPossible.Checked = false;
                foreach (DataGridViewRow item in dgvNational.Rows)
                {
                    if (((string)item.Cells[0].EditedFormattedValue).Length > 0)
                    {
                        cbxLocalPossible.Checked = true;
                        break;
                    }
                }
            }
        }

        private void dgvNational_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            SetCbxLocalPossible();
        }

        private void tbxNumberLoc_TextChanged(object sender, EventArgs e)
        {
            SetCbxLocalPossible();
        }

        /// <summary>
        /// Wraps an object array as an IDbXmlArray. Decimal indices are converted to int, so an
        /// index outside the array throws.
        /// </summary>
        protected class Prefixes : IDbXmlArray
        {
            private object[] data;

            public Prefixes(params Object[] values)
            {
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
                get
                {
                    return data.Length;
                }
            }
        }

    }
}
