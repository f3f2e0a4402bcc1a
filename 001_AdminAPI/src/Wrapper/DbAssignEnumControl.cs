/*
 * Shows the selected enum item as text in a plain control and keeps the items in its own
 * ArrayList, so the control itself does not list them.
 */
namespace Wrapper
{
    using System.Collections;
    using System.Windows.Forms;

    public class DbAssignEnumControl : DbAssignEnum
	{
        private Control m_Control;

        private void Initialize( Control control )
        {
            m_Control = control;
            AddControl(m_Control);
            SetCollection(new ArrayList());
        }

        public DbAssignEnumControl(DbBasicView view, Control control, Control caption)
            : base(view, caption)
        {
            Initialize(control);
        }

        public DbAssignEnumControl(DbBasicView view, Control control, Control caption, int par, string column)
            : base(view, caption, par, column)
        {
            Initialize(control);
        }

        public override void ClearData()
        {
            m_Control.Text = "";
        }

        protected override void SelectItem()
        {
            // Shows the localized text of the selected item; with no selection GetSelectedText
            // returns null.
            m_Control.Text = GetSelectedText( true );
        }
	}
}
