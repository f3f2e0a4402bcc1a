/*
 * Binds a drop-down-list ComboBox to the selection logic of DbAssignEnum. The box's own Items
 * collection is the list the fillers fill, a user pick goes through the SelectedItem setter, and
 * SelectItem puts selections made in code back into the box.
 */
namespace Wrapper
{
    using System;
    using System.Windows.Forms;

    public class DbAssignComboBox : DbAssignEnum
	{
		protected	ComboBox	m_ComboBox;

        private void Initialize( ComboBox combo_box )
        {
            m_ComboBox = combo_box;
            // DropDownList stops free typing, so the selected object is one of the listed
            // DbAssignEnumItem entries or null.
            m_ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            AddControl(m_ComboBox);
            SetCollection(m_ComboBox.Items);
            m_ComboBox.SelectedIndexChanged += new EventHandler(m_ComboBox_SelectedIndexChanged);
        }

        public DbAssignComboBox(DbBasicView view, ComboBox combo_box, Control caption)
            : base(view, caption)
        {
            Initialize(combo_box);
        }

        public DbAssignComboBox(DbBasicView view, ComboBox combo_box, Control caption, int par, string column)
            : base (view, caption, par, column)
        {
            Initialize (combo_box);
        }

		void m_ComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
            // Ignored while the national layer flags a list change, so refilling the list is not
            // taken as a user pick.
            if (CommonUtils.National.m_ChangingList)
                return;
			SelectedItem = (DbAssignEnumItem)m_ComboBox.SelectedItem;
		}

		protected override void SelectItem ()
		{
		    m_ComboBox.SelectedItem = SelectedItem;
		}
	}
}
