using System.Windows.Forms;

using CommonUtils;

namespace AdminAPI.Net.Snmp
{
    /// <summary>
    /// State Item that can be changed in different languages
    /// </summary>
    internal class ListStateItem : ListViewItem.ListViewSubItem , INational
    {
        /// <summary>
        /// text of this item
        /// </summary>
        public string m_Text;

        /// <summary>
        /// Empty constructor
        /// </summary>
        public ListStateItem()
        {
        }

        /// <summary>
        /// Supports the changing of the language of this listview item
        /// </summary>
        public void ChangeLanguage()
        {
            // m_Text holds a text key. It stays null until one is set, and until then Text is left
            // unchanged.
            if(m_Text != null)
                Text = National.GetText(m_Text);
        }
    }
}
