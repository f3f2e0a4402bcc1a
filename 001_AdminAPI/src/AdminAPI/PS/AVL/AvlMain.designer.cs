namespace AdminAPI.PS.AVL
{
    partial class AvlMain 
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbStateValue = new System.Windows.Forms.Label();
            this.lbStateCaption = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.LineDescGroupBox = new System.Windows.Forms.GroupBox();
            this.TarifPulseComboBox = new System.Windows.Forms.ComboBox();
            this.TarifPulseLabel = new System.Windows.Forms.Label();
            this.SignalingComboBox = new System.Windows.Forms.ComboBox();
            this.SignalingLabel = new System.Windows.Forms.Label();
            this.LineModelComboBox = new System.Windows.Forms.ComboBox();
            this.LineImpedanceComboBox = new System.Windows.Forms.ComboBox();
            this.LineModelLabel = new System.Windows.Forms.Label();
            this.LineImpedanceLabel = new System.Windows.Forms.Label();
            this.InParams = new System.Windows.Forms.GroupBox();
            this.CallTypeComboBox = new System.Windows.Forms.ComboBox();
            this.FlashLenNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.FlashLenLabel = new System.Windows.Forms.Label();
            this.DtmfEnableCheckBox = new System.Windows.Forms.CheckBox();
            this.PulseEnableCheckBox = new System.Windows.Forms.CheckBox();
            this.PulseEnableLabel = new System.Windows.Forms.Label();
            this.CallTypeLabel = new System.Windows.Forms.Label();
            this.DtmfEnableLabel = new System.Windows.Forms.Label();
            this.OutParams = new System.Windows.Forms.GroupBox();
            this.ClipModeComboBox = new System.Windows.Forms.ComboBox();
            this.ClipModeLabel = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.LineDescGroupBox.SuspendLayout();
            this.InParams.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FlashLenNumericUpDown)).BeginInit();
            this.OutParams.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.lbStateValue);
            this.panel1.Controls.Add(this.lbStateCaption);
            this.panel1.Controls.Add(this.textBox1);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(703, 31);
            this.panel1.TabIndex = 2;
            // 
            // lbStateValue
            // 
            this.lbStateValue.AutoSize = true;
            this.lbStateValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbStateValue.Location = new System.Drawing.Point(293, 8);
            this.lbStateValue.Name = "lbStateValue";
            this.lbStateValue.Size = new System.Drawing.Size(41, 13);
            this.lbStateValue.TabIndex = 8;
            this.lbStateValue.Text = "label4";
            // 
            // lbStateCaption
            // 
            this.lbStateCaption.AutoSize = true;
            this.lbStateCaption.Location = new System.Drawing.Point(186, 8);
            this.lbStateCaption.Name = "lbStateCaption";
            this.lbStateCaption.Size = new System.Drawing.Size(32, 13);
            this.lbStateCaption.TabIndex = 7;
            this.lbStateCaption.Tag = "STACK_STATE";
            this.lbStateCaption.Text = "State";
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
            this.textBox1.Tag = "COMMON_PS_AVL";
            this.textBox1.Text = "AVL";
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
            // LineDescGroupBox
            // 
            this.LineDescGroupBox.Controls.Add(this.TarifPulseComboBox);
            this.LineDescGroupBox.Controls.Add(this.TarifPulseLabel);
            this.LineDescGroupBox.Controls.Add(this.SignalingComboBox);
            this.LineDescGroupBox.Controls.Add(this.SignalingLabel);
            this.LineDescGroupBox.Controls.Add(this.LineModelComboBox);
            this.LineDescGroupBox.Controls.Add(this.LineImpedanceComboBox);
            this.LineDescGroupBox.Controls.Add(this.LineModelLabel);
            this.LineDescGroupBox.Controls.Add(this.LineImpedanceLabel);
            this.LineDescGroupBox.Location = new System.Drawing.Point(15, 40);
            this.LineDescGroupBox.Name = "LineDescGroupBox";
            this.LineDescGroupBox.Size = new System.Drawing.Size(324, 131);
            this.LineDescGroupBox.TabIndex = 12;
            this.LineDescGroupBox.TabStop = false;
            this.LineDescGroupBox.Tag = "STACK_LINE_BOX";
            this.LineDescGroupBox.Text = "LineBox";
            // 
            // TarifPulseComboBox
            // 
            this.TarifPulseComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TarifPulseComboBox.FormattingEnabled = true;
            this.TarifPulseComboBox.Location = new System.Drawing.Point(176, 92);
            this.TarifPulseComboBox.Name = "TarifPulseComboBox";
            this.TarifPulseComboBox.Size = new System.Drawing.Size(121, 21);
            this.TarifPulseComboBox.TabIndex = 7;
            // 
            // TarifPulseLabel
            // 
            this.TarifPulseLabel.AutoSize = true;
            this.TarifPulseLabel.Location = new System.Drawing.Point(10, 100);
            this.TarifPulseLabel.Name = "TarifPulseLabel";
            this.TarifPulseLabel.Size = new System.Drawing.Size(54, 13);
            this.TarifPulseLabel.TabIndex = 6;
            this.TarifPulseLabel.Tag = "AL_STACK_LINE_TARIF_PULSE";
            this.TarifPulseLabel.Text = "TarifPulse";
            // 
            // SignalingComboBox
            // 
            this.SignalingComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SignalingComboBox.FormattingEnabled = true;
            this.SignalingComboBox.Location = new System.Drawing.Point(176, 67);
            this.SignalingComboBox.Name = "SignalingComboBox";
            this.SignalingComboBox.Size = new System.Drawing.Size(121, 21);
            this.SignalingComboBox.TabIndex = 5;
            // 
            // SignalingLabel
            // 
            this.SignalingLabel.AutoSize = true;
            this.SignalingLabel.Location = new System.Drawing.Point(10, 75);
            this.SignalingLabel.Name = "SignalingLabel";
            this.SignalingLabel.Size = new System.Drawing.Size(50, 13);
            this.SignalingLabel.TabIndex = 4;
            this.SignalingLabel.Tag = "AL_STACK_LINE_SIGNALING";
            this.SignalingLabel.Text = "Signaling";
            // 
            // LineModelComboBox
            // 
            this.LineModelComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LineModelComboBox.FormattingEnabled = true;
            this.LineModelComboBox.Location = new System.Drawing.Point(176, 42);
            this.LineModelComboBox.Name = "LineModelComboBox";
            this.LineModelComboBox.Size = new System.Drawing.Size(121, 21);
            this.LineModelComboBox.TabIndex = 3;
            // 
            // LineImpedanceComboBox
            // 
            this.LineImpedanceComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LineImpedanceComboBox.FormattingEnabled = true;
            this.LineImpedanceComboBox.Location = new System.Drawing.Point(176, 17);
            this.LineImpedanceComboBox.Name = "LineImpedanceComboBox";
            this.LineImpedanceComboBox.Size = new System.Drawing.Size(121, 21);
            this.LineImpedanceComboBox.TabIndex = 2;
            // 
            // LineModelLabel
            // 
            this.LineModelLabel.AutoSize = true;
            this.LineModelLabel.Location = new System.Drawing.Point(10, 50);
            this.LineModelLabel.Name = "LineModelLabel";
            this.LineModelLabel.Size = new System.Drawing.Size(56, 13);
            this.LineModelLabel.TabIndex = 1;
            this.LineModelLabel.Tag = "AL_STACK_LINE_MODEL";
            this.LineModelLabel.Text = "LineModel";
            // 
            // LineImpedanceLabel
            // 
            this.LineImpedanceLabel.AutoSize = true;
            this.LineImpedanceLabel.Location = new System.Drawing.Point(10, 25);
            this.LineImpedanceLabel.Name = "LineImpedanceLabel";
            this.LineImpedanceLabel.Size = new System.Drawing.Size(80, 13);
            this.LineImpedanceLabel.TabIndex = 0;
            this.LineImpedanceLabel.Tag = "AL_STACK_LINE_IMPEDANCE";
            this.LineImpedanceLabel.Text = "LineImpedance";
            // 
            // InParams
            // 
            this.InParams.Controls.Add(this.checkBox1);
            this.InParams.Controls.Add(this.label2);
            this.InParams.Controls.Add(this.CallTypeComboBox);
            this.InParams.Controls.Add(this.FlashLenNumericUpDown);
            this.InParams.Controls.Add(this.FlashLenLabel);
            this.InParams.Controls.Add(this.DtmfEnableCheckBox);
            this.InParams.Controls.Add(this.PulseEnableCheckBox);
            this.InParams.Controls.Add(this.PulseEnableLabel);
            this.InParams.Controls.Add(this.CallTypeLabel);
            this.InParams.Controls.Add(this.DtmfEnableLabel);
            this.InParams.Location = new System.Drawing.Point(15, 175);
            this.InParams.Name = "InParams";
            this.InParams.Size = new System.Drawing.Size(324, 155);
            this.InParams.TabIndex = 13;
            this.InParams.TabStop = false;
            this.InParams.Tag = "AVL_STACK_IN_BOX";
            this.InParams.Text = "InBox";
            // 
            // CallTypeComboBox
            // 
            this.CallTypeComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CallTypeComboBox.FormattingEnabled = true;
            this.CallTypeComboBox.Location = new System.Drawing.Point(176, 17);
            this.CallTypeComboBox.Name = "CallTypeComboBox";
            this.CallTypeComboBox.Size = new System.Drawing.Size(121, 21);
            this.CallTypeComboBox.TabIndex = 8;
            // 
            // FlashLenNumericUpDown
            // 
            this.FlashLenNumericUpDown.Location = new System.Drawing.Point(176, 92);
            this.FlashLenNumericUpDown.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.FlashLenNumericUpDown.Name = "FlashLenNumericUpDown";
            this.FlashLenNumericUpDown.Size = new System.Drawing.Size(121, 20);
            this.FlashLenNumericUpDown.TabIndex = 17;
            this.FlashLenNumericUpDown.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // FlashLenLabel
            // 
            this.FlashLenLabel.AutoSize = true;
            this.FlashLenLabel.Location = new System.Drawing.Point(10, 100);
            this.FlashLenLabel.Name = "FlashLenLabel";
            this.FlashLenLabel.Size = new System.Drawing.Size(50, 13);
            this.FlashLenLabel.TabIndex = 16;
            this.FlashLenLabel.Tag = "AL_STACK_DIAL_FLASH_LEN";
            this.FlashLenLabel.Text = "FlashLen";
            // 
            // DtmfEnableCheckBox
            // 
            this.DtmfEnableCheckBox.AutoSize = true;
            this.DtmfEnableCheckBox.Location = new System.Drawing.Point(176, 48);
            this.DtmfEnableCheckBox.Name = "DtmfEnableCheckBox";
            this.DtmfEnableCheckBox.Size = new System.Drawing.Size(15, 14);
            this.DtmfEnableCheckBox.TabIndex = 6;
            this.DtmfEnableCheckBox.UseVisualStyleBackColor = true;
            // 
            // PulseEnableCheckBox
            // 
            this.PulseEnableCheckBox.AutoSize = true;
            this.PulseEnableCheckBox.Location = new System.Drawing.Point(176, 73);
            this.PulseEnableCheckBox.Name = "PulseEnableCheckBox";
            this.PulseEnableCheckBox.Size = new System.Drawing.Size(15, 14);
            this.PulseEnableCheckBox.TabIndex = 8;
            this.PulseEnableCheckBox.UseVisualStyleBackColor = true;
            // 
            // PulseEnableLabel
            // 
            this.PulseEnableLabel.AutoSize = true;
            this.PulseEnableLabel.Location = new System.Drawing.Point(10, 75);
            this.PulseEnableLabel.Name = "PulseEnableLabel";
            this.PulseEnableLabel.Size = new System.Drawing.Size(66, 13);
            this.PulseEnableLabel.TabIndex = 9;
            this.PulseEnableLabel.Tag = "AL_STACK_DIAL_PULSE_ENABLE";
            this.PulseEnableLabel.Text = "PulseEnable";
            // 
            // CallTypeLabel
            // 
            this.CallTypeLabel.AutoSize = true;
            this.CallTypeLabel.Location = new System.Drawing.Point(10, 25);
            this.CallTypeLabel.Name = "CallTypeLabel";
            this.CallTypeLabel.Size = new System.Drawing.Size(48, 13);
            this.CallTypeLabel.TabIndex = 4;
            this.CallTypeLabel.Tag = "AVL_STACK_IN_CALL_TYPE";
            this.CallTypeLabel.Text = "CallType";
            // 
            // DtmfEnableLabel
            // 
            this.DtmfEnableLabel.AutoSize = true;
            this.DtmfEnableLabel.Location = new System.Drawing.Point(10, 50);
            this.DtmfEnableLabel.Name = "DtmfEnableLabel";
            this.DtmfEnableLabel.Size = new System.Drawing.Size(62, 13);
            this.DtmfEnableLabel.TabIndex = 7;
            this.DtmfEnableLabel.Tag = "AL_STACK_DIAL_DTMF_ENABLE";
            this.DtmfEnableLabel.Text = "DtmfEnable";
            // 
            // OutParams
            // 
            this.OutParams.Controls.Add(this.ClipModeComboBox);
            this.OutParams.Controls.Add(this.ClipModeLabel);
            this.OutParams.Location = new System.Drawing.Point(350, 175);
            this.OutParams.Name = "OutParams";
            this.OutParams.Size = new System.Drawing.Size(324, 155);
            this.OutParams.TabIndex = 14;
            this.OutParams.TabStop = false;
            this.OutParams.Tag = "AVL_STACK_OUT_BOX";
            this.OutParams.Text = "OutBox";
            // 
            // ClipModeComboBox
            // 
            this.ClipModeComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ClipModeComboBox.FormattingEnabled = true;
            this.ClipModeComboBox.Location = new System.Drawing.Point(176, 17);
            this.ClipModeComboBox.Name = "ClipModeComboBox";
            this.ClipModeComboBox.Size = new System.Drawing.Size(121, 21);
            this.ClipModeComboBox.TabIndex = 15;
            // 
            // ClipModeLabel
            // 
            this.ClipModeLabel.AutoSize = true;
            this.ClipModeLabel.Location = new System.Drawing.Point(10, 25);
            this.ClipModeLabel.Name = "ClipModeLabel";
            this.ClipModeLabel.Size = new System.Drawing.Size(51, 13);
            this.ClipModeLabel.TabIndex = 14;
            this.ClipModeLabel.Tag = "AVL_STACK_OUT_CLIP_MODE";
            this.ClipModeLabel.Text = "ClipMode";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(176, 123);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(15, 14);
            this.checkBox1.TabIndex = 18;
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 125);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(101, 13);
            this.label2.TabIndex = 19;
            this.label2.Tag = "AL_STACK_DIAL_DTMF_RX_RESOURCE_DISABLE";
            this.label2.Text = "Port dtmf Rx disable";
            // 
            // AvlMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.OutParams);
            this.Controls.Add(this.InParams);
            this.Controls.Add(this.LineDescGroupBox);
            this.Controls.Add(this.panel1);
            this.Name = "AvlMain";
            this.Size = new System.Drawing.Size(703, 474);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.LineDescGroupBox.ResumeLayout(false);
            this.LineDescGroupBox.PerformLayout();
            this.InParams.ResumeLayout(false);
            this.InParams.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FlashLenNumericUpDown)).EndInit();
            this.OutParams.ResumeLayout(false);
            this.OutParams.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox LineDescGroupBox;
        private System.Windows.Forms.ComboBox TarifPulseComboBox;
        private System.Windows.Forms.Label TarifPulseLabel;
        private System.Windows.Forms.ComboBox SignalingComboBox;
        private System.Windows.Forms.Label SignalingLabel;
        private System.Windows.Forms.ComboBox LineModelComboBox;
        private System.Windows.Forms.ComboBox LineImpedanceComboBox;
        private System.Windows.Forms.Label LineModelLabel;
        private System.Windows.Forms.Label LineImpedanceLabel;
        private System.Windows.Forms.GroupBox InParams;
        private System.Windows.Forms.NumericUpDown FlashLenNumericUpDown;
        private System.Windows.Forms.Label FlashLenLabel;
        private System.Windows.Forms.CheckBox DtmfEnableCheckBox;
        private System.Windows.Forms.CheckBox PulseEnableCheckBox;
        private System.Windows.Forms.Label PulseEnableLabel;
        private System.Windows.Forms.Label CallTypeLabel;
        private System.Windows.Forms.Label DtmfEnableLabel;
        private System.Windows.Forms.ComboBox CallTypeComboBox;
        private System.Windows.Forms.GroupBox OutParams;
        private System.Windows.Forms.ComboBox ClipModeComboBox;
        private System.Windows.Forms.Label ClipModeLabel;
        private System.Windows.Forms.Label lbStateValue;
        private System.Windows.Forms.Label lbStateCaption;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Label label2;
    }
}
