using System;
using System.Drawing;
using System.Windows.Forms;
using Wrapper;
using AdminAPI.Global.Localisation;

namespace AdminAPI.Global.GlobalParameters
{
	/// <summary>
	/// Global parameters: the flags of the global call control record (CCT_GLOBAL) that the
	/// localisation page does not show. While the record is missing, the warning and the button that
	/// opens the setup wizard are shown, as on the localisation page.
	/// </summary>
	public class GlobalParameters : DbBasicView
	{
		// the flags (CCT_E_GLOBAL_FLAGS) in the order of the page; each one's text is GLOBAL_PARAMS_<flag>
		static readonly string[] m_Flags = { "ME_SWITCH", "UNSELECTED_AS_MISSED", "PB_TELNUMS_GEN_USERS",
			"CTI_ADD_PREFIX", "CTI_ADD_PREFIX_ASSIST", "AOC_SIMPLE_ACCOUNT", "DISABLE_CALLS" };

		int m_Global;
		CheckBox[] m_Checks;
		Label label1;
		Button button1;

		public GlobalParameters()
		{
			InitializeComponent();
		}

		public override void Init()
		{
			m_Global = AddNeededPar("CCT_GLOBAL", "", "");
			for (int i = 0; i < m_Flags.Length; i++)
				Assign(m_Checks[i], null, m_Global, "Flags_" + m_Flags[i]);
			AddAssign(new AssignCCGlobalError(this, label1, button1, m_Global));
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			m_Checks = new CheckBox[m_Flags.Length];
			for (int i = 0; i < m_Flags.Length; i++)
			{
				CheckBox check = new CheckBox();
				check.AutoSize = true;
				check.Location = new Point(12, 12 + i * 26);
				check.Name = "cbx" + m_Flags[i];
				check.Tag = "GLOBAL_PARAMS_" + m_Flags[i];
				check.Text = m_Flags[i];
				check.TabIndex = i;
				m_Checks[i] = check;
				this.Controls.Add(check);
			}
			this.label1 = new Label();
			this.label1.AutoSize = true;
			this.label1.ForeColor = Color.Red;
			this.label1.Location = new Point(12, 20 + m_Flags.Length * 26);
			this.label1.Name = "label1";
			this.label1.Tag = "GLOBAL_LOCALIZATION_ERROR1";
			this.label1.Text = "The localisation record is missing.";
			this.label1.Visible = false;
			this.button1 = new Button();
			this.button1.Location = new Point(12, 44 + m_Flags.Length * 26);
			this.button1.Name = "button1";
			this.button1.Size = new Size(111, 23);
			this.button1.Tag = "GLOBAL_LOCALIZATION_REPAIR";
			this.button1.Text = "Repair";
			this.button1.Visible = false;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.button1);
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.Name = "GlobalParameters";
			this.Size = new Size(500, 300);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
