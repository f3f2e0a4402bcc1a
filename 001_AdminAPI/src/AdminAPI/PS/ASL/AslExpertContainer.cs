/*
 * Edits one CHIPSETT_SILABS_SI3050 row, chosen by the AslChipId the parent provides: its Name in a
 * text box and its Reg in a hex box.
 */
using System.Drawing;
using System.Windows.Forms;
using Wrapper;

namespace AdminAPI.PS.ASL
{
    /// <summary>
    /// The chipset configuration chosen in AslExpert (provided as AslChipId): its name, and the
    /// register value the configuration sets (CHIPSETT_SILABS_SI3050).
    /// </summary>
    public class AslExpertContainer : DbBasicView
    {
        private Label labelName;
        private TextBox textName;
        private Label labelReg;
        private CommonUtils.HexTextBox hexReg;

        public AslExpertContainer()
        {
            InitializeComponent();
        }

        public override void Init()
        {
            // AslChipId is taken from the parent and made this view's visible parameter before the
            // row is keyed by it.
            AddProvidedParFromParent("AslChipId");
            SetVisiblePar("AslChipId");
            int par = AddNeededPar("CHIPSETT_SILABS_SI3050", "Par(AslChipId)", "");
            Assign(textName, labelName, par, "Name");
            // Reg is bound through AssignHexTextBox, not through the plain Assign used for Name.
            AddAssign(new AssignHexTextBox(this, hexReg, labelReg, par, "Reg"));
        }

        private void InitializeComponent()
        {
            this.labelName = new Label();
            this.textName = new TextBox();
            this.labelReg = new Label();
            this.hexReg = new CommonUtils.HexTextBox();
            this.SuspendLayout();
            this.labelName.AutoSize = true;
            this.labelName.Location = new Point(8, 12);
            this.labelName.Tag = "COMMON_NAME";
            this.labelName.Text = "Name";
            this.textName.Location = new Point(130, 9);
            this.textName.Size = new Size(170, 20);
            this.labelReg.AutoSize = true;
            this.labelReg.Location = new Point(8, 40);
            this.labelReg.Tag = "ASL_CHIP_REGISTER";
            this.labelReg.Text = "Register";
            this.hexReg.Location = new Point(130, 37);
            this.hexReg.Size = new Size(40, 20);
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.textName);
            this.Controls.Add(this.labelReg);
            this.Controls.Add(this.hexReg);
            this.Name = "AslExpertContainer";
            this.Size = new Size(313, 198);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
