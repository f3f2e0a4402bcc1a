/*
 * Searches a ListBox, a FastDataGrid or a TreeView for text entered in a find dialog, with options
 * for case, whole text and diacritics. FindFirst reads the options, resets the state and finds the
 * first hit for whichever control type the source is. FindNext continues from the state that
 * FindFirst left. The ListBox path scans items from an index, the grid path keeps the last hit
 * cell in a static nested class, and the tree path gathers every match up front and then walks
 * that list. A failed FindNext nulls the search text, which blocks later FindNext calls until
 * FindFirst runs again.
 */
using System;
using System.Windows.Forms;
using CommonUtils;
using System.Collections.Generic;
using Wrapper;

namespace AdminAPI.CC.Common
{
    /// <summary>
    /// Provides search in ListBox, FastDataGrid and TreeView.
    /// </summary>
    public class FindString
    {
        /// <summary>
        /// Found string.
        /// </summary>
        public string m_FindString
        {
            get { return _FindString; }
        }
        /// <summary>
        /// Its meaning depends on the source: the matched item index for a ListBox, a 0 success
        /// marker for the grid, and the position in m_FoundNodes for a TreeView. A value of -1
        /// means there is no current match.
        /// </summary>
        private int m_FindIndex;
        private readonly object m_Source;
        private readonly string Caption;

        private string _FindString;
        private bool m_CaseSensitive, m_WholeWord, m_LocalChars;
        /// <summary>
        /// Created only for a TreeView source; holds every matching node in depth-first order.
        /// </summary>
        private List<TreeNode> m_FoundNodes;
        
        /// <summary>
        /// Конструктор общего класса поиска строки.
        /// </summary>
        public FindString(object source, string caption)
        {
            m_Source = source;
            _FindString = "";
            m_FindIndex = -1;
            Caption = caption;

            if (source is TreeView)
            {
                m_FoundNodes = new List<TreeNode>();
            }
        }

        /// <summary>
        /// Поиск подстроки в ListBox с учётом параметров поиска.
        /// </summary>
        /// <param name="text"> Строка для поиска. </param>
        /// <param name="start"> Где начинать искать. </param>
        /// <returns> Номер строки </returns>
        private int Find(string text, int start)
        {
            // Scans items from start upward and returns the first hit. Whole word means the whole
            // item text equals the search text; otherwise the text only has to occur inside it.
            // Case is ignored by comparing upper-cased copies. When m_LocalChars is off,
            // diacritics are removed from the item text only, not from the search text. Example:
            // with text "Ab", item "xaby" and neither option set, "XABY" contains "AB", so that
            // index is returned.
            for (int i = start; i < ((ListBox) m_Source).Items.Count; i++)
            {
                var temp_string = ((ListBox) m_Source).Items[i].ToString();
                
                if (!m_LocalChars)
                    temp_string = CommonUtils.Utils.RemoveDiacritics(temp_string.ToString());

                if (m_WholeWord && !m_CaseSensitive && (temp_string.ToUpper() == text.ToUpper()))
                {
                    return i;
                }
                else if (m_WholeWord && m_CaseSensitive && (temp_string == text))
                {
                    return i;
                }
                else if (!m_WholeWord && m_CaseSensitive && (temp_string.Contains(text)))
                {
                    return i;
                }
                else if (!m_WholeWord && !m_CaseSensitive && (temp_string.ToUpper().Contains(text.ToUpper())))
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// Ищет искомую строку в списке узлов.
        /// </summary>
        /// <param name="nodes"></param>
        /// <param name="text"></param>
        private void SearchNodes(TreeNodeCollection nodes, string text)
        {
            foreach (TreeNode node in nodes)
            {
                // Each node is tested before its children are searched, so matches are collected
                // in pre-order: a parent comes before its descendants, and they come before the
                // parent's next sibling.
                var temp_string = node.Text;

                if (!m_LocalChars)
                    temp_string = CommonUtils.Utils.RemoveDiacritics(temp_string.ToString());

                if (m_WholeWord && !m_CaseSensitive && (temp_string.ToUpper() == text.ToUpper()))
                {
                    m_FoundNodes.Add(node);
                }
                else if (m_WholeWord && m_CaseSensitive && (temp_string == text))
                {
                    m_FoundNodes.Add(node);
                }
                else if (!m_WholeWord && m_CaseSensitive && (temp_string.Contains(text)))
                {
                    m_FoundNodes.Add(node);
                }
                else if (!m_WholeWord && !m_CaseSensitive && (temp_string.ToUpper().Contains(text.ToUpper())))
                {
                    m_FoundNodes.Add(node);
                }

                SearchNodes(node.Nodes, text);
            }
        }

        /// <summary>
        /// Find first string.
        /// </summary>
        public void FindFirst()
        {
            bool found = false;
            
            FindDialog dlg = new FindDialog
                                 {
                                     Text = National.GetText(Caption)
                                 };
            // Cleared before the dialog opens, so a cancelled dialog leaves no active search and
            // FindNext does nothing.
            _FindString = "";
            m_FindIndex = -1;
            
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                m_CaseSensitive = dlg.m_CaseSensitive;
                m_WholeWord = dlg.m_WholeWord;
                m_LocalChars = dlg.m_LocalChars;
                _FindString = dlg.textBox1.Text;

                if (m_Source is ListBox)
                {
                    m_FindIndex = Find(dlg.textBox1.Text, 0);
                    if (m_FindIndex != -1)
                    {
                        if (m_Source is ListBox)
                            ((ListBox) m_Source).SelectedIndex = m_FindIndex;
                        found = true;
                    }
                }

                if (m_Source is FastDataGrid)
                {
                    // The grid path keeps its state in the static Cell fields, which every
                    // FindString instance shares. Find receives the start row and column and
                    // writes the found cell back through the ref arguments.
                    FindString.Cell.m_Text = dlg.textBox1.Text;
                    FindString.Cell.m_Col = 0;
                    FindString.Cell.m_Row = 0;

                    if (((FastDataGrid) m_Source).Find(
                        FindString.Cell.m_Text, 0, 0, 0, 
                        ref FindString.Cell.m_Row, ref FindString.Cell.m_Col,
                        m_CaseSensitive, m_WholeWord, m_LocalChars
                    ))
                    {
                        found = true;
                        // Only marks success so that FindNext will run; the grid position itself
                        // lives in Cell.
                        m_FindIndex = 0;
                    }
                }

                if (m_Source is TreeView)
                {
                    // Cleared first so that matches from an earlier search are not kept.
                    m_FoundNodes.Clear();
                    SearchNodes(((TreeView) m_Source).Nodes, dlg.textBox1.Text);

                    if (m_FoundNodes.Count > 0)
                    {
                        found = true;
                        ((TreeView) m_Source).SelectedNode = m_FoundNodes[0];
                        m_FindIndex = 0;
                    }
                }

                if (!found)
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
        public void FindNext()
        {
            if ((m_FindIndex != -1) && (_FindString != null))
            {
                bool is_find = false;
                if (m_Source is ListBox)
                {
                    // Resumes one item after the last hit, so the same item is not found again.
                    var find_index = Find(this._FindString, this.m_FindIndex + 1);
                    if ((find_index != -1) && (find_index > m_FindIndex))
                    {
                        is_find = true;
                        m_FindIndex = find_index;
                        ((ListBox) m_Source).SelectedIndex = m_FindIndex;
                    }
                }

                if (m_Source is FastDataGrid)
                {
                    // Continues in the last hit's row from the column after it; on failure the
                    // saved grid text is emptied.
                    if (((FastDataGrid) m_Source).Find(
                        FindString.Cell.m_Text, 
                        FindString.Cell.m_Row, 
                        FindString.Cell.m_Col + 1, 0, 
                        ref FindString.Cell.m_Row, 
                        ref FindString.Cell.m_Col,
                        m_CaseSensitive, m_WholeWord, m_LocalChars)
                        )
                    {
                        is_find = true;
                        m_FindIndex = 0;
                    }
                    else
                        FindString.Cell.m_Text = "";
                }

                if (m_Source is TreeView)
                {
                    // Steps to the next node collected by FindFirst. No new tree search happens,
                    // so nodes added or renamed since then are not considered.
                    if (m_FoundNodes != null && m_FindIndex < m_FoundNodes.Count - 1)
                    {
                        is_find = true;
                        ((TreeView)m_Source).SelectedNode = (m_FoundNodes[(++m_FindIndex)]);
                    }
                }

                if (!is_find)
                {
                    DbMessageBox errorMssgBox =
                        new DbMessageBox("COMMON_ANOTHER_NOT_FOUND", Caption, true);
                    errorMssgBox.ShowDialog();
                    // Nulling the text blocks FindNext until FindFirst runs again; m_FindIndex
                    // keeps its last value.
                    this._FindString = null;
                }
            }
        }

        /// <summary>
        /// Last found cell of the grid.
        /// </summary>
        private static class Cell
        {
            /// <summary>
            /// Row and column of the last grid hit, plus the text searched for, shared by all
            /// instances.
            /// </summary>
            public static int m_Row = 0;
            public static int m_Col = 0;
            public static string m_Text = "";
        }
    }
}
