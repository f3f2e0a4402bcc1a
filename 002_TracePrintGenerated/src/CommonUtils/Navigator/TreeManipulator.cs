/*
 * Keeps a TreeView and a CommonNavigator in step. Fill builds the tree from the navigator's flat,
 * level-ordered definitions, and selecting a node closes the current control and opens the node's
 * type. Next, Prev and SetActControl move the navigator first and then select the matching node
 * with the AfterSelect handler detached, so the selection does not open the control a second time.
 */
using System;

using System.Windows.Forms;

namespace CommonUtils.Navigator
{
    // Propojení TreeView a jemu odpovídající CommonNavigator
    public class TreeManipulator : CommonManipulator
    {
        /// <summary>
        /// Tree node bound to one definition; ChangeLanguage re-reads its text through National
        /// when called.
        /// </summary>
        public class Node : TreeNode, INational
        {
            public CommonControlDef m_Def;

            public Node(CommonControlDef def)
            {
                m_Def = def;
                Text = National.GetText(def.m_Text);
            }

            public void ChangeLanguage()
            {
                Text = National.GetText(m_Def.m_Text);
            }
        }

        protected TreeView m_TreeView;

        public TreeManipulator(CommonNavigator navigator, TreeView tree)
            : base(navigator)
        {
            if (tree == null) throw new ArgumentNullException("parameter tree cannot be null");
            m_TreeView = tree;
            m_TreeView.AfterSelect += new TreeViewEventHandler(treeView_AfterSelect);
        }

        /// <summary>
        /// Fill skips definitions for which this returns false. If a hidden definition has
        /// children, Fill stops at its first child, which is then two levels deeper than the last
        /// added node.
        /// </summary>
        public virtual bool IsVisible(CommonControlDef def)
        {
            return true;
        }

        public void Next()
        {
            CommonStateItem item = base.Next();
            if (item != null)
            {
                // Detached so that selecting the node does not close and reopen the control just
                // resumed.
                m_TreeView.AfterSelect -= new TreeViewEventHandler(treeView_AfterSelect);
                SelectTreeNode(item.m_UserControl.GetType());
                m_TreeView.AfterSelect += new TreeViewEventHandler(treeView_AfterSelect);
            }
        }

        public void Prev()
        {
            CommonStateItem item = base.Prev();
            if (item != null)
            {
                m_TreeView.AfterSelect -= new TreeViewEventHandler(treeView_AfterSelect);                
                SelectTreeNode(item.m_UserControl.GetType());
                m_TreeView.AfterSelect += new TreeViewEventHandler(treeView_AfterSelect);
            }
        }

        /// <summary>
        /// Builds the tree in one pass, with nodes[k] holding the latest node added at level k. A
        /// definition may stay at the current level, go one level deeper or return to any shallower
        /// level; a jump of two or more levels, or a negative level, ends the loop. E.g. levels
        /// 0,1,1,0,1 give two roots with two children and one child. Levels must stay below 10, the
        /// size of nodes.
        /// </summary>
        public override void Fill(string startUserControlText, ItemCreator createNode)
        {
            if (createNode == null) throw new ArgumentNullException("parameter createNode cannot be null");
            Node[] nodes = new Node[10];
            int level = 0;
            Node startNode = null;
            // Cleared before the null check, so a missing structure leaves an empty tree.
            m_TreeView.Nodes.Clear();
            CommonControlDef[] defs = m_Navigator.GetLogicStructure();
            if (defs == null) return;
            foreach (CommonControlDef def in defs)
            {
                if (IsVisible(def))
                {
                    // The factory must return a Node, or the cast throws.
                    Node node = (Node)createNode(def);
                    // Image 2 marks a leaf; a node switches to image 1 once a child is added under
                    // it.
                    node.SelectedImageIndex = 2;
                    node.ImageIndex = 2;
                    // When several visible definitions share the text, the last one wins.
                    if (startUserControlText != null && startUserControlText == def.m_Text)
                    { // definice výchozího uživ. ovladače
                        startNode = node;
                    }
                    if (level == def.m_Level)
                    {
                        if (level == 0) m_TreeView.Nodes.Add(node);
                        else
                        {
                            if (nodes[level - 1] != null)
                            {
                                nodes[level - 1].SelectedImageIndex = 1;
                                nodes[level - 1].ImageIndex = 1;
                                nodes[level - 1].Nodes.Add(node);
                            }
                        }
                        nodes[level] = node;
                    }
                    else if (level + 1 == def.m_Level)
                    { // vnoření
                        level++;
                        if (nodes[level - 1] != null)
                        {
                            nodes[level - 1].SelectedImageIndex = 1;
                            nodes[level - 1].ImageIndex = 1;
                            nodes[level - 1].Nodes.Add(node);
                        }
                        nodes[level] = node;
                    }
                    else
                    { // odeberu jednu nebo více hladin
                        if (def.m_Level < level && def.m_Level >= 0)
                        {
                            level = def.m_Level;
                            if (level == 0) m_TreeView.Nodes.Add(node);
                            else
                            {
                                if (nodes[level - 1] != null)
                                {
                                    nodes[level - 1].SelectedImageIndex = 1;
                                    nodes[level - 1].ImageIndex = 1;
                                    nodes[level - 1].Nodes.Add(node);
                                }
                            }
                            nodes[level] = node;
                        }
                        else break;
                    }
                }
            }
            // Setting SelectedNode raises AfterSelect, which opens the start control.
            if (startNode != null) m_TreeView.SelectedNode = startNode;
        }

        /// <summary>
        /// Saves the current control to history before opening the selected node's type. A
        /// definition without a type closes the current control and opens nothing, because
        /// SetActControl returns null for a null type.
        /// </summary>
        public virtual void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (m_TreeView.SelectedNode != null && m_TreeView.SelectedNode is Node)
            {
                m_Navigator.CloseActControl(true);
                Node node = (Node)m_TreeView.SelectedNode;
                m_Navigator.SetActControl(node.m_Def.m_Type);
            }
        }

        public void DisposeEvents()
        {
            // Removal works with a new delegate instance because delegates to the same method and
            // target compare equal.
            m_TreeView.AfterSelect -= new TreeViewEventHandler(treeView_AfterSelect);
        }

        public void SetEvents()
        {
            // Each call adds another subscription, so calls should be paired with DisposeEvents.
            m_TreeView.AfterSelect += new TreeViewEventHandler(treeView_AfterSelect);
        }

        /// <summary>
        /// Unlike a tree click, this does not close the current control before opening the new one.
        /// </summary>
        public void SetActControl(Type type)
        {
            m_Navigator.SetActControl(type);
            m_TreeView.AfterSelect -= new TreeViewEventHandler(treeView_AfterSelect);
            SelectTreeNode(m_TreeView.Nodes, type);
            m_TreeView.AfterSelect += new TreeViewEventHandler(treeView_AfterSelect);
        }

        public void SelectTreeNode(Type type)
        {
            SelectTreeNode(m_TreeView.Nodes, type);
        }

        /// <summary>
        /// Searches depth first and expands the parent of the selected node so it is visible. The
        /// cast requires every node in the tree to be a Node.
        /// </summary>
        protected void SelectTreeNode(TreeNodeCollection nodes, Type type)
        {
            for (int i = 0; i < nodes.Count; i++)
            {
                Node n = (Node)nodes[i];
                if (n.m_Def.m_Type == type)
                {
                    m_TreeView.SelectedNode = n;

                    if (m_TreeView.SelectedNode.Parent != null) m_TreeView.SelectedNode.Parent.Expand();
                    return;
                }
                SelectTreeNode(nodes[i].Nodes, type);
            }
        }
    }
}
