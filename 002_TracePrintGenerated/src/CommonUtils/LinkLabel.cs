/*
 * Label styled as a link: it shows NormalColor normally and HooverColor while the pointer is over
 * it, optionally underlined and with a hand cursor. Both constructors run Init, which applies the
 * underline setting and hooks MouseEnter and MouseLeave. Those handlers, and ForceHoover through
 * them, are what switch the color, font and cursor.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace CommonUtils
{
    public class LinkLabel : Label
    {
        private IContainer components;

        #region Public Implementation

        public void Init()
        {
            SetUnderline(m_Underline);

            MouseEnter += new EventHandler(LinkLabel_MouseEnter);
            MouseLeave += new EventHandler(LinkLabel_MouseLeave);
        }

        #endregion

        #region Properties

        /// <summary>
        /// The hover color is only stored. It takes effect on the next enter or forced hover.
        /// </summary>
        Color m_HooverColor = Color.DeepSkyBlue;

        [Browsable(true), Description(" ")]
        public Color HooverColor
        {
            get { return m_HooverColor; }
            set { m_HooverColor = value; }
        }

        Color m_NormalColor = Color.DodgerBlue;

        [Browsable(true), Description(" ")]
        public Color NormalColor
        {
            // This reads the label's current text color, so while the pointer is over the label it
            // returns the hover color, not the stored normal color.
            get { return base.ForeColor; }
            set
            {
                m_NormalColor = value;
                base.ForeColor = value;
            }
        }

        /// <summary>
        /// Declared private with new, this hides the base property only inside this class; outside
        /// code still reaches Label.ForeColor.
        /// </summary>
        new private Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }
            set
            {
                base.ForeColor = value;
            }
        }

        bool m_Underline = true;

        [Browsable(true), DefaultValue(true), Description(" ")]
        public bool Underline
        {
            get
            {
                return m_Underline;
            }
            set
            {
                m_Underline = value;
                SetUnderline(m_Underline);
            }
        }

        bool m_ForceHoover = false;

        [DefaultValue(false), Browsable(false), Description(" ")]
        public bool ForceHoover
        {
            get
            {
                return m_ForceHoover;
            }
            set
            {
                // Setting true calls the enter handler directly and false the leave handler. A
                // later real mouse event still overrides the forced state.
                m_ForceHoover = value;
                if (m_ForceHoover)
                {
                    LinkLabel_MouseEnter(null, null);
                }
                else
                {
                    LinkLabel_MouseLeave(null, null);
                }
            }
        }

        bool m_UseHandCursor = true;

        [Browsable(true), Description(" "), DefaultValue(true)]
        public bool UseHandCursor
        {
            get
            {
                return m_UseHandCursor;
            }
            set
            {
                m_UseHandCursor = value;
            }
        }

        #endregion

        #region Ctor

        public LinkLabel()
            : base()
        {
            InitializeComponent();
            Init();
        }

        public LinkLabel(IContainer container)
            : base()
        {
            container.Add(this);
            InitializeComponent();
            Init();
        }

        #endregion

        #region Implementation

        private void LinkLabel_MouseLeave(object sender, EventArgs e)
        {
            base.ForeColor = m_NormalColor;
            SetUnderline(m_Underline);

            // With UseHandCursor off, the cursor is left as it was on both enter and leave.
            if (m_UseHandCursor)
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void LinkLabel_MouseEnter(object sender, EventArgs e)
        {
            base.ForeColor = m_HooverColor;
            SetUnderline(m_Underline);

            if (m_UseHandCursor)
            {
                this.Cursor = Cursors.Hand;
            }
        }

        private void SetUnderline(bool value)
        {
            if (value)
            {
                // The new font takes only the Underline style, replacing the old style rather than
                // adding to it, so a bold font becomes plain underlined. False likewise yields
                // Regular and drops any other style.
                Font = new Font(base.Font, FontStyle.Underline);
            }
            else
            {
                Font = new Font(base.Font, FontStyle.Regular);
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
    }
}
