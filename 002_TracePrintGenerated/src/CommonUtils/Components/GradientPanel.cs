/*
 * Panel that paints its whole surface with a left-to-right linear gradient from BeginColor to
 * EndColor. When PaintBorder is set, it also draws a solid border in BorderColor over the
 * gradient. Init supplies the active caption and control system colors as defaults, and the border
 * color stays Color.Empty until set. The setters only store values and do not invalidate, so a
 * change shows on the next repaint.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace CommonUtils.Components
{
    public class GradientPanel : Panel
    {
        #region Ctor

        public GradientPanel() : base()
        {
            InitializeComponent();
            Init();
        }

        public GradientPanel(IContainer container) : base()
        {
            container.Add(this);
            InitializeComponent();
            Init();
        }

        #endregion

        #region Properties

        public Color BeginColor
        {
            get { return m_Left; }
            set { m_Left = value; }
        }

        public Color EndColor
        {
            get { return m_Right; }
            set { m_Right = value; }
        }

        public Color BorderColor
        {
            get { return m_BorderColor; }
            set { m_BorderColor = value; }
        }

        [Browsable(true)]
        public bool PaintBorder
        {
            get { return m_PaintBorder; }
            set { m_PaintBorder = value; }
        }

        #endregion

        #region Implementation

        public void Init()
        {
            m_Left = SystemColors.ActiveCaption;
            m_Right = SystemColors.Control;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // With zero width the two gradient end points would coincide, so no brush is built and
            // nothing is painted.
            if (Width <= 0)
            {
                return;
            }
            // The gradient runs along x only. For Width 200 the color is BeginColor at x 0,
            // halfway between the two colors at x 100, and EndColor at x 200, the same in every
            // row.
            using (LinearGradientBrush brush = new LinearGradientBrush(new Point(0, 0),
                                                                new Point(Width, 0),
                                                                m_Left,
                                                                m_Right))
            {
                Rectangle rectangle = new Rectangle(0, 0, Width, Height);
                e.Graphics.FillRectangle(brush, rectangle);
            }
            if (m_PaintBorder)
            {
                // Drawn after the fill so the border lies on top of the gradient.
                ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, m_BorderColor, ButtonBorderStyle.Solid);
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

        private void InitializeComponent()
        {
            components = new Container();
        }

        #endregion

        #region Members

        Color m_Left;
        Color m_Right;
        Color m_BorderColor;
        bool m_PaintBorder;
        private IContainer components;

        #endregion       
    }
}
