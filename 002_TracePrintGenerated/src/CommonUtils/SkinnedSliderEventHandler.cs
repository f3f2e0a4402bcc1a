/*
 * Event handler type that receives the slider and its event arguments.
 */
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace CommonUtils
{
    public delegate void SkinnedSliderEventHandler(SkinnedSlider slider, SkinnedSliderEventArg args);
}
