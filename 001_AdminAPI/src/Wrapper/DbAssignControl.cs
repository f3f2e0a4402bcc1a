/*
 * Binds a plain control's Text to one assigned value: typed text is written to Value, and loading
 * or clearing data rewrites the text.
 */
namespace Wrapper
{
	using System;
	using System.Windows.Forms;

	public class DbAssignControl : DbAssignSingle
	{
		protected Control m_Control;

		public DbAssignControl (DbBasicView view, Control control, Control caption, int par, string column)
			: base(view, caption, par, column, typeof(string))
		{
			m_Control = control;
			AddControl (control);
			m_Control.TextChanged += new EventHandler (m_Control_TextChanged);
		}

		public DbAssignControl (DbBasicView view, Control control, Control caption, int par, string column, Type type, bool ReadOnly)
			: base(view, caption, par, column, type)
		{
			m_Control = control;
			AddControl (control);
			// A read-only control never subscribes, so its text is only shown and never written
			// back to Value.
			if (!ReadOnly)
				m_Control.TextChanged += new EventHandler (m_Control_TextChanged);

		}

		void m_Control_TextChanged(object sender, EventArgs e)
		{
			Value = m_Control.Text;
		}

		protected override void ClearControl ()
		{
			m_Control.Text = "";
		}

		protected override void FillControl ()
		{
			m_Control.Text = Value.ToString ();
		}
	}

}
