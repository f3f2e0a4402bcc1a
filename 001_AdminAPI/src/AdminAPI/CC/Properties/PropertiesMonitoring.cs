/*
 * Monitoring properties panel that binds monitor type, pattern delay, enable and disable patterns
 * and a not-ready flag to the CCT_PROPERTIES row for PropertiesId. It also registers a second
 * parameter over the FS_QUOTA table and hands it to the embedded quota control. Both parameters
 * are registered before the assigners and fsQuota1 use their handles.
 */
using AdminAPI.CC.Properties;

namespace AdminAPI.CC.Properties
{
    public class PropertiesMonitoring : Wrapper.DbBasicView
    {
        private int m_Prop, m_Quota;

        public PropertiesMonitoring()
        {
            InitializeComponent();
        }

        public override void Init()
        {
            m_Prop = AddNeededPar("CCT_PROPERTIES", "Par(PropertiesId)", string.Empty);
            // Narrows FS_QUOTA to the VOICEREC rows of the current user, group, port or port type.
            m_Quota = AddNeededPar(new PropertiesMonitorPar(this, "FS_QUOTA", "Key_Sid", "Key_Service='VOICEREC'"));

            SetVisiblePar("PropertiesId");

            Wrapper.DbAssignComboBox assMonType = new Wrapper.DbAssignComboBox(this, comboBox1, label1, m_Prop, "MonType");
            // Items are filled from the CP_MONITOR_TYPE_ENUM enumeration with the PROP_MON_
            // prefix.
            assMonType.AddEnumFiller("CP_MONITOR_TYPE_ENUM", "PROP_MON_");
            AddAssign(assMonType);

            // MonDelay is edited through a checkbox and a numeric field that the designer limits
            // to 0 through 100000. 5000 and 1 are passed as the assigner's extra arguments.
            AddAssign(new CCAssignDefaultNumericUpDown(this, checkBox1, numericUpDown1, label2, label3, m_Prop, "MonDelay", 5000, 1));

            // Enable pattern
            Assign(textBox2, label4, m_Prop, "MonEnablePat");

            // Disable pattern
            Assign(textBox1, label5, m_Prop, "MonDisablePat");

            // NotReadyDisc
            AddAssign(new CCAssignFlags(this, comboBox2, label6, m_Prop, "FlagsValid_MON_NOT_READY_DISC", "FlagsValues_MON_NOT_READY_DISC"));

            // The quota control gets the FS_QUOTA handle rather than m_Prop, so it works on that
            // filtered table.
            fsQuota1.Assign(this, m_Quota);

        }

        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// Both pattern boxes use the Regexp ^[0-9*#]*$, which accepts only digits, * and #, or an
        /// empty value.
        /// </summary>
        private CommonUtils.RegexpTextBox textBox1;
        private System.Windows.Forms.Label label5;
        private CommonUtils.RegexpTextBox textBox2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label1;
        private AdminAPI.Fs.FsQuota fsQuota1;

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

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBox1 = new CommonUtils.RegexpTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox2 = new CommonUtils.RegexpTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.fsQuota1 = new AdminAPI.Fs.FsQuota();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBox2
            // 
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Location = new System.Drawing.Point(269, 129);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(140, 21);
            this.comboBox2.TabIndex = 81;
            this.comboBox2.Tag = "PROP_ME_4Hint";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(19, 132);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(172, 13);
            this.label6.TabIndex = 80;
            this.label6.Tag = "PROP_MON_4";
            this.label6.Text = "Zavěsit při neúspěšném nahrávání";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(269, 103);
            this.textBox1.Name = "textBox1";
            this.textBox1.Regexp = "^[0-9*#]*$";
            this.textBox1.Size = new System.Drawing.Size(140, 20);
            this.textBox1.TabIndex = 79;
            this.textBox1.Tag = "PROP_ME_3Hint";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(19, 106);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 13);
            this.label5.TabIndex = 78;
            this.label5.Tag = "PROP_MON_3";
            this.label5.Text = "Pattern vypnutí";
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(269, 74);
            this.textBox2.Name = "textBox2";
            this.textBox2.Regexp = "^[0-9*#]*$";
            this.textBox2.Size = new System.Drawing.Size(140, 20);
            this.textBox2.TabIndex = 77;
            this.textBox2.Tag = "PROP_ME_2Hint";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(19, 77);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 13);
            this.label4.TabIndex = 76;
            this.label4.Tag = "PROP_MON_2";
            this.label4.Text = "Pattern zapnutí";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(201, 47);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 13);
            this.label3.TabIndex = 75;
            this.label3.Tag = "COMMON_DEFAULT";
            this.label3.Text = "Default";
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Location = new System.Drawing.Point(269, 45);
            this.numericUpDown1.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(140, 20);
            this.numericUpDown1.TabIndex = 74;
            this.numericUpDown1.Tag = "PROP_MON_1Hint";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(248, 47);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(15, 14);
            this.checkBox1.TabIndex = 73;
            this.checkBox1.Tag = "PROP_MON_1Hint";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(19, 47);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(99, 13);
            this.label2.TabIndex = 72;
            this.label2.Tag = "PROP_MON_1";
            this.label2.Text = "Délka patternu [ms]";
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(269, 14);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(140, 21);
            this.comboBox1.TabIndex = 71;
            this.comboBox1.Tag = "PROP_MON_0Hint";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 13);
            this.label1.TabIndex = 70;
            this.label1.Tag = "PROP_MON_0";
            this.label1.Text = "Nahrávání";
            // 
            // fsQuota1
            // 
            this.fsQuota1.LabelsSize = 93;
            this.fsQuota1.Location = new System.Drawing.Point(19, 167);
            this.fsQuota1.Margin = new System.Windows.Forms.Padding(0);
            this.fsQuota1.Name = "fsQuota1";
            this.fsQuota1.Size = new System.Drawing.Size(390, 153);
            this.fsQuota1.TabIndex = 83;
            // 
            // PropertiesMonitoring
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.comboBox2);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numericUpDown1);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.fsQuota1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "PropertiesMonitoring";
            this.Size = new System.Drawing.Size(583, 482);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
    }
}
