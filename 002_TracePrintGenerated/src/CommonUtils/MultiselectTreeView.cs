using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CommonUtils
{
    /// <summary>
    /// Tree view where several nodes can be selected: a click selects one node, Ctrl+click adds or
    /// removes a node, Shift+click selects the shown nodes from the last clicked node to this one.
    /// Selected nodes are drawn in the highlight colours.
    /// </summary>
    public class MultiselectTreeView : TreeView
    {
        protected bool m_MultiSelect = true;
        protected List<TreeNode> m_SelectedNodes = new List<TreeNode>();
        private TreeNode m_LastNode;

        [DefaultValue(true)]
        public bool MultiSelect
        {
            get { return m_MultiSelect; }
            set { m_MultiSelect = value; }
        }

        /// <summary>
        /// The selected nodes, in the order they were selected.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<TreeNode> SelectedNodes
        {
            get { return m_SelectedNodes; }
            set
            {
                Paint(m_SelectedNodes, false);
                m_SelectedNodes = value != null ? value : new List<TreeNode>();
                Paint(m_SelectedNodes, true);
            }
        }

        protected override void OnBeforeSelect(TreeViewCancelEventArgs e)
        {
            // Ctrl+click on a selected node takes it out of the selection instead of selecting it.
            if (m_MultiSelect && (ModifierKeys & Keys.Control) != 0 && m_SelectedNodes.Contains(e.Node))
            {
                e.Cancel = true;
                Paint(new TreeNode[] { e.Node }, false);
                m_SelectedNodes.Remove(e.Node);
                return;
            }
            base.OnBeforeSelect(e);
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            SelectNode(e.Node, m_MultiSelect ? ModifierKeys : Keys.None);
            base.OnAfterSelect(e);
        }

        /// <summary>
        /// Changes the selection as a click on the node with the given modifier keys does.
        /// </summary>
        protected void SelectNode(TreeNode node, Keys modifiers)
        {
            if (node == null)
                return;
            List<TreeNode> selected = new List<TreeNode>();
            if ((modifiers & Keys.Control) != 0)
            {
                selected.AddRange(m_SelectedNodes);
                if (!selected.Remove(node))
                    selected.Add(node);
                m_LastNode = node;
            }
            else if ((modifiers & Keys.Shift) != 0 && m_LastNode != null && m_LastNode.TreeView == this)
            {
                List<TreeNode> shown = new List<TreeNode>();
                AddShown(Nodes, shown);
                int from = shown.IndexOf(m_LastNode), to = shown.IndexOf(node);
                if (from < 0 || to < 0)
                    selected.Add(node);
                else
                    for (int i = System.Math.Min(from, to); i <= System.Math.Max(from, to); i++)
                        selected.Add(shown[i]);
            }
            else
            {
                selected.Add(node);
                m_LastNode = node;
            }
            SelectedNodes = selected;
        }

        private static void AddShown(TreeNodeCollection nodes, List<TreeNode> shown)
        {
            foreach (TreeNode n in nodes)
            {
                shown.Add(n);
                if (n.IsExpanded)
                    AddShown(n.Nodes, shown);
            }
        }

        private void Paint(IEnumerable<TreeNode> nodes, bool selected)
        {
            foreach (TreeNode n in nodes)
            {
                n.BackColor = selected ? SystemColors.Highlight : Color.Empty;
                n.ForeColor = selected ? SystemColors.HighlightText : Color.Empty;
            }
        }
    }
}
