/*
 * A Windows Forms view edits one SMTP account, linking each on-screen control to a column of the
 * SMTP_ACCOUNTS parameter that Init registers. Init registers two data parameters, builds an
 * assign object for each control, and hands each one to the view through AddAssign. The
 * network-interface combo is filled from a constant entry plus the NET_INTERFACES rows whose Role
 * is not VOIP. Choosing an authentication method raises AuthChange, which turns the credential
 * fields on or off. The password goes through a nested assign class that stores the text as a
 * DbSecuredColumn.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime;
using System.Windows.Forms;

namespace AdminAPI.PS.SMTP
{
    public class SmtpMain : Wrapper.DbBasicView
    {
        #region User defined methods
        public SmtpMain()
        {
            InitializeComponent();
        }
        #endregion
        #region Overrided methods
        public override void Init()
        {
            // The returned index is what every column assign below uses to name the SMTP_ACCOUNTS
            // parameter.
            int iPar1 = AddNeededPar("SMTP_ACCOUNTS", "Par(PortId)", null);
            int iPar2 = AddNeededPar("NET_INTERFACES", "", "VirtAddr,Role", "Role<>'VOIP'", null);
            Wrapper.DbAssignComboBox assignNetItf = new Wrapper.DbAssignComboBox(this,comboBoxNetItf,labelNetItf,iPar1,"ItfAddr");
            // A fixed item with value uint.MaxValue (4294967295), labelled by the COMMON_NONE key,
            // is offered together with the interface rows.
            assignNetItf.AddConstFiller((decimal)uint.MaxValue,"COMMON_NONE", true);
            assignNetItf.AddParFiller(iPar2,"VirtAddr","Role");

            AddAssign(assignNetItf);
            AddAssign(new Wrapper.DbAssignControl(this, textBoxSrvAddr, labelSrvAddr, iPar1, "ServerAddr"));
            // The designer limits this control to ports 1 through 65535 and starts it at 25.
            AddAssign(new Wrapper.DbAssignNumericUpDown(this, numericUpDownSrvPort,null, iPar1, "Port",(decimal)1.0));
            AddAssign(new Wrapper.DbAssignControl(this, textBoxEmail, labelEmail, iPar1, "Email"));
            Wrapper.DbAssignComboBox assignAuth = new Wrapper.DbAssignComboBox(this,comboBoxAuth,labelAuth,iPar1,"AuthMethod");
            // The handler is attached before the enum items are defined, so the assign's
            // ValueChanged events reach AuthChange.
            assignAuth.ValueChanged += new Wrapper.WrapperObjectDel(AuthChange);
            Wrapper.DbAssignEnumFillerEnum enumFiller = assignAuth.AddEnumFiller(null,null);
            enumFiller.DefineItemText("NONE","SMTPC_AUTH_NONE", true);
            enumFiller.DefineItemText("AUTO","SMTPC_AUTH_AUTO", true);
            enumFiller.DefineItemText("PLAIN","Plain",false);
            enumFiller.DefineItemText("LOGIN","Login",false);
            enumFiller.DefineItemText("DIGEST_MD5","Digest MD5",false);
            enumFiller.DefineItemText("CRAM_MD5","Cram MD5",false);
            AddAssign(new Wrapper.DbAssignControl(this,textBoxUsername,labelUsername,iPar1,"Username"));
            AddAssign(new AssignPasswordControl(this,textBoxPassword,labelPassword,iPar1,"Password"));
            AddAssign(assignAuth);
        }
        #endregion
        #region Event handlers

        /// <summary>
        /// The value is cast to string. Any non-string value throws, while null falls through to
        /// the enabling branch. For example, "PLAIN" enables all four credential controls.
        /// </summary>
        private void AuthChange(object val)
        {
            if((string)val=="NONE")
            {
                // Clearing the password box raises its TextChanged event, so AssignPasswordControl
                // also resets its stored value to an empty secured column.
                textBoxUsername.Clear();
                textBoxPassword.Clear();
                labelUsername.Enabled = false;
                labelPassword.Enabled = false;
                textBoxUsername.Enabled = false;
                textBoxPassword.Enabled = false;
            }
            else
            {
                labelUsername.Enabled = true;
                labelPassword.Enabled = true;
                textBoxUsername.Enabled = true;
                textBoxPassword.Enabled = true;
            }
        }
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.textBoxUsername = new System.Windows.Forms.TextBox();
            this.labelPassword = new System.Windows.Forms.Label();
            this.labelUsername = new System.Windows.Forms.Label();
            this.comboBoxAuth = new System.Windows.Forms.ComboBox();
            this.labelAuth = new System.Windows.Forms.Label();
            this.textBoxEmail = new System.Windows.Forms.TextBox();
            this.numericUpDownSrvPort = new System.Windows.Forms.NumericUpDown();
            this.textBoxSrvAddr = new System.Windows.Forms.TextBox();
            this.comboBoxNetItf = new System.Windows.Forms.ComboBox();
            this.labelEmail = new System.Windows.Forms.Label();
            this.labelSrvAddr = new System.Windows.Forms.Label();
            this.labelNetItf = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSrvPort)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Location = new System.Drawing.Point(163, 168);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.Size = new System.Drawing.Size(143, 20);
            this.textBoxPassword.TabIndex = 46;
            this.textBoxPassword.UseSystemPasswordChar = true;
            // 
            // textBoxUsername
            // 
            this.textBoxUsername.Location = new System.Drawing.Point(163, 142);
            this.textBoxUsername.Name = "textBoxUsername";
            this.textBoxUsername.Size = new System.Drawing.Size(143, 20);
            this.textBoxUsername.TabIndex = 45;
            // 
            // labelPassword
            // 
            this.labelPassword.AutoSize = true;
            this.labelPassword.Location = new System.Drawing.Point(5, 175);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Size = new System.Drawing.Size(34, 13);
            this.labelPassword.TabIndex = 44;
            this.labelPassword.Tag = "SMTPC_PASSWORD";
            this.labelPassword.Text = "Heslo";
            // 
            // labelUsername
            // 
            this.labelUsername.AutoSize = true;
            this.labelUsername.Location = new System.Drawing.Point(5, 149);
            this.labelUsername.Name = "labelUsername";
            this.labelUsername.Size = new System.Drawing.Size(62, 13);
            this.labelUsername.TabIndex = 43;
            this.labelUsername.Tag = "SMTPC_USERNAME";
            this.labelUsername.Text = "Název účtu";
            // 
            // comboBoxAuth
            // 
            this.comboBoxAuth.FormattingEnabled = true;
            this.comboBoxAuth.Location = new System.Drawing.Point(163, 115);
            this.comboBoxAuth.Name = "comboBoxAuth";
            this.comboBoxAuth.Size = new System.Drawing.Size(143, 21);
            this.comboBoxAuth.TabIndex = 42;
            // 
            // labelAuth
            // 
            this.labelAuth.AutoSize = true;
            this.labelAuth.Location = new System.Drawing.Point(5, 123);
            this.labelAuth.Name = "labelAuth";
            this.labelAuth.Size = new System.Drawing.Size(47, 13);
            this.labelAuth.TabIndex = 41;
            this.labelAuth.Tag = "SMTPC_AUTH";
            this.labelAuth.Text = "Ověření";
            // 
            // textBoxEmail
            // 
            this.textBoxEmail.Location = new System.Drawing.Point(163, 90);
            this.textBoxEmail.Name = "textBoxEmail";
            this.textBoxEmail.Size = new System.Drawing.Size(143, 20);
            this.textBoxEmail.TabIndex = 40;
            // 
            // numericUpDownSrvPort
            // 
            this.numericUpDownSrvPort.Location = new System.Drawing.Point(312, 64);
            this.numericUpDownSrvPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownSrvPort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownSrvPort.Name = "numericUpDownSrvPort";
            this.numericUpDownSrvPort.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownSrvPort.TabIndex = 39;
            this.numericUpDownSrvPort.Value = new decimal(new int[] {
            25,
            0,
            0,
            0});
            // 
            // textBoxSrvAddr
            // 
            this.textBoxSrvAddr.Location = new System.Drawing.Point(163, 64);
            this.textBoxSrvAddr.Name = "textBoxSrvAddr";
            this.textBoxSrvAddr.Size = new System.Drawing.Size(143, 20);
            this.textBoxSrvAddr.TabIndex = 38;
            // 
            // comboBoxNetItf
            // 
            this.comboBoxNetItf.FormattingEnabled = true;
            this.comboBoxNetItf.Location = new System.Drawing.Point(163, 37);
            this.comboBoxNetItf.Name = "comboBoxNetItf";
            this.comboBoxNetItf.Size = new System.Drawing.Size(64, 21);
            this.comboBoxNetItf.TabIndex = 37;
            // 
            // labelEmail
            // 
            this.labelEmail.AutoSize = true;
            this.labelEmail.Location = new System.Drawing.Point(5, 97);
            this.labelEmail.Name = "labelEmail";
            this.labelEmail.Size = new System.Drawing.Size(88, 13);
            this.labelEmail.TabIndex = 36;
            this.labelEmail.Tag = "SMTPC_EMAIL";
            this.labelEmail.Text = "E-mailová adresa";
            // 
            // labelSrvAddr
            // 
            this.labelSrvAddr.AutoSize = true;
            this.labelSrvAddr.Location = new System.Drawing.Point(5, 71);
            this.labelSrvAddr.Name = "labelSrvAddr";
            this.labelSrvAddr.Size = new System.Drawing.Size(108, 13);
            this.labelSrvAddr.TabIndex = 35;
            this.labelSrvAddr.Tag = "SMTPC_SERVER";
            this.labelSrvAddr.Text = "Server odchozí pošty";
            // 
            // labelNetItf
            // 
            this.labelNetItf.AutoSize = true;
            this.labelNetItf.Location = new System.Drawing.Point(5, 45);
            this.labelNetItf.Name = "labelNetItf";
            this.labelNetItf.Size = new System.Drawing.Size(82, 13);
            this.labelNetItf.TabIndex = 34;
            this.labelNetItf.Tag = "COMMON_NET_ITF";
            this.labelNetItf.Text = "Síťové rozhraní";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.textBox1);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(640, 31);
            this.panel1.TabIndex = 47;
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
            this.textBox1.Text = "SMTP";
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
            // SmtpMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.textBoxPassword);
            this.Controls.Add(this.textBoxUsername);
            this.Controls.Add(this.labelPassword);
            this.Controls.Add(this.labelUsername);
            this.Controls.Add(this.comboBoxAuth);
            this.Controls.Add(this.labelAuth);
            this.Controls.Add(this.textBoxEmail);
            this.Controls.Add(this.numericUpDownSrvPort);
            this.Controls.Add(this.textBoxSrvAddr);
            this.Controls.Add(this.comboBoxNetItf);
            this.Controls.Add(this.labelEmail);
            this.Controls.Add(this.labelSrvAddr);
            this.Controls.Add(this.labelNetItf);
            this.Name = "SmtpMain";
            this.Size = new System.Drawing.Size(640, 420);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSrvPort)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary>
        /// Binds a text control to a string column, and every text change becomes a DbSecuredColumn
        /// value instead of plain text.
        /// </summary>
        protected class AssignPasswordControl : Wrapper.DbAssignSingle
        {
            protected Control m_Control;
            public AssignPasswordControl(Wrapper.DbBasicView view, Control control, Control caption, int par, string column)
                : base(view,caption,par,column,typeof(string))
            {
                m_Control = control;
                AddControl(control);
                m_Control.TextChanged += new EventHandler(m_Control_TextChanged);
            }

            void m_Control_TextChanged(object sender, EventArgs e)
            {
                // Runs on every keystroke, converting the whole current text through
                // DbSecuredColumn's explicit conversion.
                Value = (Wrapper.DbSecuredColumn)m_Control.Text;
            }

            protected override void ClearControl()
            {
                m_Control.Text = "";
            }
            protected override void FillControl()
            {
                // Writing Text here can raise TextChanged, which feeds the text straight back into
                // Value.
                m_Control.Text = Value.ToString();
            }

        }
        #endregion
        /// <summary>
        /// InitializeComponent never assigns this field, which is why Dispose checks it for null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private TextBox textBoxPassword;
        private TextBox textBoxUsername;
        private Label labelPassword;
        private Label labelUsername;
        private ComboBox comboBoxAuth;
        private Label labelAuth;
        private TextBox textBoxEmail;
        private NumericUpDown numericUpDownSrvPort;
        private TextBox textBoxSrvAddr;
        private ComboBox comboBoxNetItf;
        private Label labelEmail;
        private Label labelSrvAddr;
        private Label labelNetItf;
        private Panel panel1;
        private TextBox textBox1;
        private Label label1;
    }
}
