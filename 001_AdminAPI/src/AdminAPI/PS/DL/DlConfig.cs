/*
 * Edits one port's layer-1 line configuration: interface type, NT/TE and bus mode, channel mask,
 * deactivation, and slip and BER error thresholds. Init binds each form control to a column of the
 * row picked by Table and Par through the base view's Assign and AddAssign helpers. SetControls
 * then reshapes the form for the interface type read from ItfType, enabling or forcing controls
 * and switching the visible tab page. The m_Change flag keeps SetControls idle until Init has
 * finished and stops it re-entering itself. Each completed pass raises ValueChanged, and the
 * nested BER editor shows stored values scaled by a divisor chosen per interface type.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;
using System.Runtime.CompilerServices;

namespace AdminAPI.PS.DL
{
	public class DlConfig : Wrapper.DbBasicView
	{
		/// <summary>
		/// Id returned by AddNeededPar in Init; every binding passes it so all columns come from
		/// the same row.
		/// </summary>
		int m_Cfg = 0;

		/// <summary>
		/// Starts true so that radio and ItfType events fired before Init finishes cannot run
		/// SetControls; SetControls also sets it for its own pass, so the Checked writes it makes
		/// do not start a nested pass.
		/// </summary>
		bool m_Change = true;

		Wrapper.DbAssignRadioButton ItfMode;
		Wrapper.DbAssignRadioButton BusMode;
		Wrapper.DbAssignEnumControl ItfType;
		Wrapper.DbAssignBitEdit ChannelMask;
		private Wrapper.DbAssignCheckBox m_L1Deactive;
		private Wrapper.DbAssignCheckBox m_L1ForceActive;
		private Wrapper.DbAssignCheckBox m_L1AsError;
		private Wrapper.DbAssignNumericUpDown m_L1Tout;
		private Wrapper.DbAssignCheckBox m_BerCheck;
		private DbAssignDlBer m_BerPoor;
		private DbAssignDlBer m_BerGood;

		private Wrapper.DbAssignCheckBox m_SlipCheck;
		Wrapper.DbAssignNumericUpDown m_SlipPoor;
		Wrapper.DbAssignNumericUpDown m_SlipGood;

		/// <summary>
		/// Table, Par and Member are read only in Init, so they must be set before it runs.
		/// </summary>
		string m_Table = "";
		string m_Par = "PortId";
		/// <summary>
		/// Prefix added to every column name, e.g. "DlCfg_" + "ChanMask" gives "DlCfg_ChanMask".
		/// </summary>
		string m_Member = "DlCfg_";

		/// <summary>
		/// Recomputed on every SetControls pass; they decide whether the BER and slip "as error"
		/// boxes can stay checked.
		/// </summary>
		bool m_BerAvailable = true;
		bool m_SlipAvailable = true;

		/// <summary>
		/// Last interface type seen; while it is "" SetControls does nothing.
		/// </summary>
		string m_Itf = "";

		private System.ComponentModel.IContainer components;

		public DlConfig()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		private event System.EventHandler et;

		/// <summary>
		/// Custom accessors, synchronized on the instance, over the private et delegate raised by
		/// ValueChangedEvent.
		/// </summary>
		public event System.EventHandler ValueChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				et += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				et -= value;
			}
		}

		public string Table
		{
			get { return m_Table; }
			set { m_Table = value; }
		}

		public string Par
		{
			get { return m_Par; }
			set { m_Par = value; }
		}

		public string Member
		{
			get { return m_Member; }
			set { m_Member = value; }
		}

		/// <summary>
		/// Order matters: m_Cfg must exist before any Assign, and m_Change is cleared only after
		/// all bindings exist, because SetControls touches them without null checks. The final call
		/// reads the current interface type and runs SetControls only if that type is not empty.
		/// </summary>
		public override void Init()
		{
			m_Cfg = AddNeededPar(m_Table, "Par(" + m_Par + ")", "");
			// A one-pixel item size with flat buttons hides the tab headers, so the pages act as
			// panels switched only by SelectTab.
			L1CfgTab.ItemSize = new Size(0, 1);
			L1CfgTab.Appearance = TabAppearance.FlatButtons;
			L1CfgTab.Alignment = TabAlignment.Top;
			ItfType = Assign(ItfTypeTextBox, ItfTypeLabel, m_Cfg, m_Member + "ConfigFlags_Itf", "DL_CONFIG_ITF_");
			ItfType.ValueChanged += new Wrapper.WrapperObjectDel(ItfType_ValueChaged);

			ItfMode = new Wrapper.DbAssignRadioButton(this, ItfModeGroupBox, m_Cfg, m_Member + "ConfigFlags_NT");
			ItfMode.Add(NTradioButton, true);
			ItfMode.Add(TEradioButton, false);
			AddAssign(ItfMode);

			BusMode = new Wrapper.DbAssignRadioButton(this, BusModeGroupBox, m_Cfg, m_Member + "ConfigFlags_MPT");
			BusMode.Add(MPTradioButton, true);
			BusMode.Add(PPTradioButton, false);
			AddAssign(BusMode);

			ChannelMask = Assign(ChannelBitEdit, ChannelBox, m_Cfg, m_Member + "ChanMask");

			// PRI
			Assign(cbPriCrc, lbPriCrc, m_Cfg, m_Member + "ConfigFlags_CRC");
			Assign(cbPriLongHaul, lbPriLongHaul, m_Cfg, m_Member + "ConfigFlags_LONG_HAUL");

			// BRIE
			Assign(cbBriNtExtendedBus, lbBriNtExtendedBus, m_Cfg, m_Member + "ConfigFlags_EXT_BUS");
			// The BRI NT and BRI TE multiframe boxes are bound to the same column; only the page
			// matching the interface is visible.
			Assign(cbBriNtMultiFrame, lbBriNtMultiframe, m_Cfg, m_Member + "ConfigFlags_MULTIFRAME");

			// BRIT
			Assign(cbBriTeMultiFrame, lbBriTeMultiframe, m_Cfg, m_Member + "ConfigFlags_MULTIFRAME");
			Assign(cbBriTePriority10, lbBriTePriority10, m_Cfg, m_Member + "ConfigFlags_PRIORITY_10");

			m_L1Deactive = Assign(cbL1Deactivate, lbL1Deactivate, m_Cfg, m_Member + "ConfigFlags_DEACTIVATE_ON");
			m_L1ForceActive = Assign(cbForceActive, lbL1ForceActive, m_Cfg, m_Member + "ConfigFlags_FORCE_ACTIVE");
			m_L1Tout = Assign(nudL1DeactivateTout, lbL1DeactivateTout, m_Cfg, m_Member + "DeactivateTout", new decimal(1));
			m_L1AsError = Assign(cbL1DeactiveError, lbL1DeactiveError, m_Cfg, m_Member + "ConfigFlags_DEACTIVE_AS_ERROR");

			m_SlipCheck = Assign(cbSlipError, lbSlipAsError, m_Cfg, m_Member + "ConfigFlags_SLIP_AS_ERROR");
			m_SlipPoor = Assign(nudSlipPoor, lbSlipPoor, m_Cfg, m_Member + "SlipErrLevel", new decimal(1));
			m_SlipGood = Assign(nudSlipGood, lbSlipGood, m_Cfg, m_Member + "SlipOkLevel", new decimal(1));

			m_BerCheck = Assign(cbBerError, lbBerError, m_Cfg, m_Member + "ConfigFlags_BER_AS_ERROR");
			m_BerPoor = new DbAssignDlBer(this, tbBerPoor, lbBerPoor, m_Cfg, m_Member + "BerErrLevel");
			AddAssign(m_BerPoor);
			m_BerGood = new DbAssignDlBer(this, tbBerGood, lbBerGood, m_Cfg, m_Member + "BerOkLevel");
			AddAssign(m_BerGood);

			m_Change = false;
			SetControls();
			ItfType_ValueChaged(null);
		}

		/// <summary>
		/// False when the radio button has not been created yet.
		/// </summary>
		public bool NT
		{
			get
			{
				if (NTradioButton == null) return false;
				return NTradioButton.Checked;
			}
		}

		public bool MPT
		{
			get
			{
				if (MPTradioButton == null) return false;
				return MPTradioButton.Checked;
			}
		}

		public string Itf
		{
			get { return m_Itf; }
		}

		/// <summary>
		/// Turning deactivation on enables its timeout and disables and clears both "deactive as
		/// error" and "force active", so neither can be set together with it.
		/// </summary>
		void SetL1Controls()
		{
			if (m_L1Tout == null) return;
			if (m_L1AsError == null) return;
			if (m_L1ForceActive == null) return;
			try
			{
				m_L1Tout.Enabled = cbL1Deactivate.Checked;
				m_L1AsError.Enabled = !cbL1Deactivate.Checked;
				m_L1ForceActive.Enabled = !cbL1Deactivate.Checked;
				if (cbL1Deactivate.Checked && cbL1DeactiveError.Checked)
				{
					cbL1DeactiveError.Checked = false;
				}
				if ((cbL1Deactivate.Checked) && (cbForceActive.Checked))
				{
					cbForceActive.Checked = false;
				}
			}
			catch
			{
			}
		}

		void SetSlipControls()
		{
			if (m_SlipGood == null) return;
			if (m_SlipPoor == null) return;
			m_SlipPoor.Enabled = cbSlipError.Checked;
			m_SlipGood.Enabled = cbSlipError.Checked;
		}

		void SetBerControls()
		{
			if (m_BerGood == null) return;
			if (m_BerPoor == null) return;
			m_BerPoor.Enabled = cbBerError.Checked;
			m_BerGood.Enabled = cbBerError.Checked;
		}

		/// <summary>
		/// Any failure while reading the selection leaves the type as "", and SetControls runs only
		/// when the type actually changes, so repeated events with the same type are ignored.
		/// </summary>
		void ItfType_ValueChaged(object value)
		{
			string interfType = "";
			if (ItfType != null)
			{
				try
				{
					interfType = ItfType.GetSelectedValue().ToString();
				}
				catch
				{
				}
			}
			if (interfType != m_Itf)
			{
				m_Itf = interfType;
				SetControls();
			}
		}

		/// <summary>
		/// Unchecking a button raises this too; acting only on the newly checked one gives one pass
		/// per switch.
		/// </summary>
		void RadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if (((RadioButton)sender).Checked)
			{
				SetControls();
			}
		}

		/// <summary>
		/// The tab page indexes follow the order the pages were added: 0 Pri, 1 BriNt, 2 BriTe, 3
		/// Unkn.
		/// </summary>
		void SetControls()
		{
			if (m_Change) return;
			if (Itf == "") return;
			m_Change = true;
			switch (Itf)
			{
				case "S0":
					ItfMode.Enabled = true;
					BusMode.Enabled = true;
					ChannelMask.Enabled = true;
					m_L1Deactive.Enabled = true;
					// Keeps only bits 0 and 1, e.g. a mask of 0xF becomes 3, before the editor
					// shrinks to two bits.
					ChannelBitEdit.Value &= 3;
					ChannelBitEdit.BitCount = 2;
					m_BerAvailable = true;
					// In TE mode the BriTe page is shown and slip checking is allowed; in NT mode
					// it is BriNt and slip checking is cleared.
					if (!NT)
					{
						L1CfgTab.SelectTab(2);
						m_SlipAvailable = true;
					}
					else
					{
						L1CfgTab.SelectTab(1);
						m_SlipAvailable = false;
					}
					break;
				case "E1":
					ItfMode.Enabled = true;
					BusMode.Enabled = false;
					ChannelMask.Enabled = true;
					m_L1Deactive.Enabled = true;
					// Clears bits 0 and 16, which are then shown read-only as "S" and "D", so they
					// can never be selected, e.g. 0x00010001 becomes 0.
					ChannelBitEdit.Value &= 0xFFFEFFFE;
					ChannelBitEdit.BitCount = 32;
					ChannelBitEdit[0].Label = "S";
					ChannelBitEdit[0].ReadOnly = true;
					ChannelBitEdit[16].Label = "D";
					ChannelBitEdit[16].ReadOnly = true;
					// E1 is forced to point-to-point with the bus-mode choice disabled.
					PPTradioButton.Checked = true;
					m_SlipAvailable = true;
					m_BerAvailable = true;
					L1CfgTab.SelectTab(0);
					break;
				case "UPN":
					ItfMode.Enabled = false;
					BusMode.Enabled = false;
					ChannelMask.Enabled = true;
					// UPN forces deactivation off and locks NT and point-to-point; unchecking
					// cbL1Deactivate also reruns SetL1Controls through its event.
					cbL1Deactivate.Checked = false;
					m_L1Deactive.Enabled = false;
					ChannelBitEdit.Value &= 3;
					ChannelBitEdit.BitCount = 2;
					PPTradioButton.Checked = true;
					NTradioButton.Checked = true;
					m_SlipAvailable = false;
					m_BerAvailable = true;
					L1CfgTab.SelectTab(3);
					break;
				default:
					// A zero bit count empties the channel editor; the L1 deactivation box keeps
					// whatever enabled state an earlier pass gave it.
					ChannelBitEdit.BitCount = 0;
					ItfMode.Enabled = false;
					BusMode.Enabled = false;
					ChannelMask.Enabled = false;
					m_SlipAvailable = false;
					m_BerAvailable = true;
					L1CfgTab.SelectTab(3);
					break;
			}
			// Both BER editors switch divisor here, so the same stored value can display
			// differently after the interface type changes.
			m_BerGood.Itf = Itf;
			m_BerPoor.Itf = Itf;
			m_BerCheck.Enabled = m_BerAvailable;
			if (!m_BerAvailable)
			{
				cbBerError.Checked = false;
			}

			// Clearing cbSlipError when slip is not available also disables the slip levels
			// through SetSlipControls, which runs again below.
			m_SlipCheck.Enabled = m_SlipAvailable;
			if (!m_SlipAvailable)
			{
				cbSlipError.Checked = false;
			}

			SetL1Controls();
			SetSlipControls();
			SetBerControls();
			// Cleared before raising the event so that handlers can start a new pass.
			m_Change = false;
			ValueChangedEvent();
		}

		void ValueChangedEvent()
		{
			if (et != null)
			{
				System.EventArgs e = new System.EventArgs();
				et(this, e);
			}
		}

		void SetAll_Click(object sender, EventArgs e)
		{
			ChannelBitEdit.SetAll();
		}

		void ResetAll_Click(object sender, EventArgs e)
		{
			ChannelBitEdit.ResetAll();
		}

		private void cbL1Deactivate_CheckedChanged(object sender, System.EventArgs e)
		{
			SetL1Controls();
		}

		private void cbSlipError_CheckedChanged(object sender, System.EventArgs e)
		{
			SetSlipControls();
		}

		private void cbBerError_CheckedChanged(object sender, System.EventArgs e)
		{
			SetBerControls();
		}

		/// <summary>
		/// A null type gets the E1 divisor, while an unknown string gets the S0/UPN one; the BER
		/// editor relies on the null case until its Itf is set.
		/// </summary>
		public static decimal GetBerDivisor(string Itf)
		{
			if (Itf == null) return 122880000;
			switch (Itf)
			{
				case "UPN":
				case "S0":
					return 7680000;
				case "E1":
					return 122880000;
				case "T1":
					return 92160000;
				default:
					return 7680000;
			}
		}

		/// <summary>
		/// Zero is written as "0"; other values use one decimal place in scientific form, e.g.
		/// 0.00012 gives "1.2e-4".
		/// </summary>
		public static string FormatBerNum(decimal d)
		{
			if (d == 0) return "0";
			return d.ToString("0.0e+0", CultureInfo.InvariantCulture);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Stores BER levels as raw numbers in the column and shows them as a ratio to the
		/// interface's divisor.
		/// </summary>
		class DbAssignDlBer : Wrapper.DbAssignNumericReal
		{
			decimal m_Divider;
			public DbAssignDlBer(Wrapper.DbBasicView view, Control control, Control caption, int par, string column)
				: base(view, control, caption, null, par, column, false)
			{
				m_Divider = DlConfig.GetBerDivisor(null);
			}

			public string Itf
			{
				set
				{
					m_Divider = DlConfig.GetBerDivisor(value);
				}
			}

			/// <summary>
			/// E.g. a stored 768 on S0 gives 768 / 7680000 = 0.0001, shown as "1.0e-4".
			/// </summary>
			protected override string FormatOutput(decimal d)
			{
				decimal dd = d / m_Divider;
				return DlConfig.FormatBerNum(dd);
			}

			/// <summary>
			/// Text is parsed with the invariant culture; a ratio of 1 or more is rejected,
			/// otherwise it is scaled up, e.g. "1e-4" on E1 stores 0.0001 × 122880000 = 12288.
			/// </summary>
			protected override bool FormatInput(string s, out decimal d)
			{
				double dd = Convert.ToDouble(s, CultureInfo.InvariantCulture);
				d = (decimal)dd;
				if (d >= 1)
				{
					return false;
				}
				d = d * m_Divider;
				return true;
			}
		}

		#region Designer-generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.pnPri = new System.Windows.Forms.Panel();
			this.cbPriLongHaul = new System.Windows.Forms.CheckBox();
			this.lbPriLongHaul = new System.Windows.Forms.Label();
			this.lbPriCrc = new System.Windows.Forms.Label();
			this.cbPriCrc = new System.Windows.Forms.CheckBox();
			this.cbForceActive = new System.Windows.Forms.CheckBox();
			this.lbL1ForceActive = new System.Windows.Forms.Label();
			this.pnBriNt = new System.Windows.Forms.Panel();
			this.cbBriNtExtendedBus = new System.Windows.Forms.CheckBox();
			this.lbBriNtExtendedBus = new System.Windows.Forms.Label();
			this.lbBriNtMultiframe = new System.Windows.Forms.Label();
			this.cbBriNtMultiFrame = new System.Windows.Forms.CheckBox();
			this.cbBriTePriority10 = new System.Windows.Forms.CheckBox();
			this.cbBriTeMultiFrame = new System.Windows.Forms.CheckBox();
			this.LineDescGroupBox = new System.Windows.Forms.GroupBox();
			this.tbBerPoor = new System.Windows.Forms.TextBox();
			this.tbBerGood = new System.Windows.Forms.TextBox();
			this.lbBerPoor = new System.Windows.Forms.Label();
			this.lbBerGood = new System.Windows.Forms.Label();
			this.cbBerError = new System.Windows.Forms.CheckBox();
			this.lbBerError = new System.Windows.Forms.Label();
			this.lbSlipPoor = new System.Windows.Forms.Label();
			this.nudSlipPoor = new System.Windows.Forms.NumericUpDown();
			this.lbSlipGood = new System.Windows.Forms.Label();
			this.nudSlipGood = new System.Windows.Forms.NumericUpDown();
			this.cbSlipError = new System.Windows.Forms.CheckBox();
			this.lbSlipAsError = new System.Windows.Forms.Label();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.ItfModeGroupBox = new System.Windows.Forms.GroupBox();
			this.NTradioButton = new System.Windows.Forms.RadioButton();
			this.TEradioButton = new System.Windows.Forms.RadioButton();
			this.BusModeGroupBox = new System.Windows.Forms.GroupBox();
			this.MPTradioButton = new System.Windows.Forms.RadioButton();
			this.PPTradioButton = new System.Windows.Forms.RadioButton();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.L1CfgTab = new System.Windows.Forms.TabControl();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.pnBriTe = new System.Windows.Forms.Panel();
			this.lbBriTePriority10 = new System.Windows.Forms.Label();
			this.lbBriTeMultiframe = new System.Windows.Forms.Label();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.nudL1DeactivateTout = new System.Windows.Forms.NumericUpDown();
			this.cbL1DeactiveError = new System.Windows.Forms.CheckBox();
			this.cbL1Deactivate = new System.Windows.Forms.CheckBox();
			this.lbL1DeactiveError = new System.Windows.Forms.Label();
			this.lbL1DeactivateTout = new System.Windows.Forms.Label();
			this.lbL1Deactivate = new System.Windows.Forms.Label();
			this.ItfTypeTextBox = new System.Windows.Forms.TextBox();
			this.ItfTypeLabel = new System.Windows.Forms.Label();
			this.ChannelBox = new System.Windows.Forms.GroupBox();
			this.ChannelBitEdit = new CommonUtils.BitEdit();
			this.ChannelMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.SetAll = new System.Windows.Forms.ToolStripMenuItem();
			this.ResetAll = new System.Windows.Forms.ToolStripMenuItem();
			this.pnPri.SuspendLayout();
			this.pnBriNt.SuspendLayout();
			this.LineDescGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudSlipPoor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudSlipGood)).BeginInit();
			this.tableLayoutPanel1.SuspendLayout();
			this.ItfModeGroupBox.SuspendLayout();
			this.BusModeGroupBox.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.L1CfgTab.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.tabPage4.SuspendLayout();
			this.pnBriTe.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudL1DeactivateTout)).BeginInit();
			this.ChannelBox.SuspendLayout();
			this.ChannelMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnPri
			// 
			this.pnPri.Controls.Add(this.cbPriLongHaul);
			this.pnPri.Controls.Add(this.lbPriLongHaul);
			this.pnPri.Controls.Add(this.lbPriCrc);
			this.pnPri.Controls.Add(this.cbPriCrc);
			this.pnPri.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnPri.Location = new System.Drawing.Point(3, 3);
			this.pnPri.Name = "pnPri";
			this.pnPri.Size = new System.Drawing.Size(280, 15);
			this.pnPri.TabIndex = 25;
			// 
			// cbPriLongHaul
			// 
			this.cbPriLongHaul.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cbPriLongHaul.AutoSize = true;
			this.cbPriLongHaul.Location = new System.Drawing.Point(264, 20);
			this.cbPriLongHaul.Name = "cbPriLongHaul";
			this.cbPriLongHaul.Size = new System.Drawing.Size(15, 14);
			this.cbPriLongHaul.TabIndex = 3;
			this.cbPriLongHaul.Tag = "";
			this.cbPriLongHaul.UseVisualStyleBackColor = true;
			// 
			// lbPriLongHaul
			// 
			this.lbPriLongHaul.AutoSize = true;
			this.lbPriLongHaul.Location = new System.Drawing.Point(0, 20);
			this.lbPriLongHaul.Name = "lbPriLongHaul";
			this.lbPriLongHaul.Size = new System.Drawing.Size(53, 13);
			this.lbPriLongHaul.TabIndex = 26;
			this.lbPriLongHaul.Tag = "DL_CONFIG_LONG_HAUL";
			this.lbPriLongHaul.Text = "LongHaul";
			// 
			// lbPriCrc
			// 
			this.lbPriCrc.AutoSize = true;
			this.lbPriCrc.Location = new System.Drawing.Point(0, 0);
			this.lbPriCrc.Name = "lbPriCrc";
			this.lbPriCrc.Size = new System.Drawing.Size(23, 13);
			this.lbPriCrc.TabIndex = 24;
			this.lbPriCrc.Tag = "DL_CONFIG_CRC";
			this.lbPriCrc.Text = "Crc";
			// 
			// cbPriCrc
			// 
			this.cbPriCrc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cbPriCrc.AutoSize = true;
			this.cbPriCrc.Location = new System.Drawing.Point(264, -1);
			this.cbPriCrc.Name = "cbPriCrc";
			this.cbPriCrc.Size = new System.Drawing.Size(15, 14);
			this.cbPriCrc.TabIndex = 1;
			this.cbPriCrc.Tag = "";
			this.cbPriCrc.UseVisualStyleBackColor = true;
			// 
			// cbForceActive
			// 
			this.cbForceActive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cbForceActive.AutoSize = true;
			this.cbForceActive.Location = new System.Drawing.Point(292, 317);
			this.cbForceActive.Name = "cbForceActive";
			this.cbForceActive.Size = new System.Drawing.Size(15, 14);
			this.cbForceActive.TabIndex = 28;
			this.cbForceActive.UseVisualStyleBackColor = true;
			// 
			// lbL1ForceActive
			// 
			this.lbL1ForceActive.AutoSize = true;
			this.lbL1ForceActive.Location = new System.Drawing.Point(10, 317);
			this.lbL1ForceActive.Name = "lbL1ForceActive";
			this.lbL1ForceActive.Size = new System.Drawing.Size(66, 13);
			this.lbL1ForceActive.TabIndex = 27;
			this.lbL1ForceActive.Tag = "DL_CONFIG_FORCE_ACTIVE";
			this.lbL1ForceActive.Text = "Force active";
			// 
			// pnBriNt
			// 
			this.pnBriNt.Controls.Add(this.cbBriNtExtendedBus);
			this.pnBriNt.Controls.Add(this.lbBriNtExtendedBus);
			this.pnBriNt.Controls.Add(this.lbBriNtMultiframe);
			this.pnBriNt.Controls.Add(this.cbBriNtMultiFrame);
			this.pnBriNt.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnBriNt.Location = new System.Drawing.Point(3, 3);
			this.pnBriNt.Name = "pnBriNt";
			this.pnBriNt.Size = new System.Drawing.Size(280, 15);
			this.pnBriNt.TabIndex = 24;
			// 
			// cbBriNtExtendedBus
			// 
			this.cbBriNtExtendedBus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cbBriNtExtendedBus.AutoSize = true;
			this.cbBriNtExtendedBus.Location = new System.Drawing.Point(264, 20);
			this.cbBriNtExtendedBus.Name = "cbBriNtExtendedBus";
			this.cbBriNtExtendedBus.Size = new System.Drawing.Size(15, 14);
			this.cbBriNtExtendedBus.TabIndex = 24;
			this.cbBriNtExtendedBus.Tag = "";
			this.cbBriNtExtendedBus.UseVisualStyleBackColor = true;
			// 
			// lbBriNtExtendedBus
			// 
			this.lbBriNtExtendedBus.AutoSize = true;
			this.lbBriNtExtendedBus.Location = new System.Drawing.Point(0, 20);
			this.lbBriNtExtendedBus.Name = "lbBriNtExtendedBus";
			this.lbBriNtExtendedBus.Size = new System.Drawing.Size(72, 13);
			this.lbBriNtExtendedBus.TabIndex = 24;
			this.lbBriNtExtendedBus.Tag = "DL_CONFIG_EXTENDED_BUS";
			this.lbBriNtExtendedBus.Text = "Extended bus";
			// 
			// lbBriNtMultiframe
			// 
			this.lbBriNtMultiframe.AutoSize = true;
			this.lbBriNtMultiframe.Location = new System.Drawing.Point(0, 0);
			this.lbBriNtMultiframe.Name = "lbBriNtMultiframe";
			this.lbBriNtMultiframe.Size = new System.Drawing.Size(58, 13);
			this.lbBriNtMultiframe.TabIndex = 0;
			this.lbBriNtMultiframe.Tag = "DL_CONFIG_MULTIFRAME";
			this.lbBriNtMultiframe.Text = "MultiFrame";
			// 
			// cbBriNtMultiFrame
			// 
			this.cbBriNtMultiFrame.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cbBriNtMultiFrame.AutoSize = true;
			this.cbBriNtMultiFrame.Location = new System.Drawing.Point(264, 0);
			this.cbBriNtMultiFrame.Name = "cbBriNtMultiFrame";
			this.cbBriNtMultiFrame.Size = new System.Drawing.Size(15, 14);
			this.cbBriNtMultiFrame.TabIndex = 23;
			this.cbBriNtMultiFrame.Tag = "";
			this.cbBriNtMultiFrame.UseVisualStyleBackColor = true;
			// 
			// cbBriTePriority10
			// 
			this.cbBriTePriority10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cbBriTePriority10.AutoSize = true;
			this.cbBriTePriority10.Location = new System.Drawing.Point(264, 20);
			this.cbBriTePriority10.Name = "cbBriTePriority10";
			this.cbBriTePriority10.Size = new System.Drawing.Size(15, 14);
			this.cbBriTePriority10.TabIndex = 26;
			this.cbBriTePriority10.Tag = "";
			this.cbBriTePriority10.UseVisualStyleBackColor = true;
			// 
			// cbBriTeMultiFrame
			// 
			this.cbBriTeMultiFrame.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cbBriTeMultiFrame.AutoSize = true;
			this.cbBriTeMultiFrame.Location = new System.Drawing.Point(264, 0);
			this.cbBriTeMultiFrame.Name = "cbBriTeMultiFrame";
			this.cbBriTeMultiFrame.Size = new System.Drawing.Size(15, 14);
			this.cbBriTeMultiFrame.TabIndex = 25;
			this.cbBriTeMultiFrame.Tag = "";
			this.cbBriTeMultiFrame.UseVisualStyleBackColor = true;
			// 
			// LineDescGroupBox
			// 
			this.LineDescGroupBox.Controls.Add(this.tbBerPoor);
			this.LineDescGroupBox.Controls.Add(this.tbBerGood);
			this.LineDescGroupBox.Controls.Add(this.lbBerPoor);
			this.LineDescGroupBox.Controls.Add(this.cbForceActive);
			this.LineDescGroupBox.Controls.Add(this.lbBerGood);
			this.LineDescGroupBox.Controls.Add(this.cbBerError);
			this.LineDescGroupBox.Controls.Add(this.lbBerError);
			this.LineDescGroupBox.Controls.Add(this.lbSlipPoor);
			this.LineDescGroupBox.Controls.Add(this.nudSlipPoor);
			this.LineDescGroupBox.Controls.Add(this.lbSlipGood);
			this.LineDescGroupBox.Controls.Add(this.nudSlipGood);
			this.LineDescGroupBox.Controls.Add(this.cbSlipError);
			this.LineDescGroupBox.Controls.Add(this.lbSlipAsError);
			this.LineDescGroupBox.Controls.Add(this.tableLayoutPanel1);
			this.LineDescGroupBox.Controls.Add(this.groupBox1);
			this.LineDescGroupBox.Controls.Add(this.nudL1DeactivateTout);
			this.LineDescGroupBox.Controls.Add(this.lbL1ForceActive);
			this.LineDescGroupBox.Controls.Add(this.cbL1DeactiveError);
			this.LineDescGroupBox.Controls.Add(this.cbL1Deactivate);
			this.LineDescGroupBox.Controls.Add(this.lbL1DeactiveError);
			this.LineDescGroupBox.Controls.Add(this.lbL1DeactivateTout);
			this.LineDescGroupBox.Controls.Add(this.lbL1Deactivate);
			this.LineDescGroupBox.Controls.Add(this.ItfTypeTextBox);
			this.LineDescGroupBox.Controls.Add(this.ItfTypeLabel);
			this.LineDescGroupBox.Controls.Add(this.ChannelBox);
			this.LineDescGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.LineDescGroupBox.Location = new System.Drawing.Point(0, 0);
			this.LineDescGroupBox.Name = "LineDescGroupBox";
			this.LineDescGroupBox.Size = new System.Drawing.Size(320, 485);
			this.LineDescGroupBox.TabIndex = 21;
			this.LineDescGroupBox.TabStop = false;
			this.LineDescGroupBox.Tag = "DL_CONFIG_BOX";
			this.LineDescGroupBox.Text = "LineBox";
			// 
			// tbBerPoor
			// 
			this.tbBerPoor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.tbBerPoor.Location = new System.Drawing.Point(187, 454);
			this.tbBerPoor.Name = "tbBerPoor";
			this.tbBerPoor.Size = new System.Drawing.Size(120, 20);
			this.tbBerPoor.TabIndex = 49;
			// 
			// tbBerGood
			// 
			this.tbBerGood.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.tbBerGood.Location = new System.Drawing.Point(187, 434);
			this.tbBerGood.Name = "tbBerGood";
			this.tbBerGood.Size = new System.Drawing.Size(120, 20);
			this.tbBerGood.TabIndex = 48;
			// 
			// lbBerPoor
			// 
			this.lbBerPoor.AutoSize = true;
			this.lbBerPoor.Location = new System.Drawing.Point(9, 457);
			this.lbBerPoor.Name = "lbBerPoor";
			this.lbBerPoor.Size = new System.Drawing.Size(57, 13);
			this.lbBerPoor.TabIndex = 46;
			this.lbBerPoor.Tag = "DL_CONFIG_BER_POOR_LEVEL";
			this.lbBerPoor.Text = "L1BerPoor";
			// 
			// lbBerGood
			// 
			this.lbBerGood.AutoSize = true;
			this.lbBerGood.Location = new System.Drawing.Point(10, 437);
			this.lbBerGood.Name = "lbBerGood";
			this.lbBerGood.Size = new System.Drawing.Size(68, 13);
			this.lbBerGood.TabIndex = 44;
			this.lbBerGood.Tag = "DL_CONFIG_BER_GOOD_LEVEL";
			this.lbBerGood.Text = "L1SBerGood";
			// 
			// cbBerError
			// 
			this.cbBerError.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cbBerError.AutoSize = true;
			this.cbBerError.Location = new System.Drawing.Point(292, 417);
			this.cbBerError.Name = "cbBerError";
			this.cbBerError.Size = new System.Drawing.Size(15, 14);
			this.cbBerError.TabIndex = 42;
			this.cbBerError.UseVisualStyleBackColor = true;
			this.cbBerError.CheckedChanged += new System.EventHandler(this.cbBerError_CheckedChanged);
			// 
			// lbBerError
			// 
			this.lbBerError.AutoSize = true;
			this.lbBerError.Location = new System.Drawing.Point(10, 417);
			this.lbBerError.Name = "lbBerError";
			this.lbBerError.Size = new System.Drawing.Size(57, 13);
			this.lbBerError.TabIndex = 41;
			this.lbBerError.Tag = "DL_CONFIG_BER_AS_ERROR";
			this.lbBerError.Text = "L1BerError";
			// 
			// lbSlipPoor
			// 
			this.lbSlipPoor.AutoSize = true;
			this.lbSlipPoor.Location = new System.Drawing.Point(10, 397);
			this.lbSlipPoor.Name = "lbSlipPoor";
			this.lbSlipPoor.Size = new System.Drawing.Size(58, 13);
			this.lbSlipPoor.TabIndex = 40;
			this.lbSlipPoor.Tag = "DL_CONFIG_SLIP_POOR_LEVEL";
			this.lbSlipPoor.Text = "L1SlipPoor";
			// 
			// nudSlipPoor
			// 
			this.nudSlipPoor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.nudSlipPoor.Location = new System.Drawing.Point(187, 395);
			this.nudSlipPoor.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
			this.nudSlipPoor.Name = "nudSlipPoor";
			this.nudSlipPoor.Size = new System.Drawing.Size(120, 20);
			this.nudSlipPoor.TabIndex = 39;
			// 
			// lbSlipGood
			// 
			this.lbSlipGood.AutoSize = true;
			this.lbSlipGood.Location = new System.Drawing.Point(10, 377);
			this.lbSlipGood.Name = "lbSlipGood";
			this.lbSlipGood.Size = new System.Drawing.Size(62, 13);
			this.lbSlipGood.TabIndex = 38;
			this.lbSlipGood.Tag = "DL_CONFIG_SLIP_GOOD_LEVEL";
			this.lbSlipGood.Text = "L1SlipGood";
			// 
			// nudSlipGood
			// 
			this.nudSlipGood.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.nudSlipGood.Location = new System.Drawing.Point(187, 375);
			this.nudSlipGood.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
			this.nudSlipGood.Name = "nudSlipGood";
			this.nudSlipGood.Size = new System.Drawing.Size(120, 20);
			this.nudSlipGood.TabIndex = 37;
			// 
			// cbSlipError
			// 
			this.cbSlipError.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cbSlipError.AutoSize = true;
			this.cbSlipError.Location = new System.Drawing.Point(292, 357);
			this.cbSlipError.Name = "cbSlipError";
			this.cbSlipError.Size = new System.Drawing.Size(15, 14);
			this.cbSlipError.TabIndex = 36;
			this.cbSlipError.UseVisualStyleBackColor = true;
			this.cbSlipError.CheckedChanged += new System.EventHandler(this.cbSlipError_CheckedChanged);
			// 
			// lbSlipAsError
			// 
			this.lbSlipAsError.AutoSize = true;
			this.lbSlipAsError.Location = new System.Drawing.Point(10, 357);
			this.lbSlipAsError.Name = "lbSlipAsError";
			this.lbSlipAsError.Size = new System.Drawing.Size(58, 13);
			this.lbSlipAsError.TabIndex = 35;
			this.lbSlipAsError.Tag = "DL_CONFIG_SLIP_AS_ERROR";
			this.lbSlipAsError.Text = "L1SlipError";
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.Controls.Add(this.ItfModeGroupBox, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.BusModeGroupBox, 1, 0);
			this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 47);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 1;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 52F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(300, 52);
			this.tableLayoutPanel1.TabIndex = 34;
			// 
			// ItfModeGroupBox
			// 
			this.ItfModeGroupBox.Controls.Add(this.NTradioButton);
			this.ItfModeGroupBox.Controls.Add(this.TEradioButton);
			this.ItfModeGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ItfModeGroupBox.Location = new System.Drawing.Point(3, 3);
			this.ItfModeGroupBox.Name = "ItfModeGroupBox";
			this.ItfModeGroupBox.Size = new System.Drawing.Size(144, 46);
			this.ItfModeGroupBox.TabIndex = 17;
			this.ItfModeGroupBox.TabStop = false;
			this.ItfModeGroupBox.Tag = "DL_CONFIG_ITF_MODE";
			this.ItfModeGroupBox.Text = "Interface mode";
			// 
			// NTradioButton
			// 
			this.NTradioButton.AutoSize = true;
			this.NTradioButton.Location = new System.Drawing.Point(19, 18);
			this.NTradioButton.Name = "NTradioButton";
			this.NTradioButton.Size = new System.Drawing.Size(40, 17);
			this.NTradioButton.TabIndex = 5;
			this.NTradioButton.TabStop = true;
			this.NTradioButton.Tag = "";
			this.NTradioButton.Text = "NT";
			this.NTradioButton.UseVisualStyleBackColor = true;
			this.NTradioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
			// 
			// TEradioButton
			// 
			this.TEradioButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.TEradioButton.AutoSize = true;
			this.TEradioButton.Location = new System.Drawing.Point(93, 18);
			this.TEradioButton.Name = "TEradioButton";
			this.TEradioButton.Size = new System.Drawing.Size(39, 17);
			this.TEradioButton.TabIndex = 6;
			this.TEradioButton.TabStop = true;
			this.TEradioButton.Tag = "";
			this.TEradioButton.Text = "TE";
			this.TEradioButton.UseVisualStyleBackColor = true;
			this.TEradioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
			// 
			// BusModeGroupBox
			// 
			this.BusModeGroupBox.Controls.Add(this.MPTradioButton);
			this.BusModeGroupBox.Controls.Add(this.PPTradioButton);
			this.BusModeGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.BusModeGroupBox.Location = new System.Drawing.Point(153, 3);
			this.BusModeGroupBox.Name = "BusModeGroupBox";
			this.BusModeGroupBox.Size = new System.Drawing.Size(144, 46);
			this.BusModeGroupBox.TabIndex = 17;
			this.BusModeGroupBox.TabStop = false;
			this.BusModeGroupBox.Tag = "DL_CONFIG_BUS_MODE";
			this.BusModeGroupBox.Text = "Bus Mode";
			// 
			// MPTradioButton
			// 
			this.MPTradioButton.AutoSize = true;
			this.MPTradioButton.Location = new System.Drawing.Point(18, 19);
			this.MPTradioButton.Name = "MPTradioButton";
			this.MPTradioButton.Size = new System.Drawing.Size(48, 17);
			this.MPTradioButton.TabIndex = 7;
			this.MPTradioButton.TabStop = true;
			this.MPTradioButton.Tag = "";
			this.MPTradioButton.Text = "MPT";
			this.MPTradioButton.UseVisualStyleBackColor = true;
			this.MPTradioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
			// 
			// PPTradioButton
			// 
			this.PPTradioButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.PPTradioButton.AutoSize = true;
			this.PPTradioButton.Location = new System.Drawing.Point(92, 18);
			this.PPTradioButton.Name = "PPTradioButton";
			this.PPTradioButton.Size = new System.Drawing.Size(46, 17);
			this.PPTradioButton.TabIndex = 8;
			this.PPTradioButton.TabStop = true;
			this.PPTradioButton.Tag = "";
			this.PPTradioButton.Text = "PTP";
			this.PPTradioButton.UseVisualStyleBackColor = true;
			this.PPTradioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.L1CfgTab);
			this.groupBox1.Location = new System.Drawing.Point(10, 200);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(300, 68);
			this.groupBox1.TabIndex = 33;
			this.groupBox1.TabStop = false;
			this.groupBox1.Tag = "DL_CONFIG_ITF_PARS_BOX";
			this.groupBox1.Text = "Itf settings";
			// 
			// L1CfgTab
			// 
			this.L1CfgTab.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
			this.L1CfgTab.Controls.Add(this.tabPage2);
			this.L1CfgTab.Controls.Add(this.tabPage3);
			this.L1CfgTab.Controls.Add(this.tabPage4);
			this.L1CfgTab.Controls.Add(this.tabPage1);
			this.L1CfgTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.L1CfgTab.ItemSize = new System.Drawing.Size(50, 20);
			this.L1CfgTab.Location = new System.Drawing.Point(3, 16);
			this.L1CfgTab.Multiline = true;
			this.L1CfgTab.Name = "L1CfgTab";
			this.L1CfgTab.SelectedIndex = 0;
			this.L1CfgTab.Size = new System.Drawing.Size(294, 49);
			this.L1CfgTab.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
			this.L1CfgTab.TabIndex = 26;
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.pnPri);
			this.tabPage2.Location = new System.Drawing.Point(4, 24);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(286, 21);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Pri";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.pnBriNt);
			this.tabPage3.Location = new System.Drawing.Point(4, 24);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage3.Size = new System.Drawing.Size(286, 21);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "BriNt";
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// tabPage4
			// 
			this.tabPage4.Controls.Add(this.pnBriTe);
			this.tabPage4.Location = new System.Drawing.Point(4, 24);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.tabPage4.Size = new System.Drawing.Size(286, 21);
			this.tabPage4.TabIndex = 3;
			this.tabPage4.Text = "BriTe";
			this.tabPage4.UseVisualStyleBackColor = true;
			// 
			// pnBriTe
			// 
			this.pnBriTe.Controls.Add(this.cbBriTePriority10);
			this.pnBriTe.Controls.Add(this.lbBriTePriority10);
			this.pnBriTe.Controls.Add(this.lbBriTeMultiframe);
			this.pnBriTe.Controls.Add(this.cbBriTeMultiFrame);
			this.pnBriTe.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnBriTe.Location = new System.Drawing.Point(3, 3);
			this.pnBriTe.Name = "pnBriTe";
			this.pnBriTe.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.pnBriTe.Size = new System.Drawing.Size(280, 15);
			this.pnBriTe.TabIndex = 24;
			// 
			// lbBriTePriority10
			// 
			this.lbBriTePriority10.AutoSize = true;
			this.lbBriTePriority10.Location = new System.Drawing.Point(0, 20);
			this.lbBriTePriority10.Name = "lbBriTePriority10";
			this.lbBriTePriority10.Size = new System.Drawing.Size(53, 13);
			this.lbBriTePriority10.TabIndex = 26;
			this.lbBriTePriority10.Tag = "DL_CONFIG_PRIORITY_10";
			this.lbBriTePriority10.Text = "Priority 10";
			// 
			// lbBriTeMultiframe
			// 
			this.lbBriTeMultiframe.AutoSize = true;
			this.lbBriTeMultiframe.Location = new System.Drawing.Point(0, 0);
			this.lbBriTeMultiframe.Name = "lbBriTeMultiframe";
			this.lbBriTeMultiframe.Size = new System.Drawing.Size(58, 13);
			this.lbBriTeMultiframe.TabIndex = 1;
			this.lbBriTeMultiframe.Tag = "DL_CONFIG_MULTIFRAME";
			this.lbBriTeMultiframe.Text = "MultiFrame";
			// 
			// tabPage1
			// 
			this.tabPage1.Location = new System.Drawing.Point(4, 24);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(286, 21);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Unkn";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// nudL1DeactivateTout
			// 
			this.nudL1DeactivateTout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.nudL1DeactivateTout.Location = new System.Drawing.Point(187, 295);
			this.nudL1DeactivateTout.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
			this.nudL1DeactivateTout.Name = "nudL1DeactivateTout";
			this.nudL1DeactivateTout.Size = new System.Drawing.Size(120, 20);
			this.nudL1DeactivateTout.TabIndex = 32;
			// 
			// cbL1DeactiveError
			// 
			this.cbL1DeactiveError.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cbL1DeactiveError.AutoSize = true;
			this.cbL1DeactiveError.Location = new System.Drawing.Point(292, 337);
			this.cbL1DeactiveError.Name = "cbL1DeactiveError";
			this.cbL1DeactiveError.Size = new System.Drawing.Size(15, 14);
			this.cbL1DeactiveError.TabIndex = 31;
			this.cbL1DeactiveError.UseVisualStyleBackColor = true;
			// 
			// cbL1Deactivate
			// 
			this.cbL1Deactivate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cbL1Deactivate.AutoSize = true;
			this.cbL1Deactivate.Location = new System.Drawing.Point(292, 277);
			this.cbL1Deactivate.Name = "cbL1Deactivate";
			this.cbL1Deactivate.Size = new System.Drawing.Size(15, 14);
			this.cbL1Deactivate.TabIndex = 30;
			this.cbL1Deactivate.UseVisualStyleBackColor = true;
			this.cbL1Deactivate.CheckedChanged += new System.EventHandler(this.cbL1Deactivate_CheckedChanged);
			// 
			// lbL1DeactiveError
			// 
			this.lbL1DeactiveError.AutoSize = true;
			this.lbL1DeactiveError.Location = new System.Drawing.Point(10, 337);
			this.lbL1DeactiveError.Name = "lbL1DeactiveError";
			this.lbL1DeactiveError.Size = new System.Drawing.Size(84, 13);
			this.lbL1DeactiveError.TabIndex = 29;
			this.lbL1DeactiveError.Tag = "DL_CONFIG_DEACTIVE_AS_ERROR";
			this.lbL1DeactiveError.Text = "L1DeactiveError";
			// 
			// lbL1DeactivateTout
			// 
			this.lbL1DeactivateTout.AutoSize = true;
			this.lbL1DeactivateTout.Location = new System.Drawing.Point(10, 297);
			this.lbL1DeactivateTout.Name = "lbL1DeactivateTout";
			this.lbL1DeactivateTout.Size = new System.Drawing.Size(87, 13);
			this.lbL1DeactivateTout.TabIndex = 28;
			this.lbL1DeactivateTout.Tag = "DL_CONFIG_DEACTIVE_TOUT";
			this.lbL1DeactivateTout.Text = "L1Deactive Tout";
			// 
			// lbL1Deactivate
			// 
			this.lbL1Deactivate.AutoSize = true;
			this.lbL1Deactivate.Location = new System.Drawing.Point(10, 277);
			this.lbL1Deactivate.Name = "lbL1Deactivate";
			this.lbL1Deactivate.Size = new System.Drawing.Size(62, 13);
			this.lbL1Deactivate.TabIndex = 27;
			this.lbL1Deactivate.Tag = "DL_CONFIG_DEACTIVE_ON";
			this.lbL1Deactivate.Text = "L1Deactive";
			// 
			// ItfTypeTextBox
			// 
			this.ItfTypeTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ItfTypeTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.ItfTypeTextBox.Location = new System.Drawing.Point(132, 23);
			this.ItfTypeTextBox.Name = "ItfTypeTextBox";
			this.ItfTypeTextBox.ReadOnly = true;
			this.ItfTypeTextBox.Size = new System.Drawing.Size(178, 20);
			this.ItfTypeTextBox.TabIndex = 23;
			// 
			// ItfTypeLabel
			// 
			this.ItfTypeLabel.AutoSize = true;
			this.ItfTypeLabel.Location = new System.Drawing.Point(10, 26);
			this.ItfTypeLabel.Name = "ItfTypeLabel";
			this.ItfTypeLabel.Size = new System.Drawing.Size(40, 13);
			this.ItfTypeLabel.TabIndex = 22;
			this.ItfTypeLabel.Tag = "DL_CONFIG_ITF_TYPE";
			this.ItfTypeLabel.Text = "ItfType";
			// 
			// ChannelBox
			// 
			this.ChannelBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.ChannelBox.Controls.Add(this.ChannelBitEdit);
			this.ChannelBox.Location = new System.Drawing.Point(10, 105);
			this.ChannelBox.Name = "ChannelBox";
			this.ChannelBox.Size = new System.Drawing.Size(300, 88);
			this.ChannelBox.TabIndex = 14;
			this.ChannelBox.TabStop = false;
			this.ChannelBox.Tag = "DL_CONFIG_CHANNEL_BOX";
			this.ChannelBox.Text = "ChannelBox";
			// 
			// ChannelBitEdit
			// 
			this.ChannelBitEdit.BitCount = 32;
			this.ChannelBitEdit.BitWrap = 16;
			this.ChannelBitEdit.ContextMenuStrip = this.ChannelMenu;
			this.ChannelBitEdit.Location = new System.Drawing.Point(5, 16);
			this.ChannelBitEdit.Name = "ChannelBitEdit";
			this.ChannelBitEdit.Size = new System.Drawing.Size(288, 69);
			this.ChannelBitEdit.TabIndex = 0;
			this.ChannelBitEdit.Value = 0;
			// 
			// ChannelMenu
			// 
			this.ChannelMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SetAll,
            this.ResetAll});
			this.ChannelMenu.Name = "ChannelMenu";
			this.ChannelMenu.Size = new System.Drawing.Size(125, 48);
			// 
			// SetAll
			// 
			this.SetAll.Name = "SetAll";
			this.SetAll.Size = new System.Drawing.Size(124, 22);
			this.SetAll.Tag = "DL_CONFIG_CHAN_SET_ALL";
			this.SetAll.Text = "SetAll";
			this.SetAll.Click += new System.EventHandler(this.SetAll_Click);
			// 
			// ResetAll
			// 
			this.ResetAll.Name = "ResetAll";
			this.ResetAll.Size = new System.Drawing.Size(124, 22);
			this.ResetAll.Tag = "DL_CONFIG_CHAN_RESET_ALL";
			this.ResetAll.Text = "ResetAll";
			this.ResetAll.Click += new System.EventHandler(this.ResetAll_Click);
			// 
			// DlConfig
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.LineDescGroupBox);
			this.Name = "DlConfig";
			this.Size = new System.Drawing.Size(320, 485);
			this.pnPri.ResumeLayout(false);
			this.pnPri.PerformLayout();
			this.pnBriNt.ResumeLayout(false);
			this.pnBriNt.PerformLayout();
			this.LineDescGroupBox.ResumeLayout(false);
			this.LineDescGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudSlipPoor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudSlipGood)).EndInit();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.ItfModeGroupBox.ResumeLayout(false);
			this.ItfModeGroupBox.PerformLayout();
			this.BusModeGroupBox.ResumeLayout(false);
			this.BusModeGroupBox.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.L1CfgTab.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.tabPage3.ResumeLayout(false);
			this.tabPage4.ResumeLayout(false);
			this.pnBriTe.ResumeLayout(false);
			this.pnBriTe.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudL1DeactivateTout)).EndInit();
			this.ChannelBox.ResumeLayout(false);
			this.ChannelMenu.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		private System.Windows.Forms.GroupBox LineDescGroupBox;
		private System.Windows.Forms.GroupBox ChannelBox;
		/// <summary>
		/// Its bit count and read-only bits are changed at run time by SetControls; the designer's
		/// 32-bit setup is only the starting state.
		/// </summary>
		private CommonUtils.BitEdit ChannelBitEdit;
		private System.Windows.Forms.GroupBox BusModeGroupBox;
		private System.Windows.Forms.RadioButton MPTradioButton;
		private System.Windows.Forms.RadioButton PPTradioButton;
		private System.Windows.Forms.GroupBox ItfModeGroupBox;
		private System.Windows.Forms.RadioButton NTradioButton;
		private System.Windows.Forms.RadioButton TEradioButton;
		private System.Windows.Forms.TextBox ItfTypeTextBox;
		private System.Windows.Forms.Label ItfTypeLabel;
		private System.Windows.Forms.CheckBox cbPriCrc;
		private System.Windows.Forms.CheckBox cbPriLongHaul;
		private System.Windows.Forms.CheckBox cbBriNtExtendedBus;
		private System.Windows.Forms.CheckBox cbBriNtMultiFrame;
		private System.Windows.Forms.CheckBox cbBriTePriority10;
		private System.Windows.Forms.CheckBox cbBriTeMultiFrame;
		private System.Windows.Forms.ContextMenuStrip ChannelMenu;
		private System.Windows.Forms.ToolStripMenuItem SetAll;
		private System.Windows.Forms.ToolStripMenuItem ResetAll;
		private System.Windows.Forms.Label lbPriCrc;
		private System.Windows.Forms.Panel pnPri;
		private System.Windows.Forms.Label lbPriLongHaul;
		private System.Windows.Forms.Panel pnBriNt;
		private System.Windows.Forms.Label lbBriNtMultiframe;
		private System.Windows.Forms.Label lbBriNtExtendedBus;
		private System.Windows.Forms.Panel pnBriTe;
		private System.Windows.Forms.Label lbBriTeMultiframe;
		private System.Windows.Forms.Label lbBriTePriority10;
		private System.Windows.Forms.Label lbL1ForceActive;
		private System.Windows.Forms.CheckBox cbForceActive;
		/// <summary>
		/// Its headers are hidden in Init; code reaches its pages only by index, so reordering them
		/// changes which page each interface type shows.
		/// </summary>
		private System.Windows.Forms.TabControl L1CfgTab;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.TabPage tabPage4;
		private System.Windows.Forms.NumericUpDown nudL1DeactivateTout;
		private System.Windows.Forms.CheckBox cbL1DeactiveError;
		private System.Windows.Forms.CheckBox cbL1Deactivate;
		private System.Windows.Forms.Label lbL1DeactiveError;
		private System.Windows.Forms.Label lbL1DeactivateTout;
		private System.Windows.Forms.Label lbL1Deactivate;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.NumericUpDown nudSlipGood;
		private System.Windows.Forms.CheckBox cbSlipError;
		private System.Windows.Forms.Label lbSlipAsError;
		private System.Windows.Forms.Label lbSlipPoor;
		private System.Windows.Forms.NumericUpDown nudSlipPoor;
		private System.Windows.Forms.Label lbSlipGood;
		private System.Windows.Forms.Label lbBerPoor;
		private System.Windows.Forms.Label lbBerGood;
		private System.Windows.Forms.CheckBox cbBerError;
		private System.Windows.Forms.Label lbBerError;
		private System.Windows.Forms.TextBox tbBerPoor;
		private System.Windows.Forms.TextBox tbBerGood;

		#endregion
	}
}
