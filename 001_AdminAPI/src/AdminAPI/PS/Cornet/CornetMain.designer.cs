namespace AdminAPI.PS.Cornet
{
    partial class CornetMain 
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
            this.CornetTerminalSlave = new AdminAPI.PS.Cornet.CornetTerminalInfo();
            this.CornetTerminalMaster = new AdminAPI.PS.Cornet.CornetTerminalInfo();
            this.DlDiagnostics = new AdminAPI.PS.DL.DlDiagnostics();
            this.DlConfig = new AdminAPI.PS.DL.DlConfig();
            this.panel1.SuspendLayout();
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
            this.panel1.Size = new System.Drawing.Size(676, 31);
            this.panel1.TabIndex = 3;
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
            this.textBox1.Tag = "COMMON_PS_CORNET";
            this.textBox1.Text = "Cornet";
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
            // CornetTerminalSlave
            // 
            this.CornetTerminalSlave.AutoScroll = true;
            this.CornetTerminalSlave.Location = new System.Drawing.Point(344, 146);
            this.CornetTerminalSlave.Master = false;
            this.CornetTerminalSlave.Name = "CornetTerminalSlave";
            this.CornetTerminalSlave.Par = "PortId";
            this.CornetTerminalSlave.Size = new System.Drawing.Size(320, 100);
            this.CornetTerminalSlave.TabIndex = 7;
            // 
            // CornetTerminalMaster
            // 
            this.CornetTerminalMaster.AutoScroll = true;
            this.CornetTerminalMaster.Location = new System.Drawing.Point(344, 40);
            this.CornetTerminalMaster.Master = true;
            this.CornetTerminalMaster.Name = "CornetTerminalMaster";
            this.CornetTerminalMaster.Par = "PortId";
            this.CornetTerminalMaster.Size = new System.Drawing.Size(320, 100);
            this.CornetTerminalMaster.TabIndex = 6;
            // 
            // DlDiagnostics
            // 
            this.DlDiagnostics.AutoScroll = true;
            this.DlDiagnostics.Location = new System.Drawing.Point(344, 252);
            this.DlDiagnostics.Name = "DlDiagnostics";
            this.DlDiagnostics.Size = new System.Drawing.Size(320, 88);
            this.DlDiagnostics.TabIndex = 5;
            // 
            // DlConfig
            // 
            this.DlConfig.AutoScroll = true;
            this.DlConfig.Location = new System.Drawing.Point(15, 40);
            this.DlConfig.Member = "Cfg_DlCfg_";
            this.DlConfig.Name = "DlConfig";
            this.DlConfig.Par = "PortId";
            this.DlConfig.Size = new System.Drawing.Size(320, 485);
            this.DlConfig.TabIndex = 4;
            this.DlConfig.Table = "CORNETT_CFG";
            // 
            // CornetMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.CornetTerminalSlave);
            this.Controls.Add(this.CornetTerminalMaster);
            this.Controls.Add(this.DlDiagnostics);
            this.Controls.Add(this.DlConfig);
            this.Controls.Add(this.panel1);
            this.Name = "CornetMain";
            this.Size = new System.Drawing.Size(676, 528);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label1;
        private DL.DlConfig DlConfig;
        private DL.DlDiagnostics DlDiagnostics;
        private System.Windows.Forms.Label lbStateValue;
        private System.Windows.Forms.Label lbStateCaption;
        private CornetTerminalInfo CornetTerminalMaster;
        private CornetTerminalInfo CornetTerminalSlave;
    }
}
