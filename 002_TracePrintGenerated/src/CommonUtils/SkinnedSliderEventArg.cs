/*
 * Carries the previous slider value to SkinnedSlider's ValueChanged handlers.
 */
using System;
using System.Windows.Forms;


namespace CommonUtils
{
    public class SkinnedSliderEventArg : EventArgs
    {
        public int oldValue;

        public SkinnedSliderEventArg(int oldValue)
        {
            this.oldValue = oldValue;
        }
    }
}
