using System;
using System.Data;
using System.Windows.Forms;
using Wrapper;

namespace AdminAPI.Global.Localisation
{
	/// <summary>
	/// Shows the warning label and the repair button while the exchange has no global row
	/// (CCT_GLOBAL empty); the button opens the setup wizard, which creates it.
	/// </summary>
	public class AssignCCGlobalError : DbAssignCommon
	{
		int m_Par;
		Label m_Label;
		Button m_Button;

		public AssignCCGlobalError(DbBasicView view, Label label, Button button, int par)
			: base(view)
		{
			m_Label = label;
			m_Label.Tag = "GLOBAL_LOCALIZATION_ERROR1";
			m_Label.Text = CommonUtils.National.GetText("GLOBAL_LOCALIZATION_ERROR1");
			m_Button = button;
			m_Par = AddPar(par, true);
			m_Button.Click += delegate { CCWizardChecker.CheckCCWizard(WizardButtons.Finish); };
		}

		public override void SetEnabled(bool value)
		{
			m_Button.Enabled = value;
		}

		public override void SetData(SetDataEvent e)
		{
			DataView view = GetNeededPar(m_Par);
			bool error = view != null && view.Count == 0;
			m_Label.Visible = error;
			m_Button.Visible = error;
		}
	}
}
