/*
 * Modal dialog that edits one TCP allocation in one of three forms: an address range with a single
 * port, one address with a port range, or one address with one port, plus a TTL. Before showing
 * it, the caller sets m_IsNew or fills the public fields. On Shown, the dialog either loads
 * defaults or infers the mode from those fields and fills the controls. Changing the mode in the
 * combo box relabels and shows or hides the controls. OK puts the range ends in ascending order,
 * writes the public fields back and closes with DialogResult.OK. Addresses move between the
 * controls and byte arrays through DbAssignIpAddress.Addr2Zenlavik and Zenlavik2Addr.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Wrapper;
using CommonUtils;

namespace AdminAPI.Net
{
    public class NetTcpAllocDlg : DbModalForm
    {
        /// <summary>
        /// TTL bounds applied to nudTTL; -1 is also the value given to a new entry.
        /// </summary>
        private static readonly decimal MinimumTTL = -1;
        private static readonly decimal MaximumTTL = 255;
        /// <summary>
        /// When true, Shown loads fixed defaults and ignores the address, port and TTL fields.
        /// </summary>
        public bool m_IsNew = false;
        /// <summary>
        /// Address byte arrays as produced by DbAssignIpAddress.Addr2Zenlavik; in the
        /// single-address modes, both hold the same array.
        /// </summary>
        public byte[] m_StartIp;
        public byte[] m_EndIp;
        public decimal m_StartPort;
        public decimal m_EndPort;
        public decimal m_ttl;
        private System.ComponentModel.IContainer components;

        public NetTcpAllocDlg()
        {
            InitializeComponent();

            // ensure that UD control's value will be within allowed TTL range
            nudTTL.Minimum = NetTcpAllocDlg.MinimumTTL;
            nudTTL.Maximum = NetTcpAllocDlg.MaximumTTL;

            // Only this label is localized in the constructor; the caption and the combo items are
            // set in the Shown handler.
            label1.Text = CommonUtils.National.GetText("NET_TCP_ALLOC_TYPE");
        }

        private System.Windows.Forms.NumericUpDown numericUpDownStart;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown numericUpDownEnd;
        private System.Windows.Forms.Label label3;
        private CommonUtils.IpAddress ipAddrEnd;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btOK;
        private CommonUtils.IpAddress ipAddrStart;
        private System.Windows.Forms.Label lblTTL;
        private System.Windows.Forms.NumericUpDown nudTTL;

        private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // ipAddrEnd and numericUpDownStart sit at the same position, so each mode shows only
            // one of them. Mode 0 uses start address, end address and numericUpDownEnd as the
            // port. Mode 1 uses one address and a start and end port. Mode 2 uses one address and
            // numericUpDownStart as the port.
            switch (comboBox1.SelectedIndex)
            {
                case 0://adress interval
                    label2.Text = CommonUtils.National.GetText("NET_TCP_ALLOC_START_IP");
                    label3.Text = CommonUtils.National.GetText("NET_TCP_ALLOC_END_IP");
                    label4.Text = CommonUtils.National.GetText("NET_TCP_ALLOC_PORT");
                    label4.Visible = true;
                    ipAddrEnd.Visible = true;
                    numericUpDownStart.Visible = false;
                    numericUpDownEnd.Visible = true;
                    break;
                case 1://port
                    label2.Text = CommonUtils.National.GetText("NET_TCP_ALLOC_IP");
                    label3.Text = CommonUtils.National.GetText("NET_TCP_ALLOC_START_PORT");
                    label4.Text = CommonUtils.National.GetText("NET_TCP_ALLOC_END_PORT");
                    label4.Visible = true;
                    ipAddrEnd.Visible = false;
                    numericUpDownStart.Visible = true;
                    numericUpDownEnd.Visible = true;
                    break;
                default://one ip
                    label2.Text = CommonUtils.National.GetText("NET_TCP_ALLOC_IP");
                    label3.Text = CommonUtils.National.GetText("NET_TCP_ALLOC_PORT");

                    // With a single port field, the third label is hidden rather than relabelled.
                    label4.Visible = false;
                    ipAddrEnd.Visible = false;
                    numericUpDownStart.Visible = true;
                    numericUpDownEnd.Visible = false;
                    break;
            }
        }

        private void btOK_Click(object sender, System.EventArgs e)
        {
            switch (comboBox1.SelectedIndex)
            {
                case 0://adress interval
                    // The addresses are ordered by comparing their octets numerically; the lower
                    // one becomes m_StartIp.
                    if (IpTextToNumber(ipAddrEnd.Text) > IpTextToNumber(ipAddrStart.Text))
                    {
                        m_StartIp = DbAssignIpAddress.Addr2Zenlavik(ipAddrStart);
                        m_EndIp = DbAssignIpAddress.Addr2Zenlavik(ipAddrEnd);
                    }
                    else
                    {
                        m_StartIp = DbAssignIpAddress.Addr2Zenlavik(ipAddrEnd);
                        m_EndIp = DbAssignIpAddress.Addr2Zenlavik(ipAddrStart);
                    }
                    // In address-range mode, the port field is numericUpDownEnd, because
                    // numericUpDownStart is hidden under the end address; the range holds a single
                    // port.
                    m_StartPort = numericUpDownEnd.Value;
                    m_EndPort = m_StartPort;
                    CommonUtils.IpAddress.PrintIpAddressVer4(m_StartIp);
                    break;
                case 1://port
                    m_StartIp = DbAssignIpAddress.Addr2Zenlavik(ipAddrStart);
                    m_EndIp = m_StartIp;
                    this.ipAddrEnd.Visible = false;
                    // Reversed ports are swapped; for example, start 8000 and end 7000 give 7000
                    // to 8000.
                    if (numericUpDownStart.Value > numericUpDownEnd.Value)
                    {
                        m_StartPort = numericUpDownEnd.Value;
                        m_EndPort = numericUpDownStart.Value;
                    }
                    else
                    {
                        m_StartPort = numericUpDownStart.Value;
                        m_EndPort = numericUpDownEnd.Value;
                    }
                    break;
                default://one ip
                    m_StartIp = DbAssignIpAddress.Addr2Zenlavik(ipAddrStart);
                    m_EndIp = m_StartIp;
                    this.ipAddrEnd.Visible = false;
                    m_StartPort = numericUpDownStart.Value;
                    m_EndPort = m_StartPort;
                    break;//one ip
            }
            // The TTL is taken in every mode.
            m_ttl = nudTTL.Value;
            // Setting DialogResult on a modal form closes it; Cancel closes it through btCancel's
            // own DialogResult.
            this.DialogResult = DialogResult.OK;
        }

        private static long IpTextToNumber(string text)
        {
            long value = 0;
            foreach (string part in text.Split('.'))
            {
                int octet;
                int.TryParse(part.Trim(), out octet);
                value = value * 256 + octet;
            }
            return value;
        }

        private void NetTcpAllocDlg_Shown(object sender, System.EventArgs e)
        {
            this.Text = CommonUtils.National.GetText("NET_TCP_ALLOC_DLG_LAB");

            // The items are cleared first, so showing the dialog again does not duplicate them.
            // Setting SelectedIndex below raises comboBox1_SelectedIndexChanged, which sets the
            // labels.
            comboBox1.Items.Clear();
            comboBox1.Items.Add(CommonUtils.National.GetText("NET_TCP_ALLOC_IP_INTERVAL"));
            comboBox1.Items.Add(CommonUtils.National.GetText("NET_TCP_ALLOC_PORT_INTERVAL"));
            comboBox1.Items.Add(CommonUtils.National.GetText("NET_TCP_ALLOC_ONE_IP"));
            if (m_IsNew)
            {
                comboBox1.SelectedIndex = 0;
                ipAddrStart.Text = "239.0.0.0";
                ipAddrEnd.Text = "239.255.255.255";
                // The port boxes accept only 1024 to 65535, as set in InitializeComponent;
                // assigning a value outside that range makes NumericUpDown throw.
                numericUpDownStart.Value = 6999;
                numericUpDownEnd.Value = 6999;
                nudTTL.Value = -1;
                return;
            }
            DbAssignIpAddress.Zenlavik2Addr(ipAddrStart, m_StartIp);
            DbAssignIpAddress.Zenlavik2Addr(ipAddrEnd, m_EndIp);
            // The mode is inferred from the stored values: different addresses give mode 0, one
            // address with different ports gives mode 1, and anything else gives mode 2.
            if (ipAddrStart.Text != ipAddrEnd.Text)
            {
                numericUpDownStart.Value = m_StartPort;
                // In range mode, only m_StartPort is shown, matching btOK_Click, which stores the
                // same port as start and end.
                numericUpDownEnd.Value = m_StartPort;
                comboBox1.SelectedIndex = 0;
            }
            else if (m_StartPort != m_EndPort)
            {
                numericUpDownStart.Value = m_StartPort;
                numericUpDownEnd.Value = m_EndPort;
                comboBox1.SelectedIndex = 1;
            }
            else//one ip
            {
                numericUpDownStart.Value = m_StartPort;
                numericUpDownEnd.Value = m_StartPort;
                comboBox1.SelectedIndex = 2;
            }
            // The stored TTL is clamped before assignment, because NumericUpDown.Value throws
            // outside Minimum and Maximum; for example, 300 becomes 255 and -5 becomes -1.
            decimal ttl = m_ttl;
            if (m_ttl > nudTTL.Maximum)
            {
                ttl = 255;
            }
            else
                if (m_ttl < nudTTL.Minimum)
                {
                    ttl = -1;
                }
            nudTTL.Value = ttl;
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
        /// Builds the layout. The fourth int of a decimal's bits array carries the sign, so
        /// nudTTL.Minimum here is -1. Both port boxes start at 1024.
        /// </summary>
        private void InitializeComponent()
        {
            this.numericUpDownStart = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.numericUpDownEnd = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.ipAddrEnd = new CommonUtils.IpAddress();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btCancel = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.ipAddrStart = new CommonUtils.IpAddress();
            this.lblTTL = new System.Windows.Forms.Label();
            this.nudTTL = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTTL)).BeginInit();
            this.SuspendLayout();
            // 
            // numericUpDownStart
            // 
            this.numericUpDownStart.Location = new System.Drawing.Point(130, 76);
            this.numericUpDownStart.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownStart.Minimum = new decimal(new int[] {
            1024,
            0,
            0,
            0});
            this.numericUpDownStart.Name = "numericUpDownStart";
            this.numericUpDownStart.Size = new System.Drawing.Size(74, 20);
            this.numericUpDownStart.TabIndex = 21;
            this.numericUpDownStart.Value = new decimal(new int[] {
            1024,
            0,
            0,
            0});
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 105);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(26, 13);
            this.label4.TabIndex = 20;
            this.label4.Text = "Port";
            // 
            // numericUpDownEnd
            // 
            this.numericUpDownEnd.Location = new System.Drawing.Point(130, 102);
            this.numericUpDownEnd.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownEnd.Minimum = new decimal(new int[] {
            1024,
            0,
            0,
            0});
            this.numericUpDownEnd.Name = "numericUpDownEnd";
            this.numericUpDownEnd.Size = new System.Drawing.Size(74, 20);
            this.numericUpDownEnd.TabIndex = 19;
            this.numericUpDownEnd.Value = new decimal(new int[] {
            1024,
            0,
            0,
            0});
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 80);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(85, 13);
            this.label3.TabIndex = 18;
            this.label3.Text = "Konečná adresa";
            // 
            // ipAddrEnd
            // 
            this.ipAddrEnd.AutoHeight = true;
            this.ipAddrEnd.BackColor = System.Drawing.SystemColors.Window;
            this.ipAddrEnd.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipAddrEnd.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipAddrEnd.Location = new System.Drawing.Point(130, 76);
            this.ipAddrEnd.MinimumSize = new System.Drawing.Size(87, 20);
            this.ipAddrEnd.Name = "ipAddrEnd";
            this.ipAddrEnd.ReadOnly = false;
            this.ipAddrEnd.Size = new System.Drawing.Size(87, 20);
            this.ipAddrEnd.TabIndex = 17;
            this.ipAddrEnd.Text = "0.0.0.0";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(130, 13);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(121, 21);
            this.comboBox1.TabIndex = 16;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(92, 13);
            this.label2.TabIndex = 15;
            this.label2.Text = "Počáteční adresa";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(25, 13);
            this.label1.TabIndex = 14;
            this.label1.Text = "Typ";
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(170, 181);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(81, 23);
            this.btCancel.TabIndex = 13;
            this.btCancel.Tag = "COMMON_CANCEL";
            this.btCancel.Text = "Zrušit";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btOK.Location = new System.Drawing.Point(12, 181);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(81, 23);
            this.btOK.TabIndex = 12;
            this.btOK.Tag = "COMMON_OK";
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // ipAddrStart
            // 
            this.ipAddrStart.AutoHeight = true;
            this.ipAddrStart.BackColor = System.Drawing.SystemColors.Window;
            this.ipAddrStart.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipAddrStart.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipAddrStart.Location = new System.Drawing.Point(130, 50);
            this.ipAddrStart.MinimumSize = new System.Drawing.Size(87, 20);
            this.ipAddrStart.Name = "ipAddrStart";
            this.ipAddrStart.ReadOnly = false;
            this.ipAddrStart.Size = new System.Drawing.Size(87, 20);
            this.ipAddrStart.TabIndex = 11;
            this.ipAddrStart.Text = "0.0.0.0";
            // 
            // lblTTL
            // 
            this.lblTTL.AutoSize = true;
            this.lblTTL.Location = new System.Drawing.Point(12, 130);
            this.lblTTL.Name = "lblTTL";
            this.lblTTL.Size = new System.Drawing.Size(27, 13);
            this.lblTTL.TabIndex = 22;
            this.lblTTL.Text = "TTL";
            // 
            // nudTTL
            // 
            this.nudTTL.Location = new System.Drawing.Point(130, 128);
            this.nudTTL.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudTTL.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.nudTTL.Name = "nudTTL";
            this.nudTTL.Size = new System.Drawing.Size(87, 20);
            this.nudTTL.TabIndex = 23;
            // 
            // NetTcpAllocDlg
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(263, 216);
            this.Controls.Add(this.nudTTL);
            this.Controls.Add(this.lblTTL);
            this.Controls.Add(this.numericUpDownStart);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.numericUpDownEnd);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.ipAddrEnd);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.ipAddrStart);
            this.Name = "NetTcpAllocDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Form1";
            this.Shown += new System.EventHandler(this.NetTcpAllocDlg_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTTL)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
