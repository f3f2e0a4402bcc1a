/*
 * A vertical scroll bar built from an up button docked at the top, a down button docked at the
 * bottom, and a Panel used as the thumb. The track between the buttons is split into Maximum+1
 * equal slots, and Value picks the slot the thumb covers. PaintBar, through ComputePoints and
 * ComputeHeight, places and sizes the thumb whenever Value, Maximum or the control size changes.
 * Holding a button starts a Windows Forms timer that steps Value by one per tick. Dragging the
 * thumb maps the pointer back to a slot with ComputeValue, and m_Oper records which of these
 * interactions is active.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CommonUtils
{
    public partial class SkinnedScrollBar : UserControl
    {
        private const int m_HeightOffset = 4; //for the alignment of the bar in the middle
        private const int m_WidthOffset = 2; //for the alignment of the bar in the middle
        private const int m_BarWidth = 8;//hardcoded because the image displayed is 12 for the width
        private const int m_EndsRadius = 4; //for the rounding of the extremity of the bar

        public ImageButton pUp;
        public ImageButton pDown;
        public Panel pBar;
        private SkinnedBackground skinnedBackground1;

        public event EventHandler ValueChanged;

        int m_Value;
        [Description(" "), DefaultValue(0), Browsable(true)]
        public int Value
        {
            get { return m_Value; }
            // Stored as given, with no clamping; every assignment repositions the thumb and raises
            // ValueChanged, even when the number is the same.
            set
            {
                m_Value = value;
                PaintBar();
                if (ValueChanged != null)
                {
                    ValueChanged(this, new EventArgs());
                }
            }
        }

        int m_Maximum = 1;
        [Description(" "), DefaultValue(1), Browsable(true)]
        public int Maximum
        {
            get { return m_Maximum; }
            set
            {
                m_Maximum = value;
                // Lowering Maximum below the current Value goes through the Value setter, so the
                // thumb moves to the last slot and ValueChanged fires; otherwise only the slot
                // layout is recomputed.
                if (m_Value > m_Maximum)
                {
                    Value = m_Maximum;
                }
                else
                {
                    PaintBar();
                }
            }
        }

        Color m_BarColor = Color.Silver;
        [Description(" "), Browsable(true)]
        public Color BarColor
        {
            get { return m_BarColor; }
            set
            {
                m_BarColor = value;
                PaintBar();
            }
        }

        Image m_ImageBtnUp;
        public Image ImageBtnUp
        {
            get { return m_ImageBtnUp; }
            set
            {
                m_ImageBtnUp = value;
                this.pUp.UncheckedNormalImage = value;
            }
        }

        Image m_ImageBtnDown;
        public Image ImageBtnDown
        {
            get { return m_ImageBtnDown; }
            set
            {
                m_ImageBtnDown = value;
                this.pDown.UncheckedNormalImage = value;
            }
        }

        Image m_ImageBtnUpOver;
        public Image ImageBtnUpOver
        {
            get { return m_ImageBtnUpOver; }
            set
            {
                m_ImageBtnUpOver = value;
                // The same image serves for both the hover and the pressed state of the button.
                this.pUp.UncheckedOverImage = value;
                this.pUp.UncheckedDownImage = value;
            }
        }

        Image m_ImageBtnDownOver;
        public Image ImageBtnDownOver
        {
            get { return m_ImageBtnDownOver; }
            set
            {
                m_ImageBtnDownOver = value;
                this.pDown.UncheckedOverImage = value;
                this.pDown.UncheckedDownImage = value;
            }
        }

        Image m_ImageBtnBar;
        public Image ImageBtnBar
        {
            get { return m_ImageBtnBar; }
            set
            {
                m_ImageBtnBar = value;
                // The bar image is handed on as a new Bitmap built from it, not as the caller's
                // Image object.
                this.skinnedBackground1.SourceImage = new Bitmap(value);
            }
        }

        /// <summary>
        /// Current mouse interaction: the timer tick reads it to choose the step direction, and
        /// pBar_MouseMove moves the thumb only while it is BarDragging.
        /// </summary>
        enum Operation { BarDragging, UpPressed, DownPressed, None };
        Operation m_Oper;
        /// <summary>
        /// Pointer Y inside pBar at the previous drag event, used to move the thumb by the change
        /// since then.
        /// </summary>
        int m_DraggingBarOldY;
        /// <summary>
        /// Drives auto-repeat while an arrow button is held; a Windows Forms timer ticks on the UI
        /// thread, so ticks never overlap the mouse handlers.
        /// </summary>
        System.Windows.Forms.Timer m_UpDownButtonsTimer;

        public SkinnedScrollBar()
            : base()
        {
            // Must run first: it creates pUp, pDown and pBar, which every later step reads.
            InitializeComponent();
            m_Oper = Operation.None;

            //init a few controls
            pBar.Width = m_BarWidth;
            // The width of 8 set just before replaces the designer's 11; PaintBar then places the
            // thumb for Value 0 and Maximum 1.
            PaintBar();

            // Create the timer
            m_UpDownButtonsTimer = new Timer();
            // Stays off until an arrow button is pressed.
            m_UpDownButtonsTimer.Enabled = false;
            m_UpDownButtonsTimer.Tick += new EventHandler(m_UpDownButtonsTimer_Tick);
        }
        /// <summary>
        /// Moves and resizes the thumb to the slot for Value; when there are no slots (Maximum at
        /// or below 0, or a track shorter than Maximum+1 pixels) the thumb is left where it is.
        /// </summary>
        void PaintBar()
        {
            Point ptStart = new Point();
            Point ptEnd = new Point();

            if (ComputePoints(ref ptStart, ref ptEnd))
            {
                pBar.Left = ptStart.X;
                // ptEnd holds the top point and ptStart the bottom point, so the thumb's height is
                // their difference, one slot.
                pBar.Top = ptEnd.Y;
                pBar.Height = ptStart.Y - ptEnd.Y;
                pBar.Invalidate();
            }
        }
        /// <summary>
        /// Moves the thumb without changing Value; the next Value change snaps it back to a slot
        /// through PaintBar.
        /// </summary>
        void MoveBar(int y)
        {
            pBar.Top = y;
        }

        /// <summary>
        /// Fills ptUp with the thumb's top-left and ptDown with its bottom-left, in the scroll
        /// bar's client coordinates; returns false, leaving both untouched, when the slot height is
        /// 0.
        /// </summary>
        bool ComputePoints(ref Point ptDown, ref Point ptUp)
        {
            int offset = 0;
            int height = ComputeHeight(ref offset);

            if (height == 0)
            {
                return false;
            }

            Size s = this.ClientSize;
            // Centres the 8-pixel thumb horizontally: with a client width of 20, x = (20 - 4 - 8)
            // / 2 + 2 = 6.
            int x = (s.Width - m_HeightOffset - m_BarWidth) / 2 + m_WidthOffset;

            ptUp.X = x;
            // Top of slot Value is the track start plus Value slot heights. With Value 2, slot
            // height 31 and offset 3 under a 15-pixel button at 0: 2*31 + 4 + 0 + 15 + 3 = 84, and
            // the bottom is 115.
            ptUp.Y = (int)m_Value * height + m_HeightOffset + pUp.Top + pUp.Height + offset;

            ptDown.X = x;
            ptDown.Y = ptUp.Y + height;

            return true;
        }
        /// <summary>
        /// Returns the slot height in pixels and, through offset, half the pixels left over after
        /// Maximum+1 whole slots, which centres the slots in the track; returns 0 and leaves offset
        /// alone when Maximum is 0 or less.
        /// </summary>
        int ComputeHeight(ref int offset)
        {
            if (m_Maximum > 0)
            {
                Size s = this.ClientSize;
                // Track length between the buttons, less 4 pixels at each end. With a client
                // height of 355 and 15-pixel buttons: 355 - 15 - 15 - 8 = 317.
                decimal temp_height = s.Height - pUp.Height - pDown.Height - 2 * m_HeightOffset;
                decimal result = temp_height / (m_Maximum + 1);
                int height = Convert.ToInt32(Decimal.Floor(result));

                // Continuing with Maximum 9: 317 / 10 floors to 31, the 10 slots use 310 pixels,
                // and offset = floor(7 / 2) = 3.
                offset = Convert.ToInt32(Decimal.Floor((temp_height - (m_Maximum + 1) * height) / 2));
                return height;
            }
            else
            {
                return 0;
            }
        }

        private void pUp_MouseDown(object sender, MouseEventArgs e)
        {
            // Only marks the direction; the timer does the stepping, first almost at once and then
            // every 100 ms.
            m_Oper = Operation.UpPressed;
            StartUpDownButtonsTimer();
        }

        private void pUp_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing either arrow button ends auto-repeat, even if the timer already stopped at
            // a limit.
            m_Oper = Operation.None;
            StopUpDownButtonsTimer();
        }

        private void pDown_MouseUp(object sender, MouseEventArgs e)
        {
            m_Oper = Operation.None;
            StopUpDownButtonsTimer();
        }

        private void pDown_MouseDown(object sender, MouseEventArgs e)
        {
            m_Oper = Operation.DownPressed;
            StartUpDownButtonsTimer();
        }

        private void SkinnedScrollBar_MouseUp(object sender, MouseEventArgs e)
        {
            // A release over the control itself only ends a thumb drag; the arrow buttons reset
            // their own state in their MouseUp handlers.
            if (m_Oper == Operation.BarDragging)
            {
                m_Oper = Operation.None;
            }
        }

        private void SkinnedScrollBar_MouseMove(object sender, MouseEventArgs e)
        {
            
        }

        private void SkinnedScrollBar_MouseDown(object sender, MouseEventArgs e)
        {
            
        }

        private void pBar_MouseDown(object sender, MouseEventArgs e)
        {
            // Windows Forms captures the mouse to pBar on a press, so its MouseMove and MouseUp
            // keep arriving while the button is held, even outside the thumb.
            m_Oper = Operation.BarDragging;
            m_DraggingBarOldY = e.Y;
        }

        private void pBar_MouseUp(object sender, MouseEventArgs e)
        {
            m_Oper = Operation.None;
        }

        private void pBar_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_Oper == Operation.BarDragging)
            {
                // mouse in new position
                Point ptNewLocation = e.Location;
                // Computed before the thumb moves, because ComputeValue adds pBar.Top to the
                // pointer's Y, which is relative to pBar.
                int value = ComputeValue(ptNewLocation);

                // The thumb follows the pointer freely by its vertical change since the last
                // event; when the slot changes, PaintBar in the Value setter snaps it to that
                // slot.
                int newTop = pBar.Top + (ptNewLocation.Y - m_DraggingBarOldY);
                m_DraggingBarOldY = ptNewLocation.Y;

                if (pBar.Top != newTop)
                {
                    MoveBar(newTop);
                }

                // Assigning only on a slot change keeps ValueChanged from firing on every pixel of
                // movement.
                if (value != Value)
                {
                    Value = value;
                }
            }
        }

        void StartUpDownButtonsTimer()
        {
            // An interval of 1 ms makes the first step follow the press almost at once; the first
            // tick raises it to 100 ms for the repeats.
            m_UpDownButtonsTimer.Interval = 1;
            m_UpDownButtonsTimer.Enabled = true;
        }

        void StopUpDownButtonsTimer()
        {
            m_UpDownButtonsTimer.Enabled = false;
        }

        /// <summary>
        /// Each tick steps Value by one through its setter, so every step repaints the thumb and
        /// raises ValueChanged; reaching Maximum going down or 0 going up stops the timer, while
        /// m_Oper keeps its state until the button is released.
        /// </summary>
        void m_UpDownButtonsTimer_Tick(object sender, EventArgs e)
        {
            // set faster speed
            m_UpDownButtonsTimer.Interval = 100;

            if (m_Oper == Operation.DownPressed)
            {
                if (Value < m_Maximum)
                {
                    Value++;
                }
                else
                {
                    StopUpDownButtonsTimer();
                }
            }
            else if (m_Oper == Operation.UpPressed)
            {
                if (Value > 0)
                {
                    Value--;
                }
                else
                {
                    StopUpDownButtonsTimer();
                }
            }
        }

        /// <summary>
        /// Maps a pointer position in pBar coordinates to the slot under it. With the layout traced
        /// above (track start 4 + 15 + 3 = 22, slot height 31), a pointer at client Y 100 gives
        /// (100 - 22) / 31 = 2 by integer division.
        /// </summary>
        int ComputeValue(Point p)
        {
            int offset = 0;
            int height = ComputeHeight(ref offset);

            // With no slots to map to, the value is 0.
            if (height == 0)
            {
                return 0;
            }
            // A pointer dragged past either end of the track gives 0 or Maximum.
            int value = (pBar.Top + p.Y - (m_HeightOffset + pUp.Top + pUp.Height + offset)) / height;
            return Math.Max(0, Math.Min(m_Maximum, value));
        }

        /// <summary>
        /// Hit test in client coordinates against the thumb rectangle from ComputePoints; edges
        /// count as inside, and it returns false when there are no slots.
        /// </summary>
        bool MouseIsOverBar(int x, int y)
        {
            Point ptStart = new Point();
            Point ptEnd = new Point();

            if (ComputePoints(ref ptStart, ref ptEnd))
            {
                if (x >= ptStart.X && x <= ptStart.X + m_BarWidth
                    && y >= ptEnd.Y && y <= ptStart.Y)
                {
                    return true;
                }
            }
            return false;
        }

        private void SkinnedScrollBar_SizeChanged(object sender, EventArgs e)
        {
            // Slot height and centring offset depend on the client size, so the thumb is laid out
            // again.
            PaintBar();
        }

        private void SkinnedScrollBar_BackColorChanged(object sender, EventArgs e)
        {
            // Keeps the thumb and both buttons on the control's own background colour.
            pBar.BackColor = BackColor;
            pDown.BackColor = BackColor;
            pUp.BackColor = BackColor;
        }

        private void SkinnedScrollBar_EnabledChanged(object sender, EventArgs e)
        {
            // Disabling hides the thumb rather than greying it, and disables both arrow buttons.
            pBar.Visible = Enabled;
            pDown.Enabled = Enabled;
            pUp.Enabled = Enabled;
        }
    }
}
