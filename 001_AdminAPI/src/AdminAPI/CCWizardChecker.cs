using System.Data;
using Wrapper;

namespace AdminAPI
{
	public static class CCWizardChecker
	{
		static DbAccessor m_Accessor;
		static WizardButtons m_Buttons;

		public static void CheckCCWizard(WizardButtons buttons)
		{
			m_Accessor = new DbAccessor();
			m_Buttons = buttons;
			m_Accessor.Begin(new WrapperVoidDel(ReadDone));
			m_Accessor.ReadRows("CCT_GLOBAL", "");
			m_Accessor.End();
		}

		public static void CheckCCWizard()
		{
			CheckCCWizard(WizardButtons.NextCancel);
		}

		/// <summary>
		/// Runs once the CCT_GLOBAL read completes. The setup wizard opens only when the table was
		/// returned and has no rows. A null table opens nothing.
		/// </summary>
		public static void ReadDone()
		{
			DataTable data = m_Accessor.GetTable("CCT_GLOBAL");
			if(data == null) return;
			if(data.Rows.Count != 0) return;
			AdminAPI.CC.Wizards.TWizard wizard = new AdminAPI.CC.Wizards.TWizard();
			wizard.SetButtons(m_Buttons);
			wizard.ShowDialog();
	}

	}
}
