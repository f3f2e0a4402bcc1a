/*
 * Runs a prefix search over a ListBox. CCFindFirst asks for text in a dialog and selects the first
 * matching item, and CCFindNext then steps to later matches. The two calls share the search text
 * and the last matched index, so CCFindNext does nothing until CCFindFirst has found a match.
 */
using System.Windows.Forms;
using CommonUtils;
using Wrapper;

namespace AdminAPI.CC.Common
{
    public class CCFindString
    {
        /// <summary>
        /// Found string.
        /// </summary>
        public string FindString
        {
            get { return this._FindString; }
        }
        /// <summary>
        /// Index of the last selected match, or -1 when there is none; CCFindNext runs only while
        /// it is not -1.
        /// </summary>
        private int m_FindIndex;
        private readonly ListBox Box;
        private readonly string Caption;

        private string _FindString;
        
        /// <summary>
        /// Конструктор общего класса поиска строки.
        /// </summary>
        public CCFindString(ListBox box, string caption)
        {
            this.Box = box;
            this._FindString = "";
            this.m_FindIndex = -1;
            this.Caption = caption;
        }

        /// <summary>
        /// Find first string.
        /// </summary>
        public void CCFindFirst()
        {
            DbStdName dlg = new DbStdName
                                {
                                    Text = National.GetText(Caption)
                                };
            this._FindString = "";
            this.m_FindIndex = -1;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // ListBox.FindString returns the first item that starts with the text, ignoring
                // case, or -1.
                this.m_FindIndex = Box.FindString(dlg.textBox1.Text);
                if (this.m_FindIndex != -1)
                {
                    this._FindString = dlg.textBox1.Text;
                    if (this.Box != null)
                        this.Box.SelectedIndex = this.m_FindIndex;
                }
                else
                {
                    DbMessageBox errorMssgBox =
                        new DbMessageBox("COMMON_NOT_FOUND", Caption, true);
                    errorMssgBox.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Find next string.
        /// </summary>
        public void CCFindNext()
        {
            if ((this.m_FindIndex != -1) && (this._FindString != null))
            {
                // This overload starts after the given index and wraps around to the top, so a
                // result that is not above the current index means there is no further match. With
                // items "ab", "ac", "b" and text "a", the calls select 0, then 1, then wrap back
                // to 0 and report not found.
                var find_index = this.Box.FindString(this._FindString, this.m_FindIndex);
                if ((find_index != -1) && (find_index > this.m_FindIndex)
                   )
                {
                    this.m_FindIndex = find_index;
                    Box.SelectedIndex = this.m_FindIndex;
                }
                else
                {
                    DbMessageBox errorMssgBox =
                        new DbMessageBox("COMMON_ANOTHER_NOT_FOUND", Caption, true);
                    errorMssgBox.ShowDialog();
                    // Clearing the text stops further CCFindNext calls until a new CCFindFirst.
                    this._FindString = null;
                }
            }
        }
    }
}
