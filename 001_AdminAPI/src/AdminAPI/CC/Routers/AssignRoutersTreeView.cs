/*
 * Builds a WinForms tree of router groups and routers from two bound data parameters, and passes
 * the selected node's id and router type to the owning view as provided parameters. SetData
 * rebuilds the whole tree on every call. Group rows become folder nodes keyed by Id and are nested
 * by RouterGroupId, where -1 means top level. Router rows are then hung under their groups.
 * Expanded groups and the selection survive each rebuild by matching new nodes to old ones on id.
 * Rename and DoDragDrop change the underlying DataRow rather than the tree nodes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using CommonUtils;
using Wrapper;

namespace AdminAPI.CC.Routers
{
    public class AssignRoutersTreeView : DbAssignCommon
    {
        /// <summary>
        /// Handles returned by AddPar for the router and group parameters; GetPar turns them into
        /// the current DataView, which may be null.
        /// </summary>
        int m_Par;
        int m_GroupPar;

        TreeView m_TreeView;
        /// <summary>
        /// Selection captured just before a rebuild; the new nodes are different objects, so
        /// SelectNode matches them to it by type and id.
        /// </summary>
        RouterNode m_SelectedNode;
        /// <summary>
        /// Group that last received a drop; the next SetData expands the matching new group once
        /// and then clears this.
        /// </summary>
        RouterNode m_ExpandAfterDragDrop;
        /// <summary>
        /// Groups by Id from the previous SetData, used only to re-expand groups that were open;
        /// null until the first successful build.
        /// </summary>
        Dictionary<decimal, RouterNode> m_OldGroups;
        public NodeType m_SelNodeType;
        public decimal m_SelNodeId;
        RouterTreeCfg m_Cfg;
        /// <summary>
        /// Becomes true once the jump target or the configured node has been selected; after that
        /// SelectNode only restores the previous selection.
        /// </summary>
        bool was_cfg;
        bool m_IsComplex;

        /// <summary>
        /// Both parameters must supply Id, Name and RouterGroupId; router rows must also have a
        /// string RouterType unless is_complex is set.
        /// </summary>
        public AssignRoutersTreeView(DbBasicView view, TreeView tree, int par, int par_group, bool is_complex, RouterTreeCfg cfg)
            : base(view)
        {
            m_Par = AddPar(par, true,
                new DbAssignColumn("Id", typeof(decimal)),
                new DbAssignColumn("Name", typeof(string)),
                new DbAssignColumn("RouterGroupId", typeof(decimal)));

            m_GroupPar = AddPar(par_group, true,
                new DbAssignColumn("Id", typeof(decimal)),
                new DbAssignColumn("Name", typeof(string)),
                new DbAssignColumn("RouterGroupId", typeof(decimal)));

            m_TreeView = tree;
            m_TreeView.AfterSelect += new TreeViewEventHandler(m_TreeView_AfterSelect);

            m_OldGroups = null;

            m_IsComplex = is_complex;

            m_Cfg = cfg;
        }

        /// <summary>
        /// Both values are set inside one Begin/End pair so dependants see a single update. With
        /// nothing selected, both become decimal -1. Groups and complex routers pass a null
        /// RouterType.
        /// </summary>
        void m_TreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            m_SelectedNode = (RouterNode)m_TreeView.SelectedNode;

            RouterNode node = (RouterNode)m_TreeView.SelectedNode;
            if (node == null)
            {
                m_View.ProvidedUpdateBegin();
                m_View.SetProvidedPar("RouterId", new decimal(-1));
                m_View.SetProvidedPar("RouterType", new decimal(-1));
                m_View.ProvidedUpdateEnd();
                return;
            }
            m_View.ProvidedUpdateBegin();
            m_View.SetProvidedPar("RouterId", node.m_Id);
            m_View.SetProvidedPar("RouterType", node.m_RouterType);
            m_View.ProvidedUpdateEnd();
        }

        /// <summary>
        /// Lets callers republish the current selection; the handler ignores its arguments and
        /// reads the tree directly.
        /// </summary>
        public void AfterSelect()
        {
            m_TreeView_AfterSelect(null, null);
        }

        public override void SetData(SetDataEvent e)
        {
            Enabled = false;

            // Captured before Nodes.Clear, because clearing removes the selection.
            m_SelectedNode = (RouterNode)m_TreeView.SelectedNode;
            m_TreeView.Nodes.Clear();
            m_TreeView.BeginUpdate();

            RouterNode rn;

            DataView dv = GetPar(m_Par);
            // If either parameter has no data, the tree stays empty, but the control is still
            // re-enabled.
            if (dv == null) { m_TreeView.EndUpdate(); Enabled = true; return; }
            DataView dv_group = GetPar(m_GroupPar);
            if (dv_group == null) { m_TreeView.EndUpdate(); Enabled = true; return; }

            Dictionary<decimal, RouterNode> d = new Dictionary<decimal, RouterNode>();

            // Groups are ordered by Id and routers by Name, so routers appear alphabetically
            // inside each group in the order they are added.
            DataRow[] rows = dv_group.Table.Select("", "Id ASC");
            DataRow[] rows_actual = dv.Table.Select("", "Name ASC");

            List<RouterNode> ToExpand = new List<RouterNode>();

            foreach (DataRow row in rows)
            {
                rn = new RouterNode(row, NodeType.Group, m_IsComplex);
                rn.ImageIndex = 0;
                RouterNode old_node;
                // A group that was expanded in the previous build is queued for expansion again
                // under the same Id.
                if (m_OldGroups != null && m_OldGroups.TryGetValue(rn.m_Id, out old_node))
                {
                    if (old_node.IsExpanded) ToExpand.Add(rn);
                }
                if (m_ExpandAfterDragDrop != null && m_ExpandAfterDragDrop.m_Id == rn.m_Id)
                {
                    ToExpand.Add(rn);
                    m_ExpandAfterDragDrop = null;
                }
                // Add throws if two group rows share an Id.
                d.Add((decimal)row["Id"], rn);
            }

            // Nesting is done in a second pass so a parent may come later in Id order than its
            // child. A group whose RouterGroupId matches no group is never attached; for example,
            // a group pointing at 9 with no group 9 is dropped.
            foreach (RouterNode folder in d.Values)
            {
                if ((decimal)folder.m_Row["RouterGroupId"] == new decimal(-1))
                {
                    m_TreeView.Nodes.Add(folder);
                }
                else
                {
                    RouterNode parent;
                    if (d.TryGetValue((decimal)folder.m_Row["RouterGroupId"], out parent))
                    {
                        parent.Nodes.Add(folder);
                    }
                }
                SelectNode(folder, NodeType.Group);
            }

            // Routers follow the same rule: RouterGroupId -1 goes to the root, a known group
            // becomes the parent, and an unknown group leaves the router out of the tree.
            foreach (DataRow row in rows_actual)
            {
                rn = new RouterNode(row, NodeType.Router, m_IsComplex);
                rn.ImageIndex = 1;
                rn.SelectedImageIndex = 1;

                if ((decimal)row["RouterGroupId"] == new decimal(-1))
                {
                    m_TreeView.Nodes.Add(rn);
                }
                else
                {
                    RouterNode parent;
                    if (d.TryGetValue((decimal)row["RouterGroupId"], out parent))
                    {
                        parent.Nodes.Add(rn);
                    }
                }
                SelectNode(rn, NodeType.Router);
            }
            m_TreeView.EndUpdate();

            // Expansion runs only after every node is attached and EndUpdate has been called.
            foreach (RouterNode folder in ToExpand)
            {
                folder.Expand();
            }

            Enabled = true;

            // Kept for the next rebuild so expansion state can be carried over.
            m_OldGroups = d;
        }

        public NodeType GetSelectedNodeType()
        {
            if (m_TreeView.SelectedNode == null)
                return NodeType.None;

            return ((RouterNode)m_TreeView.SelectedNode).m_Type;
        }

        public DataRow GetSelectedRow()
        {
            if (m_TreeView.SelectedNode == null)
                return null;

            return ((RouterNode)m_TreeView.SelectedNode).m_Row;
        }

        /// <summary>
        /// Shows DbStdName seeded with the current value. The dialog repeats, flagged as a retry,
        /// until the user enters a name that no other row of the same parameter holds, or cancels.
        /// The comparison is exact and case-sensitive on ToString.
        /// </summary>
        internal void Rename(string column, string text)
        {
            DataRow row = GetSelectedRow();
            if (row == null) return;

            int col = row.Table.Columns.IndexOf(column);
            // Only a column that exists and holds a string (not DBNull) can be renamed.
            if (col < 0 || row[col] as string == null)
                return;

            DataView dv;
            int par;
            switch (GetSelectedNodeType())
            {
                case NodeType.Group:
                    par = m_GroupPar;
                    break;
                case NodeType.Router:
                    par = m_Par;
                    break;
                default:
                    return;
            }
            bool again = false;
            DbStdName e = new DbStdName();
            e.Text = National.GetText(text);
            do
            {
                if (e.ShowDialog(again, (string)row[col]) != DialogResult.OK) return;
                again = false;
                dv = GetPar(par);
                if (dv == null) return;

                foreach (DataRowView checkrow in dv)
                {
                    if (checkrow[column].ToString() == e.textBox1.Text && row != checkrow.Row)
                    {
                        again = true;
                        break;
                    }
                }
            } while (again);

            row[col] = e.textBox1.Text;
            row.EndEdit();
        }

        /// <summary>
        /// Walks upward from the drop node through its parents and reports whether the dragged node
        /// is the drop node or one of its ancestors. Both type and id are compared, because a group
        /// and a router may share an id.
        /// </summary>
        bool InSameBranch(RouterNode drag, RouterNode drop)
        {
            if (drop == null) return false;
            if (drag.m_Type == drop.m_Type && drag.m_Id == drop.m_Id) return true;
            return InSameBranch(drag, (RouterNode)drop.Parent);
        }

        /// <summary>
        /// Dropping on a group moves the dragged node into that group and marks it to be expanded.
        /// Dropping on a router moves it into that router's group, which is -1 at the root. Only
        /// RouterGroupId changes.
        /// </summary>
        public void DoDragDrop(TreeNode drag_node, TreeNode drop_node)
        {
            RouterNode rn_drop;
            decimal group_id;

            RouterNode rn_drag;
            if (drag_node is RouterNode)
            {
                rn_drag = (RouterNode)drag_node;
            }
            else return;

            if (drop_node is RouterNode)
            {
                rn_drop = (RouterNode)drop_node;
            }
            else return;

            // Prevents moving a node onto itself or a group into its own subtree, which would
            // create a cycle in RouterGroupId.
            if (InSameBranch(rn_drag, rn_drop)) return;

            group_id = new decimal(-1);
            switch (rn_drop.m_Type)
            {
                case NodeType.Group:
                    group_id = rn_drop.m_Id;
                    m_ExpandAfterDragDrop = rn_drop;
                    break;
                case NodeType.Router:
                    group_id = (decimal)rn_drop.m_Row["RouterGroupId"];
                    break;
                default:
                    return;
            }
            rn_drag.m_Row["RouterGroupId"] = group_id;
            rn_drag.m_Row.EndEdit();
        }

        /// <summary>
        /// Chooses the node to select on a rebuild, in this priority: a pending decimal jump
        /// parameter, then the saved configuration (only until it is found once), then the
        /// selection from before the rebuild.
        /// </summary>
        private void SelectNode(RouterNode rn, NodeType Type)
        {
            if (m_View.m_JumpParameter != null)
            {
                // The jump match checks id only, so the first node with that id is taken, and
                // groups are visited before routers. The parameter is cleared so it applies once.
                if (m_View.m_JumpParameter is decimal &&
                    rn.m_Id == (decimal)m_View.m_JumpParameter)
                {
                    m_View.m_JumpParameter = null;
                    m_TreeView.SelectedNode = rn;
                    was_cfg = true;
                }
            }
            else if (was_cfg == false)
            {
                if (m_Cfg.m_Type == rn.m_Type &&
                    m_Cfg.m_Id == rn.m_Id)
                {
                    m_TreeView.SelectedNode = rn;
                    was_cfg = true;
                }
            }
            else
            {
                if (m_SelectedNode != null &&
                    m_SelectedNode.m_Type == Type &&
                    rn.m_Id == m_SelectedNode.m_Id)
                {
                    m_TreeView.SelectedNode = rn;
                }
            }
        }
    }

    /// <summary>
    /// Tree node that keeps its source DataRow, its id and whether it is a group or a router.
    /// </summary>
    public class RouterNode : TreeNode
    {
        public decimal m_Id;
        /// <summary>
        /// Set only for non-complex routers; stays null for groups and complex routers.
        /// </summary>
        public string m_RouterType;

        public DataRow m_Row;
        public NodeType m_Type;

        public RouterNode(DataRow row, NodeType type, bool is_complex)
        {
            m_Row = row;
            m_Id = (decimal)row["Id"];

            Text = (string)row["Name"];

            m_Type = type;

            switch (m_Type)
            {
                case NodeType.Group:
                    InitGroup();
                    break;
                case NodeType.Router:
                    InitRouter(is_complex);
                    break;
            }
        }

        /// <summary>
        /// Creates a group node with no DataRow, so GetSelectedRow returns null while it is
        /// selected.
        /// </summary>
        public RouterNode(decimal id, string name)
        {
            m_Id = id;

            Text = name;

            m_Type = NodeType.Group;
        }

        /// <summary>
        /// Complex routers are always green. Otherwise the colour follows RouterType, and any
        /// unlisted type is purple.
        /// </summary>
        void InitRouter(bool is_complex)
        {
            if (is_complex)
            {
                ForeColor = System.Drawing.Color.Green;
                return;
            }
            m_RouterType = (string)m_Row["RouterType"];
            switch (m_RouterType)
            {
                case "CALLED_NUMBER":
                    ForeColor = System.Drawing.Color.Green;
                    break;
                case "CALLING_NUMBER":
                    ForeColor = System.Drawing.Color.Blue;
                    break;
                case "CALLED_NUMBER_TYPE":
                    ForeColor = System.Drawing.Color.Red;
                    break;
                case "CALLING_NUMBER_TYPE":
                    ForeColor = System.Drawing.Color.Maroon;
                    break;
                case "CALL_TYPE":
                    ForeColor = System.Drawing.Color.Olive;
                    break;
                case "IN_PORT":
                    ForeColor = System.Drawing.Color.Lime;
                    break;
                case "TEXT":
                    ForeColor = System.Drawing.Color.Fuchsia;
                    break;
                default:
                    ForeColor = System.Drawing.Color.Purple;
                    break;
            }
        }
        public void InitGroup()
        { }
    }

    /// <summary>
    /// Saved preferred selection; the default None/-1 matches no node, because nodes are always
    /// Group or Router.
    /// </summary>
    public class RouterTreeCfg : DbCustomItem
    {
        public NodeType m_Type;
        public decimal m_Id;

        public RouterTreeCfg()
        {
            m_Type = NodeType.None;
            m_Id = new decimal(-1);
        }
    }
}
