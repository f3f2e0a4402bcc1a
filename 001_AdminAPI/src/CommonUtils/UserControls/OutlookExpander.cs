/*
 * A fixed-height section header that wraps one OutlookHeader docked to the top. It exposes the
 * header's Caption as its own and re-raises the header's ExpandedChanged. The designer pins its
 * height at 22 px through the minimum and maximum sizes, so toggling changes no size here. OnPaint
 * adds a border around the whole control.
 */
using System.Windows.Forms;
using System.Security.Policy;
using System.Drawing;
using System.Drawing.Design;
using CommonUtils.Properties;
using System.ComponentModel;

namespace CommonUtils.UserControls
{
    public partial class OutlookExpander : UserControl
    {


        [Browsable(true)]
        public event OutlookHeader.ExpandedChangedDel ExpandedChanged;

        public OutlookExpander()
        {
            InitializeComponent();
            this.outlookHeader1.ExpandedChanged +=new OutlookHeader.ExpandedChangedDel(outlookHeader1_ExpandedChanged);

        }

        void outlookHeader1_ExpandedChanged(bool Expanded)
        {
            // Passes the header's new expanded state straight through to this control's
            // subscribers.
            if (ExpandedChanged != null) ExpandedChanged(Expanded);
        }

        [Browsable(true)]
        public string Caption
        {
            get
            {
                return outlookHeader1.Caption;
            }
            set
            {
                outlookHeader1.Caption = value;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Drawn after base painting so the border sits over the background.
            ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, Color.CornflowerBlue, ButtonBorderStyle.Solid);
        }
    }
}
