/*
 * Binds a NumericUpDown and its label to the ReplaceLast value of the single row whose Id equals
 * the parent tab parameter. SetData finds that row, caches it in m_Row and loads its value into
 * the box. The box's ValueChanged handler writes user changes back to that row. m_Updating is set
 * while SetData writes to the box, so the ValueChanged events this raises are not written back.
 * Both controls stay disabled until exactly one matching row is found.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Wrapper;

namespace AdminAPI.CC.IdentifyTabs
{
    /// <summary>
    /// Summary description for AssignReplaceEnd.
    /// </summary>
    public class AssignReplaceEnd : DbAssignCommon
    {
        int m_Par;
        NumericUpDown m_Box;
        Label m_Label;
        /// <summary>
        /// True only while SetData runs; NumericUpDown_Change ignores events while it is set, and a
        /// nested SetData call returns at once.
        /// </summary>
        bool m_Updating;
        /// <summary>
        /// The row that user edits in the box are written to.
        /// </summary>
        DataRow m_Row;

        public AssignReplaceEnd(DbBasicView view, int par, NumericUpDown box, Label label) : base(view)
        {
            m_Par = AddPar(par,true, new DbAssignColumn("ReplaceLast", typeof(decimal)),
                new DbAssignColumn("DefaultAddr_Attr_Scheme", typeof(string)));
            m_Box = box;
            m_Box.ValueChanged += new System.EventHandler(NumericUpDown_Change);
            m_Updating = false;
            m_Row = null;
            m_Label = label;
            m_Box.Enabled = false;
            m_Label.Enabled = false;
        }

        public override void SetData(SetDataEvent e) 
        {
            if(m_Updating)
            {
                return;
            }
            m_Box.Enabled = false;
            m_Label.Enabled = false;
            m_Updating = true;
            // Reset while m_Updating is true, so the previously cached row does not receive this
            // 0.
            m_Box.Value = 0;
            DataRow[] dr;
            DataView info;

            info = GetPar(m_Par);

            if (info == null)
            {
                m_Updating = false;
                return;
            }
            
            dr = info.Table.Select("Id=" + m_View.m_Accessor.FormatParam("Par(IdentifyTabs_ParentTabId)"));

            // With no match or several matches, both controls stay disabled and show 0.
            if(dr.Length != 1)
            {
                m_Updating = false;
                return;
            }

            m_Row = dr[0];

            m_Label.Enabled = true;
            m_Box.Enabled = true;
            // Convert.ToInt32 rounds to the nearest whole number, with halves going to the even
            // one: 3.7 becomes 4 and 2.5 becomes 2. NumericUpDown throws if the result is outside
            // its Minimum and Maximum.
            m_Box.Value = (decimal)Convert.ToInt32((decimal)dr[0]["ReplaceLast"]);
            m_Updating = false;
        }
    
        /// <summary>
        /// Only disables the controls; the value and m_Row are left as they are.
        /// </summary>
        public override void ClearData() 
        {
            m_Box.Enabled = false;
            m_Label.Enabled = false;
        }

        private void NumericUpDown_Change(object sender, System.EventArgs e)
        {
            if(m_Updating)
            {
                return;
            }
            if(m_Row != null)
            {
                // Each change the user makes is stored and committed at once.
                m_Row["ReplaceLast"] = m_Box.Value;
                m_Row.EndEdit();
            }
        }
    }
}
