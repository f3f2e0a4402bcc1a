/*
 * Shows a wizard page with only a hint and no input, and it ends the wizard, since GetNext returns
 * null. Process runs the first profile loaded for CCVoiceMailRouters. When that profile finishes,
 * its callback runs CCSetServicesAfterVoiceMailRouters and raises DataFilled.
 */
using System;
using System.Windows.Forms;
using Wrapper;
using System.Collections.Generic;

namespace AdminAPI.CC.Wizards.WizardItems
{
	public partial class RoutersVoicemailSettings : UserControl, IWizardItem
	{
		private IWizardItem m_Previous;

		public RoutersVoicemailSettings()
		{
			InitializeComponent();
		}

		#region IWizardItem

		public bool Filled
		{
			get { return true; }
		}

		public WizardButtons Buttons
		{
			get { return WizardButtons.PrevNextCancel; }
		}

		public IWizardItem GetNext()
		{
			return null;
		}

		public IWizardItem GetPrevious()
		{
			return m_Previous;
		}

		public void SetPrevious(IWizardItem item)
		{
			m_Previous = item;
		}

		public void Process()
		{
			List<DbXmlProfileItem> profiles = new List<DbXmlProfileItem>();

			DbXmlExecutor.Fill(profiles, "CCVoiceMailRouters");
			// Indexing throws if Fill adds no profile, because only the first entry is used.
			// DataFilled is raised with a null sender and null args, so handlers must not read
			// them.
			DbXmlExecutor.Execute(profiles[0], delegate(DbXmlTask task) {
				DbXmlExecutor.Execute("CCSetServicesAfterVoiceMailRouters", null);

				if (DataFilled != null)
					DataFilled(null, null);
			});
		}

		public string GetMainText()
		{ 
			return "WIZITEM_STATIONSSETTINGS_MAIN_TEXT"; 
		}

		public bool SetEnabledMainText()
		{ 
			return false; 
		}

		void IWizardItem.Show()
		{
			Show();
		}

		void IWizardItem.Hide()
		{
			Hide();
		}

		public event EventHandler<DataFilledEventArgs> DataFilled;
		#endregion
	}
}
