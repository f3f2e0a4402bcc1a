using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CommonUtils;
using Wrapper;
using AdminAPI;
using AdminAPI.CC.Wizards;

namespace BraviLor
{
	/// <summary>
	/// Hardware wizard, shown when the one detected rack is not among the configured racks:
	/// Finish takes the detected rack's MAC address into the configuration (NS_RACK_CFG, the
	/// first configured rack or a new one). Either way the setup wizard check follows.
	/// </summary>
	public class WizardFirst : Wizard
	{
		public WizardFirst()
		{
			panel1.Tag = "HW_WIZARD_HEADER";
			Label text = new Label();
			text.Tag = "HW_WIZARD_TEXT";
			text.Dock = DockStyle.Fill;
			panel1.Controls.Add(text);
			Tag = "HW_WIZARD";
			Run();
			SetButtons(WizardButtons.NextCancel);
			FormClosed += delegate { CCWizardChecker.CheckCCWizard(); };
		}

		protected override void OnProcessAndFinish()
		{
			EnableNextButton(false);
			m_Accessor.Begin(new WrapperVoidDel(ReadDone));
			m_Accessor.ReadRows("NS_RACK_DET", "");
			m_Accessor.ReadRows("NS_RACK_CFG", "");
			m_Accessor.End();
		}

		private void ReadDone()
		{
			DataTable det = m_Accessor.GetTable("NS_RACK_DET");
			DataTable cfg = m_Accessor.GetTable("NS_RACK_CFG");
			if (det == null || cfg == null || det.Rows.Count != 1) {
				OnFinish();
				return;
			}
			DataRow rack = det.Rows[0];
			foreach (DataRow row in cfg.Rows) {
				if (row.RowState == DataRowState.Deleted || row.RowState == DataRowState.Detached)
					continue;
				row["MacAddr"] = rack["MacAddr"];
				row.EndEdit();
				OnFinish();
				return;
			}
			m_Accessor.Begin(new WrapperVoidDel(OnFinish));
			m_Accessor.Insert("NS_RACK_CFG", Convert.ToString(rack["Id"]), new DbColFill("MacAddr", rack["MacAddr"]));
			m_Accessor.End();
		}
	}
}
