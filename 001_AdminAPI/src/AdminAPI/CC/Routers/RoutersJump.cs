/*
 * Lists, as a tree, the objects whose destination matches the router in the view's
 * RoutersJumpParameter; double-clicking a node opens that object. The constructor builds the tree
 * and its caption label. Init requests the owner tables (with Name and PropertiesId),
 * CCT_PROPERTIES (with its outgoing destination), and the router and record tables (with their
 * destinations). It hands all the indices, the parameter and both controls to AssignJumpTree,
 * which fills the tree. The node stores the type and parameters that the double-click handler
 * passes to Jump.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Wrapper;
using CommonUtils;

namespace AdminAPI.CC.Routers
{
    /// <summary>
    /// Floating panel listing what routes to one router or complex router (the view parameter is
    /// a RoutersJumpParameter); choosing a node opens that object's page.
    /// </summary>
    public class RoutersJump : DbBasicView
    {
        private TreeView treeView1;
        private Label label1;

        public RoutersJump()
        {
            this.treeView1 = new TreeView();
            this.label1 = new Label();
            this.SuspendLayout();
            this.label1.Dock = DockStyle.Top;
            this.label1.Name = "label1";
            this.treeView1.Dock = DockStyle.Fill;
            this.treeView1.Name = "treeView1";
            this.treeView1.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(treeView1_NodeMouseDoubleClick);
            // The tree is added before the label. Docking is laid out from the last-added control,
            // so the label takes the top first and the tree fills what is left.
            this.Controls.Add(this.treeView1);
            this.Controls.Add(this.label1);
            this.Name = "RoutersJump";
            this.ResumeLayout(false);
        }

        public override void Init()
        {
            // Without a RoutersJumpParameter, nothing is requested or assigned, and the tree stays
            // empty.
            RoutersJumpParameter id = m_Parameter as RoutersJumpParameter;
            if (id == null)
                return;
            int prop = AddNeededPar("CCT_PROPERTIES", "", "OutDest_Type,OutDest_Id");
            int users = AddNeededPar("CCT_USERS", "", "Name,PropertiesId");
            int stations = AddNeededPar("CCT_STATIONS", "", "Name,PropertiesId");
            int station_types = AddNeededPar("CCT_STATION_TYPES", "", "Name,PropertiesId");
            int groups = AddNeededPar("CCT_GROUPS", "", "Name,PropertiesId");
            int ports = AddNeededPar("CCT_PORTS", "", "Name,PropertiesId");
            int port_types = AddNeededPar("CCT_PORT_TYPES", "", "Name,PropertiesId");
            // The profile tables are requested with PropertiesId only, without Name.
            int station_profiles = AddNeededPar("CCT_STATION_PROFILES", "", "PropertiesId");
            int user_profiles = AddNeededPar("CCT_USER_PROFILES", "", "PropertiesId");
            int routers = AddNeededPar("CCT_ROUTERS", "", "Name,DefaultDest_Type,DefaultDest_Id");
            int routers_number = AddNeededPar("CCT_ROUTERS_NUMBER", "", "Dest_Type,Dest_Id");
            int routers_int = AddNeededPar("CCT_ROUTERS_INT", "", "Dest_Type,Dest_Id");
            int routers_string = AddNeededPar("CCT_ROUTERS_STRING", "", "Dest_Type,Dest_Id");
            int complex_routers = AddNeededPar("CCT_COMPLEX_ROUTERS", "", "Name,DefaultDest_Type,DefaultDest_Id");
            int complex_routers_records = AddNeededPar("CCT_COMPLEX_ROUTERS_RECORDS", "", "Dest_Type,Dest_Id");
            // All the index arguments are ints, so swapping two of them still compiles. The order
            // must match AssignJumpTree's parameters.
            AddAssign(new AssignJumpTree(this, prop, users, stations, station_types, groups, ports, port_types,
                station_profiles, user_profiles, routers, routers_number, routers_int, routers_string,
                complex_routers, complex_routers_records, id, treeView1, label1));
        }

        void treeView1_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            JumpTreeNode node = e.Node as JumpTreeNode;
            // Nodes that are not JumpTreeNode, or that have no m_Type, do nothing on double-click.
            if (node != null && node.m_Type != null)
                Jump(node.m_Type, node.m_Par, node.m_JumpPar);
        }
    }
}
