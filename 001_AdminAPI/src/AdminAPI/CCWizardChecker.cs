using System.Data;
using Wrapper;

namespace AdminAPI
{
	public static class CCWizardChecker
	{
		static DbAccessor m_Accessor;
		static WizardButtons m_Buttons;
		static bool m_Open;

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
		/// returned and has no rows. A null table opens nothing. Online this runs inside the main
		/// timer's processing of the exchange's answers: the wizard is shown from a timer of its own
		/// after this call has returned (as the hardware wizard is), so that the answers to the
		/// wizard's own work are still processed while it is open.
		/// </summary>
		public static void ReadDone()
		{
			DataTable data = m_Accessor.GetTable("CCT_GLOBAL");
			if(data == null) return;
			if(data.Rows.Count != 0) return;
			// one wizard at a time: the check after connecting and the start page may both ask
			if(m_Open) return;
			m_Open = true;
			WizardButtons buttons = m_Buttons;
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 10;
			timer.Tick += delegate {
				timer.Dispose();
				try {
					AdminAPI.CC.Wizards.TWizard wizard = new AdminAPI.CC.Wizards.TWizard();
					wizard.SetButtons(buttons);
					wizard.ShowDialog();
				} finally {
					m_Open = false;
				}
			};
			timer.Start();
	}

	}
}
