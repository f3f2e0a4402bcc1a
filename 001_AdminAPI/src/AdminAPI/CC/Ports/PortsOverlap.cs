/*
 * Binds the overlap dialling settings of a port or a port type, chosen by the parameter string.
 * Init requests that one row of CCT_PORTS or CCT_PORT_TYPES. It binds three combos through
 * CCAssignFlags to the Valid and Values column pairs of the overlap flags. It binds two numeric
 * fields to the first and next digit timeouts, scaled by 1000. Any other parameter leaves the view
 * with no data and no bindings.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Wrapper;

namespace AdminAPI.CC.Ports
{
    /// <summary>
    /// Overlap dialling of a port or, with the parameter "PORT_TYPE", of a port type: whether
    /// overlap sending, receiving and dialling are used (own value or the port type's default),
    /// and the first and next digit timeouts in seconds.
    /// </summary>
    public class PortsOverlap : DbBasicView
    {
        private int m_Par;

        private IContainer components;
        private GroupBox groupBox1;
        private Label label1;
        private Label label2;
        private Label label3;
        private ComboBox comboBox1;
        private ComboBox comboBox2;
        private ComboBox comboBox3;
        private GroupBox groupBox2;
        private Label label4;
        private Label label5;
        private NumericUpDown numericUpDown1;
        private NumericUpDown numericUpDown2;

        public PortsOverlap()
        {
            InitializeComponent();
        }

        public override void Init()
        {
            // The parameter decides both the table that is read and the Id parameter that is
            // shown.
            if ((string)m_Parameter == "PORT")
            {
                m_Par = AddNeededPar("CCT_PORTS", "Par(PortId)", "");
                SetVisiblePar("PortId");
            }
            else if ((string)m_Parameter == "PORT_TYPE")
            {
                m_Par = AddNeededPar("CCT_PORT_TYPES", "Par(PortTypeId)", "");
                SetVisiblePar("PortTypeId");
            }
            else
            {
                return;
            }

            // Each combo is bound to the Valid and Values columns of one CC_E_PORT_PARAMS_FLAGS_OVERLAP bit.
            AddAssign(new CCAssignFlags(this, comboBox1, label1, m_Par, "Pars_FlagsOverlapValid_SENDING_ENABLED", "Pars_FlagsOverlapValues_SENDING_ENABLED"));
            AddAssign(new CCAssignFlags(this, comboBox2, label2, m_Par, "Pars_FlagsOverlapValid_RECEIVING_ENABLED", "Pars_FlagsOverlapValues_RECEIVING_ENABLED"));
            AddAssign(new CCAssignFlags(this, comboBox3, label3, m_Par, "Pars_FlagsOverlapValid_DIALING", "Pars_FlagsOverlapValues_DIALING"));

            // The timeouts are kept in milliseconds and shown in seconds.
            AddAssign(new DbAssignNumericUpDown(this, numericUpDown1, label4, m_Par, "Pars_FirstDigitTout", 1000m));
            // For example, a stored Pars_NextDigitTout of 5000 shows as 5. The 1 to 60 range of
            // the controls limits entries to 1000 to 60000 ms.
            AddAssign(new DbAssignNumericUpDown(this, numericUpDown2, label5, m_Par, "Pars_NextDigitTout", 1000m));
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
        /// Rows in both group boxes are 27 pixels apart, and the numeric controls take whole
        /// seconds from 1 to 60.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.comboBox1 = new ComboBox();
            this.comboBox2 = new ComboBox();
            this.comboBox3 = new ComboBox();
            this.groupBox2 = new GroupBox();
            this.label4 = new Label();
            this.label5 = new Label();
            this.numericUpDown1 = new NumericUpDown();
            this.numericUpDown2 = new NumericUpDown();
            ((ISupportInitialize)(this.numericUpDown1)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown2)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // labels and combos of groupBox1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(10, 25);
            this.label1.Name = "label1";
            this.label1.Tag = "PORTS_OVERLAP_SENDING";
            this.label1.Text = "Overlap sending";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(10, 52);
            this.label2.Name = "label2";
            this.label2.Tag = "PORTS_OVERLAP_RECEIVING";
            this.label2.Text = "Overlap receiving";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(10, 79);
            this.label3.Name = "label3";
            this.label3.Tag = "PORTS_OVERLAP_DIALING";
            this.label3.Text = "Overlap dialing";
            this.comboBox1.Location = new Point(170, 22);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(120, 21);
            this.comboBox2.Location = new Point(170, 49);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new Size(120, 21);
            this.comboBox3.Location = new Point(170, 76);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new Size(120, 21);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.comboBox1);
            this.groupBox1.Controls.Add(this.comboBox2);
            this.groupBox1.Controls.Add(this.comboBox3);
            this.groupBox1.Location = new Point(10, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(380, 110);
            this.groupBox1.Tag = "PORTS_OVERLAP";
            this.groupBox1.Text = "Overlap";
            // 
            // labels and numerics of groupBox2
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(10, 25);
            this.label4.Name = "label4";
            this.label4.Tag = "PORTS_FIRST_DIGIT_TOUT";
            this.label4.Text = "First digit timeout [s]";
            this.label5.AutoSize = true;
            this.label5.Location = new Point(10, 52);
            this.label5.Name = "label5";
            this.label5.Tag = "PORTS_NEXT_DIGIT_TOUT";
            this.label5.Text = "Next digit timeout [s]";
            this.numericUpDown1.Location = new Point(170, 22);
            this.numericUpDown1.Maximum = 60;
            this.numericUpDown1.Minimum = 1;
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new Size(80, 20);
            this.numericUpDown1.Value = 10;
            this.numericUpDown2.Location = new Point(170, 49);
            this.numericUpDown2.Maximum = 60;
            this.numericUpDown2.Minimum = 1;
            this.numericUpDown2.Name = "numericUpDown2";
            this.numericUpDown2.Size = new Size(80, 20);
            this.numericUpDown2.Value = 5;
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.numericUpDown1);
            this.groupBox2.Controls.Add(this.numericUpDown2);
            this.groupBox2.Location = new Point(10, 130);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(380, 85);
            this.groupBox2.Tag = "PORTS_DIGIT_TIMEOUTS";
            this.groupBox2.Text = "Timeouts";
            // 
            // PortsOverlap
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Name = "PortsOverlap";
            this.Size = new Size(590, 442);
            ((ISupportInitialize)(this.numericUpDown1)).EndInit();
            ((ISupportInitialize)(this.numericUpDown2)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
