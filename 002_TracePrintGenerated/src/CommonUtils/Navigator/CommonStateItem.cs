/*
 * One history entry holding the user control to resume; creators return it from GetHistoryItem and
 * receive it in ResumeControl.
 */
using System.Windows.Forms;

namespace CommonUtils.Navigator
{
    /// <summary>
    /// History storage item
    /// </summary>
    public class CommonStateItem
    {

        public UserControl m_UserControl;

        public CommonStateItem(UserControl userControl)
        {
            m_UserControl = userControl;
        }
    }
}
