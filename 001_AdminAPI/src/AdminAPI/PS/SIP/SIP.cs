/*
 * Shows one SIP port's settings, each bound to parameter data filtered by PortId. The constructor
 * registers the SipSpec, RtpItfs and RtpCodecs child views; Init then declares the needed
 * parameters, binds controls to their columns, initialises the children and finally takes PortId
 * from the parent. The Via method decides whether NAT host and port can be edited, and a separate
 * assign object opens the SipAdvance dialog from the user-agent, alias, gateway and RTP data.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

using AdminAPI.CC.Common;
using Wrapper;

namespace AdminAPI.PS.SIP
{
	public class SipMain : DbBasicView
	{
		/// <summary>
		/// 5060 is the standard SIP port, the same value numPort starts with in the designer.
		/// </summary>
		public const decimal DefaultPort = 5060;

		DbAssignComboBox m_ViaMethod;
		DbAssignControl m_NatHost;
		DbAssignNumericUpDown m_NatPort;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox gbBasic;
		private System.Windows.Forms.Label labelVia;
		private System.Windows.Forms.Label labelPort;
		private System.Windows.Forms.Label labelRealm;
		private System.Windows.Forms.TextBox textNatHost;
		private System.Windows.Forms.ComboBox comboViaMethod;
		private System.Windows.Forms.TextBox textRealm;
		private System.Windows.Forms.NumericUpDown numPort;
		private System.Windows.Forms.Label labelAuth;
		private System.Windows.Forms.CheckBox cbAuth;
		private AdminAPI.PS.RTP.RtpCodecs rtpCodecs;
		private AdminAPI.PS.RTP.RtpItfs rtpItfs;
		private System.Windows.Forms.Button btAdvance;
		private SipSpec sipSpec;
		private System.Windows.Forms.NumericUpDown numNatPort;
		private System.Windows.Forms.Label labelState;
		private System.Windows.Forms.Label labelStateCaption;
		private System.Windows.Forms.Label labeRegisterState;
		private System.Windows.Forms.CheckBox cbDiscTone;
		private System.Windows.Forms.Label labelDiscTone;
		private System.Windows.Forms.Label lbRealmCant;

		public SipMain()
		{
			InitializeComponent();

			AddChildView(sipSpec);
			AddChildView(rtpItfs);
			AddChildView(rtpCodecs);
		}

		public override void Init ()
		{
			// parametry porty
			int userAgent = AddNeededPar("SIP_USER_AGENTS", "Par(PortId)", "");
			int gw = AddNeededPar("SIP_GATEWAYS", "Par(PortId)", "");
			int rtp = AddNeededPar("NET_RTP_PORT", "Par(PortId)", "");
			int aliases = AddNeededPar("SIP_ALIASES", "Par(PortId)", "");

			// žádné parametry, jen stav
			ParPortsStateAssign.AddStateAssignConnected(this, labelState, labelStateCaption, "PortId");

			// data provázání
			Assign(numPort, labelPort, userAgent, "TrpPort", 1M);
			Assign(textRealm, labelRealm, userAgent, "Realm");
			Assign(cbAuth, labelAuth, userAgent, "Flags_AUTH_REQUIRED");
            Assign(cbDiscTone, labelDiscTone, userAgent, "Flags_DISC_TONE");
            m_ViaMethod = Assign(comboViaMethod, labelVia, userAgent, "ViaMethod", "SIP_VIA_");
			// These two assigns are kept in fields so the Via handlers can toggle their Enabled
			// state; no label control is passed.
			m_NatHost = new DbAssignControl(this, textNatHost, null, userAgent, "NatHost");
			m_NatPort = new DbAssignNumericUpDown(this, numNatPort, null, userAgent, "NatPort", 1M);
			AddAssign(m_NatHost);
			AddAssign(m_NatPort);

			// loader dalších buněk
			AddAssign(new PS.SIP.AssignAdvanceButton(this, btAdvance, userAgent, aliases, gw, rtp));

			// vzhled
			comboViaMethod.SelectedValueChanged += new EventHandler(comboViaMethod_SelectedValueChanged);
			m_ViaMethod.UserValueChanged += new WrapperObjectDel(ViaMethod_UserValueChanged);

			// poslední inicializace pod
			InitView(sipSpec, null);
			InitView(rtpItfs, null);
			InitView(rtpCodecs, null);

			// parametrizace
			AddProvidedParFromParent("PortId");
		}

		void comboViaMethod_SelectedValueChanged(object sender, EventArgs e)
		{
			bool enable;
			string method = m_ViaMethod.GetSelectedValue().ToString();
			// NAT host and port are editable only when the method is FIXED_PUBLIC; any other value
			// disables both.
			enable = method == "FIXED_PUBLIC";
			m_NatHost.Enabled = enable;
			m_NatPort.Enabled = enable;
		}

		/// <summary>
		/// Applies the same rule as the combo handler, using the value the assign object reports
		/// when the user changes it.
		/// </summary>
		void ViaMethod_UserValueChanged(object val)
		{
			bool enable = val.ToString() == "FIXED_PUBLIC";
			m_NatHost.Enabled = enable;
			m_NatPort.Enabled = enable;
		}

        private void textRealm_TextChanged(object sender, EventArgs e)
        {
            // The red warning shows only while the realm box is empty and hides as soon as any
            // character is typed.
            this.lbRealmCant.Visible = textRealm.Text.Length == 0;
        }

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.panel1 = new System.Windows.Forms.Panel();
			this.labeRegisterState = new System.Windows.Forms.Label();
			this.labelState = new System.Windows.Forms.Label();
			this.labelStateCaption = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.gbBasic = new System.Windows.Forms.GroupBox();
			this.lbRealmCant = new System.Windows.Forms.Label();
			this.cbDiscTone = new System.Windows.Forms.CheckBox();
			this.labelDiscTone = new System.Windows.Forms.Label();
			this.numNatPort = new System.Windows.Forms.NumericUpDown();
			this.labelAuth = new System.Windows.Forms.Label();
			this.cbAuth = new System.Windows.Forms.CheckBox();
			this.textNatHost = new System.Windows.Forms.TextBox();
			this.comboViaMethod = new System.Windows.Forms.ComboBox();
			this.textRealm = new System.Windows.Forms.TextBox();
			this.numPort = new System.Windows.Forms.NumericUpDown();
			this.labelVia = new System.Windows.Forms.Label();
			this.labelPort = new System.Windows.Forms.Label();
			this.labelRealm = new System.Windows.Forms.Label();
			this.btAdvance = new System.Windows.Forms.Button();
			this.rtpItfs = new AdminAPI.PS.RTP.RtpItfs();
			this.rtpCodecs = new AdminAPI.PS.RTP.RtpCodecs();
			this.sipSpec = new SipSpec();
			this.panel1.SuspendLayout();
			this.gbBasic.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numNatPort)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numPort)).BeginInit();
			this.SuspendLayout();
			//
			// panel1
			//
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.labeRegisterState);
			this.panel1.Controls.Add(this.labelState);
			this.panel1.Controls.Add(this.labelStateCaption);
			this.panel1.Controls.Add(this.textBox1);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(735, 31);
			this.panel1.TabIndex = 0;
			//
			// labeRegisterState
			//
			this.labeRegisterState.AutoSize = true;
			this.labeRegisterState.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.labeRegisterState.Location = new System.Drawing.Point(592, 7);
			this.labeRegisterState.Name = "labeRegisterState";
			this.labeRegisterState.Size = new System.Drawing.Size(0, 13);
			this.labeRegisterState.TabIndex = 4;
			//
			// labelState
			//
			this.labelState.AutoSize = true;
			this.labelState.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.labelState.Location = new System.Drawing.Point(293, 8);
			this.labelState.Name = "labelState";
			this.labelState.Size = new System.Drawing.Size(0, 13);
			this.labelState.TabIndex = 3;
			//
			// labelStateCaption
			//
			this.labelStateCaption.AutoSize = true;
			this.labelStateCaption.Location = new System.Drawing.Point(186, 8);
			this.labelStateCaption.Name = "labelStateCaption";
			this.labelStateCaption.Size = new System.Drawing.Size(83, 13);
			this.labelStateCaption.TabIndex = 2;
			this.labelStateCaption.Tag = "STACK_STATE";
			this.labelStateCaption.Text = "Stav přenašeče";
			//
			// textBox1
			//
			this.textBox1.BackColor = System.Drawing.SystemColors.Window;
			this.textBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.textBox1.Location = new System.Drawing.Point(47, 4);
			this.textBox1.Name = "textBox1";
			this.textBox1.ReadOnly = true;
			this.textBox1.Size = new System.Drawing.Size(100, 20);
			this.textBox1.TabIndex = 1;
			this.textBox1.Text = "SIP";
			//
			// label1
			//
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(3, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(35, 13);
			this.label1.TabIndex = 0;
			this.label1.Tag = "PORTS_4";
			this.label1.Text = "Stack";
			//
			// gbBasic
			//
			this.gbBasic.Controls.Add(this.lbRealmCant);
			this.gbBasic.Controls.Add(this.cbDiscTone);
			this.gbBasic.Controls.Add(this.labelDiscTone);
			this.gbBasic.Controls.Add(this.numNatPort);
			this.gbBasic.Controls.Add(this.labelAuth);
			this.gbBasic.Controls.Add(this.cbAuth);
			this.gbBasic.Controls.Add(this.textNatHost);
			this.gbBasic.Controls.Add(this.comboViaMethod);
			this.gbBasic.Controls.Add(this.textRealm);
			this.gbBasic.Controls.Add(this.numPort);
			this.gbBasic.Controls.Add(this.labelVia);
			this.gbBasic.Controls.Add(this.labelPort);
			this.gbBasic.Controls.Add(this.labelRealm);
			this.gbBasic.Location = new System.Drawing.Point(10, 50);
			this.gbBasic.Name = "gbBasic";
			this.gbBasic.Size = new System.Drawing.Size(382, 185);
			this.gbBasic.TabIndex = 1;
			this.gbBasic.TabStop = false;
			this.gbBasic.Tag = "SIP_COMMON";
			this.gbBasic.Text = "Základní parametry";
			//
			// lbRealmCant
			//
			this.lbRealmCant.ForeColor = System.Drawing.Color.Red;
			this.lbRealmCant.Location = new System.Drawing.Point(205, 85);
			this.lbRealmCant.Name = "lbRealmCant";
			this.lbRealmCant.Size = new System.Drawing.Size(164, 13);
			this.lbRealmCant.TabIndex = 14;
			this.lbRealmCant.Tag = "SIP_REALM_CANT_BE_EMPTY";
			this.lbRealmCant.Text = "(Realm cannot be empty)";
			this.lbRealmCant.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.lbRealmCant.Visible = false;
			//
			// cbDiscTone
			//
			this.cbDiscTone.AutoSize = true;
			this.cbDiscTone.Location = new System.Drawing.Point(146, 159);
			this.cbDiscTone.Name = "cbDiscTone";
			this.cbDiscTone.Size = new System.Drawing.Size(15, 14);
			this.cbDiscTone.TabIndex = 13;
			this.cbDiscTone.UseVisualStyleBackColor = true;
			//
			// labelDiscTone
			//
			this.labelDiscTone.AutoSize = true;
			this.labelDiscTone.Location = new System.Drawing.Point(11, 160);
			this.labelDiscTone.Name = "labelDiscTone";
			this.labelDiscTone.Size = new System.Drawing.Size(130, 13);
			this.labelDiscTone.TabIndex = 12;
			this.labelDiscTone.Tag = "SIP_DISC_TONE";
			this.labelDiscTone.Text = "Přenášet obsazovací tón:";
			//
			// numNatPort
			//
			this.numNatPort.Location = new System.Drawing.Point(317, 101);
			this.numNatPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
			this.numNatPort.Name = "numNatPort";
			this.numNatPort.Size = new System.Drawing.Size(52, 20);
			this.numNatPort.TabIndex = 9;
			//
			// labelAuth
			//
			this.labelAuth.AutoSize = true;
			this.labelAuth.Location = new System.Drawing.Point(11, 133);
			this.labelAuth.Name = "labelAuth";
			this.labelAuth.Size = new System.Drawing.Size(101, 13);
			this.labelAuth.TabIndex = 10;
			this.labelAuth.Tag = "SIP_AUTH_REQUIRED";
			this.labelAuth.Text = "Vyžaduje &autorizaci:";
			//
			// cbAuth
			//
			this.cbAuth.AutoSize = true;
			this.cbAuth.Location = new System.Drawing.Point(146, 132);
			this.cbAuth.Name = "cbAuth";
			this.cbAuth.Size = new System.Drawing.Size(15, 14);
			this.cbAuth.TabIndex = 11;
			this.cbAuth.UseVisualStyleBackColor = true;
			//
			// textNatHost
			//
			this.textNatHost.Location = new System.Drawing.Point(223, 101);
			this.textNatHost.Name = "textNatHost";
			this.textNatHost.Size = new System.Drawing.Size(88, 20);
			this.textNatHost.TabIndex = 8;
			//
			// comboViaMethod
			//
			this.comboViaMethod.FormattingEnabled = true;
			this.comboViaMethod.Location = new System.Drawing.Point(146, 100);
			this.comboViaMethod.Name = "comboViaMethod";
			this.comboViaMethod.Size = new System.Drawing.Size(71, 21);
			this.comboViaMethod.TabIndex = 7;
			//
			// textRealm
			//
			this.textRealm.Location = new System.Drawing.Point(146, 62);
			this.textRealm.Name = "textRealm";
			this.textRealm.Size = new System.Drawing.Size(223, 20);
			this.textRealm.TabIndex = 5;
			this.textRealm.TextChanged += new System.EventHandler(this.textRealm_TextChanged);
			//
			// numPort
			//
			this.numPort.Location = new System.Drawing.Point(146, 24);
			this.numPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
			this.numPort.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numPort.Name = "numPort";
			this.numPort.Size = new System.Drawing.Size(84, 20);
			this.numPort.TabIndex = 1;
			this.numPort.Value = new decimal(new int[] { 5060, 0, 0, 0 });
			//
			// labelVia
			//
			this.labelVia.AutoSize = true;
			this.labelVia.Location = new System.Drawing.Point(11, 104);
			this.labelVia.Name = "labelVia";
			this.labelVia.Size = new System.Drawing.Size(70, 13);
			this.labelVia.TabIndex = 6;
			this.labelVia.Tag = "SIP_VIA";
			this.labelVia.Text = "Hlavička &Via:";
			//
			// labelPort
			//
			this.labelPort.AutoSize = true;
			this.labelPort.Location = new System.Drawing.Point(11, 26);
			this.labelPort.Name = "labelPort";
			this.labelPort.Size = new System.Drawing.Size(29, 13);
			this.labelPort.TabIndex = 0;
			this.labelPort.Tag = "SIP_PORT";
			this.labelPort.Text = "&Port:";
			//
			// labelRealm
			//
			this.labelRealm.AutoSize = true;
			this.labelRealm.Location = new System.Drawing.Point(11, 65);
			this.labelRealm.Name = "labelRealm";
			this.labelRealm.Size = new System.Drawing.Size(40, 13);
			this.labelRealm.TabIndex = 4;
			this.labelRealm.Tag = "SIP_REALM";
			this.labelRealm.Text = "&Realm:";
			//
			// btAdvance
			//
			this.btAdvance.Location = new System.Drawing.Point(10, 616);
			this.btAdvance.Name = "btAdvance";
			this.btAdvance.Size = new System.Drawing.Size(100, 23);
			this.btAdvance.TabIndex = 5;
			this.btAdvance.Tag = "SIP_ADVANCE";
			this.btAdvance.Text = "Další parametry";
			this.btAdvance.UseVisualStyleBackColor = true;
			//
			// rtpItfs
			//
			this.rtpItfs.AutoScroll = true;
			this.rtpItfs.Location = new System.Drawing.Point(10, 241);
			this.rtpItfs.Name = "rtpItfs";
			this.rtpItfs.Size = new System.Drawing.Size(382, 163);
			this.rtpItfs.TabIndex = 2;
			//
			// rtpCodecs
			//
			this.rtpCodecs.AutoScroll = true;
			this.rtpCodecs.Location = new System.Drawing.Point(10, 410);
			this.rtpCodecs.Name = "rtpCodecs";
			this.rtpCodecs.Size = new System.Drawing.Size(382, 200);
			this.rtpCodecs.TabIndex = 3;
			//
			// sipSpec
			//
			this.sipSpec.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.sipSpec.AutoScroll = true;
			this.sipSpec.Location = new System.Drawing.Point(399, 50);
			this.sipSpec.Name = "sipSpec";
			this.sipSpec.Size = new System.Drawing.Size(320, 589);
			this.sipSpec.TabIndex = 4;
			//
			// SipMain
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.btAdvance);
			this.Controls.Add(this.rtpItfs);
			this.Controls.Add(this.gbBasic);
			this.Controls.Add(this.rtpCodecs);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.sipSpec);
			this.Name = "SipMain";
			this.Size = new System.Drawing.Size(735, 653);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.gbBasic.ResumeLayout(false);
			this.gbBasic.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numNatPort)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numPort)).EndInit();
			this.ResumeLayout(false);
		}
	}

	/// <summary>Tlačítko další parametry</summary>
	class AssignAdvanceButton : DbAssignCommon
	{
		private int m_ParUa;
		private int m_ParAliases;
		private int m_ParGw;
		private int m_ParRtp;

		public AssignAdvanceButton(DbBasicView view, Button button, int parUa, int parAliases, int parGw, int parRtp)
			: base(view)
		{
			m_ParUa = AddPar(parUa, true);
			m_ParAliases = AddPar(parAliases, true);
			m_ParGw = AddPar(parGw, true);
			m_ParRtp = AddPar(parRtp, true);
			AddControl(button);

			button.Click += button_Click;
		}

		/// <summary>
		/// The button displays no data, so there is nothing to refresh here.
		/// </summary>
		public override void SetData(SetDataEvent e)
		{
		}

		void button_Click(object sender, EventArgs e)
		{
			// parametry jsou závislé
			DataView ua = GetPar(m_ParUa);
			DataView aliases = GetPar(m_ParAliases);
			DataView gw = GetPar(m_ParGw);
			DataView rtp = GetPar(m_ParRtp);

			// The dialog opens only when the port has exactly one user-agent row and one RTP row;
			// otherwise the click does nothing. The gateway is optional and is passed as null
			// unless exactly one row exists, while the aliases are passed as the whole view.
			if (ua.Count == 1 && rtp.Count == 1)
			{
				SipAdvance form = new SipAdvance(m_View.m_Accessor, ua[0], aliases, gw.Count == 1 ? gw[0] : null , rtp[0]);
				form.ShowDialog();
			}
		}

	}//class AssignAdvanceButton

}// ns
