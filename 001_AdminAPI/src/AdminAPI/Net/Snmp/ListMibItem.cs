/*
 * Shows one MIB file as a list view row: its name, a translated state label and the file's
 * message. The constructor adds the two state subitems that ChangeState later casts at indexes 1
 * and 2. ChangeState picks an image and a text key from the file's state, then has the subitem
 * look up the translated label.
 */
using System.Windows.Forms;

using CommonUtils;

namespace AdminAPI.Net.Snmp
{
    internal class ListMibItem: ListViewItem
    {
        public ListMibItem(MibFile file)
        {
            this.Text = file.Name;

            // Index 0 is the item's own text, so these two become indexes 1 and 2.
            this.SubItems.Add(new ListStateItem());
            this.SubItems.Add(new ListStateItem());
        }

        /// <summary>
        /// updates the state item of the list item
        /// </summary>
        /// <param name="file">referenced mib file to update</param>
        public void ChangeState(MibFile file)
        {
            // Set State Image
            switch(file.State)
            {
                case MibFileState.NotFound:
                // Any state outside the three named ones is shown as missing.
                default:
                    // Images 0, 1 and 2 in the list view's image list go with missing, not
                    // compiled and compiled.
                    this.ImageIndex = 0;
                    // set text
                    ((ListStateItem)this.SubItems[1]).m_Text = "SNMP_FILTER_MIB_STATE_MISSING";
                    ((ListStateItem)this.SubItems[1]).ChangeLanguage();

                    // set Info
                    ((ListStateItem)this.SubItems[2]).Text = file.Message;
                    break;
                case MibFileState.NotCompiled:
                    this.ImageIndex = 1;

                    // set text
                    ((ListStateItem)this.SubItems[1]).m_Text = "SNMP_FILTER_MIB_STATE_NOTCOMPILED";
                    ((ListStateItem)this.SubItems[1]).ChangeLanguage();

                    // set Info
                    ((ListStateItem)this.SubItems[2]).Text = file.Message;
                    break;
                case MibFileState.Compiled:
                    this.ImageIndex = 2;

                    // set text
                    ((ListStateItem)this.SubItems[1]).m_Text = "SNMP_FILTER_MIB_STATE_COMPILED";
                    ((ListStateItem)this.SubItems[1]).ChangeLanguage();

                    // set Info
                    ((ListStateItem)this.SubItems[2]).Text = file.Message;
                    break;
            }
        }
    }
}
