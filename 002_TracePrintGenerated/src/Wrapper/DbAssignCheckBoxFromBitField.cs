using System;
using System.Data;
using CommonUtils;
using System.Windows.Forms;

namespace Wrapper
{
    /// <summary>
    /// Represents assigning CheckBox from bit-field.
    /// </summary>
    public class DbAssignCheckBoxFromBitField : DbAssignCommon
    {
        int m_Par;
        string m_ValCol;
        string m_ComplCol;
        CheckBox m_CheckBox;
        Label m_Label;
        int m_Bit;
        /// <summary>
        /// Creates the instance and prepares for assigning CheckBox from bit-field.
        /// </summary>
        /// <param name="view">Owner view.</param>
        /// <param name="par">Parameter for assigning.</param>
        /// <param name="checkBox">Control to assign.</param>
        /// <param name="label">Label to enable or disable with the CheckBox, can be null.</param>
        /// <param name="bit">Bit to test in the bit-field.</param>
        /// <param name="valueColumnName">Name of the bit-field column.</param>
        /// <param name="complementColumnName">Name of bit-field column with complements.</param>
        public DbAssignCheckBoxFromBitField(DbBasicView view, int par, CheckBox checkBox, Label label, int bit, string valueColumnName, string complementColumnName)
            : base(view)
        {
            Utils.CheckNullParameters(new Utils.ParamDef("valueColumnName", valueColumnName));
            Utils.CheckNullParameters(new Utils.ParamDef("checkBox", checkBox));
            if (String.IsNullOrEmpty(complementColumnName))
            {
                m_Par = AddPar(par, true, new DbAssignColumn(valueColumnName, typeof(Decimal)));
            }
            else
            {
                m_Par = AddPar(par, true, new DbAssignColumn(valueColumnName, typeof(Decimal)), new DbAssignColumn(complementColumnName, typeof(Decimal)));
            }
            m_CheckBox = checkBox;
            m_Label = label;
            m_Bit = bit;
            m_ValCol = valueColumnName;
            m_ComplCol = complementColumnName;
            // Checked event handling
            m_CheckBox.CheckedChanged += new EventHandler(m_CheckBox_CheckedChanged);
        }

        public override void SetEnabled(bool value)
        {
            SolveControls(value);
        }

        /// <summary>
        /// Keeps the optional label's enabled state in step with the check box.
        /// </summary>
        private void SolveControls(bool value)
        {
            m_CheckBox.Enabled = value;
            if (m_Label != null)
                m_Label.Enabled = value;
        }
        /// <summary>
        /// Returns the first row of the parameter view, or null when the view is missing or empty.
        /// </summary>
        private DataRow GetRow()
        {
            DataView par = GetPar(m_Par);
            if (par == null || par.Count == 0)
                return null;
            return par[0].Row;
        }
        /// <summary>
        /// With no row the controls are disabled and the check box keeps its previous state.
        /// </summary>
        public override void SetData(SetDataEvent e)
        {
            DataRow row = GetRow();
            if (row == null)
            {
                SolveControls(false);
                return;
            }
            Int64 val = Convert.ToInt64((Decimal)row[m_ValCol]);
            // Bit 3 gives mask 8, so a value of 12 (binary 1100) shows as checked.
            Int64 mask = 1L << m_Bit;
            // Setting Checked here raises CheckedChanged, which writes the same bit back to the
            // row.
            m_CheckBox.Checked = (val & mask) != 0;
            SolveControls(true);
        }

        /// <summary>
        /// Writes the check box state into one bit of the value column and the opposite state into
        /// the same bit of the complement column, if there is one.
        /// </summary>
        void m_CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            DataRow row = GetRow();
            if (row == null)
                return;
            // Load old field-bits
            Int64 val = Convert.ToInt64((Decimal)row[m_ValCol]);
            Int64 mask = 1L << m_Bit;
            // Clears only the selected bit; bit 1 gives a mask that turns 7 into 5.
            Int64 maskInv = ~(1L << m_Bit);
            // Without a complement column this stays 0 and is never written.
            Int64 compl = 0;
            if (!String.IsNullOrEmpty(m_ComplCol))
                compl = Convert.ToInt64((Decimal)row[m_ComplCol]);
            // Change bit
            if (m_CheckBox.Checked)
            {
                val |= mask;
                compl &= maskInv;
            }
            else
            {
                val &= maskInv;
                compl |= mask;
            }
            // Update data
            row[m_ValCol] = Convert.ToDecimal(val);
            if (!String.IsNullOrEmpty(m_ComplCol))
                row[m_ComplCol] = Convert.ToDecimal(compl);
        }
    }
}
