/*
 * Collects optional mail-server settings on a wizard page and, once processed, creates an SMTP
 * port and fills in its account record. Ticking or unticking the checkbox enables or disables the
 * fields. The checkbox and each text box raise DataFilled with the current filled state. GetNext
 * runs Process itself when AutoProcess is set, then returns m_RouterItem. Process hands a callback
 * to InsertPort. That callback, PortDone, finds the SMTP_ACCOUNTS row by the port address it
 * receives, copies the field values into it and reports OK or error to m_ResultItem.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Wrapper;
using AdminAPI.CC.Add;

namespace AdminAPI.CC.Wizards.WizardItems
{
	/// <summary>
	/// Wizard page of the mail server: with "use a mail server" ticked, Process adds an SMTP port
	/// and writes the server, port, address and login into its SMTP_ACCOUNTS row. Leads on to the
	/// router page.
	/// </summary>
	public class SMTPSettings : UserControl, IWizardItem
	{
		private DbAccessor m_Accessor;
		private Dictionary<string, object> m_Blackboard;
		/// <summary>
		/// Set from outside; GetNext returns it as it is, null included.
		/// </summary>
		public IWizardItem m_RouterItem = null;
		/// <summary>
		/// Optional; PortDone adds its outcome line only when this is set.
		/// </summary>
		public ResultItem m_ResultItem = null;
		private IWizardItem m_Previous = null;
		private bool m_AutoProcess = false;
		/// <summary>
		/// Set by the first Process that goes ahead and never reset, so repeated Next clicks or
		/// Process calls insert at most one port.
		/// </summary>
		private bool processed = false;

		private CheckBox cbxUse;
		private TextBox tbxServer, tbxEmail, tbxUser, tbxPassword;
		private NumericUpDown numPort;

		public event EventHandler<DataFilledEventArgs> DataFilled;

		public SMTPSettings(DbAccessor accessor, Dictionary<string, object> blackboard)
		{
			m_Accessor = accessor;
			m_Blackboard = blackboard;
			Size = new Size(420, 200);
			Label header = new Label();
			header.Tag = "WIZITEM_SMTPSETTINGS_HEADER";
			header.Font = new Font(Font, FontStyle.Bold);
			header.SetBounds(0, 0, 400, 16);
			cbxUse = new CheckBox();
			cbxUse.Tag = "WIZITEM_SMTPSETTINGS_USE";
			cbxUse.SetBounds(0, 22, 400, 18);
			Controls.Add(header);
			Controls.Add(cbxUse);
			tbxServer = AddField("WIZITEM_SMTPSETTINGS_SERVER", 46);
			numPort = new NumericUpDown();
			numPort.Maximum = 65535;
			numPort.Minimum = 1;
			numPort.Value = 25;
			AddField("WIZITEM_SMTPSETTINGS_PORT", 72, numPort);
			tbxEmail = AddField("WIZITEM_SMTPSETTINGS_EMAIL", 98);
			tbxUser = AddField("WIZITEM_SMTPSETTINGS_USER", 124);
			tbxPassword = AddField("WIZITEM_SMTPSETTINGS_PASSWORD", 150);
			tbxPassword.UseSystemPasswordChar = true;
			// IsFilled depends on the checkbox, so toggling it must both update the enabled state
			// and report the filled state again.
			cbxUse.CheckedChanged += delegate { EnableFields(); OnDataChanged(); };
			// Applies the initial unchecked state, so the fields start disabled.
			EnableFields();
			CommonUtils.National.SetTexts(this);
			// Stays hidden until the wizard calls IWizardItem.Show.
			Hide();
		}

		/// <summary>
		/// Only text boxes get the change handler; the port control goes through the other
		/// overload, so changing it raises nothing.
		/// </summary>
		private TextBox AddField(string tag, int top)
		{
			TextBox box = new TextBox();
			AddField(tag, top, box);
			box.TextChanged += delegate { OnDataChanged(); };
			return box;
		}

		private void AddField(string tag, int top, Control control)
		{
			Label label = new Label();
			label.Tag = tag;
			label.SetBounds(16, top + 3, 140, 16);
			// The caption is 140 wide at x=16 and ends at 156, so the field starts at x=160; the
			// caption sits 3 pixels lower to line up with the field's text.
			control.SetBounds(160, top, 200, 20);
			Controls.Add(label);
			Controls.Add(control);
		}

		private void EnableFields()
		{
			tbxServer.Enabled = numPort.Enabled = tbxEmail.Enabled = tbxUser.Enabled = tbxPassword.Enabled = cbxUse.Checked;
		}

		private void OnDataChanged()
		{
			// Copying to a local keeps a handler removed between the check and the call from
			// causing a null invocation.
			EventHandler<DataFilledEventArgs> del = DataFilled;
			if (del != null)
				del(this, new DataFilledEventArgs(IsFilled()));
		}

		/// <summary>
		/// Without a mail server the page is filled; with one it needs the server and the address.
		/// </summary>
		private bool IsFilled()
		{
			// For example, ticked with server "smtp" and an empty address gives false, while
			// unticked gives true whatever the fields hold.
			return !cbxUse.Checked || (tbxServer.Text.Length > 0 && tbxEmail.Text.Length > 0);
		}

		public bool AutoProcess
		{
			get { return m_AutoProcess; }
			set { m_AutoProcess = value; }
		}

		#region IWizardItem Members

		public bool Filled
		{
			get { return IsFilled(); }
		}

		public WizardButtons Buttons
		{
			get { return WizardButtons.PrevNextCancel; }
		}

		void IWizardItem.Show()
		{
			Show();
		}

		void IWizardItem.Hide()
		{
			Hide();
		}

		public IWizardItem GetNext()
		{
			// With AutoProcess off, nothing here calls Process.
			if (m_AutoProcess)
				Process();
			return m_RouterItem;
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
			// Unticked, no port is created and PortDone never runs, so no result line is added
			// either.
			if (processed || !cbxUse.Checked)
				return;
			processed = true;
			// Locks the fields once processing starts, so the values PortDone copies are the ones
			// that were there when Next was pressed.
			Enabled = false;
			new CCAddDbPort(m_Accessor).InsertPort("SMTP", "", AdminAPI.CC.Common.StackType.Smtp, null,
				new CCAddDbPort.InsertPortDone(PortDone));
		}

		/// <summary>
		/// InsertPort gave the port its SMTP_ACCOUNTS record: the page's values are written into it.
		/// </summary>
		private void PortDone(decimal virt_addr)
		{
			// The address goes into the filter text, e.g. 12 gives "PortId=12". Only the first
			// matching row is written.
			System.Data.DataRow[] rows = m_Accessor.GetTable("SMTP_ACCOUNTS").Select("PortId=" + virt_addr);
			if (rows.Length > 0)
			{
				rows[0]["ServerAddr"] = tbxServer.Text;
				rows[0]["Port"] = numPort.Value;
				rows[0]["Email"] = tbxEmail.Text;
				rows[0]["Username"] = tbxUser.Text;
				rows[0]["Password"] = tbxPassword.Text;
			}
			// The outcome is OK when a row was found and filled, and error otherwise.
			if (m_ResultItem != null)
				m_ResultItem.InsertLeftRightText("WIZITEM_SMTPSETTINGS_DONE", rows.Length > 0 ? "COMMON_OK" : "COMMON_ERROR", true);
		}

		#endregion
	}
}
