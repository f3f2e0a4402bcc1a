namespace AdminAPI.CC.Wizards.WizardItems
{
    partial class OnvifSettings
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

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.cbxAdvanced = new System.Windows.Forms.CheckBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.lblPort = new System.Windows.Forms.Label();
            this.lblTimeout = new System.Windows.Forms.Label();
            this.tbxAddress = new System.Windows.Forms.TextBox();
            this.tbxTimeout = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.grpAdvance = new System.Windows.Forms.GroupBox();
            this.tbxPort = new System.Windows.Forms.NumericUpDown();
            this.grpStations = new System.Windows.Forms.GroupBox();
            this.tbxNumberPlanStart = new System.Windows.Forms.NumericUpDown();
            this.tbxGroupName = new System.Windows.Forms.TextBox();
            this.lblNumberPlanStart = new System.Windows.Forms.Label();
            this.lblGroupName = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.tbxTimeout)).BeginInit();
            this.grpAdvance.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPort)).BeginInit();
            this.grpStations.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbxNumberPlanStart)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(235, 17);
            this.label1.TabIndex = 62;
            this.label1.Tag = "WIZITEM_ONVIFITEM_HEADER";
            this.label1.Text = "WIZITEM_ONVIFITEM_HEADER";
            // 
            // cbxAdvanced
            // 
            this.cbxAdvanced.AutoSize = true;
            this.cbxAdvanced.Location = new System.Drawing.Point(16, 130);
            this.cbxAdvanced.Name = "cbxAdvanced";
            this.cbxAdvanced.Size = new System.Drawing.Size(150, 21);
            this.cbxAdvanced.TabIndex = 68;
            this.cbxAdvanced.Tag = "COMMON_ADVANCED";
            this.cbxAdvanced.Text = "pokrocileNastaveni";
            this.cbxAdvanced.UseVisualStyleBackColor = true;
            this.cbxAdvanced.CheckedChanged += new System.EventHandler(this.cbxAdvanced_CheckedChanged);
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Location = new System.Drawing.Point(33, 31);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(137, 17);
            this.lblAddress.TabIndex = 70;
            this.lblAddress.Tag = "ONVIF_SCAN_ADDR";
            this.lblAddress.Text = "IP adresa (multicast)";
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new System.Drawing.Point(33, 63);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(34, 17);
            this.lblPort.TabIndex = 72;
            this.lblPort.Tag = "ONVIF_SCAN_PORT";
            this.lblPort.Text = "Port";
            // 
            // lblTimeout
            // 
            this.lblTimeout.AutoSize = true;
            this.lblTimeout.Location = new System.Drawing.Point(33, 91);
            this.lblTimeout.Name = "lblTimeout";
            this.lblTimeout.Size = new System.Drawing.Size(110, 17);
            this.lblTimeout.TabIndex = 74;
            this.lblTimeout.Tag = "ONVIF_SCAN_TIMEOUT";
            this.lblTimeout.Text = "Doba skenování";
            // 
            // tbxAddress
            // 
            this.tbxAddress.Location = new System.Drawing.Point(180, 31);
            this.tbxAddress.Name = "tbxAddress";
            this.tbxAddress.Size = new System.Drawing.Size(201, 22);
            this.tbxAddress.TabIndex = 71;
            this.tbxAddress.Text = "239.255.255.250";
            this.tbxAddress.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // tbxTimeout
            // 
            this.tbxTimeout.Location = new System.Drawing.Point(180, 89);
            this.tbxTimeout.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.tbxTimeout.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.tbxTimeout.Name = "tbxTimeout";
            this.tbxTimeout.Size = new System.Drawing.Size(76, 22);
            this.tbxTimeout.TabIndex = 75;
            this.tbxTimeout.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.tbxTimeout.ValueChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(260, 91);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(15, 17);
            this.label5.TabIndex = 76;
            this.label5.Text = "s";
            // 
            // grpAdvance
            // 
            this.grpAdvance.Controls.Add(this.tbxPort);
            this.grpAdvance.Controls.Add(this.tbxAddress);
            this.grpAdvance.Controls.Add(this.label5);
            this.grpAdvance.Controls.Add(this.lblAddress);
            this.grpAdvance.Controls.Add(this.tbxTimeout);
            this.grpAdvance.Controls.Add(this.lblTimeout);
            this.grpAdvance.Controls.Add(this.lblPort);
            this.grpAdvance.Location = new System.Drawing.Point(4, 153);
            this.grpAdvance.Name = "grpAdvance";
            this.grpAdvance.Size = new System.Drawing.Size(587, 136);
            this.grpAdvance.TabIndex = 69;
            this.grpAdvance.TabStop = false;
            this.grpAdvance.Visible = false;
            // 
            // tbxPort
            // 
            this.tbxPort.Location = new System.Drawing.Point(180, 61);
            this.tbxPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.tbxPort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.tbxPort.Name = "tbxPort";
            this.tbxPort.Size = new System.Drawing.Size(76, 22);
            this.tbxPort.TabIndex = 73;
            this.tbxPort.Value = new decimal(new int[] {
            3702,
            0,
            0,
            0});
            this.tbxPort.ValueChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // grpStations
            // 
            this.grpStations.Controls.Add(this.tbxNumberPlanStart);
            this.grpStations.Controls.Add(this.tbxGroupName);
            this.grpStations.Controls.Add(this.lblNumberPlanStart);
            this.grpStations.Controls.Add(this.lblGroupName);
            this.grpStations.Location = new System.Drawing.Point(4, 26);
            this.grpStations.Name = "grpStations";
            this.grpStations.Size = new System.Drawing.Size(587, 87);
            this.grpStations.TabIndex = 63;
            this.grpStations.TabStop = false;
            this.grpStations.Tag = "ONVIF_SCAN_STATIONS";
            this.grpStations.Text = "Založení stanic";
            // 
            // tbxNumberPlanStart
            // 
            this.tbxNumberPlanStart.Location = new System.Drawing.Point(180, 53);
            this.tbxNumberPlanStart.Maximum = new decimal(new int[] {
            -559939585,
            902409669,
            54,
            0});
            this.tbxNumberPlanStart.Name = "tbxNumberPlanStart";
            this.tbxNumberPlanStart.Size = new System.Drawing.Size(76, 22);
            this.tbxNumberPlanStart.TabIndex = 67;
            this.tbxNumberPlanStart.Value = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.tbxNumberPlanStart.ValueChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // tbxGroupName
            // 
            this.tbxGroupName.Location = new System.Drawing.Point(180, 24);
            this.tbxGroupName.Name = "tbxGroupName";
            this.tbxGroupName.Size = new System.Drawing.Size(201, 22);
            this.tbxGroupName.TabIndex = 65;
            this.tbxGroupName.Text = "ONVIF";
            this.tbxGroupName.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // lblNumberPlanStart
            // 
            this.lblNumberPlanStart.AutoSize = true;
            this.lblNumberPlanStart.Location = new System.Drawing.Point(33, 53);
            this.lblNumberPlanStart.Name = "lblNumberPlanStart";
            this.lblNumberPlanStart.Size = new System.Drawing.Size(94, 17);
            this.lblNumberPlanStart.TabIndex = 66;
            this.lblNumberPlanStart.Tag = "ONVIF_SCAN_NRPLAN_START";
            this.lblNumberPlanStart.Text = "Číslovací plán";
            // 
            // lblGroupName
            // 
            this.lblGroupName.AutoSize = true;
            this.lblGroupName.Location = new System.Drawing.Point(33, 27);
            this.lblGroupName.Name = "lblGroupName";
            this.lblGroupName.Size = new System.Drawing.Size(100, 17);
            this.lblGroupName.TabIndex = 64;
            this.lblGroupName.Tag = "ONVIF_SCAN_GROUP_NAME";
            this.lblGroupName.Text = "Název skupiny";
            // 
            // OnvifSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpStations);
            this.Controls.Add(this.grpAdvance);
            this.Controls.Add(this.cbxAdvanced);
            this.Controls.Add(this.label1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "OnvifSettings";
            this.Size = new System.Drawing.Size(595, 390);
            ((System.ComponentModel.ISupportInitialize)(this.tbxTimeout)).EndInit();
            this.grpAdvance.ResumeLayout(false);
            this.grpAdvance.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPort)).EndInit();
            this.grpStations.ResumeLayout(false);
            this.grpStations.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbxNumberPlanStart)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox cbxAdvanced;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.Label lblTimeout;
        private System.Windows.Forms.TextBox tbxAddress;
        private System.Windows.Forms.NumericUpDown tbxTimeout;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox grpAdvance;
        private System.Windows.Forms.GroupBox grpStations;
        private System.Windows.Forms.NumericUpDown tbxNumberPlanStart;
        private System.Windows.Forms.TextBox tbxGroupName;
        private System.Windows.Forms.Label lblNumberPlanStart;
        private System.Windows.Forms.Label lblGroupName;
        private System.Windows.Forms.NumericUpDown tbxPort;
    }
}
