/*
 * Splits the station screen into StationsList on the left and StationsProp on the right, with
 * StationsProp registered as the list's child view. The station chosen in the list therefore
 * drives what the right side loads. StationsProp reads the station row, the DSS1 and SIP terminals
 * and the ports. It binds the contact text box, hands port, stack, terminal and active controls to
 * one CCAssignOwnerPort, and nests StationProfilesList for the profiles.
 */
using System.Drawing;
using System.Windows.Forms;
using Wrapper;

namespace AdminAPI.CC.Stations
{
	/// <summary>
	/// Stations of one class ("NORMAL", "SIP", "EXTERNAL", "EMAIL"; all when the parameter is
	/// null): the list on the left, the selected station's owner port, contact and profiles on the
	/// right.
	/// </summary>
	public class StationsMain : DbBasicView
	{
		private System.ComponentModel.IContainer components = null;
		private SplitContainer splitContainer1;
		private StationsList stationsList1;
		private StationsProp stationsProp1;

		public StationsMain()
		{
			InitializeComponent();
			// The properties panel hangs under the list, not under this view, so it receives
			// StationId from the list.
			stationsList1.AddChildView(stationsProp1);
		}

		public override void Init()
		{
			// The station class and jump target are handed to the list before base.Init runs.
			stationsList1.SetParameter(m_Parameter);
			stationsList1.SetJumpParameter(m_JumpParameter);
			base.Init();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			splitContainer1 = new SplitContainer();
			stationsList1 = new StationsList();
			stationsProp1 = new StationsProp();
			splitContainer1.Panel1.SuspendLayout();
			splitContainer1.Panel2.SuspendLayout();
			splitContainer1.SuspendLayout();
			SuspendLayout();
			splitContainer1.Dock = DockStyle.Fill;
			splitContainer1.FixedPanel = FixedPanel.Panel1;
			splitContainer1.Name = "splitContainer1";
			splitContainer1.Panel1.Controls.Add(stationsList1);
			splitContainer1.Panel2.Controls.Add(stationsProp1);
			splitContainer1.Size = new Size(604, 474);
			splitContainer1.SplitterDistance = 201;
			stationsList1.Dock = DockStyle.Fill;
			stationsList1.Name = "stationsList1";
			stationsProp1.AutoScroll = true;
			stationsProp1.Dock = DockStyle.Fill;
			stationsProp1.Name = "stationsProp1";
			AutoScaleDimensions = new SizeF(6F, 13F);
			Controls.Add(splitContainer1);
			Name = "StationsMain";
			Size = new Size(604, 474);
			splitContainer1.Panel1.ResumeLayout(false);
			splitContainer1.Panel2.ResumeLayout(false);
			splitContainer1.ResumeLayout(false);
			ResumeLayout(false);
		}
	}

	/// <summary>
	/// One station: its contact, the port (and terminal) that owns it, whether it is the active
	/// station there, and its profiles.
	/// </summary>
	public class StationsProp : DbBasicView
	{
		private System.ComponentModel.IContainer components = null;
		private Label lblContact, lblPort, lblStackCaption, lblStack, lblTerminal, lblActive, lblProfiles;
		private TextBox tbxContact;
		private ComboBox cmbPort, cmbTerminal;
		private CheckBox chkActive;
		private StationProfilesList stationProfilesList1;

		public StationsProp()
		{
			InitializeComponent();
			AddChildView(stationProfilesList1);
		}

		public override void Init()
		{
			// Par(StationId) in the next read limits it to the station selected in the list.
			AddProvidedParFromParent("StationId", "UserId", "PropertiesId");
			int st = AddNeededPar("CCT_STATIONS", "Par(StationId)", "Name,Contact_pInfo,StationClass,Owner_TerminalId,Owner_Order,Owner_PortId");
			int dss = AddNeededPar("DSS1T_TERMINALS", "", "Name", null, "Name");
			int sip = AddNeededPar("SIP_TERMINALS", "", "Aor_VirtAddr,Aor_User", null, "Aor_User");
			int ports = AddNeededPar("CCT_PORTS", "", "Name,StackId", null, "Name");
			SetVisiblePar("StationId");
			Assign(tbxContact, lblContact, st, "Contact_pInfo");
			// The port, stack, terminal and active controls, together with the four read handles,
			// go into one assign object, so they are filled and handled together.
			AddAssign(new CCAssignOwnerPort(this, lblPort, cmbPort, lblStackCaption, lblStack, lblTerminal, cmbTerminal,
				chkActive, lblActive, st, dss, sip, ports));
			base.Init();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds an auto-sized label at a fixed point, with the tag as its text key; lblStack gets
		/// no tag and empty text because it sits in the value column at x=120.
		/// </summary>
		private static Label NewLabel(string name, string tag, string text, int x, int y)
		{
			Label l = new Label();
			l.AutoSize = true;
			l.Location = new Point(x, y);
			l.Name = name;
			l.Tag = tag;
			l.Text = text;
			return l;
		}

		private void InitializeComponent()
		{
			lblContact = NewLabel("lblContact", "STATIONS_CONTACT", "Contact", 6, 12);
			lblPort = NewLabel("lblPort", "STATIONS_PORT", "Port", 6, 42);
			lblStackCaption = NewLabel("lblStackCaption", "STATIONS_STACK", "Stack", 6, 72);
			lblStack = NewLabel("lblStack", null, "", 120, 72);
			lblTerminal = NewLabel("lblTerminal", "STATIONS_TERMINAL", "Terminal", 6, 102);
			lblActive = NewLabel("lblActive", "STATIONS_ACTIVE", "Active", 6, 132);
			lblProfiles = NewLabel("lblProfiles", "STATIONS_PROFILES", "Profiles", 6, 162);
			tbxContact = new TextBox();
			cmbPort = new ComboBox();
			cmbTerminal = new ComboBox();
			chkActive = new CheckBox();
			stationProfilesList1 = new StationProfilesList();
			SuspendLayout();
			tbxContact.Location = new Point(120, 9);
			tbxContact.Name = "tbxContact";
			tbxContact.Size = new Size(220, 20);
			cmbPort.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbPort.Location = new Point(120, 39);
			cmbPort.Name = "cmbPort";
			cmbPort.Size = new Size(220, 21);
			cmbTerminal.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbTerminal.Location = new Point(120, 99);
			cmbTerminal.Name = "cmbTerminal";
			cmbTerminal.Size = new Size(220, 21);
			chkActive.Location = new Point(120, 129);
			chkActive.Name = "chkActive";
			chkActive.Size = new Size(20, 20);
			stationProfilesList1.Location = new Point(120, 162);
			stationProfilesList1.Name = "stationProfilesList1";
			stationProfilesList1.Size = new Size(220, 150);
			AutoScaleDimensions = new SizeF(6F, 13F);
			Controls.AddRange(new Control[] { lblContact, lblPort, lblStackCaption, lblStack, lblTerminal, lblActive, lblProfiles,
				tbxContact, cmbPort, cmbTerminal, chkActive, stationProfilesList1 });
			Name = "StationsProp";
			Size = new Size(400, 474);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
