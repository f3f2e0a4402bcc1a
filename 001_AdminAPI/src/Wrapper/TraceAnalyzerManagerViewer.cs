/*
 * Hosts a TraceAnalyzerManager and lets the user choose the active analyzers, the run mode, the
 * offline files and the database names. Each change is written straight into the manager's
 * preferences and saved. Start and Stop drive the manager, and after a start each active analyzer
 * with a settings or display control gets a tab beside the fixed Addresses tab. The manager's
 * Changed event reloads the controls from the preferences and refills the address list, so the
 * view also follows runs that stop on their own.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Wrapper.Trace;

namespace Wrapper
{
	/// <summary>
	/// The trace analyzer tab: which analyzers run and how (on the fly, once, from files), Start and
	/// Stop, one page per analyzer with its settings and display controls, and the addresses found.
	/// </summary>
	public class TraceAnalyzerManagerViewer : UserControl
	{
		private TraceAnalyzerManager m_Manager;
		private FlowLayoutPanel m_Top;
		private RadioButton m_OnTheFly;
		private RadioButton m_Once;
		private RadioButton m_FromFile;
		private Button m_Files;
		private Button m_StartStop;
		private CheckBox m_UseDb;
		private TabControl m_Pages;
		private ListBox m_Addresses;
		/// <summary>
		/// True while LoadSettings sets the controls, so the change handlers return at once and
		/// showing the preferences never saves them again.
		/// </summary>
		private bool m_Loading;

		public TraceAnalyzerManagerViewer()
		{
			m_Manager = new TraceAnalyzerManager();
			m_Manager.Changed += Manager_Changed;

			m_Top = new FlowLayoutPanel();
			m_Top.Dock = DockStyle.Top;
			m_Top.AutoSize = true;
			m_OnTheFly = new RadioButton { Text = "On the fly", AutoSize = true };
			m_Once = new RadioButton { Text = "Once", AutoSize = true };
			m_FromFile = new RadioButton { Text = "From files", AutoSize = true };
			m_Files = new Button { Text = "Files...", AutoSize = true };
			m_StartStop = new Button { Text = "Start", AutoSize = true, Name = "StartStop" };
			m_UseDb = new CheckBox { Text = "Names from database", AutoSize = true };
			m_UseDb.CheckedChanged += UseDb_CheckedChanged;
			m_OnTheFly.CheckedChanged += Mode_CheckedChanged;
			m_Once.CheckedChanged += Mode_CheckedChanged;
			m_FromFile.CheckedChanged += Mode_CheckedChanged;
			m_Files.Click += Files_Click;
			m_StartStop.Click += StartStop_Click;
			foreach (string Name in m_Manager.AnalyzerNames)
			{
				// The Tag holds the analyzer name, which is the key both LoadSettings and
				// Active_CheckedChanged use for its ActiveDef.
				CheckBox Active = new CheckBox { Text = Name, AutoSize = true, Tag = Name };
				Active.CheckedChanged += Active_CheckedChanged;
				m_Top.Controls.Add(Active);
			}
			m_Top.Controls.AddRange(new Control[] { m_OnTheFly, m_Once, m_FromFile, m_Files, m_UseDb, m_StartStop });

			m_Pages = new TabControl();
			m_Pages.Dock = DockStyle.Fill;
			m_Addresses = new ListBox();
			m_Addresses.Dock = DockStyle.Fill;
			m_Addresses.IntegralHeight = false;
			TabPage AddressPage = new TabPage("Addresses");
			AddressPage.Controls.Add(m_Addresses);
			m_Pages.TabPages.Add(AddressPage);

			// The Fill control is added before the Top panel, so m_Top takes its strip first and
			// m_Pages fills what remains.
			Controls.Add(m_Pages);
			Controls.Add(m_Top);
			LoadSettings();
		}

		public TraceAnalyzerManager TraceAnalyzerManager
		{
			get { return m_Manager; }
		}

		/// <summary>
		/// Shows the manager's preferences: the active analyzers and the mode.
		/// </summary>
		public void LoadSettings()
		{
			m_Loading = true;
			foreach (Control C in m_Top.Controls)
				if (C is CheckBox)
					((CheckBox)C).Checked = ActiveDef.GetState(m_Manager.m_Preferences.m_Actives, (string)C.Tag);
			m_OnTheFly.Checked = m_Manager.m_Preferences.m_Mode == TraceAnalyzerMode.OnTheFly;
			m_Once.Checked = m_Manager.m_Preferences.m_Mode == TraceAnalyzerMode.Once;
			m_FromFile.Checked = m_Manager.m_Preferences.m_Mode == TraceAnalyzerMode.FromFile;
			m_Files.Enabled = m_FromFile.Checked;
			// This is set after the loop above, which also visits m_UseDb because it is a
			// CheckBox, so this value is the one shown.
			m_UseDb.Checked = m_Manager.m_Preferences.m_UseDb;
			m_Loading = false;
		}

		private void Active_CheckedChanged(object sender, EventArgs e)
		{
			if (m_Loading)
				return;
			CheckBox C = (CheckBox)sender;
			m_Manager.SetActive((string)C.Tag, C.Checked);
			m_Manager.SaveSettings();
		}

		private void Mode_CheckedChanged(object sender, EventArgs e)
		{
			// Switching modes raises the event twice, once on the button being unchecked and once
			// on the one being checked, so only the checked one acts.
			if (m_Loading || !((RadioButton)sender).Checked)
				return;
			m_Manager.m_Preferences.m_Mode = m_OnTheFly.Checked ? TraceAnalyzerMode.OnTheFly :
				m_Once.Checked ? TraceAnalyzerMode.Once : TraceAnalyzerMode.FromFile;
			m_Files.Enabled = m_FromFile.Checked;
			m_Manager.SaveSettings();
		}

		private void UseDb_CheckedChanged(object sender, EventArgs e)
		{
			if (m_Loading)
				return;
			m_Manager.m_Preferences.m_UseDb = m_UseDb.Checked;
			m_Manager.SaveSettings();
		}

		private void Files_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog D = new OpenFileDialog())
			{
				D.Multiselect = true;
				D.Filter = "Trace files (*.trc)|*.trc|All files (*.*)|*.*";
				if (D.ShowDialog(this) != DialogResult.OK)
					return;
				// A new selection replaces the list rather than adding to it; Start reads these
				// files in this order in FromFile mode.
				m_Manager.m_Preferences.m_OfflineFiles.Clear();
				m_Manager.m_Preferences.m_OfflineFiles.AddRange(D.FileNames);
				m_Manager.SaveSettings();
			}
		}

		private void StartStop_Click(object sender, EventArgs e)
		{
			if (m_Manager.Running)
				m_Manager.Stop();
			else
			{
				m_Manager.Start();
				// Pages are rebuilt after each Start because Start creates a new display control
				// for every active analyzer.
				ShowAnalyzerPages();
			}
			// In Once and FromFile modes Start has already stopped the manager, so the button
			// reads Start again.
			m_StartStop.Text = m_Manager.Running ? "Stop" : "Start";
		}

		/// <summary>
		/// One page per active analyzer that has controls: its settings above its display.
		/// </summary>
		private void ShowAnalyzerPages()
		{
			// Index 0 is the Addresses page, which stays; every other page belongs to the previous
			// start.
			while (m_Pages.TabPages.Count > 1)
				m_Pages.TabPages.RemoveAt(1);
			foreach (TraceAnalyzer A in m_Manager.ActiveAnalyzers)
			{
				if (A.DisplayControl == null && A.SettingsControl == null)
					continue;
				TabPage Page = new TabPage(TraceAnalyzer.GetName(A));
				if (A.DisplayControl != null)
				{
					A.DisplayControl.Dock = DockStyle.Fill;
					A.DisplayControl.m_Parent = Page;
					Page.Controls.Add(A.DisplayControl);
				}
				// The settings control is added after the Fill display control, so it docks at the
				// top of the page and the display fills the rest.
				if (A.SettingsControl != null)
				{
					A.SettingsControl.Dock = DockStyle.Top;
					A.SettingsControl.m_Parent = Page;
					A.SettingsControl.m_LoadingSettings = true;
					A.SettingsControl.LoadSettings();
					A.SettingsControl.m_LoadingSettings = false;
					Page.Controls.Add(A.SettingsControl);
				}
				m_Pages.TabPages.Add(Page);
			}
		}

		private void Manager_Changed(object sender, EventArgs e)
		{
			// Changed also fires from Init after the manager has read its settings file, so
			// reloading here shows those preferences.
			LoadSettings();
			m_Addresses.BeginUpdate();
			m_Addresses.Items.Clear();
			foreach (string Line in m_Manager.AddressLines())
				m_Addresses.Items.Add(Line);
			m_Addresses.EndUpdate();
			m_StartStop.Text = m_Manager.Running ? "Stop" : "Start";
		}
	}
}
