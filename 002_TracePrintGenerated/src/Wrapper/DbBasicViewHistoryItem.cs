/*
 * A navigation history entry that keeps a view control with its creation and jump parameters, so
 * the creator can later resume that same control.
 */
using CommonUtils.Navigator;
using System.Windows.Forms;

namespace Wrapper
{
    public class DbBasicViewHistoryItem :CommonStateItem
    {
        public object m_JumpParameter;
        public object m_Parameter;

        public DbBasicViewHistoryItem(UserControl userControl, object parameter, object jumpParameter)
            : base(userControl)
        {
            m_JumpParameter = jumpParameter;
            m_Parameter = parameter;
            m_UserControl = userControl;
        }
    }    
}
