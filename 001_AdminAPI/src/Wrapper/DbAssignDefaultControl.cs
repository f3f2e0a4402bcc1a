namespace Wrapper
{
    using System;
    using System.Windows.Forms;

    public class DbAssignDefaultControl : DbAssignDefault
	{
		private Control m_Control;

        public DbAssignDefaultControl(DbBasicView view, CheckBox check_box, Control control, Control caption, int par, string column, bool default_checked, string default_value, string nondefault_value)
            : base(view, check_box, caption, par, column, default_checked, default_value, nondefault_value, typeof(string))
        {
            m_Control = control;
			AddControl(m_Control);
			m_Control.TextChanged += new EventHandler(m_Control_TextChanged);
        }

		void m_Control_TextChanged(object sender, EventArgs e)
		{
			Value = m_Control.Text;
		}

		protected override void EnableMain (bool value)
		{
			m_Control.Enabled = value;
			// The text is cleared when disabled; callers hold m_Change meanwhile, so the
			// TextChanged handler does not write the empty text over the stored value.
			if (!value)
				m_Control.Text = "";
		}

		protected override void FillMain()
		{
			m_Control.Text = Value.ToString ();
		}
	}
}
