/*
 * Shows the name and stack of the port that the parent provides as PortId, as two value labels
 * next to their captions. Init requests the matching CCT_PORTS row with Id, Name and StackId, then
 * binds each value label to that row through an assignment.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Wrapper;

namespace AdminAPI.CC.Resources
{
    /// <summary>
    /// Basic data of a resource (a port of a resource board: relay, aux, bio), the resource the
    /// parent provides as PortId: its name and stack.
    /// </summary>
    public class ResBasic : DbBasicView
    {
        private IContainer components;
        private Label labelName;
        private Label labelNameValue;
        private Label labelStack;
        private Label labelStackValue;

        public ResBasic()
        {
            InitializeComponent();
        }

        public override void Init()
        {
            AddProvidedParFromParent("PortId");
            // The condition Par(PortId) selects the row of the provided port. The returned index
            // names this request in both assignments below.
            int par = AddNeededPar("CCT_PORTS", "Par(PortId)", "Id,Name,StackId");
            SetVisiblePar("PortId");
            AddAssign(new AssignName(this, par, labelNameValue, labelName));
            // This overload is given the StackId column and the Id column, so the stack label is
            // taken from the row's StackId and not from its Name.
            AddAssign(new AssignName(this, par, "StackId", "Id", labelStackValue, labelStack));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelName = new Label();
            this.labelNameValue = new Label();
            this.labelStack = new Label();
            this.labelStackValue = new Label();
            this.SuspendLayout();
            this.labelName.AutoSize = true;
            this.labelName.Location = new Point(8, 10);
            this.labelName.Name = "labelName";
            this.labelName.Tag = "NS_HW_RESOURCE";
            this.labelName.Text = "Resource";
            this.labelNameValue.AutoSize = true;
            this.labelNameValue.Location = new Point(120, 10);
            this.labelNameValue.Name = "labelNameValue";
            this.labelStack.AutoSize = true;
            this.labelStack.Location = new Point(8, 35);
            this.labelStack.Name = "labelStack";
            this.labelStack.Tag = "NS_HW_STACK";
            this.labelStack.Text = "Stack";
            this.labelStackValue.AutoSize = true;
            this.labelStackValue.Location = new Point(120, 35);
            this.labelStackValue.Name = "labelStackValue";
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.labelNameValue);
            this.Controls.Add(this.labelStack);
            this.Controls.Add(this.labelStackValue);
            this.Name = "ResBasic";
            this.Size = new Size(327, 90);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
