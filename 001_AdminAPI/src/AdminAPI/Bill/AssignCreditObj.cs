/*
 * Drives the button that creates or removes the credits of one parent object, plus two helpers
 * used beside it. AssignCreditObj watches the credit-object parameter, and SetData switches the
 * button between Add and Remove and remembers the current tarif id. A click either opens the
 * CreditAdd dialog and runs the CreateCredits task, or runs DeleteCredits, in both cases for the
 * parent id returned by TarifsMain.GetParId. ReCreate chains a delete and then a create when the
 * tarif changes, and after a create from an exemplary credit, SetExemplaryCredits copies the
 * example's settings onto the new rows. AssignWarningLabel flags an object without credits, and
 * AllowedTarifIds builds the tarif list offered in the dialog.
 */
using System;

using Wrapper;

using System.Windows.Forms;

using System.Data;
using AdminAPI.CC.Add;
using AdminAPI.CC;

namespace AdminAPI.Bill
{
    /// <summary>
    /// Takes over the button passed in: it subscribes to its Click event and sets its Enabled state
    /// and Text.
    /// </summary>
    public class AssignCreditObj : Wrapper.DbAssignCommon
    {
        Wrapper.DbAccessor m_Accessor;
        int m_Par;
        int m_Tarifs;
        Button m_Button;
        enum ButtonState
        {
            Add,
            Remove
        }
        ButtonState m_ButtonState;
        DataRow[] m_ExemplaryCredit;
        /// <summary>
        /// Tarif name id chosen in the add dialog; kept so that SetExemplaryCredits can filter on
        /// it when the create task calls back.
        /// </summary>
        decimal m_TarifNameId;
        decimal m_TarifId;
        /// <summary>
        /// Tarif id of the current credit object as last seen by SetData, or -1 when there is none;
        /// ReCreate compares against it to skip a needless delete and create.
        /// </summary>
        decimal m_OldTarifId;
        string m_ObjType;
        /// <summary>
        /// Parent id captured by the last Create, used later to find the rows that were just
        /// created.
        /// </summary>
        decimal m_ObjId;
        string m_ParDef;
        /// <summary>
        /// Static, so shared by all instances: the last constructed instance sets m_LastObjType,
        /// and the last confirmed add dialog sets m_LastObjId to the ObjId of the first exemplary
        /// row, or to -1.
        /// </summary>
        static decimal m_LastObjId = -1;
        static string m_LastObjType = "";
        /// <summary>
        /// Optional gate run before the add dialog; if it returns false, the click does nothing.
        /// </summary>
        Wrapper.WrapperRetBoolDel m_BeforeAdd;
        public AssignCreditObj(Wrapper.DbBasicView view, DbAccessor Accessor, Button button, int par, int tarifnamespar, string objtype, string pardef, Wrapper.WrapperRetBoolDel beforeadd) : base(view)
        {
            // AddPar returns the index that GetPar takes later: the first is the credit-object
            // view read in SetData, the second is the list of allowed tarif names passed to the
            // dialog.
            m_Par = AddPar(par, true, new Wrapper.DbAssignColumn("TarifNameId", typeof(decimal)));
            m_Tarifs = AddPar(tarifnamespar, true, new Wrapper.DbAssignColumn("Name", typeof(string)));
            m_Button = button;
            m_ButtonState = ButtonState.Add;
            m_Button.Click += new EventHandler(m_Button_Click);
            m_ExemplaryCredit = null;
            m_Accessor = Accessor;

            m_ObjType = objtype;
            m_LastObjType = objtype;

            // The button text depends on the state, so the handler reads m_ButtonState on every
            // language switch.
            CommonUtils.National.OnLanguageChanged += new CommonUtils.National.LanguageChanged(National_OnLanguageChanged);
     
            m_ParDef = pardef;
            m_BeforeAdd = beforeadd;
            // Stays disabled until SetData sees a non-null object view.
            m_Button.Enabled = false;
        }

        void National_OnLanguageChanged(string lang_id)
        {
            switch (m_ButtonState)
            {
                case ButtonState.Add:
                    m_Button.Text = CommonUtils.National.GetText("TF_CREDIT_CREATE");
                    break;
                case ButtonState.Remove:
                    m_Button.Text = CommonUtils.National.GetText("TF_CREDIT_REMOVE");
                    break;
            }
        }

        void m_Button_Click(object sender, EventArgs e)
        {
            switch (m_ButtonState)
            {
                case ButtonState.Add:
                    if (m_BeforeAdd != null)
                    {
                        if (!m_BeforeAdd())
                        {
                            return;
                        }
                    }
                    // With no allowed tarif there is nothing to choose, so the dialog is not
                    // shown.
                    DataView tarifs = GetPar(m_Tarifs);
                    if (tarifs == null || tarifs.Count == 0)
                    {
                        return;
                    }
                    CreditAdd dlg = new CreditAdd(m_View.m_Accessor, tarifs, m_ObjType);
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        CCAddComboItem tarif = dlg.SelectedTarif;
                        m_ExemplaryCredit = dlg.ExemplaryCredit;
                        m_TarifNameId = tarif.m_Value;
                        // For example, if the first exemplary row has ObjId 12, m_LastObjId
                        // becomes 12; with no exemplary rows it becomes -1.
                        if (m_ExemplaryCredit != null && dlg.ExemplaryCredit.Length > 0)
                        {
                            m_LastObjId = (decimal)dlg.ExemplaryCredit[0]["ObjId"];
                        }
                        else
                        {
                            m_LastObjId = -1;
                        }
                        if (tarif != null)
                        {
                            
                                // Without an exemplary credit, the rows created by CreateCredits
                                // are left as they are; with one, SetExemplaryCredits runs as the
                                // completion callback so that it sees the new rows.
                                if (dlg.ExemplaryCredit == null)
                                {
                                    Create(m_TarifNameId, null);
                                }
                                else
                                {
                                    Create(m_TarifNameId, new Wrapper.DbXmlTaskDone(SetExemplaryCredits));
                                }
                            
                        }
                    }
                    break;
                case ButtonState.Remove:
                    // Runs with no callback; the button goes back to Add once a later SetData
                    // finds the object view empty.
                    Delete(null);
                    break;
            }
        }
        /// <summary>
        /// Replaces the credits for a new tarif; calling it with the tarif already in use does
        /// nothing.
        /// </summary>
        public void ReCreate(decimal TarifId)
        {
            m_TarifId = TarifId;
            if (m_TarifId == m_OldTarifId)
            {
                return;
            }
            // The create has to wait for the delete, so it is started from DeleteDone rather than
            // right after this call.
            Delete(new Wrapper.DbXmlTaskDone(DeleteDone));
        }
        void DeleteDone(Wrapper.DbXmlTask task)
        {
            Create(m_TarifId, null);

        }
        /// <summary>
        /// The ObjId argument receives a tarif name id (m_TarifNameId or m_TarifId); the object id
        /// comes from GetParId with m_ParDef. A null parent id returns silently, and done is then
        /// never called.
        /// </summary>
        void Create(decimal ObjId, Wrapper.DbXmlTaskDone done)
        {
           
            decimal? objid = TarifsMain.GetParId(m_View.m_Accessor, m_ParDef);
            if (objid == null)
            {
                return;
            }
            m_ObjId = objid.Value;
            Wrapper.DbXmlExecutor.Execute("CreateCredits", done, m_View.m_Parameter, objid, ObjId);
        }

        void SetExemplaryCredits(Wrapper.DbXmlTask task)
        {
            Wrapper.DbDataTable tab = m_Accessor.GetTable("AOCT_CREDITS");
            if (tab == null)
            {
                return;
            }
            // Selects only the credit rows of this object and the chosen tarif, for example
            // ObjId=12 AND TarifNameId=3 together with the object type.
            string str = string.Format("ObjType='{0}' AND ObjId={1} AND TarifNameId={2}", m_ObjType, m_ObjId, m_TarifNameId);
            DataRow[] row = tab.Select(str);
            foreach (DataRow tr in row)
            {
                DataRow ex_row = null;
                // Rows are matched by CreditId rather than by position, so the exemplary rows may
                // come in any order.
                for (int i = 0; i < m_ExemplaryCredit.Length; i++)
                {
                    if ((decimal)m_ExemplaryCredit[i]["CreditId"] == (decimal)tr["CreditId"])
                    {
                        ex_row = m_ExemplaryCredit[i];
                        break;
                    }
                }
                // Only these four settings are copied; the other columns of the new row keep the
                // values they were created with.
                tr.BeginEdit();
                tr["ReloadMonthDay"] = ex_row["ReloadMonthDay"];
                tr["LimitSecMon"] = ex_row["LimitSecMon"];
                tr["LimitSmsMon"] = ex_row["LimitSmsMon"];
                tr["Mode"] = ex_row["Mode"];
                tr.EndEdit();
            }
        }
        /// <summary>
        /// As in Create, a missing parent id returns without calling done, which also ends a
        /// ReCreate chain before the new create.
        /// </summary>
        void Delete(Wrapper.DbXmlTaskDone done)
        {
            decimal? objid = TarifsMain.GetParId(m_View.m_Accessor, m_ParDef);
            if (objid == null)
            {
                return;
            }
            Wrapper.DbXmlExecutor.Execute("DeleteCredits", done, m_View.m_Parameter, objid);
        }

        /// <summary>
        /// A null object view disables the button; otherwise the row count decides: no row means
        /// Add with m_OldTarifId -1, and one or more rows mean Remove with the first row's
        /// TarifNameId.
        /// </summary>
        public override void SetData(SetDataEvent e)
        {
            DataView rw = GetPar(m_Par);
            if (rw == null)
            {
                m_Button.Enabled = false;
                return;
            }
            else
            {
                m_Button.Enabled = true;
            }
            if (rw.Count < 1)
            {
                m_OldTarifId = -1;
                m_Button.Text = CommonUtils.National.GetText("TF_CREDIT_CREATE");
                m_ButtonState = ButtonState.Add;
            }
            else
            {
                m_OldTarifId = (decimal)rw[0]["TarifNameId"];
                m_Button.Text = CommonUtils.National.GetText("TF_CREDIT_REMOVE");
                m_ButtonState = ButtonState.Remove;
            }
        }
    }

    /// <summary>
    /// Shows its label only when the object view has rows and the credits view is empty, meaning a
    /// tarif is set but no credits exist for it.
    /// </summary>
    public class AssignWarningLabel : DbAssignCommon
    {
        Label m_Label;
        int m_ObjPar;
        int m_CreditsPar;
        public AssignWarningLabel(Wrapper.DbBasicView View, int ObjPar, int CreditPar, Label Label)
            : base(View)
        {
            m_CreditsPar = AddPar(CreditPar, true, new Wrapper.DbAssignColumn("TarifNameId", typeof(decimal)),
                new Wrapper.DbAssignColumn("ObjType", typeof(string)),
                new Wrapper.DbAssignColumn("ObjId", typeof(decimal)));
            m_ObjPar = AddPar(ObjPar, true, new Wrapper.DbAssignColumn("TarifNameId", typeof(decimal)),
                new Wrapper.DbAssignColumn("ObjType", typeof(string)),
                new Wrapper.DbAssignColumn("ObjId", typeof(decimal)));
            m_Label = Label;
            m_Label.Visible = false;
        }
        public override void SetData(SetDataEvent e)
        {
            DataView tarif = GetPar(m_CreditsPar);
            DataView obj = GetPar(m_ObjPar);
            // The label is hidden first, so a null view also leaves it hidden.
            m_Label.Visible = false;
            if (tarif == null || obj == null)
            {
                return;
            }
            if (obj.Count > 0 && tarif.Count == 0)
            {
                m_Label.Visible = true; ;
            }
            else
            {
                m_Label.Visible = false;
            }
        }
    }
    /// <summary>
    /// Needed parameter listing only the tarif names that have at least one credit name, sorted by
    /// Name.
    /// </summary>
    public class AllowedTarifIds : Wrapper.DbNeededPar
    {
        DataTable m_Table;
        public AllowedTarifIds(Wrapper.DbBasicView View) : base(View)
        {
            AddTab("AOCT_TARIF_NAMES", "Id", "Name");
            AddTab("AOCT_CREDIT_NAMES", "TarifNameId", "CreditId");

            // Private table that holds the filtered list; m_DataView is a view over it.
            m_Table = new DataTable();
            m_Table.Columns.Add(new DataColumn("Id", typeof(decimal)));
            m_Table.Columns.Add(new DataColumn("Name", typeof(string)));
            m_DataView = new DataView(m_Table, "", "Name", DataViewRowState.CurrentRows);
        }

        protected override void SetDataView()
        {
            // The list is rebuilt from scratch on each call.
            m_Table.Clear();
            Wrapper.DbDataTable tn_tab = GetTable("AOCT_TARIF_NAMES");
            Wrapper.DbDataTable cn_tab = GetTable("AOCT_CREDIT_NAMES");
            DataRow[] all_rows = tn_tab.Select();
            if (all_rows != null && all_rows.Length > 0)
            {
                foreach (DataRow tn in all_rows)
                {
                    // For example, with tarifs 1 and 2 where only tarif 1 has credit names, only
                    // tarif 1 is added.
                    DataRow[] cn_rows = cn_tab.Select("TarifNameId=" + tn["Id"]);
                    if (cn_rows != null && cn_rows.Length > 0)
                    {
                        DataRow new_row = m_Table.Rows.Add();
                        new_row["Id"] = tn["Id"];
                        new_row["Name"] = tn["Name"];
                    }
                }
            }
            
            SetEvents();
        }

        /// <summary>
        /// Any change to either table rebuilds the whole list.
        /// </summary>
        public override void TablesChanged(ChangedEvent ch_event)
        {
            SetDataView();
        }
    }
}
