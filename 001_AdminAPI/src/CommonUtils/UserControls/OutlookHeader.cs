/*
 * A clickable header bar that toggles an expanded state. Painting draws a vertical gradient, the
 * caption, an expand or collapse icon and a border, with a different gradient while hovered. Each
 * click flips m_IsExpanded, raises ExpandedChanged with the new value and repaints. Most visual
 * property setters call Refresh so that changes show at once.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using CommonUtils.Properties;
using System.ComponentModel;
using CommonUtils.UserControls;

namespace CommonUtils.UserControls
{
    public partial class OutlookHeader : UserControl
    {
        public OutlookHeader()
        {
            InitializeComponent();
            this.Cursor = Cursors.Hand;
        }

        private Color m_GradientButtonHoverLight = Color.FromArgb(0xff, 0xff, 220);
        private Color m_GradientButtonNormalLight = Color.FromArgb(0xcb, 0xe1, 0xfc);
        private Color m_GradientButtonHoverDark = Color.FromArgb(0xf7, 0xc0, 0x5b);
        private Color m_GradientButtonNormalDark = Color.FromArgb(0x7e, 0xa6, 0xe1);
        private Color m_BorderColor = Color.CornflowerBlue;
        private string m_Text;

        /// <summary>
        /// Caption x offset in pixels. OutlookExpander's designer sets it to 4.
        /// </summary>
        private int m_TextLeftPos = 36;

        [Browsable(true)]
        public override Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
                this.Refresh();
            }
        }

        [Browsable(true)]
        [DefaultValue("")]
        public string Caption
        {
            get
            {
                return m_Text;
            }
            set
            {
                m_Text = value;
                this.Refresh();
            }
        }
        [Browsable(true)]
        public Color GradientButtonHoverLight
        {
            get
            {
                return m_GradientButtonHoverLight;
            }
            set
            {
                m_GradientButtonHoverLight = value;
                this.Refresh();
            }
        }

        [Browsable(true)]
        public Color GradientButtonNormalLight
        {
            get
            {
                return m_GradientButtonNormalLight;
            }
            set
            {
                m_GradientButtonNormalLight = value;
                this.Refresh();
            }
        }

        [Browsable(true)]
        public Color GradientButtonHoverDark
        {
            get
            {
                return m_GradientButtonHoverDark;
            }
            set
            {
                m_GradientButtonHoverDark = value;
                this.Refresh();
            }
        }

        [Browsable(true)]
        public Color GradientButtonNormalDark
        {
            get
            {
                return m_GradientButtonNormalDark;
            }
            set
            {
                m_GradientButtonNormalDark = value;
                this.Refresh();
            }
        }

        [Browsable(true)]
        public Color BorderColor
        {
            get
            {
                return m_BorderColor;
            }
            set
            {
                m_BorderColor = value;
                this.Refresh();
            }
        }

        [Browsable(true)]
        public int TextLeftPos
        {
            get
            {
                return m_TextLeftPos;
            }
            set
            {
                // Unlike the other setters, this one does not repaint, so the new offset only
                // appears on the next paint.
                m_TextLeftPos = value;
            }
        }

        bool m_IsHoovering = false;


        /// <summary>
        /// Starts true, so the first paint shows Resources.collaps. Writing this public field
        /// directly neither raises ExpandedChanged nor repaints.
        /// </summary>
        public bool m_IsExpanded = true;

        public delegate void ExpandedChangedDel(bool Expanded);
        /// <summary>
        /// Raised on every click with the state after the toggle, not the state before it.
        /// </summary>
        public event ExpandedChangedDel ExpandedChanged;

        private void OutlookHeader_Paint(object sender, PaintEventArgs e)
        {
            PaintButton(e.Graphics, 0, 0, m_IsHoovering);
        }

        public void PaintButton(Graphics graphics, int x, int y, bool IsHoovering)
        {
            // The gradient runs vertically at 90 degrees, with the first colour at the top. A
            // disabled header uses the normal pair.
            Rectangle rect = new Rectangle(0, y, this.Width, this.Height);
            Brush br;
            if (this.Enabled)
            {
                if (IsHoovering)
                {
                    br = new System.Drawing.Drawing2D.LinearGradientBrush(rect, m_GradientButtonHoverLight, m_GradientButtonHoverDark, 90f);
                }
                else
                {
                    br = new System.Drawing.Drawing2D.LinearGradientBrush(rect, m_GradientButtonNormalLight, m_GradientButtonNormalDark, 90f);
                }
            }
            else
            {
                br = new System.Drawing.Drawing2D.LinearGradientBrush(rect, m_GradientButtonNormalLight, m_GradientButtonNormalDark, 90f);
            }
            graphics.FillRectangle(br, x, y, this.Width, this.Height);
            // Disposed right after the fill because a new brush is created on every paint.
            br.Dispose();

            // Text uses ForeColor even when the control is disabled.
            SolidBrush sbr = new SolidBrush(this.ForeColor);
            if (m_Text != null)
            {
                // Vertically centred with integer division. For a height of 22 and a font height
                // of 13, y = 11 - 6 = 5.
                graphics.DrawString(m_Text, this.Font, sbr, m_TextLeftPos, y + this.Height / 2 - this.Font.Height / 2);
            }

            // The icon is anchored 20 px from the right edge and 6 px from the top, so a width of
            // 200 places it at x = 180. It ignores the x and y arguments.
            int sx = this.Width - 20;
            int sy = 6;
            
            // An expanded header shows Resources.collaps, and a collapsed one shows
            // Resources.expand.
            Image simg =  m_IsExpanded ? Resources.collaps : Resources.expand;
            graphics.DrawImage(simg, sx, sy, simg.Width, simg.Height);

            // The border always follows ClientRectangle, whatever x and y are passed.
            ControlPaint.DrawBorder(graphics, this.ClientRectangle, m_BorderColor, ButtonBorderStyle.Solid);

        }

        private void OutlookHeader_MouseEnter(object sender, EventArgs e)
        {
            m_IsHoovering = true;
            this.Refresh();
        }

        private void OutlookHeader_MouseLeave(object sender, EventArgs e)
        {
            m_IsHoovering = false;
            this.Refresh();
        }

        private void OutlookHeader_MouseClick(object sender, MouseEventArgs e)
        {
            // The state flips before the event fires, so handlers see the new value; the repaint
            // comes after the handlers have run.
            m_IsExpanded = !m_IsExpanded;
            if (ExpandedChanged != null) ExpandedChanged(m_IsExpanded);
            this.Refresh();
        }





    }
}
