/*
 * Ties a navigator tree view to the active DbBasicView. Selecting a node opens its view, and
 * opening a view from code selects the matching node. A flag switches off the AfterSelect handler
 * while the code itself changes the selection, so that selection does not reopen the view it came
 * from.
 */
using System;
using CommonUtils.Navigator;
using System.Windows.Forms;
using CommonUtils;

namespace Wrapper
{
    public class DbBasicViewManipulator
    {
    }

    public class DbBasicViewTreeManipulator : TreeManipulator
    {
        /// <summary>
        /// When false, treeView_AfterSelect does nothing; each method that clears this flag sets it
        /// back to true before returning.
        /// </summary>
        bool m_CallTreeAfterSelect;
        public DbBasicViewTreeManipulator(CommonNavigator navigator, TreeView treeView, LogicStructure structure) : base(navigator, treeView)
        {
            m_CallTreeAfterSelect = true;
        }
        public void SetActControl(Type type, Object parameter, Object jumpParameter, bool callTreeAfterSelect)
        {
            m_CallTreeAfterSelect = callTreeAfterSelect;
            // The current control is closed before the new definition is opened; the flag set
            // above decides whether the node selection that follows opens a view again.
            m_Navigator.CloseActControl();
            m_Navigator.SetActControl(new DbBasicViewDef(type, parameter, jumpParameter));
            SelectTreeNode(m_TreeView.Nodes, type, parameter);
            m_CallTreeAfterSelect = true;
        }

        public override void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (m_CallTreeAfterSelect && m_TreeView.SelectedNode != null && m_TreeView.SelectedNode is TreeManipulator.Node)
            {
                m_Navigator.CloseActControl();
                DbBasicViewTreeNode node = (DbBasicViewTreeNode)m_TreeView.SelectedNode;
                // Opens the node's view at level 0 with no jump parameter. If a logic structure
                // exists, it is then set to the chain of ancestor definitions that leads to this
                // view.
                m_Navigator.SetActControl(new DbBasicViewDef(0, node.m_Def.m_Text, node.m_Def.m_Type, node.m_Parameter, null, node.m_Def.m_MultiSeparable));
                if (m_Navigator.LogicStructure != null)
                    m_Navigator.LogicStructure.Set(DbBasicViewDef.GetStructure(m_Navigator.GetLogicStructure(), node.m_Def.m_Type, node.m_Parameter, null));
            }
        }       
        public void SetActControl(Type type, Object parameter)
        {
            m_Navigator.SetActControl(type);
            SelectTreeNode(m_TreeView.Nodes, type, parameter);
        }
        public void SelectTreeNode(Type type, Object parameter)
        {
            SelectTreeNode(m_TreeView.Nodes, type, parameter);
        }
        /// <summary>
        /// Depth-first search: each node is tested before its children are searched. A node matches
        /// when its type equals type and its parameter equals parameter by Equals, or when both
        /// parameters are null.
        /// </summary>
        protected void SelectTreeNode(TreeNodeCollection nodes, Type type, Object parameter)
        {
            for (int i = 0; i < nodes.Count; i++)
            {
                DbBasicViewTreeNode node = nodes[i] as DbBasicViewTreeNode;
                if (node.m_Def.m_Type == type)
                {
                    if (((node.m_Parameter != null) && node.m_Parameter.Equals(parameter))
                        || ((node.m_Parameter == null) && (parameter == null)))
                    {
                        m_TreeView.SelectedNode = node;
                        // Expand parent
                        if (m_TreeView.SelectedNode.Parent != null)
                            m_TreeView.SelectedNode.Parent.Expand();
                        return;
                    }
                }
                SelectTreeNode(nodes[i].Nodes, type, parameter);
            }
        }
        public override void SelectedUserControlChanged(CommonControlDef def)
        {
            DbBasicViewDef dbDef = def as DbBasicViewDef;
            if (dbDef != null)
            {
                // The navigator already shows this control, so the tree selection is updated
                // without letting AfterSelect open the control a second time.
                m_CallTreeAfterSelect = false;
                SetActControl(dbDef.m_Type, dbDef.m_Parameter);
                m_CallTreeAfterSelect = true;
            }
        }
    }
}
