/*
 * Numeric up-down assigns with a checkbox-controlled default, extended only to manage one extra
 * label beside the controls.
 */
namespace AdminAPI
{
    using Wrapper;
    using System.Windows.Forms;

    public class CCAssignDefaultNumericUpDown : DbAssignDefaultNumericUpDown
    {
        /// <summary>
        /// Fixes default_checked to true and passes -1 as the default value, so def goes into the
        /// base's non-default slot.
        /// </summary>
        public CCAssignDefaultNumericUpDown(DbBasicView view, CheckBox check_box, NumericUpDown up_down, Label caption, Label def_caption, int par, string column_name, decimal def, decimal mult) :
            base(view, check_box, up_down, caption, par, column_name, true, -1, def, mult)
        {
            AddControl(def_caption);
        }

        public CCAssignDefaultNumericUpDown(DbBasicView view, CheckBox check_box, NumericUpDown up_down, Label caption, Label def_caption, int par, string column_name, bool default_checked, decimal def, decimal nondefault, decimal mult) :
            base(view, check_box, up_down, caption, par, column_name, default_checked, def, nondefault, mult)
        {
            AddControl(def_caption);
        }
    }
}
