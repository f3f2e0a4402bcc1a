/*
 * Hosts the credit settings of one parent object: a create/remove button, a combo showing the
 * tarif in use, a warning label and a grid of the individual credits. Init binds these to the
 * needed parameters and hands the button to AssignCreditObj. A user change in the combo calls
 * ReCreate, which replaces the credits for the new tarif. Double-clicking a grid row edits it
 * through CreditEdit and writes the results back into that row. Par and BeforeSet are read in
 * Init, so both must be set before Init runs.
 */
using Wrapper;

namespace AdminAPI.Bill
{
    public partial class CreditsMain : Wrapper.DbBasicView 
    {
        /// <summary>
        /// Second key of the object and credit filters; it is also passed to AssignCreditObj as the
        /// definition used with TarifsMain.GetParId.
        /// </summary>
        private string _Par;
        public string Par
        {
            get { return _Par; }
            set { _Par = value; }
        }

        AssignCreditObj m_AssignObj;
        /// <summary>
        /// Copied into AssignCreditObj during Init, so assigning it later does not change the
        /// button's behaviour.
        /// </summary>
        public Wrapper.WrapperRetBoolDel BeforeSet;
        public CreditsMain()
        {
            InitializeComponent();
        }

        public override void Init()
        {
            // Object rows and credit rows are both filtered by m_Parameter and Par joined with a
            // comma.
            int oj = AddNeededPar("AOCT_CREDIT_OBJS", m_Parameter + "," + Par, "");
            int cn = AddNeededPar("AOCT_CREDIT_NAMES", "", "CreditName");
            int tn = AddNeededPar("AOCT_TARIFS", "", "Name");
            int c = AddNeededPar("AOCT_CREDITS", m_Parameter + "," + Par, "");
            int allowed_tarif_ids = AddNeededPar(new AllowedTarifIds(this));
            int tarif_list = AddNeededPar("AOCT_TARIF_NAMES", "", "");

            // m_Parameter, cast to string, also serves as the ObjType that SetExemplaryCredits
            // filters on.
            m_AssignObj = new AssignCreditObj(this, m_Accessor, button1, oj, allowed_tarif_ids, (string)m_Parameter, Par, BeforeSet);
            AddAssign(m_AssignObj);
            fastDataGrid1.ReadOnly = true;
            AddAssign(new AssignWarningLabel(this, oj, c, label3));

            // The combo edits TarifNameId of the object rows, and its items come from the full
            // tarif name list.
            Wrapper.DbAssignComboBox combo = new Wrapper.DbAssignComboBox(this, comboBox1, label1, oj, "TarifNameId");
            combo.AddParFiller(tarif_list, "Id", "Name");
            combo.UserValueChanged += new Wrapper.WrapperObjectDel(combo_UserValueChanged);
            AddAssign(combo);

            // The grid shows the credit rows; sorting is turned off.
            Wrapper.DbAssignFastDataGrid x = Assign(fastDataGrid1, null, c);
            x.m_Grid.AllowSort = false;

            Wrapper.DbFastDataGridComboBox gcn = new Wrapper.DbFastDataGridComboBox(x);
            // A CreditId of 0 is shown as COMMON_NONE.
            gcn.AddConstFiller(0m, "COMMON_NONE", true);
            gcn.AddParFiller(cn, "CreditName", "CreditId");
            gcn.HeaderText = "TF_CREDIT_NAME";
            gcn.ColumnName = "CreditId";
            gcn.Width = 130;
            gcn.ReadOnly = true;
            x.m_Grid.Items.Add(gcn);

            // LimitSecMon is stored in seconds; the double-click handler multiplies the dialog's
            // minute values by 60 before writing them.
            CommonUtils.FastDataGridNumber ls = new CommonUtils.FastDataGridNumber();
            ls.HeaderText = "TF_CREDIT_LIMIT_SEC_MON";
            ls.ColumnName = "LimitSecMon";
            ls.Width = 140;
            ls.MinNumber = -1;
            ls.Divider = 60;
            fastDataGrid1.Items.Add(ls);

            ls = new CommonUtils.FastDataGridNumber();
            ls.HeaderText = "TF_CREDIT_LIMIT_SEC_THIS_MON";
            ls.ColumnName = "LimitSec";
            ls.Width = 140;
            ls.MinNumber = 0;
            ls.ReadOnly = true;
            ls.Divider = 60;
            fastDataGrid1.Items.Add(ls);

            CommonUtils.FastDataGridTimeInterval ts = new CommonUtils.FastDataGridTimeInterval();
            ts.HeaderText = "TF_CREDIT_SPENT_SEC_MON";
            ts.ColumnName = "SpentSec";
            ts.TimeFormat = "mm:ss";
            ts.Width = 120;
            ts.ReadOnly = true;
            fastDataGrid1.Items.Add(ts);

            ls = new CommonUtils.FastDataGridNumber();
            ls.HeaderText = "TF_CREDIT_LIMIT_SMS_MON";
            ls.ColumnName = "LimitSmsMon";
            ls.Width = 120;
            ls.MinNumber = -1;
            fastDataGrid1.Items.Add(ls);

            ls = new CommonUtils.FastDataGridNumber();
            ls.HeaderText = "TF_CREDIT_LIMIT_SMS_THIS_MON";
            ls.ColumnName = "LimitSms";
            ls.Width = 140;
            ls.MinNumber = 0;
            ls.ReadOnly = true;
            fastDataGrid1.Items.Add(ls);

            ls = new CommonUtils.FastDataGridNumber();
            ls.HeaderText = "TF_CREDIT_SPENT_SMS_MON";
            ls.ColumnName = "SpentSms";
            ls.Width = 120;
            ls.ReadOnly = true;
            fastDataGrid1.Items.Add(ls);


            ls = new CommonUtils.FastDataGridNumber();
            ls.HeaderText = "TF_CREDIT_RELOAD_MONTH_DAY";
            ls.ColumnName = "ReloadMonthDay";
            ls.Width = 120;
            ls.MinNumber = 0;
            ls.MaxNumber = 32;
            fastDataGrid1.Items.Add(ls);

            // The mode choices come from the AOC_TARIF_CREDIT_MODE_ENUM enum.
            Wrapper.DbFastDataGridComboBox gt = new Wrapper.DbFastDataGridComboBox(x);
            gt.AddConstFillersFromEnum("AOC_TARIF_CREDIT_MODE_ENUM", true, "AOC_TARIF_CREDIT_MODE_");
            gt.ColumnName = "Mode";
            gt.HeaderText = "TF_CREDIT_MODE";
            gt.Width = 140;
            fastDataGrid1.Items.Add(gt);

            
            m_Accessor.Begin(null);
            // Includes the four settings that SetExemplaryCredits copies, plus the TarifNameId and
            // CreditId columns it filters and matches on.
            m_Accessor.ReadColumns("AOCT_CREDITS", "Mode,ReloadMonthDay,TarifNameId,CreditId,LimitSecMon,LimitSmsMon");
            m_Accessor.ReadColumns("CCT_PORTS", "Name");
            m_Accessor.End();
        }

        /// <summary>
        /// The combo value is passed as decimal and compared with the current tarif inside
        /// ReCreate.
        /// </summary>
        void combo_UserValueChanged(object val)
        {
            m_AssignObj.ReCreate((decimal)val);
        }

        private void fastDataGrid1_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            System.Data.DataRow selrow = fastDataGrid1.GetSelectedRow();
            if (selrow != null)
            {
                CreditEdit ed = new CreditEdit(m_Accessor, selrow);
                if (ed.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    selrow.BeginEdit();
                    // For example, 5 minutes entered in the dialog is stored as 300 seconds.
                    selrow["LimitSecMon"] = ed.LimitSecMon*60;
                    selrow["LimitSec"] = ed.LimitSecThisMon * 60;
                    selrow["LimitSmsMon"] = ed.LimitSmsMon;
                    selrow["LimitSms"] = ed.LimitSmsThisMon;
                    selrow["ReloadMonthDay"] = ed.ReloadMonthDay;
                    // A null Mode leaves the row's existing mode unchanged.
                    if (ed.Mode != null)
                    {
                        selrow["Mode"] = ed.Mode;
                    }
                    selrow.EndEdit();
                }
            }
        }
    }
}
