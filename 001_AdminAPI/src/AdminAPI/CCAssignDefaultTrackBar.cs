/*
 * Track bar assign with a default checkbox that also manages a label next to it. It passes true
 * and -1 ahead of def to the base.
 */
namespace AdminAPI
{
    using Wrapper;
    using System.Windows.Forms;

    public class CCAssignDefaultTrackBar : DbAssignDefaultTrackBar
    {
        public CCAssignDefaultTrackBar(DbBasicView view, CheckBox check_box, TrackBar track_bar, Label caption, Label def_caption, int par, string column, decimal def) :
            base(view, check_box, track_bar, caption, par, column, true, -1, def) 
        {
            AddControl(def_caption);
        }
    }
}
