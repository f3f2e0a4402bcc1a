/*
 * Designer layout for LogicStructure: a single panel filling the control, onto which Repaint
 * places the link items.
 */
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace CommonUtils.Navigator
{
    public partial class LogicStructure : UserControl
    {
        private IContainer components = null;
        private Panel panel1;

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(402, 131);
            this.panel1.TabIndex = 0;
            // 
            // LogicStructure
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "LogicStructure";
            this.Size = new System.Drawing.Size(402, 131);
            this.ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }
    }
}
