/*
 * Settings view for an SMTP server tied to the parent's PortId. Init declares the SMTP_SERVERS and
 * CCT_GROUPS parameters, shows the port's connection state, and links the port, queue-length and
 * authorisation-group controls to SMTP_SERVERS columns.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AdminAPI.CC.Common;
using Wrapper;

namespace AdminAPI.PS.SMTPD
{
    public class Smtpd : DbBasicView
    {
        public Smtpd()
        {
            InitializeComponent();
        }

        public override void Init()
        {
            // SMTP_SERVERS rows are selected by the parent's PortId; CCT_GROUPS supplies Id and
            // Name for the combo.
            int par = AddNeededPar("SMTP_SERVERS", "Par(PortId)", "");
            int cct = AddNeededPar("CCT_GROUPS", "", "Id,Name");

            ParPortsStateAssign.AddStateAssignConnected(this, lbStateValue, lbStateCaption, "PortId");
            Assign(nbPort, lbPort, par, "Addr_Port", 1);
            Assign(nbQueueLen, lbQueueLen, par, "QueueLen", 1);

            // The combo lists the two constants -2 and -1 with their text keys ahead of the groups
            // from CCT_GROUPS, and stores the chosen value in AuthGroup.
            DbAssignComboBox auth_group = new DbAssignComboBox(this, comboAuthGroup, lbAuthGroup, par, "AuthGroup");
            auth_group.AddConstFiller(-2m, "SMTPD_GROUP_NONE", true);
            auth_group.AddConstFiller(-1m, "SMTPD_GROUP_ANY", true);
            auth_group.AddParFiller(cct, "Id", "Name");
            AddAssign(auth_group);
        }

        /// <summary>
        /// Matches the value 25 the designer gives nbPort, whose range is 1 to 65535.
        /// </summary>
        public const decimal DefaultPort = 25;

        # region "Component Designer generated code"

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbStateValue = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.lbStateCaption = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lbPort = new System.Windows.Forms.Label();
            this.lbAuthGroup = new System.Windows.Forms.Label();
            this.nbPort = new System.Windows.Forms.NumericUpDown();
            this.comboAuthGroup = new System.Windows.Forms.ComboBox();
            this.nbQueueLen = new System.Windows.Forms.NumericUpDown();
            this.lbQueueLen = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbQueueLen)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.lbStateValue);
            this.panel1.Controls.Add(this.textBox1);
            this.panel1.Controls.Add(this.lbStateCaption);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(663, 31);
            this.panel1.TabIndex = 0;
            // 
            // lbStateValue
            // 
            this.lbStateValue.AutoSize = true;
            this.lbStateValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbStateValue.Location = new System.Drawing.Point(293, 7);
            this.lbStateValue.Name = "lbStateValue";
            this.lbStateValue.Size = new System.Drawing.Size(41, 13);
            this.lbStateValue.TabIndex = 3;
            this.lbStateValue.Text = "label2";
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
            this.textBox1.Text = "SMTPD";
            // 
            // lbStateCaption
            // 
            this.lbStateCaption.AutoSize = true;
            this.lbStateCaption.Location = new System.Drawing.Point(186, 8);
            this.lbStateCaption.Name = "lbStateCaption";
            this.lbStateCaption.Size = new System.Drawing.Size(83, 13);
            this.lbStateCaption.TabIndex = 2;
            this.lbStateCaption.Tag = "STACK_STATE";
            this.lbStateCaption.Text = "Stav přenašeče";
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
            // lbPort
            // 
            this.lbPort.AutoSize = true;
            this.lbPort.Location = new System.Drawing.Point(18, 54);
            this.lbPort.Name = "lbPort";
            this.lbPort.Size = new System.Drawing.Size(29, 13);
            this.lbPort.TabIndex = 1;
            this.lbPort.Tag = "SMTPD_PORT";
            this.lbPort.Text = "Port:";
            // 
            // lbAuthGroup
            // 
            this.lbAuthGroup.AutoSize = true;
            this.lbAuthGroup.Location = new System.Drawing.Point(18, 107);
            this.lbAuthGroup.Name = "lbAuthGroup";
            this.lbAuthGroup.Size = new System.Drawing.Size(103, 13);
            this.lbAuthGroup.TabIndex = 3;
            this.lbAuthGroup.Tag = "SMTPD_AUTH_GROUP";
            this.lbAuthGroup.Text = "Oprávněná skupina:";
            // 
            // nbPort
            // 
            this.nbPort.Location = new System.Drawing.Point(139, 52);
            this.nbPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nbPort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nbPort.Name = "nbPort";
            this.nbPort.Size = new System.Drawing.Size(73, 20);
            this.nbPort.TabIndex = 2;
            this.nbPort.Value = new decimal(new int[] {
            25,
            0,
            0,
            0});
            // 
            // comboAuthGroup
            // 
            this.comboAuthGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboAuthGroup.FormattingEnabled = true;
            this.comboAuthGroup.Location = new System.Drawing.Point(138, 104);
            this.comboAuthGroup.Name = "comboAuthGroup";
            this.comboAuthGroup.Size = new System.Drawing.Size(121, 21);
            this.comboAuthGroup.TabIndex = 4;
            // 
            // nbQueueLen
            // 
            this.nbQueueLen.Location = new System.Drawing.Point(139, 78);
            this.nbQueueLen.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nbQueueLen.Name = "nbQueueLen";
            this.nbQueueLen.Size = new System.Drawing.Size(73, 20);
            this.nbQueueLen.TabIndex = 5;
            this.nbQueueLen.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lbQueueLen
            // 
            this.lbQueueLen.AutoSize = true;
            this.lbQueueLen.Location = new System.Drawing.Point(18, 80);
            this.lbQueueLen.Name = "lbQueueLen";
            this.lbQueueLen.Size = new System.Drawing.Size(67, 13);
            this.lbQueueLen.TabIndex = 6;
            this.lbQueueLen.Tag = "SMTPD_QUEUE_LEN";
            this.lbQueueLen.Text = "Délka fronty:";
            // 
            // Smtpd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbQueueLen);
            this.Controls.Add(this.nbQueueLen);
            this.Controls.Add(this.comboAuthGroup);
            this.Controls.Add(this.nbPort);
            this.Controls.Add(this.lbAuthGroup);
            this.Controls.Add(this.lbPort);
            this.Controls.Add(this.panel1);
            this.Name = "Smtpd";
            this.Size = new System.Drawing.Size(663, 428);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbQueueLen)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        # endregion

        private IContainer components;
        private Panel panel1;
        private Label label1;
        private TextBox textBox1;
        private Label lbStateCaption;
        private Label lbPort;
        private Label lbStateValue;
        private Label lbAuthGroup;
        private NumericUpDown nbPort;
        private ComboBox comboAuthGroup;
        private NumericUpDown nbQueueLen;
        private Label lbQueueLen;        
    }
}
