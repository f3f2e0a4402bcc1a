/*
 * Pairs a check box with a main input so that a column takes either a fixed default value or a
 * value the user enters. The box's state compared with m_DefaultChecked picks which one.
 * Subclasses supply EnableMain and FillMain for the main input. m_Change blocks re-entrant
 * handling while the controls are updated.
 */
namespace Wrapper
{
    using System;
    using System.Windows.Forms;

    public abstract class DbAssignDefault : DbAssignSingle
	{
		private	CheckBox m_CheckBox;
		private bool m_DefaultChecked;
		private object m_DefaultValue;
		private object m_NonDefaultValue;

		public DbAssignDefault (DbBasicView view, CheckBox check_box, Control caption, int par, string column, bool defaultChecked, object default_value, object nondefault_value, Type type)
			: base(view, caption, par, column, type)
		{
			m_DefaultChecked = defaultChecked;
			// Null arguments are stored as DBNull.Value so that the comparisons in FillControl can
			// use DBNull.Value.Equals.
			if (default_value == null)
				m_DefaultValue = DBNull.Value;
			else
				m_DefaultValue = default_value;
			if (nondefault_value == null)
				m_NonDefaultValue = DBNull.Value;
			else
				m_NonDefaultValue = nondefault_value;
			m_CheckBox = check_box;
			AddControl (m_CheckBox);
			m_CheckBox.CheckedChanged += new EventHandler(CheckedChanged);
		}

        private void CheckedChanged(object sender, EventArgs e)
        {
            if (m_Change)
                return;
            // XOR is true when the box differs from its default state, e.g. default checked and
            // now unchecked; that picks the non-default value and enables the main input.
            if (m_CheckBox.Checked ^ m_DefaultChecked)
            {
                Value = m_NonDefaultValue;
                m_Change = true;
                FillMain();
                EnableMain(true);
                m_Change = false;
            }
            else
            {
                Value = m_DefaultValue;
                m_Change = true;
                EnableMain(false);
                m_Change = false;
            }
        }

        protected abstract void EnableMain(bool value);

        protected abstract void FillMain();

        protected override void ClearControl()
        {
            m_CheckBox.Checked = m_DefaultChecked;
            EnableMain(false);
        }

        protected sealed override void FillControl()
        {
            // A DBNull default matches only a DBNull value; any other default is compared with
            // Equals, and a match shows the default state with the main input disabled.
            if ((DBNull.Value.Equals(m_DefaultValue) && DBNull.Value.Equals(Value)) ||
                (!DBNull.Value.Equals(m_DefaultValue) && m_DefaultValue.Equals(Value)))
            {
                m_CheckBox.Checked = m_DefaultChecked;
                EnableMain(false);
            }
            else
            {
                m_CheckBox.Checked = !m_DefaultChecked;
                EnableMain(true);
                FillMain();
            }
        }
    }
}
