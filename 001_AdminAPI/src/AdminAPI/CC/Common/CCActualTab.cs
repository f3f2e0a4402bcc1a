/*
 * Keeps three shared tab identifiers for several forms and selects the TabControl page whose Tag
 * equals a given name; Init clears the identifiers back to empty strings.
 */
using System.Windows.Forms;

namespace AdminAPI.CC.Common
{
    public static class CCActualTab
    {
        /// <summary>
        /// Раскладка закладок в нескольких нужных формах.
        /// </summary>
        public static string FirstTabId = "", SecondTabId = "", ThirdTabId = "";

        public static void Select(TabControl tab_control, string tab_name)
        {
            foreach (TabPage tab in tab_control.TabPages)
            {
                // A matching page is selected and the search stops. Each non-matching page passed
                // on the way selects the first page, so with no match the first page stays
                // selected.
                if (tab.Tag != null && (string)tab.Tag == tab_name)
                {
                    tab_control.SelectedTab = tab;
                    return;
                }
                
                if (tab_control.TabCount > 0) 
                    tab_control.SelectedTab = tab_control.TabPages[0];
            }
        }

        /// <summary>
        /// Initialization.
        /// </summary>
        public static void Init()
        {
            FirstTabId = "";
            SecondTabId = "";
            ThirdTabId = "";
        }
    }
}
