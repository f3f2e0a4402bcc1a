/*
 * Holds a summary tree node's type, id, text and expanded/selected state as a serializable
 * expansion item. CreateItem builds one from a TreeNode and returns null for any node that is not
 * a SumNode.
 */
using System;
using CommonUtils;
using System.Windows.Forms;

namespace AdminAPI.CC.Summary
{
    [Serializable]
    public class SummaryExpansionItem : ExpansionItem
    {
        public SummaryType m_Type;

        /// <summary>
        /// An empty item has type None, id -1 and empty text, and is neither expanded nor selected.
        /// </summary>
        public SummaryExpansionItem()
            : this(SummaryType.None, -1, "", false, false)
        { }

        public SummaryExpansionItem(SummaryType type, decimal id, string text, bool expanded, bool selected)
            : base(text, id, expanded, selected)
        {
            m_Type = type;
        }

        public static SummaryExpansionItem CreateItem(TreeNode node)
        {
            SummaryExpansionItem item = null;
            SumNode summaryItem = node as SumNode;
            if (summaryItem != null)
            {
                item = new SummaryExpansionItem(summaryItem.m_Type, (decimal)summaryItem.m_Id, summaryItem.m_Name, summaryItem.IsExpanded, summaryItem.IsSelected);
            }
            return item;
        }
    }

}
