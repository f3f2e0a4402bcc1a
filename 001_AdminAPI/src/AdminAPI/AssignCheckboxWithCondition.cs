/*
 * Binds a check box to one column of the view's first parameter row. The box shows whether a
 * condition holds for the stored value, and ticking it writes a fixed value back. SetData sets
 * m_Change while it assigns Checked, so CheckedChanged ignores the event that SetData causes and
 * reacts only to changes the user makes.
 */
namespace AdminApi
{
    #region Using Directives

    using Wrapper;
    using System;
    using System.Data;
    using System.Windows.Forms;

    #endregion

    /// <summary>
    /// Class <c>AssignCheckboxWithCondition</c> for the special GUI implementation.
    /// </summary>
    public class AssignCheckboxWithCondition : DbAssignCommon {
        private CheckBox m_CheckBox;
        private string m_Column;
        private bool m_Change;
        private AssignCondition m_Condition;
        private object m_CheckedValue;

        /// <summary>
        /// Constructor.
        /// </summary>
        public AssignCheckboxWithCondition(DbBasicView view, 
                                           CheckBox check_box, 
                                           Label caption,
                                           int par, 
                                           string column, 
                                           AssignCondition condition,
                                           object checkedValue) : base(view)
        {
            m_CheckBox = check_box;
            m_CheckBox.CheckedChanged += new EventHandler(CheckedChanged);
            m_Column = column;
            m_Condition = condition;
            m_CheckedValue = checkedValue;
            
            AddControl(check_box);
            AddControl(caption);            
            
            AddPar(par, false, m_Column, typeof(object));
        }

        private void CheckedChanged(object sender, EventArgs e)
        {
            if (m_Change) {
                return;
            }
            DataView par = GetPar(0);
            // A missing or empty parameter view leaves the row unchanged.
            if (par == null || par.Count == 0) {
                return;
            }
            // Unticking writes nothing, so the column keeps its last value. Ticking stores
            // m_CheckedValue, and EndEdit then ends the edit on the underlying DataRow.
            if (m_CheckBox.Checked) {
                par[0][m_Column] = m_CheckedValue;
                par[0].Row.EndEdit();
            }
        }

        /// <summary>
        /// Set data (base method implementation) - set the value to the control.
        /// </summary>
        public override void SetData(SetDataEvent e)
        {
            DataView par = GetPar(0);
            // With no parameter rows the box keeps whatever state it had.
            if (par == null || par.Count == 0) {
                return;
            }

            // Only Int32, Int64 and decimal columns are handled. Any other column type makes the
            // assign inaccessible and leaves the box untouched.
            if (par.Table.Columns[m_Column].DataType != typeof(Int32) && 
                    par.Table.Columns[m_Column].DataType != typeof(decimal) &&
                    par.Table.Columns[m_Column].DataType != typeof(Int64) && 
                    par.Table.Columns[m_Column].DataType != typeof(decimal)) {
                Accessible = false;
                return;
            }
            m_Change = true;
            // The first row's value alone decides the box, which is checked exactly when the
            // condition holds for that value.
            m_CheckBox.Checked = m_Condition.evaluate(par[0][m_Column], null);
            m_Change = false;
        }

    }
}
