namespace AdminAPI.CC.Wizards 
{
    partial class CCWizard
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cmbDestinace = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbxAdvanced = new System.Windows.Forms.CheckBox();
            this.grpAuto = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbxStationsCntCornet = new System.Windows.Forms.NumericUpDown();
            this.tbxNumberPlanStartCornet = new CommonUtils.RegexpTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbxStationsCntSIP = new System.Windows.Forms.NumericUpDown();
            this.tbxNumberPlanStartSIP = new CommonUtils.RegexpTextBox();
            this.lblAVL = new System.Windows.Forms.Label();
            this.lblStationsCnt = new System.Windows.Forms.Label();
            this.tbxStationsCntAVL = new System.Windows.Forms.NumericUpDown();
            this.lblNumberPlanStart = new System.Windows.Forms.Label();
            this.tbxNumberPlanStartAVL = new CommonUtils.RegexpTextBox();
            this.rdAuto = new System.Windows.Forms.RadioButton();
            this.grpImport = new System.Windows.Forms.GroupBox();
            this.rdNewOnly = new System.Windows.Forms.RadioButton();
            this.rdRemoveOld = new System.Windows.Forms.RadioButton();
            this.m_CbxAssignToPort = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnImport = new System.Windows.Forms.Button();
            this.tbxImportPath = new System.Windows.Forms.TextBox();
            this.rdImport = new System.Windows.Forms.RadioButton();
            this.grpRouters = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbLocalization = new System.Windows.Forms.ComboBox();
            this.tbxWizardResult = new System.Windows.Forms.TextBox();
            this.rdNothing = new System.Windows.Forms.RadioButton();
            this.pnlAdvanced = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.button4 = new System.Windows.Forms.Button();
            this.tbxLangPackPath = new System.Windows.Forms.TextBox();
            this.lblNormalizeCLIPS = new System.Windows.Forms.Label();
            this.cbxNormalizeCLIPS = new System.Windows.Forms.CheckBox();
            this.lblLocalPossible = new System.Windows.Forms.Label();
            this.cbxLocalPossible = new System.Windows.Forms.CheckBox();
            this.gbNational = new System.Windows.Forms.GroupBox();
            this.lblPrefixesLoc = new System.Windows.Forms.Label();
            this.tbxNumberLoc = new System.Windows.Forms.TextBox();
            this.lblNumberLoc = new System.Windows.Forms.Label();
            this.dgvNational = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gbInternational = new System.Windows.Forms.GroupBox();
            this.lblPrefixesInt = new System.Windows.Forms.Label();
            this.tbxNumberInt = new System.Windows.Forms.TextBox();
            this.lblNumberInt = new System.Windows.Forms.Label();
            this.dgvInternational = new System.Windows.Forms.DataGridView();
            this.number = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ctiHelper = new Wrapper.CtiHelper(this.components);
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.grpAuto.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbxStationsCntCornet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxStationsCntSIP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxStationsCntAVL)).BeginInit();
            this.grpImport.SuspendLayout();
            this.grpRouters.SuspendLayout();
            this.pnlAdvanced.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.gbNational.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNational)).BeginInit();
            this.gbInternational.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInternational)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pnlAdvanced);
            this.panel1.Controls.Add(this.cbxAdvanced);
            this.panel1.Controls.Add(this.cmbDestinace);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Tag = "CC_WIZARD_LOC";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.rdNothing);
            this.panel2.Controls.Add(this.grpImport);
            this.panel2.Controls.Add(this.rdImport);
            this.panel2.Controls.Add(this.grpAuto);
            this.panel2.Controls.Add(this.rdAuto);
            this.panel2.Tag = "CC_WIZARD_USERS";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.grpRouters);
            this.panel3.Tag = "CC_WIZARD_ROUTERS";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.tbxWizardResult);
            this.panel4.Tag = "CC_WIZARD_END";
            // 
            // cmbDestinace
            // 
            this.cmbDestinace.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDestinace.FormattingEnabled = true;
            this.cmbDestinace.Location = new System.Drawing.Point(105, 8);
            this.cmbDestinace.Name = "cmbDestinace";
            this.cmbDestinace.Size = new System.Drawing.Size(158, 21);
            this.cmbDestinace.Sorted = true;
            this.cmbDestinace.TabIndex = 51;
            this.cmbDestinace.Tag = "GLOBAL_LOCALIZATION_3Hint";
            this.cmbDestinace.SelectedIndexChanged += new System.EventHandler(this.cmbDestinace_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 11);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(55, 13);
            this.label4.TabIndex = 50;
            this.label4.Tag = "GLOBAL_LOCALIZATION_DESTINATION";
            this.label4.Text = "Destinace";
            // 
            // cbxAdvanced
            // 
            this.cbxAdvanced.AutoSize = true;
            this.cbxAdvanced.Location = new System.Drawing.Point(13, 34);
            this.cbxAdvanced.Name = "cbxAdvanced";
            this.cbxAdvanced.Size = new System.Drawing.Size(117, 17);
            this.cbxAdvanced.TabIndex = 55;
            this.cbxAdvanced.Tag = "COMMON_ADVANCED";
            this.cbxAdvanced.Text = "pokrocileNastaveni";
            this.cbxAdvanced.UseVisualStyleBackColor = true;
            this.cbxAdvanced.CheckedChanged += new System.EventHandler(this.advanced_CheckedChanged);
            // 
            // grpAuto
            // 
            this.grpAuto.Controls.Add(this.label2);
            this.grpAuto.Controls.Add(this.tbxStationsCntCornet);
            this.grpAuto.Controls.Add(this.tbxNumberPlanStartCornet);
            this.grpAuto.Controls.Add(this.label1);
            this.grpAuto.Controls.Add(this.tbxStationsCntSIP);
            this.grpAuto.Controls.Add(this.tbxNumberPlanStartSIP);
            this.grpAuto.Controls.Add(this.lblAVL);
            this.grpAuto.Controls.Add(this.lblStationsCnt);
            this.grpAuto.Controls.Add(this.tbxStationsCntAVL);
            this.grpAuto.Controls.Add(this.lblNumberPlanStart);
            this.grpAuto.Controls.Add(this.tbxNumberPlanStartAVL);
            this.grpAuto.Enabled = false;
            this.grpAuto.Location = new System.Drawing.Point(3, 18);
            this.grpAuto.Name = "grpAuto";
            this.grpAuto.Size = new System.Drawing.Size(335, 109);
            this.grpAuto.TabIndex = 3;
            this.grpAuto.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 86);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(75, 13);
            this.label2.TabIndex = 22;
            this.label2.Tag = "CC_WIZARD_CORNET";
            this.label2.Text = "Cornet stanice";
            // 
            // tbxStationsCntCornet
            // 
            this.tbxStationsCntCornet.Location = new System.Drawing.Point(224, 83);
            this.tbxStationsCntCornet.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.tbxStationsCntCornet.Name = "tbxStationsCntCornet";
            this.tbxStationsCntCornet.Size = new System.Drawing.Size(75, 20);
            this.tbxStationsCntCornet.TabIndex = 21;
            // 
            // tbxNumberPlanStartCornet
            // 
            this.tbxNumberPlanStartCornet.Location = new System.Drawing.Point(95, 83);
            this.tbxNumberPlanStartCornet.Name = "tbxNumberPlanStartCornet";
            this.tbxNumberPlanStartCornet.Regexp = "^[0-9]*$";
            this.tbxNumberPlanStartCornet.Size = new System.Drawing.Size(75, 20);
            this.tbxNumberPlanStartCornet.TabIndex = 20;
            this.tbxNumberPlanStartCornet.TextChanged += new System.EventHandler(this.tbx_TextChanged);
            this.tbxNumberPlanStartCornet.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPressed);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 60);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 13);
            this.label1.TabIndex = 19;
            this.label1.Tag = "CC_WIZARD_SIP";
            this.label1.Text = "SIP stanice";
            // 
            // tbxStationsCntSIP
            // 
            this.tbxStationsCntSIP.Location = new System.Drawing.Point(224, 57);
            this.tbxStationsCntSIP.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.tbxStationsCntSIP.Name = "tbxStationsCntSIP";
            this.tbxStationsCntSIP.Size = new System.Drawing.Size(75, 20);
            this.tbxStationsCntSIP.TabIndex = 18;
            // 
            // tbxNumberPlanStartSIP
            // 
            this.tbxNumberPlanStartSIP.Location = new System.Drawing.Point(95, 57);
            this.tbxNumberPlanStartSIP.Name = "tbxNumberPlanStartSIP";
            this.tbxNumberPlanStartSIP.Regexp = "^[0-9]*$";
            this.tbxNumberPlanStartSIP.Size = new System.Drawing.Size(75, 20);
            this.tbxNumberPlanStartSIP.TabIndex = 17;
            this.tbxNumberPlanStartSIP.TextChanged += new System.EventHandler(this.tbx_TextChanged);
            this.tbxNumberPlanStartSIP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPressed);
            // 
            // lblAVL
            // 
            this.lblAVL.AutoSize = true;
            this.lblAVL.Location = new System.Drawing.Point(6, 34);
            this.lblAVL.Name = "lblAVL";
            this.lblAVL.Size = new System.Drawing.Size(64, 13);
            this.lblAVL.TabIndex = 16;
            this.lblAVL.Tag = "CC_WIZARD_AVL";
            this.lblAVL.Text = "AVL stanice";
            // 
            // lblStationsCnt
            // 
            this.lblStationsCnt.AutoSize = true;
            this.lblStationsCnt.Location = new System.Drawing.Point(221, 8);
            this.lblStationsCnt.Name = "lblStationsCnt";
            this.lblStationsCnt.Size = new System.Drawing.Size(65, 13);
            this.lblStationsCnt.TabIndex = 15;
            this.lblStationsCnt.Tag = "CC_WIZARD_STATIONS_COUNT";
            this.lblStationsCnt.Text = "pocet stanic";
            // 
            // tbxStationsCntAVL
            // 
            this.tbxStationsCntAVL.Location = new System.Drawing.Point(224, 31);
            this.tbxStationsCntAVL.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.tbxStationsCntAVL.Name = "tbxStationsCntAVL";
            this.tbxStationsCntAVL.Size = new System.Drawing.Size(75, 20);
            this.tbxStationsCntAVL.TabIndex = 14;
            // 
            // lblNumberPlanStart
            // 
            this.lblNumberPlanStart.AutoSize = true;
            this.lblNumberPlanStart.Location = new System.Drawing.Point(92, 8);
            this.lblNumberPlanStart.Name = "lblNumberPlanStart";
            this.lblNumberPlanStart.Size = new System.Drawing.Size(112, 13);
            this.lblNumberPlanStart.TabIndex = 13;
            this.lblNumberPlanStart.Tag = "CC_WIZARD_NUMBERING_PLAN_START";
            this.lblNumberPlanStart.Text = "start cislovaciho planu";
            // 
            // tbxNumberPlanStartAVL
            // 
            this.tbxNumberPlanStartAVL.Location = new System.Drawing.Point(95, 31);
            this.tbxNumberPlanStartAVL.Name = "tbxNumberPlanStartAVL";
            this.tbxNumberPlanStartAVL.Regexp = "^[0-9]*$";
            this.tbxNumberPlanStartAVL.Size = new System.Drawing.Size(75, 20);
            this.tbxNumberPlanStartAVL.TabIndex = 0;
            this.tbxNumberPlanStartAVL.TextChanged += new System.EventHandler(this.tbx_TextChanged);
            this.tbxNumberPlanStartAVL.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPressed);
            // 
            // rdAuto
            // 
            this.rdAuto.AutoSize = true;
            this.rdAuto.Location = new System.Drawing.Point(3, 3);
            this.rdAuto.Name = "rdAuto";
            this.rdAuto.Size = new System.Drawing.Size(47, 17);
            this.rdAuto.TabIndex = 2;
            this.rdAuto.Tag = "CC_WIZARD_AUTOSETUP";
            this.rdAuto.Text = "Auto";
            this.rdAuto.UseVisualStyleBackColor = true;
            this.rdAuto.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
            // 
            // grpImport
            // 
            this.grpImport.Controls.Add(this.rdNewOnly);
            this.grpImport.Controls.Add(this.rdRemoveOld);
            this.grpImport.Controls.Add(this.m_CbxAssignToPort);
            this.grpImport.Controls.Add(this.label3);
            this.grpImport.Controls.Add(this.btnImport);
            this.grpImport.Controls.Add(this.tbxImportPath);
            this.grpImport.Enabled = false;
            this.grpImport.Location = new System.Drawing.Point(3, 151);
            this.grpImport.Name = "grpImport";
            this.grpImport.Size = new System.Drawing.Size(335, 105);
            this.grpImport.TabIndex = 5;
            this.grpImport.TabStop = false;
            // 
            // rdNewOnly
            // 
            this.rdNewOnly.AutoSize = true;
            this.rdNewOnly.Location = new System.Drawing.Point(9, 60);
            this.rdNewOnly.Name = "rdNewOnly";
            this.rdNewOnly.Size = new System.Drawing.Size(81, 17);
            this.rdNewOnly.TabIndex = 25;
            this.rdNewOnly.Tag = "IMPORT_CP_ADDNEWONLY";
            this.rdNewOnly.Text = "pouze nove";
            this.rdNewOnly.UseVisualStyleBackColor = true;
            // 
            // rdRemoveOld
            // 
            this.rdRemoveOld.AutoSize = true;
            this.rdRemoveOld.Checked = true;
            this.rdRemoveOld.Location = new System.Drawing.Point(9, 38);
            this.rdRemoveOld.Name = "rdRemoveOld";
            this.rdRemoveOld.Size = new System.Drawing.Size(162, 17);
            this.rdRemoveOld.TabIndex = 24;
            this.rdRemoveOld.TabStop = true;
            this.rdRemoveOld.Tag = "IMPORT_CP_ADDNEWREMOVEOLD";
            this.rdRemoveOld.Text = "pridat nove odebrat smazane";
            this.rdRemoveOld.UseVisualStyleBackColor = true;
            // 
            // m_CbxAssignToPort
            // 
            this.m_CbxAssignToPort.AutoSize = true;
            this.m_CbxAssignToPort.Location = new System.Drawing.Point(9, 82);
            this.m_CbxAssignToPort.Name = "m_CbxAssignToPort";
            this.m_CbxAssignToPort.Size = new System.Drawing.Size(90, 17);
            this.m_CbxAssignToPort.TabIndex = 23;
            this.m_CbxAssignToPort.Tag = "IMPORT_CP_ASSIGNPORT";
            this.m_CbxAssignToPort.Text = "priraditNaPort";
            this.m_CbxAssignToPort.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 17);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(34, 13);
            this.label3.TabIndex = 13;
            this.label3.Tag = "COMMON_PATH";
            this.label3.Text = "Cesta";
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(254, 11);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(75, 23);
            this.btnImport.TabIndex = 1;
            this.btnImport.Tag = "COMMON_CHOOSE";
            this.btnImport.Text = "Vybrat";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.buttonImportChoose_Click);
            // 
            // tbxImportPath
            // 
            this.tbxImportPath.Location = new System.Drawing.Point(46, 13);
            this.tbxImportPath.Name = "tbxImportPath";
            this.tbxImportPath.Size = new System.Drawing.Size(202, 20);
            this.tbxImportPath.TabIndex = 0;
            this.tbxImportPath.TextChanged += new System.EventHandler(this.tbxPath_TextChanged);
            // 
            // rdImport
            // 
            this.rdImport.AutoSize = true;
            this.rdImport.Location = new System.Drawing.Point(0, 136);
            this.rdImport.Name = "rdImport";
            this.rdImport.Size = new System.Drawing.Size(54, 17);
            this.rdImport.TabIndex = 4;
            this.rdImport.Tag = "CC_WIZARD_IMPORT";
            this.rdImport.Text = "Import";
            this.rdImport.UseVisualStyleBackColor = true;
            this.rdImport.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
            // 
            // grpRouters
            // 
            this.grpRouters.Controls.Add(this.label5);
            this.grpRouters.Controls.Add(this.cmbLocalization);
            this.grpRouters.Location = new System.Drawing.Point(3, 3);
            this.grpRouters.Name = "grpRouters";
            this.grpRouters.Size = new System.Drawing.Size(335, 279);
            this.grpRouters.TabIndex = 0;
            this.grpRouters.TabStop = false;
            this.grpRouters.Tag = "CC_WIZARD_ROUTERS";
            this.grpRouters.Text = "routery";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 16);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(78, 13);
            this.label5.TabIndex = 3;
            this.label5.Tag = "CC_WIZARD_DEFAULT_ROUTERS";
            this.label5.Text = "Vyberte default";
            // 
            // cmbLocalization
            // 
            this.cmbLocalization.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLocalization.FormattingEnabled = true;
            this.cmbLocalization.Location = new System.Drawing.Point(170, 13);
            this.cmbLocalization.Name = "cmbLocalization";
            this.cmbLocalization.Size = new System.Drawing.Size(159, 21);
            this.cmbLocalization.TabIndex = 2;
            // 
            // tbxWizardResult
            // 
            this.tbxWizardResult.Location = new System.Drawing.Point(3, 3);
            this.tbxWizardResult.Multiline = true;
            this.tbxWizardResult.Name = "tbxWizardResult";
            this.tbxWizardResult.ReadOnly = true;
            this.tbxWizardResult.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbxWizardResult.Size = new System.Drawing.Size(318, 279);
            this.tbxWizardResult.TabIndex = 0;
            // 
            // rdNothing
            // 
            this.rdNothing.AutoSize = true;
            this.rdNothing.Checked = true;
            this.rdNothing.Location = new System.Drawing.Point(3, 265);
            this.rdNothing.Name = "rdNothing";
            this.rdNothing.Size = new System.Drawing.Size(96, 17);
            this.rdNothing.TabIndex = 6;
            this.rdNothing.TabStop = true;
            this.rdNothing.Tag = "CC_WIZARD_NOTHING";
            this.rdNothing.Text = "Nic nezakladat";
            this.rdNothing.UseVisualStyleBackColor = true;
            this.rdNothing.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
            // 
            // pnlAdvanced
            // 
            this.pnlAdvanced.Controls.Add(this.groupBox2);
            this.pnlAdvanced.Controls.Add(this.lblNormalizeCLIPS);
            this.pnlAdvanced.Controls.Add(this.cbxNormalizeCLIPS);
            this.pnlAdvanced.Controls.Add(this.lblLocalPossible);
            this.pnlAdvanced.Controls.Add(this.cbxLocalPossible);
            this.pnlAdvanced.Controls.Add(this.gbNational);
            this.pnlAdvanced.Controls.Add(this.gbInternational);
            this.pnlAdvanced.Enabled = false;
            this.pnlAdvanced.Location = new System.Drawing.Point(0, 50);
            this.pnlAdvanced.Name = "pnlAdvanced";
            this.pnlAdvanced.Size = new System.Drawing.Size(348, 235);
            this.pnlAdvanced.TabIndex = 56;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.button4);
            this.groupBox2.Controls.Add(this.tbxLangPackPath);
            this.groupBox2.Location = new System.Drawing.Point(13, 165);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(323, 69);
            this.groupBox2.TabIndex = 68;
            this.groupBox2.TabStop = false;
            this.groupBox2.Tag = "GLOBAL_LANGPACK_LANG";
            this.groupBox2.Text = "jazykove balicky";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 42);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(35, 13);
            this.label7.TabIndex = 72;
            this.label7.Tag = "LANG_FILE";
            this.label7.Text = "label7";
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(230, 37);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(30, 23);
            this.button4.TabIndex = 71;
            this.button4.Text = "...";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // tbxLangPackPath
            // 
            this.tbxLangPackPath.Location = new System.Drawing.Point(67, 40);
            this.tbxLangPackPath.Name = "tbxLangPackPath";
            this.tbxLangPackPath.Size = new System.Drawing.Size(157, 20);
            this.tbxLangPackPath.TabIndex = 70;
            // 
            // lblNormalizeCLIPS
            // 
            this.lblNormalizeCLIPS.AutoSize = true;
            this.lblNormalizeCLIPS.Location = new System.Drawing.Point(10, 143);
            this.lblNormalizeCLIPS.Name = "lblNormalizeCLIPS";
            this.lblNormalizeCLIPS.Size = new System.Drawing.Size(81, 13);
            this.lblNormalizeCLIPS.TabIndex = 62;
            this.lblNormalizeCLIPS.Tag = "GLOBAL_LOCALIZATION_CLIP";
            this.lblNormalizeCLIPS.Text = "normalizeCLIPS";
            // 
            // cbxNormalizeCLIPS
            // 
            this.cbxNormalizeCLIPS.AutoSize = true;
            this.cbxNormalizeCLIPS.Checked = true;
            this.cbxNormalizeCLIPS.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxNormalizeCLIPS.Location = new System.Drawing.Point(179, 142);
            this.cbxNormalizeCLIPS.Name = "cbxNormalizeCLIPS";
            this.cbxNormalizeCLIPS.Size = new System.Drawing.Size(15, 14);
            this.cbxNormalizeCLIPS.TabIndex = 61;
            this.cbxNormalizeCLIPS.Tag = "GLOBAL_LOCALIZATION_2Hint";
            this.cbxNormalizeCLIPS.UseVisualStyleBackColor = true;
            // 
            // lblLocalPossible
            // 
            this.lblLocalPossible.AutoSize = true;
            this.lblLocalPossible.Location = new System.Drawing.Point(10, 130);
            this.lblLocalPossible.Name = "lblLocalPossible";
            this.lblLocalPossible.Size = new System.Drawing.Size(77, 13);
            this.lblLocalPossible.TabIndex = 60;
            this.lblLocalPossible.Tag = "GLOBAL_LOCALIZATION_LOCPOS";
            this.lblLocalPossible.Text = "LocalsPossible";
            // 
            // cbxLocalPossible
            // 
            this.cbxLocalPossible.AutoSize = true;
            this.cbxLocalPossible.Checked = true;
            this.cbxLocalPossible.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxLocalPossible.Enabled = false;
            this.cbxLocalPossible.Location = new System.Drawing.Point(179, 129);
            this.cbxLocalPossible.Name = "cbxLocalPossible";
            this.cbxLocalPossible.Size = new System.Drawing.Size(15, 14);
            this.cbxLocalPossible.TabIndex = 59;
            this.cbxLocalPossible.Tag = "GLOBAL_LOCALIZATION_1Hint";
            this.cbxLocalPossible.UseVisualStyleBackColor = true;
            // 
            // gbNational
            // 
            this.gbNational.Controls.Add(this.lblPrefixesLoc);
            this.gbNational.Controls.Add(this.tbxNumberLoc);
            this.gbNational.Controls.Add(this.lblNumberLoc);
            this.gbNational.Controls.Add(this.dgvNational);
            this.gbNational.Location = new System.Drawing.Point(176, 7);
            this.gbNational.Name = "gbNational";
            this.gbNational.Size = new System.Drawing.Size(160, 115);
            this.gbNational.TabIndex = 58;
            this.gbNational.TabStop = false;
            this.gbNational.Tag = "GLOBAL_LOCALIZATION_NATIONAL";
            this.gbNational.Text = "Národní";
            // 
            // lblPrefixesLoc
            // 
            this.lblPrefixesLoc.AutoSize = true;
            this.lblPrefixesLoc.Location = new System.Drawing.Point(6, 39);
            this.lblPrefixesLoc.Name = "lblPrefixesLoc";
            this.lblPrefixesLoc.Size = new System.Drawing.Size(38, 13);
            this.lblPrefixesLoc.TabIndex = 38;
            this.lblPrefixesLoc.Tag = "GLOBAL_LOCALIZATION_PREFSLOC";
            this.lblPrefixesLoc.Text = "Prefixy";
            // 
            // tbxNumberLoc
            // 
            this.tbxNumberLoc.AccessibleDescription = "";
            this.tbxNumberLoc.AccessibleName = "";
            this.tbxNumberLoc.Location = new System.Drawing.Point(67, 13);
            this.tbxNumberLoc.Name = "tbxNumberLoc";
            this.tbxNumberLoc.Size = new System.Drawing.Size(90, 20);
            this.tbxNumberLoc.TabIndex = 34;
            this.tbxNumberLoc.Tag = "";
            // 
            // lblNumberLoc
            // 
            this.lblNumberLoc.AutoSize = true;
            this.lblNumberLoc.Location = new System.Drawing.Point(6, 16);
            this.lblNumberLoc.Name = "lblNumberLoc";
            this.lblNumberLoc.Size = new System.Drawing.Size(31, 13);
            this.lblNumberLoc.TabIndex = 33;
            this.lblNumberLoc.Tag = "GLOBAL_LOCALIZATION_NUMBERLOC";
            this.lblNumberLoc.Text = "Číslo";
            // 
            // dgvNational
            // 
            this.dgvNational.AllowUserToAddRows = false;
            this.dgvNational.AllowUserToDeleteRows = false;
            this.dgvNational.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvNational.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvNational.ColumnHeadersVisible = false;
            this.dgvNational.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1});
            this.dgvNational.GridColor = System.Drawing.SystemColors.Control;
            this.dgvNational.Location = new System.Drawing.Point(67, 39);
            this.dgvNational.Name = "dgvNational";
            this.dgvNational.RowHeadersVisible = false;
            this.dgvNational.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvNational.RowTemplate.Height = 16;
            this.dgvNational.Size = new System.Drawing.Size(90, 70);
            this.dgvNational.TabIndex = 0;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn1.HeaderText = "number";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // gbInternational
            // 
            this.gbInternational.Controls.Add(this.lblPrefixesInt);
            this.gbInternational.Controls.Add(this.tbxNumberInt);
            this.gbInternational.Controls.Add(this.lblNumberInt);
            this.gbInternational.Controls.Add(this.dgvInternational);
            this.gbInternational.Location = new System.Drawing.Point(13, 7);
            this.gbInternational.Name = "gbInternational";
            this.gbInternational.Size = new System.Drawing.Size(160, 115);
            this.gbInternational.TabIndex = 57;
            this.gbInternational.TabStop = false;
            this.gbInternational.Tag = "GLOBAL_LOCALIZATION_INTERNAT";
            this.gbInternational.Text = "Mezinárodní";
            // 
            // lblPrefixesInt
            // 
            this.lblPrefixesInt.AutoSize = true;
            this.lblPrefixesInt.Location = new System.Drawing.Point(6, 39);
            this.lblPrefixesInt.Name = "lblPrefixesInt";
            this.lblPrefixesInt.Size = new System.Drawing.Size(38, 13);
            this.lblPrefixesInt.TabIndex = 37;
            this.lblPrefixesInt.Tag = "GLOBAL_LOCALIZATION_PREFSINT";
            this.lblPrefixesInt.Text = "Prefixy";
            // 
            // tbxNumberInt
            // 
            this.tbxNumberInt.AccessibleDescription = "";
            this.tbxNumberInt.AccessibleName = "";
            this.tbxNumberInt.Location = new System.Drawing.Point(67, 13);
            this.tbxNumberInt.Name = "tbxNumberInt";
            this.tbxNumberInt.Size = new System.Drawing.Size(90, 20);
            this.tbxNumberInt.TabIndex = 36;
            this.tbxNumberInt.Tag = "";
            // 
            // lblNumberInt
            // 
            this.lblNumberInt.AutoSize = true;
            this.lblNumberInt.Location = new System.Drawing.Point(6, 16);
            this.lblNumberInt.Name = "lblNumberInt";
            this.lblNumberInt.Size = new System.Drawing.Size(31, 13);
            this.lblNumberInt.TabIndex = 35;
            this.lblNumberInt.Tag = "GLOBAL_LOCALIZATION_NUMBERINT";
            this.lblNumberInt.Text = "Číslo";
            // 
            // dgvInternational
            // 
            this.dgvInternational.AllowUserToAddRows = false;
            this.dgvInternational.AllowUserToDeleteRows = false;
            this.dgvInternational.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvInternational.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvInternational.ColumnHeadersVisible = false;
            this.dgvInternational.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.number});
            this.dgvInternational.GridColor = System.Drawing.SystemColors.Control;
            this.dgvInternational.Location = new System.Drawing.Point(67, 39);
            this.dgvInternational.Name = "dgvInternational";
            this.dgvInternational.RowHeadersVisible = false;
            this.dgvInternational.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvInternational.RowTemplate.Height = 16;
            this.dgvInternational.Size = new System.Drawing.Size(90, 70);
            this.dgvInternational.TabIndex = 1;
            // 
            // number
            // 
            this.number.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.number.HeaderText = "number";
            this.number.Name = "number";
            // 
            // CCWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(479, 368);
            this.Name = "CCWizard";
            this.Tag = "MAIN_MENU_CC_WIZARD";
            this.Text = "CCWizard";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.grpAuto.ResumeLayout(false);
            this.grpAuto.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbxStationsCntCornet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxStationsCntSIP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxStationsCntAVL)).EndInit();
            this.grpImport.ResumeLayout(false);
            this.grpImport.PerformLayout();
            this.grpRouters.ResumeLayout(false);
            this.grpRouters.PerformLayout();
            this.pnlAdvanced.ResumeLayout(false);
            this.pnlAdvanced.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.gbNational.ResumeLayout(false);
            this.gbNational.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNational)).EndInit();
            this.gbInternational.ResumeLayout(false);
            this.gbInternational.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInternational)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox cmbDestinace;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox cbxAdvanced;
        private System.Windows.Forms.GroupBox grpImport;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.TextBox tbxImportPath;
        private System.Windows.Forms.RadioButton rdImport;
        private System.Windows.Forms.GroupBox grpAuto;
        private System.Windows.Forms.Label lblStationsCnt;
        private System.Windows.Forms.NumericUpDown tbxStationsCntAVL;
        private System.Windows.Forms.Label lblNumberPlanStart;
        private CommonUtils.RegexpTextBox tbxNumberPlanStartAVL;
        private System.Windows.Forms.RadioButton rdAuto;
        private System.Windows.Forms.GroupBox grpRouters;
        private System.Windows.Forms.ComboBox cmbLocalization;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown tbxStationsCntCornet;
        private CommonUtils.RegexpTextBox tbxNumberPlanStartCornet;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown tbxStationsCntSIP;
        private CommonUtils.RegexpTextBox tbxNumberPlanStartSIP;
        private System.Windows.Forms.Label lblAVL;
        private System.Windows.Forms.TextBox tbxWizardResult;
        private System.Windows.Forms.RadioButton rdNothing;
        private System.Windows.Forms.CheckBox m_CbxAssignToPort;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel pnlAdvanced;
        private System.Windows.Forms.Label lblNormalizeCLIPS;
        private System.Windows.Forms.CheckBox cbxNormalizeCLIPS;
        private System.Windows.Forms.Label lblLocalPossible;
        private System.Windows.Forms.CheckBox cbxLocalPossible;
        private System.Windows.Forms.GroupBox gbNational;
        private System.Windows.Forms.Label lblPrefixesLoc;
        private System.Windows.Forms.TextBox tbxNumberLoc;
        private System.Windows.Forms.Label lblNumberLoc;
        private System.Windows.Forms.DataGridView dgvNational;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.GroupBox gbInternational;
        private System.Windows.Forms.Label lblPrefixesInt;
        private System.Windows.Forms.TextBox tbxNumberInt;
        private System.Windows.Forms.Label lblNumberInt;
        private System.Windows.Forms.DataGridView dgvInternational;
        private System.Windows.Forms.DataGridViewTextBoxColumn number;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button button4;
        public System.Windows.Forms.TextBox tbxLangPackPath;
        private System.Windows.Forms.RadioButton rdNewOnly;
        private System.Windows.Forms.RadioButton rdRemoveOld;
        private Wrapper.CtiHelper ctiHelper;

    }
}
