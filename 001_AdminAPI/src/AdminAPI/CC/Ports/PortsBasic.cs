/*
 * Binds the basic settings of either a port (CCT_PORTS) or a port type (CCT_PORT_TYPES), chosen by
 * the view's parameter string. Init requests that one row by Par(PortId) or Par(PortTypeId) and
 * shows its name read-only. For a port it also binds a combo of all port types, sorted by Name, to
 * PortTypeId. One flag combo per entry of c_Flags is bound to the row's Valid and Values columns.
 * InitializeComponent builds the flag labels and combos from c_Flags, so both loops index the same
 * arrays.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Wrapper;

namespace AdminAPI.CC.Ports
{
    /// <summary>
    /// Basic settings of a port or, with the parameter "PORT_TYPE", of a port type: the name, the
    /// port type a port belongs to, and the port flags, each either its own value or the default
    /// taken from the port type.
    /// </summary>
    public class PortsBasic : DbBasicView
    {
        private int m_Par;
        private int m_PortTypes;

        private IContainer components;
        private Label labelName;
        private Label labelNameValue;
        private Label labelPortType;
        private ComboBox comboBoxPortType;
        private GroupBox groupBoxFlags;
        private Label[] m_FlagLabels;
        private ComboBox[] m_FlagCombos;

        /// <summary>Bits of CC_E_PORT_PARAMS_FLAGS that the page offers, with their texts.</summary>
        private static readonly string[] c_Flags = {
            "TERM_ENABLE_UNKNOWN", "CALL_ENABLE_NO_STATION", "PORT_IS_INTERNAL",
            "PORT_IS_ACCOUNTED", "INSERT_STATION_NAME" };

        public PortsBasic()
        {
            InitializeComponent();
        }

        public override void Init()
        {
            bool port;
            // With any parameter other than "PORT" or "PORT_TYPE", Init returns early, and the
            // view requests no data and binds nothing.
            if ((string)m_Parameter == "PORT")
            {
                m_Par = AddNeededPar("CCT_PORTS", "Par(PortId)", "");
                port = true;
            }
            else if ((string)m_Parameter == "PORT_TYPE")
            {
                m_Par = AddNeededPar("CCT_PORT_TYPES", "Par(PortTypeId)", "");
                port = false;
            }
            else
            {
                return;
            }

            SetVisiblePar(port ? "PortId" : "PortTypeId");

            // The name is changed through Rename in the tree, which checks it; here it is shown.
            AddAssign(new AssignName(this, m_Par, labelNameValue, labelName));

            // Only the port variant binds PortTypeId, so the type selector is hidden for a port
            // type.
            labelPortType.Visible = port;
            comboBoxPortType.Visible = port;
            if (port)
            {
                m_PortTypes = AddNeededPar("CCT_PORT_TYPES", "", "Id,Name", null, "Name");
                DbAssignComboBox combo = new DbAssignComboBox(this, comboBoxPortType, labelPortType, m_Par, "PortTypeId");
                combo.AddParFiller(m_PortTypes, "Id", "Name");
                AddAssign(combo);
            }

            for (int i = 0; i < c_Flags.Length; i++)
            {
                // Column names are built from the flag name. For example, PORT_IS_INTERNAL binds
                // to Pars_FlagsValid_PORT_IS_INTERNAL and Pars_FlagsValues_PORT_IS_INTERNAL.
                AddAssign(new CCAssignFlags(this, m_FlagCombos[i], m_FlagLabels[i], m_Par,
                    "Pars_FlagsValid_" + c_Flags[i], "Pars_FlagsValues_" + c_Flags[i]));
            }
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
        /// Flag rows are 27 pixels apart: row i has its label at y 25+27i and its combo at 22+27i.
        /// The group box height of 30+27×5=165 fits all five rows.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelName = new Label();
            this.labelNameValue = new Label();
            this.labelPortType = new Label();
            this.comboBoxPortType = new ComboBox();
            this.groupBoxFlags = new GroupBox();
            this.groupBoxFlags.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new Point(10, 15);
            this.labelName.Name = "labelName";
            this.labelName.Tag = "COMMON_NAME";
            this.labelName.Text = "Name";
            // 
            // labelNameValue
            // 
            this.labelNameValue.AutoSize = true;
            this.labelNameValue.Location = new Point(180, 15);
            this.labelNameValue.Name = "labelNameValue";
            // 
            // labelPortType
            // 
            this.labelPortType.AutoSize = true;
            this.labelPortType.Location = new Point(10, 42);
            this.labelPortType.Name = "labelPortType";
            this.labelPortType.Tag = "PORT_TYPE";
            this.labelPortType.Text = "Port type";
            // 
            // comboBoxPortType
            // 
            this.comboBoxPortType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxPortType.Location = new Point(180, 39);
            this.comboBoxPortType.Name = "comboBoxPortType";
            this.comboBoxPortType.Size = new Size(200, 21);
            // 
            // groupBoxFlags
            // 
            this.m_FlagLabels = new Label[c_Flags.Length];
            this.m_FlagCombos = new ComboBox[c_Flags.Length];
            for (int i = 0; i < c_Flags.Length; i++)
            {
                this.m_FlagLabels[i] = new Label();
                this.m_FlagLabels[i].AutoSize = true;
                this.m_FlagLabels[i].Location = new Point(10, 25 + i * 27);
                this.m_FlagLabels[i].Name = "labelFlag" + i;
                this.m_FlagLabels[i].Tag = "PORTS_FLAG_" + c_Flags[i];
                this.m_FlagLabels[i].Text = c_Flags[i];
                this.m_FlagCombos[i] = new ComboBox();
                this.m_FlagCombos[i].Location = new Point(170, 22 + i * 27);
                this.m_FlagCombos[i].Name = "comboBoxFlag" + i;
                this.m_FlagCombos[i].Size = new Size(120, 21);
                this.groupBoxFlags.Controls.Add(this.m_FlagLabels[i]);
                this.groupBoxFlags.Controls.Add(this.m_FlagCombos[i]);
            }
            this.groupBoxFlags.Location = new Point(10, 72);
            this.groupBoxFlags.Name = "groupBoxFlags";
            this.groupBoxFlags.Size = new Size(380, 30 + c_Flags.Length * 27);
            this.groupBoxFlags.Tag = "PORTS_FLAGS";
            this.groupBoxFlags.Text = "Flags";
            // 
            // PortsBasic
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.labelNameValue);
            this.Controls.Add(this.labelPortType);
            this.Controls.Add(this.comboBoxPortType);
            this.Controls.Add(this.groupBoxFlags);
            this.Name = "PortsBasic";
            this.Size = new Size(590, 442);
            this.groupBoxFlags.ResumeLayout(false);
            this.groupBoxFlags.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
