/*
 * Shows a wizard page where the user picks one of three ways to set up stations: import them from
 * a chosen file, create them in the embedded creation control, or create nothing. Choosing a radio
 * button enables its group box. Each change of selection, of path text, or of the embedded
 * control's data raises DataFilled again with the current IsFilled result. Process runs the chosen
 * action once and then disables the page. The completion callbacks write a result line, and put
 * the resulting group id into the shared blackboard as "RootGroupId". "SIPCreated" is stored as
 * soon as the Import or Save call returns.
 */
namespace AdminAPI.CC.Wizards.WizardItems
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using Wrapper;
	using System.IO;

	/// <summary>
	/// Summary description for StationsSettings.
	/// </summary>
	public class StationsSettings : UserControl, IWizardItem
	{
		/// <summary>
		/// BOTH keeps the designed layout. AUTO and IMPORT make SetVisibility hide the other option
		/// and move the remaining controls.
		/// </summary>
		public enum VisibleItems
		{
			BOTH,
			AUTO,
			IMPORT
		}

		private IWizardItem m_Previous;
		/// <summary>
		/// Set by Process so that any later call returns at once, and a second GetNext cannot
		/// repeat the import or save.
		/// </summary>
		private bool processed = false;

		public IWizardItem m_Assistant;
		public ResultItem m_ResultItem;
		private RadioButton rdNothing;
		private GroupBox grpImport;
		private CheckBox m_CbxAssignToPort;
		private Label label3;
		private Button btnImport;
		private TextBox tbxImportPath;
		private RadioButton rdImport;
		private RadioButton rdAuto;
		private GroupBox grpAuto;
		private CreateStationsControl createStationsControl1;
		private Label label1;
		private bool m_AutoProcess = false;
		/// <summary>
		/// Shared with other wizard pages. Keys are added only when absent, so the first value
		/// written for a key stays.
		/// </summary>
		private Dictionary<string, object> m_Blackboard;
		/// <summary>
		/// Company name read from the import task and passed to the GetGroupId query in ImportDone.
		/// </summary>
		private string m_ImportCompanyName = null;
		private VisibleItems m_VisibleItems;
		private RadioButton rdNewOnly;
		private RadioButton rdRemoveOld;

		public bool AutoProcess 
		{
			set { m_AutoProcess = value; }
			get { return m_AutoProcess; }
		}

		public StationsSettings(VisibleItems visitems, Dictionary<string, object> blackboard)
		{
			InitializeComponent();
			createStationsControl1.DataFilled += new EventHandler<DataFilledEventArgs>(createStationsControl1_DataFilled);
			m_VisibleItems = visitems;
			m_Blackboard = blackboard;
			m_ImportCompanyName = null;
			// Must follow InitializeComponent, because it reads the positions and sizes of the
			// designed controls.
			SetVisibility();
			Hide();
		}

		void createStationsControl1_DataFilled(object sender, DataFilledEventArgs e)
		{
			if (DataFilled != null)
				DataFilled(this, new DataFilledEventArgs(IsFilled()));
		}

		private void SetVisibility()
		{
			switch (m_VisibleItems)
			{
				// nastavi misto pro pouze Import
				case VisibleItems.IMPORT:
					{
						// The import radio and group move up into the auto slot, and rdNothing
						// goes 5 px below the import group. With the designed values: 37 + 105 + 5
						// = 147.
						rdImport.Top = rdAuto.Top;
						grpImport.Top = grpAuto.Top;
						rdNothing.Top = grpImport.Top + grpImport.Bounds.Height + 5;
						rdAuto.Visible = rdAuto.Enabled = false;
						grpAuto.Visible = grpAuto.Enabled = false;
						break;
					}
				// nastavi misto pro pouze Auto
				case VisibleItems.AUTO:
					{
						// With the designed values, rdNothing moves to 37 + 136 + 5 = 178, just
						// under the auto group.
						rdNothing.Top = grpAuto.Top + grpAuto.Bounds.Height + 5;
						rdImport.Visible = rdImport.Enabled = false;
						grpImport.Visible = grpImport.Enabled = false;
						break;
					}
				default:
					break;
			}
		}

		public event EventHandler<DataFilledEventArgs> DataFilled;

		#region IWizardItem Members

		public bool Filled
		{
			get { return IsFilled(); }
		}

		public WizardButtons Buttons
		{
			get { return WizardButtons.PrevNextCancel; }
		}

		/// <summary>
		/// When AutoProcess is false, the caller must call Process itself before it needs the
		/// results.
		/// </summary>
		public IWizardItem GetNext()
		{
			if (m_AutoProcess)
				Process();
			return m_Assistant;
		}

		public IWizardItem GetPrevious()
		{
			return m_Previous;
		}

		public void SetPrevious(IWizardItem item)
		{
			m_Previous = item;
		}

		/// <summary>
		/// Provadi vlastni akce pro zvoleny typ.
		/// </summary>
		public void Process()
		{
			if (processed)
				return;

			// pokud je vybrana moznost import
			if (rdImport.Checked)
			{
				AdminAPI.CC.Add.CompanyProfileImport task =
					new AdminAPI.CC.Add.CompanyProfileImport(null, null);
				FileInfo file = new FileInfo(tbxImportPath.Text);
				// rdNewOnly.Checked is false by default, because rdRemoveOld starts checked.
				// FileInfo turns the path text into a full path.
				task.Import(rdNewOnly.Checked, m_CbxAssignToPort.Checked, file.FullName, ImportDone);
				m_ImportCompanyName = task.m_InsertingCompanyName;
				if (!m_Blackboard.ContainsKey("SIPCreated"))
					m_Blackboard.Add("SIPCreated", task.SipCreated);
			}

			// pokud je vybrana moznost automaticke nastaveni
			if (rdAuto.Checked)
			{
				createStationsControl1.Save(SaveDone);
				if (!m_Blackboard.ContainsKey("SIPCreated"))
					m_Blackboard.Add("SIPCreated", createStationsControl1.SipCreated);
			}

			// Also set when rdNothing is chosen, so nothing can run later. Disabling the page
			// blocks further edits.
			processed = true;
			Enabled = false;

		}

		private void ImportDone(params string[] messages)
		{
			// Only the first message is shown. With no messages no text is written, but the group
			// lookup still runs.
			if (m_ResultItem != null && messages.Length > 0)
			{
				m_ResultItem.InsertText("WIZITEM_STATIONSSETTINGS_IMPORTCOMPANY", true);
				m_ResultItem.InsertOffsetText(messages[0], false);
			}
			// The query's result reaches the blackboard through GroupDone.
			DbXmlExecutor.Execute("GetGroupId", GroupDone, m_ImportCompanyName);
		}

		private void GroupDone(DbXmlTask task)
		{
			// A null task leaves RootGroupId unset.
			if (task != null)
				WriteToBlackBoard(task.GetVar("groupId", false));
		}

		private void SaveDone(params string[] messages)
		{
			// Needs at least two messages: the first becomes the left text and the second the
			// right.
			if (m_ResultItem != null && messages.Length > 1)
				m_ResultItem.InsertLeftRightText(messages[0], messages[1], true);
			// The group id is written whatever the number of messages.
			WriteToBlackBoard(createStationsControl1.m_GroupId);
		}

		private void WriteToBlackBoard(object value)
		{
			if (m_Blackboard != null && !m_Blackboard.ContainsKey("RootGroupId"))
				m_Blackboard.Add("RootGroupId", value);
		}

		#endregion

		/// <summary>
		/// Vraci informaci o tom, zda je item 
		/// vyplnen.
		/// </summary>
		private bool IsFilled()
		{
			if (rdNothing.Checked)
				return true;

			// pokud je vybrana moznost import
			if (rdImport.Checked)
				return ImportFileExists();

			// pokud je vybrana moznost automaticke nastaveni
			if (rdAuto.Checked)
				return AutoSettingsFilled();

			// nic neni vybrano
			return false;
		}

		#region Events

		private void radio_CheckedChanged(object sender, EventArgs e)
		{
			// Chooses the branch by the Name set in the designer, so renaming a radio button makes
			// it fall through the switch.
			switch (((RadioButton)sender).Name)
			{
				case "rdAuto":
					grpImport.Enabled = false;
					grpAuto.Enabled = true;
					break;
				case "rdImport":
					grpImport.Enabled = true;
					grpAuto.Enabled = false;
					break;
				case "rdNothing":
					grpImport.Enabled = false;
					grpAuto.Enabled = false;
					break;
			}

			if (DataFilled != null)
				DataFilled(this, new DataFilledEventArgs(IsFilled()));
		}

		private void tbxPath_TextChanged(object sender, EventArgs e)
		{
			if (DataFilled != null)
				DataFilled(this, new DataFilledEventArgs(IsFilled()));
		}

		#endregion

		/// <summary>
		/// Testuje, zda jsou vyplneny zakladni informace automatickeho
		/// vytvoreni.
		/// </summary>
		private bool AutoSettingsFilled()
		{
			return createStationsControl1.Filled;
		}

		/// <summary>
		/// Kontroluje, zda se vybrany "import" soubor
		/// na disku nachazi.
		/// </summary>
		private bool ImportFileExists()
		{
			// An empty path is rejected before a FileInfo is built. Path text that FileInfo
			// refuses throws, the exception is swallowed, and the result is false.
			if (tbxImportPath.Text == "")
				return false;

			FileInfo file = null;
			try
			{
				file = new FileInfo(tbxImportPath.Text);
			}
			catch (Exception)
			{
			}
			return (file != null) && (file.Exists);
		}

		/// <summary>
		/// Otevre dialog pro vyber souboru.
		/// </summary>
		private void buttonImportChoose_Click(object sender, EventArgs e)
		{
			OpenFileDialog dialog = new OpenFileDialog();
			// Offers CSV, XML or any file. RestoreDirectory puts the current directory back after
			// the dialog closes.
			dialog.Filter = "CSV files (*.csv)|*.csv|XML files (*.xml)|*.xml|All files (*.*)|*.*";
			dialog.RestoreDirectory = true;
			if (dialog.ShowDialog() == DialogResult.OK)
			{
				tbxImportPath.Text = dialog.FileName;
			}
		}

		#region Component Designer generated code

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private IContainer components;

		#region Window components

		private void InitializeComponent()
		{
			this.rdNothing = new System.Windows.Forms.RadioButton();
			this.grpImport = new System.Windows.Forms.GroupBox();
			this.rdNewOnly = new System.Windows.Forms.RadioButton();
			this.rdRemoveOld = new System.Windows.Forms.RadioButton();
			this.m_CbxAssignToPort = new System.Windows.Forms.CheckBox();
			this.label3 = new System.Windows.Forms.Label();
			this.btnImport = new System.Windows.Forms.Button();
			this.tbxImportPath = new System.Windows.Forms.TextBox();
			this.rdImport = new System.Windows.Forms.RadioButton();
			this.rdAuto = new System.Windows.Forms.RadioButton();
			this.grpAuto = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.createStationsControl1 = new AdminAPI.CC.Wizards.WizardItems.CreateStationsControl();
			this.grpImport.SuspendLayout();
			this.grpAuto.SuspendLayout();
			this.SuspendLayout();
			// 
			// rdNothing
			// 
			this.rdNothing.AutoSize = true;
			this.rdNothing.Checked = true;
			this.rdNothing.Location = new System.Drawing.Point(6, 298);
			this.rdNothing.Name = "rdNothing";
			this.rdNothing.Size = new System.Drawing.Size(96, 17);
			this.rdNothing.TabIndex = 11;
			this.rdNothing.TabStop = true;
			this.rdNothing.Tag = "CC_WIZARD_NOTHING";
			this.rdNothing.Text = "Nic nezakladat";
			this.rdNothing.UseVisualStyleBackColor = true;
			this.rdNothing.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
			// 
			// grpImport
			// 
			this.grpImport.Controls.Add(this.rdNewOnly);
			this.grpImport.Controls.Add(this.rdRemoveOld);
			this.grpImport.Controls.Add(this.m_CbxAssignToPort);
			this.grpImport.Controls.Add(this.label3);
			this.grpImport.Controls.Add(this.btnImport);
			this.grpImport.Controls.Add(this.tbxImportPath);
			this.grpImport.Enabled = false;
			this.grpImport.Location = new System.Drawing.Point(3, 188);
			this.grpImport.Name = "grpImport";
			this.grpImport.Size = new System.Drawing.Size(335, 105);
			this.grpImport.TabIndex = 10;
			this.grpImport.TabStop = false;
			// 
			// rdNewOnly
			// 
			this.rdNewOnly.AutoSize = true;
			this.rdNewOnly.Location = new System.Drawing.Point(9, 60);
			this.rdNewOnly.Name = "rdNewOnly";
			this.rdNewOnly.Size = new System.Drawing.Size(81, 17);
			this.rdNewOnly.TabIndex = 25;
			this.rdNewOnly.Tag = "IMPORT_CP_ADDNEWONLY";
			this.rdNewOnly.Text = "pouze nove";
			this.rdNewOnly.UseVisualStyleBackColor = true;
			// 
			// rdRemoveOld
			// 
			this.rdRemoveOld.AutoSize = true;
			this.rdRemoveOld.Checked = true;
			this.rdRemoveOld.Location = new System.Drawing.Point(9, 38);
			this.rdRemoveOld.Name = "rdRemoveOld";
			this.rdRemoveOld.Size = new System.Drawing.Size(162, 17);
			this.rdRemoveOld.TabIndex = 24;
			this.rdRemoveOld.TabStop = true;
			this.rdRemoveOld.Tag = "IMPORT_CP_ADDNEWREMOVEOLD";
			this.rdRemoveOld.Text = "pridat nove odebrat smazane";
			this.rdRemoveOld.UseVisualStyleBackColor = true;
			// 
			// m_CbxAssignToPort
			// 
			this.m_CbxAssignToPort.AutoSize = true;
			this.m_CbxAssignToPort.Location = new System.Drawing.Point(9, 82);
			this.m_CbxAssignToPort.Name = "m_CbxAssignToPort";
			this.m_CbxAssignToPort.Size = new System.Drawing.Size(90, 17);
			this.m_CbxAssignToPort.TabIndex = 23;
			this.m_CbxAssignToPort.Tag = "IMPORT_CP_ASSIGNPORT";
			this.m_CbxAssignToPort.Text = "priraditNaPort";
			this.m_CbxAssignToPort.UseVisualStyleBackColor = true;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(6, 17);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(34, 13);
			this.label3.TabIndex = 13;
			this.label3.Tag = "COMMON_PATH";
			this.label3.Text = "Cesta";
			// 
			// btnImport
			// 
			this.btnImport.Location = new System.Drawing.Point(254, 11);
			this.btnImport.Name = "btnImport";
			this.btnImport.Size = new System.Drawing.Size(75, 23);
			this.btnImport.TabIndex = 1;
			this.btnImport.Tag = "COMMON_CHOOSE";
			this.btnImport.Text = "Vybrat";
			this.btnImport.UseVisualStyleBackColor = true;
			this.btnImport.Click += new System.EventHandler(this.buttonImportChoose_Click);
			// 
			// tbxImportPath
			// 
			this.tbxImportPath.Location = new System.Drawing.Point(46, 13);
			this.tbxImportPath.Name = "tbxImportPath";
			this.tbxImportPath.Size = new System.Drawing.Size(202, 20);
			this.tbxImportPath.TabIndex = 0;
			this.tbxImportPath.TextChanged += new System.EventHandler(this.tbxPath_TextChanged);
			// 
			// rdImport
			// 
			this.rdImport.AutoSize = true;
			this.rdImport.Location = new System.Drawing.Point(6, 176);
			this.rdImport.Name = "rdImport";
			this.rdImport.Size = new System.Drawing.Size(54, 17);
			this.rdImport.TabIndex = 9;
			this.rdImport.Tag = "CC_WIZARD_IMPORT";
			this.rdImport.Text = "Import";
			this.rdImport.UseVisualStyleBackColor = true;
			this.rdImport.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
			// 
			// rdAuto
			// 
			this.rdAuto.AutoSize = true;
			this.rdAuto.Location = new System.Drawing.Point(6, 25);
			this.rdAuto.Name = "rdAuto";
			this.rdAuto.Size = new System.Drawing.Size(47, 17);
			this.rdAuto.TabIndex = 7;
			this.rdAuto.Tag = "CC_WIZARD_AUTOSETUP";
			this.rdAuto.Text = "Auto";
			this.rdAuto.UseVisualStyleBackColor = true;
			this.rdAuto.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
			// 
			// grpAuto
			// 
			this.grpAuto.Controls.Add(this.createStationsControl1);
			this.grpAuto.Enabled = false;
			this.grpAuto.Location = new System.Drawing.Point(3, 37);
			this.grpAuto.Name = "grpAuto";
			this.grpAuto.Size = new System.Drawing.Size(335, 136);
			this.grpAuto.TabIndex = 12;
			this.grpAuto.TabStop = false;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label1.Location = new System.Drawing.Point(0, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(250, 13);
			this.label1.TabIndex = 13;
			this.label1.Tag = "WIZITEM_STATIONSSETTINGS_HEADER";
			this.label1.Text = "WIZITEM_STATIONSSETTINGS_HEADER";
			// 
			// createStationsControl1
			// 
			this.createStationsControl1.GroupNameTag = "WIZITEM_CSC_GROUPNAME";
			this.createStationsControl1.Location = new System.Drawing.Point(2, 9);
			this.createStationsControl1.Name = "createStationsControl1";
			this.createStationsControl1.Size = new System.Drawing.Size(327, 121);
			this.createStationsControl1.TabIndex = 0;
			// 
			// StationsSettings
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.rdAuto);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.grpAuto);
			this.Controls.Add(this.rdImport);
			this.Controls.Add(this.grpImport);
			this.Controls.Add(this.rdNothing);
			this.Name = "StationsSettings";
			this.Size = new System.Drawing.Size(350, 318);
			this.grpImport.ResumeLayout(false);
			this.grpImport.PerformLayout();
			this.grpAuto.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		#endregion

		#region IWizardItem Members
		/// <summary>
		/// Explicit interface members that forward to the control's own Show and Hide.
		/// </summary>
		void IWizardItem.Show()
		{
			this.Show();
		}

		void IWizardItem.Hide()
		{
			this.Hide();
		}
		#endregion
	}
}
