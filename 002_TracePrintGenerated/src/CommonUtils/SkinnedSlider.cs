/*
 * A horizontal or vertical slider that draws a single knot image at a position derived from Value,
 * MinimumValue and MaximumValue. RecomputeGfxLimits turns the control size, knot size and
 * KnotOffset into a pixel range gfxMin..gfxMax along the sliding axis, and RecomputeGfx linearly
 * maps Value into that range to place the knot; both rerun when their inputs change. Pressing,
 * dragging and releasing the mouse map the pointer back to a value through the same linear
 * mapping. ValueChange is the single path for value updates and raises ValueChanged unless the
 * change's source is listed in IgnoreChangeEvent.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace CommonUtils {
    /// <summary>
    /// A standard slider off which to derive skinnedsliders.
    /// </summary>
    public partial class SkinnedSlider : UserControl {
        private bool m_drag; //true if a knot has been selected
        private Image m_knotImage; //knot used to slide
        /// <summary>
        /// Top-left corner where OnPaint draws the knot, set only by RecomputeGfx.
        /// </summary>
        private Point m_knotPosition = new Point(0, 0);
        private int m_perpendicularKnotOffset; //offset of the knot along the knot perpendicular axe

        private int m_min;
        private int m_max = 100;

        private int m_value;

        private bool m_vertical;

        /// <summary>
        /// Event raised when the value of the slider changed.
        /// </summary>
        [Browsable(true), Category("Slider")]
        public event EventHandler ValueChanged;


        /// <summary>
        /// Pixel range along the sliding axis that MinimumValue..MaximumValue map onto; the knot's
        /// centre lies in it.
        /// </summary>
        int gfxMin;
        int gfxMax = 100;
        int longAxisOffset;

        /// <summary>
        /// Flags for ignoring change in the value of the widget.
        /// </summary>
        [Flags]
        public enum IgnoreChangeEventEnum {
            /// <summary>
            /// Each flag names a source of change: UserInput for mouse positioning, ValueInput for
            /// the Value setter; setting both suppresses ValueChanged entirely.
            /// </summary>
            None = 0,
            UserInput = 1,
            ValueInput = 2,
        }

        /// <summary>
        /// ValueChanged is raised only when the change's source flag is not set here; the default
        /// None lets every change through.
        /// </summary>
        [Browsable(true), Category("Slider")]
        public IgnoreChangeEventEnum IgnoreChangeEvent {
            get;
            set;
        }


        [Browsable(true), DefaultValue(false), Category("Slider")]
        public bool Vertical {
            get { return m_vertical; }
            set {
                m_vertical = value;
                // Switching axis changes which knot and control dimensions the limits use, and
                // flips the mapping so MinimumValue sits at the bottom.
                RecomputeGfxLimits();
                RecomputeGfx();
            }
        }

        [Browsable(true), DefaultValue(0), Category("Slider")]
        public int Value {
            get {
                return m_value;
            }
            set {
                // Out-of-range values are clamped: with 0..100, 150 becomes 100 and -5 becomes 0.
                ValueChange(Math.Min(Math.Max(m_min, value), m_max), IgnoreChangeEventEnum.ValueInput);
            }
        }

        [Browsable(true), DefaultValue(0), Category("Slider")]
        public int MinimumValue {
            get { return m_min; }
            set {
                // Each bound is capped by the other, so MinimumValue never exceeds MaximumValue.
                m_min = Math.Min(value, m_max);
                RecomputeGfx();
            }
        }

        [Browsable(true), DefaultValue(100), Category("Slider")]
        public int MaximumValue {
            get { return m_max; }
            set {
                m_max = Math.Max(value, m_min);
                RecomputeGfx();
            }
        }

        public SkinnedSlider() {
            m_drag = false;
            m_knotImage = null;
            // Runs before InitializeComponent; no knot image is set yet, so nothing is drawn until
            // KnotImage is assigned.
            Value = 0;

            InitializeComponent();
        }

        [Browsable(true), Category("Slider")]
        public Image KnotImage {
            set {
                m_knotImage = value;
                // Only the limits are recomputed here; the knot's position follows on the next
                // RecomputeGfx, from a value, size or offset change.
                RecomputeGfxLimits();
            }

            get {
                return m_knotImage;
            }
        }

        [Browsable(true), DefaultValue(0), Category("Slider"), Description("Offset of the knot on axe perpendicular to axe of sliding")]
        public int PerpendicularKnotOffset {
            get {
                return m_perpendicularKnotOffset;
            }
            set {
                m_perpendicularKnotOffset = value;
                RecomputeGfx();
            }
        }


        protected override void OnPaint(PaintEventArgs e) {
            if (m_knotImage == null)
                return;

            Rectangle image = new Rectangle(0, 0, m_knotImage.Width, m_knotImage.Height);
            Rectangle knot = new Rectangle(m_knotPosition, m_knotImage.Size);

            // The whole image is drawn at its own size, with no scaling.
            e.Graphics.DrawImage(m_knotImage, knot, image, GraphicsUnit.Pixel);
        }

        protected override void OnSizeChanged(EventArgs e) {
            base.OnSizeChanged(e);
            // The limits depend on Width or Height, so both the range and the knot position are
            // rebuilt.
            RecomputeGfxLimits();
            RecomputeGfx();
        }

        private int ValueFromPercent(float percent) {
            return ValueFromPercent(percent, m_min, m_max);
        }
        private float PercentFromValue() {
            return PercentFromValue(m_value, m_min, m_max);
        }

        /// <summary>
        /// Fraction of the way value lies from min to max, not clamped, so it falls outside 0..1
        /// for a value outside the range; an empty range gives 0 rather than dividing by zero.
        /// </summary>
        static private float PercentFromValue(int value, int min, int max) {
            int range = max - min;
            return (range == 0) ? 0 : (float)(value - min) / range;
        }

        static private int ValueFromPercent(float percent, int min, int max) {
            // Linear interpolation truncated toward zero by the cast: percent 0.25 between 0 and
            // 100 gives 25, and percent 0 gives min.
            return (int)((float)max * percent + (1.0f - percent) * (float)min);
        }

        private void RecomputeGfxLimits() {
            if (m_knotImage == null) return; /* No image to compute limit. */

            // Vertical sliders use the knot's and the control's height, horizontal ones their
            // widths.
            if (Vertical) {
                int height = m_knotImage.Height / 2;
                gfxMin = longAxisOffset - height;
                gfxMax = this.Height - gfxMin;
            }
            else {
                // The far-end margin equals gfxMin, so the range is symmetric. With width 200, a
                // 20-pixel knot and KnotOffset 20: gfxMin = 20 - 10 = 10 and gfxMax = 200 - 10 =
                // 190.
                int width = m_knotImage.Width / 2;
                gfxMin = longAxisOffset - width;
                gfxMax = this.Width - gfxMin;
            }
        }

        [DefaultValue(0), Category("Slider"), Browsable(true)]
        public int KnotOffset {
            get {
                return longAxisOffset;
            }
            set {
                // -1 asks for half the knot's extent along the sliding axis, taken from the image
                // set at that moment, or 0 when there is none.
                if (value == -1)
                    longAxisOffset = (m_knotImage != null) ? (Vertical ? m_knotImage.Height : m_knotImage.Width) / 2 : 0;
                else
                    longAxisOffset = value;
                RecomputeGfxLimits();
                RecomputeGfx();
            }
        }

        /// <summary>
        /// Half the knot's extent along the sliding axis; subtracting it turns a centre coordinate
        /// into the knot's top-left.
        /// </summary>
        private int KnotOffsetInternal {
            get {
                if (m_knotImage == null) return 0;
                return (Vertical ? m_knotImage.Height : m_knotImage.Width) / 2;
            }
        }

        private void RecomputeGfx() {
            // Vertical sliders invert the fraction so MinimumValue maps to gfxMax, the bottom.
            float percent = Vertical ? 1.0f - PercentFromValue() : PercentFromValue();
            // Continuing the example, value 50 in 0..100 gives 0.5, a centre of 190*0.5 + 0.5*10 =
            // 100, and minus 10 puts the knot at 90, spanning 90..110.
            int gfxLocation = ValueFromPercent(percent, gfxMin, gfxMax) - KnotOffsetInternal;

            m_knotPosition = Vertical ?
                new Point(m_perpendicularKnotOffset, gfxLocation) :
                new Point(gfxLocation, m_perpendicularKnotOffset);
        }

        /// <summary>
        /// Used by both the Value setter and the mouse; callers have already clamped newValue into
        /// the range.
        /// </summary>
        private void ValueChange(int newValue, IgnoreChangeEventEnum valueChangeType) {
            int oldValue = m_value;
            m_value = newValue;

            // The handler is copied once so the null check and the call use the same delegate.
            EventHandler valueChangeHandler = ValueChanged;
            SkinnedSliderEventArg arg = new SkinnedSliderEventArg(oldValue);

            RecomputeGfx();
            this.Invalidate();

            // The bitwise test lets a change through only when its source flag is absent from
            // IgnoreChangeEvent; it fires even when the value did not change, for instance on a
            // release at the knot's current spot.
            if (valueChangeHandler != null && (valueChangeType & IgnoreChangeEvent) == 0)
                valueChangeHandler(this, arg);

            // The overridable hook runs only on a real change and ignores IgnoreChangeEvent.
            if (oldValue != m_value)
                OnValueChanged(arg);
        }

        protected virtual void OnValueChanged(EventArgs e) {
            //If you want to subclass, and you don't want to use the event, do so here.
        }

        protected override void OnPaintBackground(PaintEventArgs e) {
            base.OnPaintBackground(e);
        }

        /// <summary>
        /// Maps a pointer coordinate back to a value over the same range as RecomputeGfx, so the
        /// knot's centre follows the pointer, and positions past either end clamp to the limits.
        /// With gfxMin 10 and gfxMax 190 over 0..100, x = 100 gives (100 - 10) / 180 = 0.5, so 50.
        /// </summary>
        private void SetValueFromMousePosition(Point location) {
            // Swapping gfxMax and gfxMin makes the bottom of the range give MinimumValue and the
            // top MaximumValue.
            if (Vertical)
                ValueChange(Math.Min(Math.Max(m_min, ValueFromPercent(PercentFromValue(location.Y, gfxMax, gfxMin))), m_max), IgnoreChangeEventEnum.UserInput);
            else
                ValueChange(Math.Min(Math.Max(m_min, ValueFromPercent(PercentFromValue(location.X, gfxMin, gfxMax))), m_max), IgnoreChangeEventEnum.UserInput);
        }

        /// <summary>
        /// Set by a double click and consumed by the next mouse release.
        /// </summary>
        bool doubleClicked;
        protected override void OnMouseDoubleClick(MouseEventArgs e) {
            // The base call is held back so that MouseDoubleClick is raised from the following
            // OnMouseUp instead.
            doubleClicked = true;
        }
        protected override void OnMouseDown(MouseEventArgs e) {
            // A press anywhere on the control starts a drag; the knot need not be under the
            // pointer.
            m_drag = true;
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e) {
            m_drag = false;

            // The release that ends a double click raises MouseDoubleClick and leaves the value
            // alone; any other release sets the value from the pointer, so a plain click jumps the
            // knot there.
            if (doubleClicked) {
                doubleClicked = false;
                base.OnMouseDoubleClick(e);
            }
            else {
                SetValueFromMousePosition(e.Location);
            }

            base.OnMouseUp(e);
        }

        protected override void OnMouseMove(MouseEventArgs e) {
            // Moves update the value only between press and release.
            if (m_drag) {
                this.Invalidate();
                SetValueFromMousePosition(e.Location);
            }
            base.OnMouseMove(e);
        }
    }
}
