/*
 * Provides an editor for call-progress tone settings of either one port or one port type,
 * depending on the string parameter the view receives. Init picks the parameter source from that
 * string and then binds each combo box and its label to a named field of that one source. Three
 * combos choose how dial, alert and congestion tones are generated, and six flag controls cover
 * the reset and request conditions. Two more combos take cause values through CausesHelper.
 * InitializeComponent only lays out the controls; all data wiring happens in Init.
 */
using System.ComponentModel;
using System.Drawing;
using Wrapper;
using System.Windows.Forms;
using AdminAPI.CC.Common;

namespace AdminAPI.CC.Ports
{
    public class PortsProgress : DbBasicView
    {
        /// <summary>
        /// Handle returned by AddNeededPar, shared by every assign object created in Init so all
        /// controls edit the same port or port-type record.
        /// </summary>
        private int m_Par;
        /// <summary>
        /// Handle returned by CausesHelper.AddParams, needed by the two cause fillers at the end of
        /// Init.
        /// </summary>
        private int m_Causes;

        private IContainer components;
        private GroupBox groupBox2;
        private ComboBox comboBox4;
        private Label label9;
        private Label label13;
        private Label label14;
        private ComboBox comboBox5;
        private ComboBox comboBox8;
        private GroupBox groupBox1;
        private ComboBox comboBox1;
        private ComboBox comboBox2;
        private ComboBox comboBox3;
        private Label label1;
        private Label label2;
        private Label label3;
        private ComboBox comboBox6;
        private Label label4;
        private Label label5;
        private Label label6;
        private ComboBox comboBox7;
        private ComboBox comboBox9;
        private GroupBox groupBox4;
        private GroupBox groupBox3;
        private GroupBox groupBox5;
        private Label label7;
        private ComboBox comboBox11;
        private ComboBox comboBox12;
        private Label label10;

        public PortsProgress()
        {
            InitializeComponent();
        }

        public override void Init()
        {
            // Only the strings "PORT" and "PORT_TYPE" are accepted; a non-string or any other
            // value returns before anything is registered, leaving every combo unbound and empty.
            if (m_Parameter is string)
            {
                if ((string)m_Parameter == "PORT")
                {
                    // For example "PORT" reads CCT_PORTS keyed by PortId, while "PORT_TYPE" reads
                    // CCT_PORT_TYPES keyed by PortTypeId.
                    m_Par = AddNeededPar("CCT_PORTS", "Par(PortId)", "");
                }
                else if ((string)m_Parameter == "PORT_TYPE")
                {
                    m_Par = AddNeededPar("CCT_PORT_TYPES", "Par(PortTypeId)", "");
                }
                else
                {
                    return;
                }
            }
            else
            {
                return;
            }

            m_Causes = CausesHelper.AddParams(this);

            // The cast cannot fail here, because the checks above already proved m_Parameter is
            // one of the two strings.
            SetVisiblePar((string)m_Parameter == "PORT" ? "PortId" : "PortTypeId");

            DbAssignComboBox combo = new DbAssignComboBox(this, comboBox8, label14, m_Par, "Pars_GenerateDial");
            // All three generate combos use the same enum and the same text prefix.
            combo.AddEnumFiller("CC_PROGRESS_GENERATE_ENUM", "PORTS_GENERATE_");
            AddAssign(combo);

            combo = new DbAssignComboBox(this, comboBox5, label13, m_Par, "Pars_GenerateAlert");
            combo.AddEnumFiller("CC_PROGRESS_GENERATE_ENUM", "PORTS_GENERATE_");
            AddAssign(combo);

            combo = new DbAssignComboBox(this, comboBox4, label9, m_Par, "Pars_GenerateCongestion");
            combo.AddEnumFiller("CC_PROGRESS_GENERATE_ENUM", "PORTS_GENERATE_");
            AddAssign(combo);

            // Each flag control takes two field names, a Valid field and a Values field for the
            // same condition; these three cover the reset conditions.
            AddAssign(new CCAssignFlags(this, comboBox9, label6, m_Par, "Pars_FlagsTonesValid_RESET_ALERT", "Pars_FlagsTonesValues_RESET_ALERT"));
            AddAssign(new CCAssignFlags(this, comboBox7, label5, m_Par, "Pars_FlagsTonesValid_RESET_CONNECT", "Pars_FlagsTonesValues_RESET_CONNECT"));
            AddAssign(new CCAssignFlags(this, comboBox6, label4, m_Par, "Pars_FlagsTonesValid_RESET_DISCONNECT", "Pars_FlagsTonesValues_RESET_DISCONNECT"));

            // The same pattern for the three request conditions.
            AddAssign(new CCAssignFlags(this, comboBox3, label3, m_Par, "Pars_FlagsTonesValid_REQUEST_DIAL", "Pars_FlagsTonesValues_REQUEST_DIAL"));
            AddAssign(new CCAssignFlags(this, comboBox2, label2, m_Par, "Pars_FlagsTonesValid_REQUEST_ALERT", "Pars_FlagsTonesValues_REQUEST_ALERT"));
            AddAssign(new CCAssignFlags(this, comboBox1, label1, m_Par, "Pars_FlagsTonesValid_REQUEST_CONGESTION", "Pars_FlagsTonesValues_REQUEST_CONGESTION"));

            combo = new DbAssignComboBox(this, comboBox11, label7, m_Par, "Pars_PCBeforeAlerting");
            // Filled from the causes registered above, so this needs m_Causes to be set first.
            CausesHelper.AddCauseFiller(m_Causes, combo, "PORTS_PROG_15", "COMMON_DEFAULT");
            AddAssign(combo);

            combo = new DbAssignComboBox(this, comboBox12, label10, m_Par, "Pars_PCWhenAlerting");
            CausesHelper.AddCauseFiller(m_Causes, combo, "PORTS_PROG_15", "COMMON_DEFAULT");
            AddAssign(combo);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Stacks four group boxes vertically and sets label texts and Tag keys; no control is
        /// bound to data here.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox2 = new GroupBox();
            this.groupBox4 = new GroupBox();
            this.comboBox4 = new ComboBox();
            this.label9 = new Label();
            this.label13 = new Label();
            this.label14 = new Label();
            this.comboBox5 = new ComboBox();
            this.comboBox8 = new ComboBox();
            this.groupBox1 = new GroupBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.comboBox1 = new ComboBox();
            this.comboBox2 = new ComboBox();
            this.comboBox3 = new ComboBox();
            this.comboBox6 = new ComboBox();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.comboBox7 = new ComboBox();
            this.comboBox9 = new ComboBox();
            this.groupBox3 = new GroupBox();
            this.groupBox5 = new GroupBox();
            this.label7 = new Label();
            this.comboBox11 = new ComboBox();
            this.comboBox12 = new ComboBox();
            this.label10 = new Label();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.groupBox4);
            this.groupBox2.Controls.Add(this.comboBox4);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.comboBox5);
            this.groupBox2.Controls.Add(this.comboBox8);
            this.groupBox2.ForeColor = Color.Black;
            this.groupBox2.Location = new Point(15, 14);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(435, 107);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Tag = "PORTS_PROG_0";
            this.groupBox2.Text = "Přenašeč generuje tóny sítě do opozitního portu";
            // 
            // groupBox4
            // 
            this.groupBox4.ForeColor = Color.Black;
            this.groupBox4.Location = new Point(9, 353);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(327, 105);
            this.groupBox4.TabIndex = 5;
            this.groupBox4.TabStop = false;
            this.groupBox4.Tag = "PORTS_PROG_4";
            this.groupBox4.Text = "Přenašeč vyžaduje tóny z PBX nebo od opozitniho portu";
            // 
            // comboBox4
            // 
            this.comboBox4.FormattingEnabled = true;
            this.comboBox4.Location = new Point(281, 73);
            this.comboBox4.Name = "comboBox4";
            this.comboBox4.Size = new Size(148, 21);
            this.comboBox4.TabIndex = 39;
            this.comboBox4.Tag = "PORTS_PROG_3Hint";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = Color.Black;
            this.label9.Location = new Point(5, 76);
            this.label9.Name = "label9";
            this.label9.Size = new Size(144, 13);
            this.label9.TabIndex = 36;
            this.label9.Tag = "PORTS_PROG_3";
            this.label9.Text = "Obsazovací tón (disconnect)";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ForeColor = Color.Black;
            this.label13.Location = new Point(6, 49);
            this.label13.Name = "label13";
            this.label13.Size = new Size(105, 13);
            this.label13.TabIndex = 3;
            this.label13.Tag = "PORTS_PROG_2";
            this.label13.Text = "Vyzváněcí tón (alert)";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = Color.Black;
            this.label14.Location = new Point(6, 22);
            this.label14.Name = "label14";
            this.label14.Size = new Size(112, 13);
            this.label14.TabIndex = 2;
            this.label14.Tag = "PORTS_PROG_1";
            this.label14.Text = "Oznamovaci ton  (dial)";
            // 
            // comboBox5
            // 
            this.comboBox5.FormattingEnabled = true;
            this.comboBox5.Location = new Point(281, 46);
            this.comboBox5.Name = "comboBox5";
            this.comboBox5.Size = new Size(148, 21);
            this.comboBox5.TabIndex = 1;
            this.comboBox5.Tag = "PORTS_PROG_2Hint";
            // 
            // comboBox8
            // 
            this.comboBox8.FormattingEnabled = true;
            this.comboBox8.Location = new Point(281, 19);
            this.comboBox8.Name = "comboBox8";
            this.comboBox8.Size = new Size(148, 21);
            this.comboBox8.TabIndex = 0;
            this.comboBox8.Tag = "PORTS_PROG_1Hint";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.comboBox1);
            this.groupBox1.Controls.Add(this.comboBox2);
            this.groupBox1.Controls.Add(this.comboBox3);
            this.groupBox1.ForeColor = Color.Black;
            this.groupBox1.Location = new Point(15, 127);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(435, 105);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Tag = "PORTS_PROG_4";
            this.groupBox1.Text = "Přenašeč vyžaduje tóny z PBX nebo od opozitniho portu";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new Point(5, 76);
            this.label1.Name = "label1";
            this.label1.Size = new Size(144, 13);
            this.label1.TabIndex = 42;
            this.label1.Tag = "PORTS_PROG_7";
            this.label1.Text = "Obsazovací tón (disconnect)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = Color.Black;
            this.label2.Location = new Point(6, 49);
            this.label2.Name = "label2";
            this.label2.Size = new Size(105, 13);
            this.label2.TabIndex = 41;
            this.label2.Tag = "PORTS_PROG_6";
            this.label2.Text = "Vyzváněcí tón (alert)";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = Color.Black;
            this.label3.Location = new Point(6, 22);
            this.label3.Name = "label3";
            this.label3.Size = new Size(112, 13);
            this.label3.TabIndex = 40;
            this.label3.Tag = "PORTS_PROG_5";
            this.label3.Text = "Oznamovaci ton  (dial)";
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new Point(281, 73);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(148, 21);
            this.comboBox1.TabIndex = 39;
            this.comboBox1.Tag = "PORTS_PROG_7Hint";
            // 
            // comboBox2
            // 
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Location = new Point(281, 46);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new Size(148, 21);
            this.comboBox2.TabIndex = 1;
            this.comboBox2.Tag = "PORTS_PROG_6Hint";
            // 
            // comboBox3
            // 
            this.comboBox3.FormattingEnabled = true;
            this.comboBox3.Location = new Point(281, 19);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new Size(148, 21);
            this.comboBox3.TabIndex = 0;
            this.comboBox3.Tag = "PORTS_PROG_5Hint";
            // 
            // comboBox6
            // 
            this.comboBox6.FormattingEnabled = true;
            this.comboBox6.Location = new Point(281, 75);
            this.comboBox6.Name = "comboBox6";
            this.comboBox6.Size = new Size(148, 21);
            this.comboBox6.TabIndex = 45;
            this.comboBox6.Tag = "PORTS_PROG_10Hint";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = Color.Black;
            this.label4.Location = new Point(5, 78);
            this.label4.Name = "label4";
            this.label4.Size = new Size(152, 13);
            this.label4.TabIndex = 44;
            this.label4.Tag = "PORTS_PROG_10";
            this.label4.Text = "Disconnect resetuje podmínku";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = Color.Black;
            this.label5.Location = new Point(6, 51);
            this.label5.Name = "label5";
            this.label5.Size = new Size(138, 13);
            this.label5.TabIndex = 43;
            this.label5.Tag = "PORTS_PROG_9";
            this.label5.Text = "Connect resetuje podmínku";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = Color.Black;
            this.label6.Location = new Point(6, 24);
            this.label6.Name = "label6";
            this.label6.Size = new Size(119, 13);
            this.label6.TabIndex = 42;
            this.label6.Tag = "PORTS_PROG_8";
            this.label6.Text = "Alert resetuje podmínku";
            // 
            // comboBox7
            // 
            this.comboBox7.FormattingEnabled = true;
            this.comboBox7.Location = new Point(281, 48);
            this.comboBox7.Name = "comboBox7";
            this.comboBox7.Size = new Size(148, 21);
            this.comboBox7.TabIndex = 41;
            this.comboBox7.Tag = "PORTS_PROG_9Hint";
            // 
            // comboBox9
            // 
            this.comboBox9.FormattingEnabled = true;
            this.comboBox9.Location = new Point(281, 21);
            this.comboBox9.Name = "comboBox9";
            this.comboBox9.Size = new Size(148, 21);
            this.comboBox9.TabIndex = 40;
            this.comboBox9.Tag = "PORTS_PROG_8Hint";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.comboBox6);
            this.groupBox3.Controls.Add(this.comboBox9);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.comboBox7);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.ForeColor = Color.Black;
            this.groupBox3.Location = new Point(15, 238);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(435, 108);
            this.groupBox3.TabIndex = 5;
            this.groupBox3.TabStop = false;
            this.groupBox3.Tag = "PORTS_PROG_11";
            this.groupBox3.Text = "Resetování podmínky";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label7);
            this.groupBox5.Controls.Add(this.comboBox11);
            this.groupBox5.Controls.Add(this.comboBox12);
            this.groupBox5.Controls.Add(this.label10);
            this.groupBox5.ForeColor = Color.Black;
            this.groupBox5.Location = new Point(15, 352);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new Size(435, 82);
            this.groupBox5.TabIndex = 6;
            this.groupBox5.TabStop = false;
            this.groupBox5.Tag = "PORTS_PROG_12";
            this.groupBox5.Text = "Ukončit hovor při přijetí PROGRESS_IND";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = Color.Black;
            this.label7.Location = new Point(6, 24);
            this.label7.Name = "label7";
            this.label7.Size = new Size(81, 13);
            this.label7.TabIndex = 42;
            this.label7.Tag = "PORTS_PROG_13";
            this.label7.Text = "Před alertingem";
            // 
            // comboBox11
            // 
            this.comboBox11.FormattingEnabled = true;
            this.comboBox11.Location = new Point(180, 21);
            this.comboBox11.Name = "comboBox11";
            this.comboBox11.Size = new Size(249, 21);
            this.comboBox11.TabIndex = 40;
            this.comboBox11.Tag = "PORTS_PROG_8Hint";
            // 
            // comboBox12
            // 
            this.comboBox12.FormattingEnabled = true;
            this.comboBox12.Location = new Point(180, 48);
            this.comboBox12.Name = "comboBox12";
            this.comboBox12.Size = new Size(249, 21);
            this.comboBox12.TabIndex = 41;
            this.comboBox12.Tag = "PORTS_PROG_9Hint";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = Color.Black;
            this.label10.Location = new Point(6, 51);
            this.label10.Name = "label10";
            this.label10.Size = new Size(83, 13);
            this.label10.TabIndex = 43;
            this.label10.Tag = "PORTS_PROG_14";
            this.label10.Text = "Během alertingu";
            // 
            // PortsProgress
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Name = "PortsProgress";
            this.Size = new Size(467, 447);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
