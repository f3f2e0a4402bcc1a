/*
 * Edits one network interface's settings in a designer-built panel. Init registers a
 * ParNetInterface parameter keyed by port and binds the address, mask, gateway, name-server, host
 * and domain fields to its columns. It also binds the read-only product and manufacturer boxes. A
 * radio-button assigner maps the Dhcp column onto the two radio buttons: true selects DHCP and
 * false selects static. The CheckedChanged handlers enable the IP and DNS group boxes only while
 * static addressing is chosen, so DHCP also locks the host and domain boxes inside the DNS group.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CommonUtils;
using Wrapper;

namespace AdminAPI.Net
{
	[Description("Parametry síťového rozhraní.")]
	public class NetItfParamsFull : DbBasicView
	{
		private System.ComponentModel.IContainer components;
		private GroupBox gbIp;
		private RadioButton radioButtonDhcp;
		private RadioButton radioButtonStatic;
		private Label labelDefaultGw;
		private Label labelSubnetMask;
		private Label labelIp;
		private IpAddress ipAddressGw;
		private IpAddress ipAddressMask;
		private IpAddress ipAddressItf;
		private Panel panel1;
		private GroupBox gbDns;
		private Label labelNs2;
		private Label labelNs1;
		private IpAddress ipAddressNs2;
		private IpAddress ipAddressNs1;
		private GroupBox gbInfo;
		private TextBox textManufacturer;
		private TextBox textProduct;
		private Label labelManufacturer;
		private Label labelProduct;
		private TextBox textDNSDomain;
		private Label labelDNSDomain;
		private TextBox textDNSHostName;
		private Label labelDNSHostName;

		//------------------------------------------------------------------------------

		public NetItfParamsFull()
		{
			InitializeComponent();
		}

		//------------------------------------------------------------------------------

		public override void Init()
		{
			// Přidání parametru k zobrazení
			int par = AddNeededPar(new ParNetInterface(this, "Par(PortId)"));

			// Pro jednotlivé datové prvky zavoláme funkci pro přiřazení dat
			Assign(ipAddressItf,	labelIp,			par, "IpAddr",	false);
			Assign(ipAddressMask,	labelSubnetMask,	par, "Subnet",	false);
			// The gateway and both name servers pass true for the final flag, while the interface
			// address and mask pass false.
			Assign(ipAddressGw,		labelDefaultGw,		par, "DefGw",	true);
			Assign(textProduct,		labelProduct,		par, "Product");
			Assign(textManufacturer,labelManufacturer,	par, "Manufacturer");
			Assign(ipAddressNs1,	labelNs1,			par, "Ns1",	true);
			Assign(ipAddressNs2,	labelNs2,			par, "Ns2",	true);
			Assign(textDNSHostName,	labelDNSHostName,	par, "Host");
			Assign(textDNSDomain,	labelDNSDomain,		par, "Domain");

			// Výběr DHCP/Static
			DbAssignRadioButton assignDhcp =
				new DbAssignRadioButton(this, null, par, "Dhcp");
			// Each radio button is paired with the Dhcp value it stands for, and no label is given
			// to this assigner.
			assignDhcp.Add(radioButtonDhcp,   true);
			assignDhcp.Add(radioButtonStatic, false);
			AddAssign(assignDhcp);
		}

		//------------------------------------------------------------------------------

		private void radioButtonStatic_CheckedChanged(object sender, EventArgs e)
		{
			// Both handlers derive the same enabled state, so it is correct whichever of the pair
			// raises CheckedChanged last when the selection switches.
			gbIp.Enabled = gbDns.Enabled = radioButtonStatic.Checked;
		}

		//------------------------------------------------------------------------------

		private void radioButtonDhcp_CheckedChanged(object sender, EventArgs e)
		{
			gbIp.Enabled = gbDns.Enabled = !radioButtonDhcp.Checked;
		}

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out the controls. The radio buttons and the IP group sit in panel1. The DNS group
		/// and the read-only info group sit directly on the view.
		/// </summary>
		private void InitializeComponent()
		{
			this.gbIp = new System.Windows.Forms.GroupBox();
			this.ipAddressGw = new CommonUtils.IpAddress();
			this.ipAddressMask = new CommonUtils.IpAddress();
			this.ipAddressItf = new CommonUtils.IpAddress();
			this.labelDefaultGw = new System.Windows.Forms.Label();
			this.labelSubnetMask = new System.Windows.Forms.Label();
			this.labelIp = new System.Windows.Forms.Label();
			this.radioButtonDhcp = new System.Windows.Forms.RadioButton();
			this.radioButtonStatic = new System.Windows.Forms.RadioButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.gbDns = new System.Windows.Forms.GroupBox();
			this.labelNs2 = new System.Windows.Forms.Label();
			this.labelNs1 = new System.Windows.Forms.Label();
			this.ipAddressNs2 = new CommonUtils.IpAddress();
			this.ipAddressNs1 = new CommonUtils.IpAddress();
			this.gbInfo = new System.Windows.Forms.GroupBox();
			this.textManufacturer = new System.Windows.Forms.TextBox();
			this.textProduct = new System.Windows.Forms.TextBox();
			this.labelManufacturer = new System.Windows.Forms.Label();
			this.labelProduct = new System.Windows.Forms.Label();
			this.labelDNSHostName = new System.Windows.Forms.Label();
			this.textDNSHostName = new System.Windows.Forms.TextBox();
			this.textDNSDomain = new System.Windows.Forms.TextBox();
			this.labelDNSDomain = new System.Windows.Forms.Label();
			this.gbIp.SuspendLayout();
			this.panel1.SuspendLayout();
			this.gbDns.SuspendLayout();
			this.gbInfo.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbIp
			// 
			this.gbIp.Controls.Add(this.ipAddressGw);
			this.gbIp.Controls.Add(this.ipAddressMask);
			this.gbIp.Controls.Add(this.ipAddressItf);
			this.gbIp.Controls.Add(this.labelDefaultGw);
			this.gbIp.Controls.Add(this.labelSubnetMask);
			this.gbIp.Controls.Add(this.labelIp);
			this.gbIp.Location = new System.Drawing.Point(0, 25);
			this.gbIp.Name = "gbIp";
			this.gbIp.Size = new System.Drawing.Size(277, 114);
			this.gbIp.TabIndex = 2;
			this.gbIp.TabStop = false;
			this.gbIp.Text = " ";
			// 
			// ipAddressGw
			// 
			this.ipAddressGw.AutoHeight = true;
			this.ipAddressGw.BackColor = System.Drawing.SystemColors.Window;
			this.ipAddressGw.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.ipAddressGw.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.ipAddressGw.Location = new System.Drawing.Point(148, 78);
			this.ipAddressGw.MinimumSize = new System.Drawing.Size(87, 20);
			this.ipAddressGw.Name = "ipAddressGw";
			this.ipAddressGw.ReadOnly = false;
			this.ipAddressGw.Size = new System.Drawing.Size(112, 20);
			this.ipAddressGw.TabIndex = 5;
			this.ipAddressGw.Text = "0.0.0.0";
			// 
			// ipAddressMask
			// 
			this.ipAddressMask.AutoHeight = true;
			this.ipAddressMask.BackColor = System.Drawing.SystemColors.Window;
			this.ipAddressMask.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.ipAddressMask.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.ipAddressMask.Location = new System.Drawing.Point(148, 51);
			this.ipAddressMask.MinimumSize = new System.Drawing.Size(87, 20);
			this.ipAddressMask.Name = "ipAddressMask";
			this.ipAddressMask.ReadOnly = false;
			this.ipAddressMask.Size = new System.Drawing.Size(112, 20);
			this.ipAddressMask.TabIndex = 3;
			this.ipAddressMask.Text = "0.0.0.0";
			// 
			// ipAddressItf
			// 
			this.ipAddressItf.AutoHeight = true;
			this.ipAddressItf.BackColor = System.Drawing.SystemColors.Window;
			this.ipAddressItf.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.ipAddressItf.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.ipAddressItf.Location = new System.Drawing.Point(148, 24);
			this.ipAddressItf.MinimumSize = new System.Drawing.Size(87, 20);
			this.ipAddressItf.Name = "ipAddressItf";
			this.ipAddressItf.ReadOnly = false;
			this.ipAddressItf.Size = new System.Drawing.Size(112, 20);
			this.ipAddressItf.TabIndex = 1;
			this.ipAddressItf.Text = "0.0.0.0";
			// 
			// labelDefaultGw
			// 
			this.labelDefaultGw.AutoSize = true;
			this.labelDefaultGw.Location = new System.Drawing.Point(10, 81);
			this.labelDefaultGw.Name = "labelDefaultGw";
			this.labelDefaultGw.Size = new System.Drawing.Size(79, 13);
			this.labelDefaultGw.TabIndex = 4;
			this.labelDefaultGw.Tag = "NET_DEFAULT_GW";
			this.labelDefaultGw.Text = "&Výchozí brána:";
			// 
			// labelSubnetMask
			// 
			this.labelSubnetMask.AutoSize = true;
			this.labelSubnetMask.Location = new System.Drawing.Point(10, 54);
			this.labelSubnetMask.Name = "labelSubnetMask";
			this.labelSubnetMask.Size = new System.Drawing.Size(81, 13);
			this.labelSubnetMask.TabIndex = 2;
			this.labelSubnetMask.Tag = "NET_SUBNET_MASK";
			this.labelSubnetMask.Text = "&Maska podsítě:";
			// 
			// labelIp
			// 
			this.labelIp.AutoSize = true;
			this.labelIp.Location = new System.Drawing.Point(10, 27);
			this.labelIp.Name = "labelIp";
			this.labelIp.Size = new System.Drawing.Size(55, 13);
			this.labelIp.TabIndex = 0;
			this.labelIp.Tag = "NET_IP_ADDR";
			this.labelIp.Text = "&IP adresa:";
			// 
			// radioButtonDhcp
			// 
			this.radioButtonDhcp.AutoSize = true;
			this.radioButtonDhcp.Location = new System.Drawing.Point(12, 0);
			this.radioButtonDhcp.Name = "radioButtonDhcp";
			this.radioButtonDhcp.Size = new System.Drawing.Size(183, 17);
			this.radioButtonDhcp.TabIndex = 0;
			this.radioButtonDhcp.TabStop = true;
			this.radioButtonDhcp.Tag = "NET_USE_DHCP";
			this.radioButtonDhcp.Text = "&Získat IP adresu z DHCP serveru";
			this.radioButtonDhcp.UseVisualStyleBackColor = true;
			this.radioButtonDhcp.CheckedChanged += new System.EventHandler(this.radioButtonDhcp_CheckedChanged);
			// 
			// radioButtonStatic
			// 
			this.radioButtonStatic.AutoSize = true;
			this.radioButtonStatic.Location = new System.Drawing.Point(12, 23);
			this.radioButtonStatic.Name = "radioButtonStatic";
			this.radioButtonStatic.Size = new System.Drawing.Size(160, 17);
			this.radioButtonStatic.TabIndex = 1;
			this.radioButtonStatic.TabStop = true;
			this.radioButtonStatic.Tag = "NET_STATIC_IP";
			this.radioButtonStatic.Text = "&Použít následující IP adresu";
			this.radioButtonStatic.UseVisualStyleBackColor = true;
			this.radioButtonStatic.CheckedChanged += new System.EventHandler(this.radioButtonStatic_CheckedChanged);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.radioButtonStatic);
			this.panel1.Controls.Add(this.radioButtonDhcp);
			this.panel1.Controls.Add(this.gbIp);
			this.panel1.Location = new System.Drawing.Point(15, 18);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(277, 139);
			this.panel1.TabIndex = 0;
			// 
			// gbDns
			// 
			this.gbDns.Controls.Add(this.textDNSDomain);
			this.gbDns.Controls.Add(this.labelDNSDomain);
			this.gbDns.Controls.Add(this.textDNSHostName);
			this.gbDns.Controls.Add(this.labelDNSHostName);
			this.gbDns.Controls.Add(this.labelNs2);
			this.gbDns.Controls.Add(this.labelNs1);
			this.gbDns.Controls.Add(this.ipAddressNs2);
			this.gbDns.Controls.Add(this.ipAddressNs1);
			this.gbDns.Location = new System.Drawing.Point(15, 169);
			this.gbDns.Name = "gbDns";
			this.gbDns.Size = new System.Drawing.Size(277, 136);
			this.gbDns.TabIndex = 1;
			this.gbDns.TabStop = false;
			this.gbDns.Tag = "NET_DNS";
			this.gbDns.Text = "Adresy serverů DNS";
			// 
			// labelNs2
			// 
			this.labelNs2.AutoSize = true;
			this.labelNs2.Location = new System.Drawing.Point(9, 53);
			this.labelNs2.Name = "labelNs2";
			this.labelNs2.Size = new System.Drawing.Size(87, 13);
			this.labelNs2.TabIndex = 2;
			this.labelNs2.Tag = "NET_DNS_NS2";
			this.labelNs2.Text = "&Náhradní server:";
			// 
			// labelNs1
			// 
			this.labelNs1.AutoSize = true;
			this.labelNs1.Location = new System.Drawing.Point(9, 27);
			this.labelNs1.Name = "labelNs1";
			this.labelNs1.Size = new System.Drawing.Size(127, 13);
			this.labelNs1.TabIndex = 0;
			this.labelNs1.Tag = "NET_DNS_NS1";
			this.labelNs1.Text = "Upř&ednostňovaný server:";
			// 
			// ipAddressNs2
			// 
			this.ipAddressNs2.AutoHeight = true;
			this.ipAddressNs2.BackColor = System.Drawing.SystemColors.Window;
			this.ipAddressNs2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.ipAddressNs2.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.ipAddressNs2.Location = new System.Drawing.Point(148, 50);
			this.ipAddressNs2.MinimumSize = new System.Drawing.Size(87, 20);
			this.ipAddressNs2.Name = "ipAddressNs2";
			this.ipAddressNs2.ReadOnly = false;
			this.ipAddressNs2.Size = new System.Drawing.Size(112, 20);
			this.ipAddressNs2.TabIndex = 3;
			this.ipAddressNs2.Text = "0.0.0.0";
			// 
			// ipAddressNs1
			// 
			this.ipAddressNs1.AutoHeight = true;
			this.ipAddressNs1.BackColor = System.Drawing.SystemColors.Window;
			this.ipAddressNs1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.ipAddressNs1.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.ipAddressNs1.Location = new System.Drawing.Point(148, 24);
			this.ipAddressNs1.MinimumSize = new System.Drawing.Size(87, 20);
			this.ipAddressNs1.Name = "ipAddressNs1";
			this.ipAddressNs1.ReadOnly = false;
			this.ipAddressNs1.Size = new System.Drawing.Size(112, 20);
			this.ipAddressNs1.TabIndex = 1;
			this.ipAddressNs1.Text = "0.0.0.0";
			// 
			// gbInfo
			// 
			this.gbInfo.Controls.Add(this.textManufacturer);
			this.gbInfo.Controls.Add(this.textProduct);
			this.gbInfo.Controls.Add(this.labelManufacturer);
			this.gbInfo.Controls.Add(this.labelProduct);
			this.gbInfo.Location = new System.Drawing.Point(15, 311);
			this.gbInfo.Name = "gbInfo";
			this.gbInfo.Size = new System.Drawing.Size(277, 86);
			this.gbInfo.TabIndex = 2;
			this.gbInfo.TabStop = false;
			this.gbInfo.Tag = "NET_INFO";
			this.gbInfo.Text = "Další informace";
			// 
			// textManufacturer
			// 
			this.textManufacturer.Location = new System.Drawing.Point(64, 50);
			this.textManufacturer.Name = "textManufacturer";
			this.textManufacturer.ReadOnly = true;
			this.textManufacturer.Size = new System.Drawing.Size(196, 20);
			this.textManufacturer.TabIndex = 3;
			// 
			// textProduct
			// 
			this.textProduct.Location = new System.Drawing.Point(64, 24);
			this.textProduct.Name = "textProduct";
			this.textProduct.ReadOnly = true;
			this.textProduct.Size = new System.Drawing.Size(196, 20);
			this.textProduct.TabIndex = 1;
			// 
			// labelManufacturer
			// 
			this.labelManufacturer.AutoSize = true;
			this.labelManufacturer.Location = new System.Drawing.Point(9, 53);
			this.labelManufacturer.Name = "labelManufacturer";
			this.labelManufacturer.Size = new System.Drawing.Size(49, 13);
			this.labelManufacturer.TabIndex = 2;
			this.labelManufacturer.Tag = "NET_INFO_MANUFACTURER";
			this.labelManufacturer.Text = "Výrobce:";
			// 
			// labelProduct
			// 
			this.labelProduct.AutoSize = true;
			this.labelProduct.Location = new System.Drawing.Point(10, 27);
			this.labelProduct.Name = "labelProduct";
			this.labelProduct.Size = new System.Drawing.Size(36, 13);
			this.labelProduct.TabIndex = 0;
			this.labelProduct.Tag = "NET_INFO_PRODUCT";
			this.labelProduct.Text = "Popis:";
			// 
			// labelDNSHostName
			// 
			this.labelDNSHostName.AutoSize = true;
			this.labelDNSHostName.Location = new System.Drawing.Point(10, 80);
			this.labelDNSHostName.Name = "labelDNSHostName";
			this.labelDNSHostName.Size = new System.Drawing.Size(83, 13);
			this.labelDNSHostName.TabIndex = 4;
			this.labelDNSHostName.Tag = "NET_DNS_HOST";
			this.labelDNSHostName.Text = "DNS HostName";
			// 
			// textDNSHostName
			// 
			this.textDNSHostName.Location = new System.Drawing.Point(148, 77);
			this.textDNSHostName.Name = "textDNSHostName";
			this.textDNSHostName.Size = new System.Drawing.Size(112, 20);
			this.textDNSHostName.TabIndex = 5;
			// 
			// textDNSDomain
			// 
			this.textDNSDomain.Location = new System.Drawing.Point(148, 104);
			this.textDNSDomain.Name = "textDNSDomain";
			this.textDNSDomain.Size = new System.Drawing.Size(112, 20);
			this.textDNSDomain.TabIndex = 7;
			// 
			// labelDNSDomain
			// 
			this.labelDNSDomain.AutoSize = true;
			this.labelDNSDomain.Location = new System.Drawing.Point(10, 107);
			this.labelDNSDomain.Name = "labelDNSDomain";
			this.labelDNSDomain.Size = new System.Drawing.Size(69, 13);
			this.labelDNSDomain.TabIndex = 6;
			this.labelDNSDomain.Tag = "NET_DNS_DOMAIN";
			this.labelDNSDomain.Text = "DNS Domain";
			// 
			// NetItfParamsFull
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.gbInfo);
			this.Controls.Add(this.gbDns);
			this.Controls.Add(this.panel1);
			this.Name = "NetItfParamsFull";
			this.Size = new System.Drawing.Size(308, 410);
			this.gbIp.ResumeLayout(false);
			this.gbIp.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.gbDns.ResumeLayout(false);
			this.gbDns.PerformLayout();
			this.gbInfo.ResumeLayout(false);
			this.gbInfo.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
