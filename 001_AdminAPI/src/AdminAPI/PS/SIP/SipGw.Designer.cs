namespace AdminAPI.PS.SIP
{
    partial class SipGw
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbPeerGw = new System.Windows.Forms.GroupBox();
            this.cbDnsSrv = new System.Windows.Forms.CheckBox();
            this.comboTransport = new System.Windows.Forms.ComboBox();
            this.lbTransport = new System.Windows.Forms.Label();
            this.lbPeerGwHostCant = new System.Windows.Forms.Label();
            this.cbOutbound = new System.Windows.Forms.CheckBox();
            this.numRegExpiry = new System.Windows.Forms.NumericUpDown();
            this.labelRegExpiry = new System.Windows.Forms.Label();
            this.cbRegister = new System.Windows.Forms.CheckBox();
            this.textRegUser = new System.Windows.Forms.TextBox();
            this.textPeerGwHost = new System.Windows.Forms.TextBox();
            this.labelPeerGwHost = new System.Windows.Forms.Label();
            this.textAuthPassw = new System.Windows.Forms.TextBox();
            this.textAuthLogin = new System.Windows.Forms.TextBox();
            this.gbAuth = new System.Windows.Forms.GroupBox();
            this.labelAuthPassw = new System.Windows.Forms.Label();
            this.labelAuthLogin = new System.Windows.Forms.Label();
            this.gbPeerGw.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numRegExpiry)).BeginInit();
            this.gbAuth.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbPeerGw
            // 
            this.gbPeerGw.Controls.Add(this.cbDnsSrv);
            this.gbPeerGw.Controls.Add(this.comboTransport);
            this.gbPeerGw.Controls.Add(this.lbTransport);
            this.gbPeerGw.Controls.Add(this.lbPeerGwHostCant);
            this.gbPeerGw.Controls.Add(this.cbOutbound);
            this.gbPeerGw.Controls.Add(this.numRegExpiry);
            this.gbPeerGw.Controls.Add(this.labelRegExpiry);
            this.gbPeerGw.Controls.Add(this.cbRegister);
            this.gbPeerGw.Controls.Add(this.textRegUser);
            this.gbPeerGw.Controls.Add(this.textPeerGwHost);
            this.gbPeerGw.Controls.Add(this.labelPeerGwHost);
            this.gbPeerGw.Location = new System.Drawing.Point(0, 0);
            this.gbPeerGw.Name = "gbPeerGw";
            this.gbPeerGw.Size = new System.Drawing.Size(368, 140);
            this.gbPeerGw.TabIndex = 0;
            this.gbPeerGw.TabStop = false;
            this.gbPeerGw.Tag = "SIP_PEER_GW";
            this.gbPeerGw.Text = "Připojit k bráně";
            // 
            // cbDnsSrv
            // 
            this.cbDnsSrv.AutoSize = true;
            this.cbDnsSrv.Location = new System.Drawing.Point(18, 67);
            this.cbDnsSrv.Name = "cbDnsSrv";
            this.cbDnsSrv.Size = new System.Drawing.Size(108, 17);
            this.cbDnsSrv.TabIndex = 5;
            this.cbDnsSrv.Tag = "SIP_DNS_SRV";
            this.cbDnsSrv.Text = "Použít DNS SRV";
            this.cbDnsSrv.UseVisualStyleBackColor = true;
            // 
            // comboTransport
            // 
            this.comboTransport.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTransport.FormattingEnabled = true;
            this.comboTransport.Location = new System.Drawing.Point(263, 25);
            this.comboTransport.Name = "comboTransport";
            this.comboTransport.Size = new System.Drawing.Size(86, 21);
            this.comboTransport.TabIndex = 3;
            this.comboTransport.SelectedIndexChanged += new System.EventHandler(this.comboTransport_SelectedIndexChanged);
            // 
            // lbTransport
            // 
            this.lbTransport.AutoSize = true;
            this.lbTransport.Location = new System.Drawing.Point(209, 29);
            this.lbTransport.Name = "lbTransport";
            this.lbTransport.Size = new System.Drawing.Size(49, 13);
            this.lbTransport.TabIndex = 2;
            this.lbTransport.Tag = "SIP_TRANSPORT";
            this.lbTransport.Text = "Protokol:";
            // 
            // lbPeerGwHostCant
            // 
            this.lbPeerGwHostCant.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbPeerGwHostCant.ForeColor = System.Drawing.Color.Red;
            this.lbPeerGwHostCant.Location = new System.Drawing.Point(62, 49);
            this.lbPeerGwHostCant.Name = "lbPeerGwHostCant";
            this.lbPeerGwHostCant.Size = new System.Drawing.Size(155, 13);
            this.lbPeerGwHostCant.TabIndex = 4;
            this.lbPeerGwHostCant.Tag = "SIP_PEER_GW_HOST_CANT_BE_EMPTY";
            this.lbPeerGwHostCant.Text = "(Address cannot be empty)";
            this.lbPeerGwHostCant.Visible = false;
            // 
            // cbOutbound
            // 
            this.cbOutbound.AutoSize = true;
            this.cbOutbound.Location = new System.Drawing.Point(18, 113);
            this.cbOutbound.Name = "cbOutbound";
            this.cbOutbound.Size = new System.Drawing.Size(97, 17);
            this.cbOutbound.TabIndex = 10;
            this.cbOutbound.Tag = "SIP_OUTBOUND";
            this.cbOutbound.Text = "&Odchozí brána";
            this.cbOutbound.UseVisualStyleBackColor = true;
            // 
            // numRegExpiry
            // 
            this.numRegExpiry.Location = new System.Drawing.Point(263, 89);
            this.numRegExpiry.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.numRegExpiry.Minimum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numRegExpiry.Name = "numRegExpiry";
            this.numRegExpiry.Size = new System.Drawing.Size(60, 20);
            this.numRegExpiry.TabIndex = 9;
            this.numRegExpiry.Value = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            // 
            // labelRegExpiry
            // 
            this.labelRegExpiry.AutoSize = true;
            this.labelRegExpiry.Location = new System.Drawing.Point(209, 91);
            this.labelRegExpiry.Name = "labelRegExpiry";
            this.labelRegExpiry.Size = new System.Drawing.Size(48, 13);
            this.labelRegExpiry.TabIndex = 8;
            this.labelRegExpiry.Tag = "SIP_REG_EXPIRY";
            this.labelRegExpiry.Text = "&Platnost:";
            // 
            // cbRegister
            // 
            this.cbRegister.AutoSize = true;
            this.cbRegister.Location = new System.Drawing.Point(18, 90);
            this.cbRegister.Name = "cbRegister";
            this.cbRegister.Size = new System.Drawing.Size(108, 17);
            this.cbRegister.TabIndex = 6;
            this.cbRegister.Tag = "SIP_REGISTER";
            this.cbRegister.Text = "&Registrovat linku:";
            this.cbRegister.UseVisualStyleBackColor = true;
            // 
            // textRegUser
            // 
            this.textRegUser.Location = new System.Drawing.Point(132, 88);
            this.textRegUser.Name = "textRegUser";
            this.textRegUser.Size = new System.Drawing.Size(63, 20);
            this.textRegUser.TabIndex = 7;
            // 
            // textPeerGwHost
            // 
            this.textPeerGwHost.Location = new System.Drawing.Point(65, 26);
            this.textPeerGwHost.Name = "textPeerGwHost";
            this.textPeerGwHost.Size = new System.Drawing.Size(130, 20);
            this.textPeerGwHost.TabIndex = 1;
            this.textPeerGwHost.TextChanged += new System.EventHandler(this.textPeerGwHost_TextChanged);
            // 
            // labelPeerGwHost
            // 
            this.labelPeerGwHost.AutoSize = true;
            this.labelPeerGwHost.Location = new System.Drawing.Point(15, 29);
            this.labelPeerGwHost.Name = "labelPeerGwHost";
            this.labelPeerGwHost.Size = new System.Drawing.Size(43, 13);
            this.labelPeerGwHost.TabIndex = 0;
            this.labelPeerGwHost.Tag = "SIP_PEER_GW_HOST";
            this.labelPeerGwHost.Text = "A&dresa:";
            // 
            // textAuthPassw
            // 
            this.textAuthPassw.Location = new System.Drawing.Point(251, 26);
            this.textAuthPassw.Name = "textAuthPassw";
            this.textAuthPassw.PasswordChar = '*';
            this.textAuthPassw.Size = new System.Drawing.Size(78, 20);
            this.textAuthPassw.TabIndex = 3;
            // 
            // textAuthLogin
            // 
            this.textAuthLogin.Location = new System.Drawing.Point(74, 25);
            this.textAuthLogin.Name = "textAuthLogin";
            this.textAuthLogin.Size = new System.Drawing.Size(78, 20);
            this.textAuthLogin.TabIndex = 1;
            // 
            // gbAuth
            // 
            this.gbAuth.Controls.Add(this.labelAuthPassw);
            this.gbAuth.Controls.Add(this.labelAuthLogin);
            this.gbAuth.Controls.Add(this.textAuthLogin);
            this.gbAuth.Controls.Add(this.textAuthPassw);
            this.gbAuth.Location = new System.Drawing.Point(0, 146);
            this.gbAuth.Name = "gbAuth";
            this.gbAuth.Size = new System.Drawing.Size(368, 64);
            this.gbAuth.TabIndex = 1;
            this.gbAuth.TabStop = false;
            this.gbAuth.Tag = "SIP_AUTH";
            this.gbAuth.Text = "Autorizační údaje";
            // 
            // labelAuthPassw
            // 
            this.labelAuthPassw.AutoSize = true;
            this.labelAuthPassw.Location = new System.Drawing.Point(192, 29);
            this.labelAuthPassw.Name = "labelAuthPassw";
            this.labelAuthPassw.Size = new System.Drawing.Size(37, 13);
            this.labelAuthPassw.TabIndex = 2;
            this.labelAuthPassw.Tag = "SIP_AUTH_PASSW";
            this.labelAuthPassw.Text = "&Heslo:";
            // 
            // labelAuthLogin
            // 
            this.labelAuthLogin.AutoSize = true;
            this.labelAuthLogin.Location = new System.Drawing.Point(15, 29);
            this.labelAuthLogin.Name = "labelAuthLogin";
            this.labelAuthLogin.Size = new System.Drawing.Size(41, 13);
            this.labelAuthLogin.TabIndex = 0;
            this.labelAuthLogin.Tag = "SIP_AUTH_LOGIN";
            this.labelAuthLogin.Text = "&Jméno:";
            // 
            // SipGw
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbAuth);
            this.Controls.Add(this.gbPeerGw);
            this.Name = "SipGw";
            this.Size = new System.Drawing.Size(368, 216);
            this.gbPeerGw.ResumeLayout(false);
            this.gbPeerGw.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numRegExpiry)).EndInit();
            this.gbAuth.ResumeLayout(false);
            this.gbAuth.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbPeerGw;
        private System.Windows.Forms.TextBox textAuthLogin;
        private System.Windows.Forms.TextBox textAuthPassw;
        private System.Windows.Forms.TextBox textRegUser;
        private System.Windows.Forms.CheckBox cbRegister;
        private System.Windows.Forms.NumericUpDown numRegExpiry;
        private System.Windows.Forms.TextBox textPeerGwHost;
        private System.Windows.Forms.Label labelPeerGwHost;
        private System.Windows.Forms.Label labelRegExpiry;
        private System.Windows.Forms.GroupBox gbAuth;
        private System.Windows.Forms.Label labelAuthPassw;
        private System.Windows.Forms.Label labelAuthLogin;
        private System.Windows.Forms.CheckBox cbOutbound;
        private System.Windows.Forms.Label lbPeerGwHostCant;
        private System.Windows.Forms.Label lbTransport;
        private System.Windows.Forms.ComboBox comboTransport;
        private System.Windows.Forms.CheckBox cbDnsSrv;
    }
}
