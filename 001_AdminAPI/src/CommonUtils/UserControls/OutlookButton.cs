/*
 * A custom-painted button control whose selection is decided by its subscribers. A designer-made
 * TableLayoutPanel fills the whole control, and that panel's Paint event draws the entire face
 * through PaintButton. The panel's mouse enter and leave events and the control's own MouseMove
 * set the shared hover flag and repaint. A click on the panel raises Click, then BeforeSelect,
 * which can cancel, and then AfterSelect. Clicking never changes IsSelected itself, and most
 * visual property setters call Refresh so that changes show at once.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using CommonUtils.Properties;
using System.ComponentModel;
using System.Security.Policy;


namespace CommonUtils.UserControls
{
    public partial class OutlookButton : UserControl
    {
        public OutlookButton()
        {
            // Must run first: it creates tableLayoutPanel1 and hooks the panel handlers that do
            // all painting and click handling.
            InitializeComponent();
            this.Cursor = Cursors.Hand;
            // Repaints on enable or disable so the gradient, text brush and image switch to their
            // disabled choices.
            this.EnabledChanged += new EventHandler(OutlookButton_EnabledChanged);
        }


        /// <summary>
        /// Every BeforeSelect subscriber gets the same ref bool, so a later handler can set abort
        /// back to false after an earlier one set it to true.
        /// </summary>
        public delegate void BeforeSelectDel(OutlookButton btn, ref bool abort);
        public event BeforeSelectDel BeforeSelect;
        public delegate void AfterSelectDel(OutlookButton btn);
        public event AfterSelectDel AfterSelect;

        /// <summary>
        /// Default gradient pairs. The selected pair is used when IsSelected is true, the hover
        /// pair when the mouse is over an unselected button, and the normal pair otherwise and
        /// whenever the control is disabled.
        /// </summary>
        private Color m_GradientButtonSelectedDark = Color.FromArgb(0xef, 150, 0x15);
        private Color m_GradientButtonSelectedLight = Color.FromArgb(0xfb, 230, 0x94);
        private Color m_GradientButtonHoverLight = Color.FromArgb(0xff, 0xff, 220);
        private Color m_GradientButtonNormalLight = Color.FromArgb(0xcb, 0xe1, 0xfc);
        private Color m_GradientButtonHoverDark = Color.FromArgb(0xf7, 0xc0, 0x5b);
        private Color m_GradientButtonNormalDark = Color.FromArgb(0x7e, 0xa6, 0xe1);
        private Color m_BorderColor = Color.CornflowerBlue;
        private string m_Text;
        private Image m_Image = null;
        private Image m_DisabledImage = null; 
        /// <summary>
        /// This public field backs IsSelected, but writing it directly skips the Refresh that the
        /// property setter performs.
        /// </summary>
        public bool m_IsSelected = false;
        /// <summary>
        /// Caption x offset in pixels. The image is centred on x = 18, so a 16 px image covers x 10
        /// to 26 and text starts clear of it at 36.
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
                // Refresh invalidates the control and repaints it immediately, so the caption is
                // re-laid out with the new font height.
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
        public Color GradientButtonSelectedDark
        {
            get
            {
                return m_GradientButtonSelectedDark;
            }
            set
            {
                m_GradientButtonSelectedDark = value;
                this.Refresh();
            }
        }
        [Browsable(true)]
        public Color GradientButtonSelectedLight
        {
            get
            {
                return m_GradientButtonSelectedLight;
            }
            set
            {
                m_GradientButtonSelectedLight = value;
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
        public Image Image
        {
            get
            {
                return m_Image;
            }
            set
            {
                m_Image = value;
                this.Refresh();
            }
        }

        [Browsable(true)]
        public Image DisabledImage
        {
            get
            {
                return m_DisabledImage;
            }
            set
            {
                m_DisabledImage = value;
                this.Refresh();
            }
        }

        [Browsable(true), DefaultValue(false)]
        public bool IsSelected
        {
            get
            {
                return m_IsSelected;
            }
            set
            {
                m_IsSelected = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// Holds any object for callers. The control never reads it, so the setter does not
        /// repaint.
        /// </summary>
        object m_Box;
        [Browsable(false)]
        public object Box
        {
            get
            {
                return m_Box;
            }
            set
            {
                m_Box = value;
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

        /// <summary>
        /// Written by the mouse handlers and read only by the Paint handler, which passes it to
        /// PaintButton.
        /// </summary>
        bool m_IsHoovering = false;

        private void tableLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {
            // Always draws at the origin, using the control's current selection and hover state.
            PaintButton(e.Graphics, 0, 0, m_IsSelected, m_IsHoovering);
        }

        /// <summary>
        /// Public so the face can be drawn onto another Graphics. The gradient is vertical (90
        /// degrees), with the first colour at the top and the second at the bottom. The y argument
        /// shifts the fill, text and image, while x shifts only the fill.
        /// </summary>
        public void PaintButton(Graphics graphics, int x, int y, bool IsSelected, bool IsHoovering)
        {
            Rectangle rect = new Rectangle(0, y, this.Width, this.Height);
            Brush br;
            if (this.Enabled)
            {
                if (IsSelected)
                {
                    // Selected and hovered inverts the selected gradient, putting the dark colour
                    // on top and the light one at the bottom, as pressed feedback.
                    if (IsHoovering)
                    {
                        br = new System.Drawing.Drawing2D.LinearGradientBrush(rect, m_GradientButtonSelectedDark, m_GradientButtonSelectedLight, 90f);
                    }
                    else
                    {
                        br = new System.Drawing.Drawing2D.LinearGradientBrush(rect, m_GradientButtonSelectedLight, m_GradientButtonSelectedDark, 90f);
                    }
                }
                else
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
            }
            else
            {
                // A disabled control always gets the normal gradient, whatever its selection or
                // hover state.
                br = new System.Drawing.Drawing2D.LinearGradientBrush(rect, m_GradientButtonNormalLight, m_GradientButtonNormalDark, 90f);
            }
            graphics.FillRectangle(br, x, y, this.Width, this.Height);
            // Disposed right after the fill because a new brush is created on every paint.
            br.Dispose();

            SolidBrush sbr = this.Enabled ? new SolidBrush(this.ForeColor) : new SolidBrush(SystemColors.InactiveCaptionText); 
            if (m_Text != null)
            {
                // Vertically centred with integer division. For a height of 36 and a font height
                // of 13, y = 18 - 6 = 12.
                graphics.DrawString(m_Text, this.Font, sbr, m_TextLeftPos, y + this.Height / 2 - this.Font.Height / 2);
            }
            Image img = GetImage();
            if (img != null)
            {
                // Centred on x = 18 and vertically. A 16 by 16 image at height 36 lands at (10,
                // 10).
                graphics.DrawImage(img, 18 - img.Width / 2, y + this.Height / 2 - img.Height / 2, img.Width, img.Height);
            }
            // The border always follows ClientRectangle, whatever x and y are passed.
            ControlPaint.DrawBorder(graphics, this.ClientRectangle, m_BorderColor, ButtonBorderStyle.Solid);
            
        }



        private void tableLayoutPanel1_MouseEnter(object sender, EventArgs e)
        {
            m_IsHoovering = true;
            this.Refresh();
        }

        private void tableLayoutPanel1_MouseLeave(object sender, EventArgs e)
        {
            m_IsHoovering = false;
            this.Refresh();
        }

        /// <summary>
        /// Sets hover again on every move, so the flag is restored if it was cleared while the
        /// pointer is still over the control.
        /// </summary>
        private void OutlookButton_MouseMove(object sender, MouseEventArgs e)
        {
            m_IsHoovering = true;
            this.Refresh();
        }


        private void tableLayoutPanel1_Click(object sender, EventArgs e)
        {
            // Raises the control's Click event first, so Click subscribers run even when
            // BeforeSelect aborts.
            base.OnClick(e);
            bool abort = false;
            if (BeforeSelect != null) BeforeSelect(this, ref abort);
            if (abort) return;
            if (AfterSelect != null) AfterSelect(this);
            
            
        }

        /// <summary>
        /// Returns Image when enabled and DisabledImage when disabled. There is no fallback between
        /// them: if the matching image is null, no image is drawn.
        /// </summary>
        private Image GetImage()
        {
            if (this.Enabled)
            {
                if (m_Image != null) return m_Image;
            }
            else
            {
                if (m_DisabledImage != null) return m_DisabledImage;
            }
            return null;
        }

        private void OutlookButton_EnabledChanged(object sender, EventArgs e)
        {
            this.Refresh();
        }



    }
}
