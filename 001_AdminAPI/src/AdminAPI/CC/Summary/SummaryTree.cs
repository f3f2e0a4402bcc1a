/*
 * Shows groups, users and stations as a tree of SumNode items and publishes the selected item's
 * ids as provided parameters for other views. Init registers the data the view needs and creates
 * the AssignSummary that fills and edits the tree. The selection handler writes GroupId, UserId,
 * StationId and UserTelId, with -1 meaning that kind of item is not selected. Context-menu
 * handlers hand add, delete, copy, rename and move requests to CCAddDb, CCDeleteDb and
 * AssignSummary, while drag-and-drop and "move to root" go through AssignSummary's move methods.
 * The configuration handlers store the selected node's type and id in a SummaryTreeCfg, and Init
 * passes m_Cfg to AssignSummary.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using System.Runtime.CompilerServices;

using AdminAPI.CC.Common;
using AdminAPI.CC.Add;
using AdminAPI.CC.Delete;
using AdminAPI.CC.Wizards;

using Wrapper;
using CommonUtils;

namespace AdminAPI.CC.Summary
{

	public class SummaryTree : DbBasicView
	{
		/// <summary>
		/// These hold the index that AddNeededPar returns, which is later passed to GetNeededPar,
		/// as the copy handler does with m_Stations.
		/// </summary>
		public int m_Groups = 0;
		public int m_Users = 0;
		public int m_Stations = 0;
		/// <summary>
		/// While true, selection changes are ignored and nothing is published.
		/// </summary>
		public bool m_Change = false;
		public int m_MstUsers = 0;
		public int m_MstGroups = 0;
		public int m_VmUser = 0;
		private AssignSummary m_TreeView;
		public SummaryTreeCfg m_Cfg = null;
		private List<TreeNode> m_FindList;
		/// <summary>
		/// Created on the first find request and then reused, so "find next" continues the same
		/// search.
		/// </summary>
		private FindString m_Find = null;
		public bool m_Add = false;

		private IContainer components;
		public DragDropTreeView treeView1;
		private ImageList imageList1;
		private ContextMenuStrip contextMenuStrip1;
		private ToolStripMenuItem přidatSkupinuToolStripMenuItem;
		private ToolStripMenuItem odebratToolStripMenuItem;
		private ToolStripMenuItem přesunoutDoToolStripMenuItem;
		private ToolStripMenuItem přidatPodskupinuToolStripMenuItem;
		private ToolStripMenuItem přidatUživateleToolStripMenuItem;
		private ToolStripMenuItem přejmenovatToolStripMenuItem;
		private ToolStripMenuItem přidatStaniciToolStripMenuItem;
		private ToolStripSeparator toolStripMenuItem2;
		private ToolStripMenuItem automatickeZalozeniToolStripMenuItem;
		private ToolStripMenuItem najítToolStripMenuItem;
		private ToolStripMenuItem najítDalšíToolStripMenuItem;
		private ToolStripMenuItem kopírovatToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem rozbalitVeToolStripMenuItem;
		private ToolStripMenuItem sbalitVšeToolStripMenuItem;
		private ToolStripSeparator toolStripMenuItem1;
		private ToolStripMenuItem moveToRootToolStripMenuItem;

		public SummaryTree()
		{
			InitializeComponent();
			m_FindList = new List<TreeNode>();
			AddCustomConfig(typeof(SummaryTreeCfg), true);
		}

		public override void Init()
		{
			// Each call names a table, the columns it needs and a sort column, all sorted by Name.
			m_Groups = AddNeededPar("CCT_GROUPS", "", "Name,GroupId,PropertiesId", "", "Name");
			m_Users = AddNeededPar("CCT_USERS", "", "Name,GroupId,PropertiesId,InternalNumber", "", "Name");
			m_Stations = AddNeededPar("CCT_STATIONS", "", "Name,UserId,PropertiesId,Contact_pInfo,StationClass", "", "Name");
			m_VmUser = AddNeededPar("SST_VM_USER", "Par(UserId)", "Id");
			// Built after the needed parameters are registered and given the current m_Cfg.
			m_TreeView = new AssignSummary(this, m_JumpParameter, m_Cfg);
			AddAssign(m_TreeView);
			CCActualTab.Init();
		}

		public void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// Lets code change the selected node without pushing parameters to other views.
			if (m_Change)
				return;
			if (treeView1.SelectedNode is SumNode)
			{
				// The Begin/End pair groups all SetProvidedPar calls into one update.
				ProvidedUpdateBegin();
				SumNode node = (SumNode)treeView1.SelectedNode;
				SetProvidedPar("SummaryType", node.m_Type);
				SetProvidedPar("PropertiesId", node.m_PropertiesId);
				switch (node.m_Type)
				{
					case SummaryType.Group:
						// SumNode keeps ids as int, so each one is cast to decimal before it is
						// published.
						SetProvidedPar("GroupId", (decimal)node.m_Id);
						SetProvidedPar("UserId", -1M);
						SetProvidedPar("StationId", -1M);
						SetProvidedPar("UserTelId", -1M);
						break;

					case SummaryType.User:
						SetProvidedPar("GroupId", -1M);
						SetProvidedPar("UserId", (decimal)node.m_Id);
						SetProvidedPar("StationId", -1M);
						SetProvidedPar("GroupTelId", -1M);
						DataTable tel = m_Accessor.GetTable("DATA_USER_TELS");
						if (tel != null)
						{
							// Builds a filter such as "UserId=12". Only one matching row gives a
							// TelId; zero or several rows, or a TelId that is not decimal (for
							// example DBNull), give -1.
							DataRow[] JoinTels = tel.Select("UserId=" + Convert.ToString((decimal)node.m_Id));
							if (JoinTels.Length == 1)
							{
								if (JoinTels[0]["TelId"] is decimal)
									SetProvidedPar("UserTelId", (decimal)JoinTels[0]["TelId"]);
								else
									SetProvidedPar("UserTelId", -1M);
							}
							else SetProvidedPar("UserTelId", -1M); ;
						}
						else
						{
							SetProvidedPar("UserTelId", -1M); ;
						}
						break;

					case SummaryType.Station:
						SetProvidedPar("GroupId", -1M);
						// A station's parent node is its user, so the user id comes from the
						// parent.
						SumNode snode = (SumNode)node.Parent;
						SetProvidedPar("UserId", (decimal)snode.m_Id);
						SetProvidedPar("StationId", (decimal)node.m_Id);
						SetProvidedPar("UserTelId", -1M);
						SetParameter("STATION");
						break;

					default:
						SetProvidedPar("GroupId", -1M);
						SetProvidedPar("UserId", -1M);
						SetProvidedPar("StationId", -1M);
						SetProvidedPar("UserTelId", -1M);
						SetParameter("");
						break;
				}
				ProvidedUpdateEnd();
			}
			else
				ClearProvidedPar();
		}

		#region События меню

		private void přidatSkupinuToolStripMenuItem_Click(object sender, EventArgs e)
		{
			CCAddDb Add = new CCAddDb(m_Accessor, m_TreeView);
			Add.InsertGroup((SumNode)treeView1.SelectedNode, SelectType.Group);
		}

		private void přidatPodskupinuToolStripMenuItem_Click(object sender, EventArgs e)
		{
			CCAddDb Add = new CCAddDb(m_Accessor, m_TreeView);
			Add.InsertGroup((SumNode)treeView1.SelectedNode, SelectType.SubGroup);
		}

		private void přidatUživateleToolStripMenuItem_Click(object sender, EventArgs e)
		{
			CCAddDb Add = new CCAddDb(m_Accessor, m_TreeView);
			Add.InsertUser((SumNode)treeView1.SelectedNode, SelectType.User);
		}

		/// <summary>
		/// Enables each item by node type. Group: add user, add group, add subgroup, move to root.
		/// User: add user, add station, move to. Station: add user, add station, copy. "Find next"
		/// needs an earlier search with a non-empty string.
		/// </summary>
		private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
		{
			if (treeView1.SelectedNode == null)
			{
				přidatUživateleToolStripMenuItem.Enabled = false;
				přidatPodskupinuToolStripMenuItem.Enabled = false;
				přidatStaniciToolStripMenuItem.Enabled = false;
				přesunoutDoToolStripMenuItem.Enabled = false;
				kopírovatToolStripMenuItem.Enabled = false;
				moveToRootToolStripMenuItem.Enabled = false;
			}
			else
			{
				SumNode node = (SumNode)treeView1.SelectedNode;
				přesunoutDoToolStripMenuItem.Enabled = (node.m_Type == SummaryType.User);
				přidatUživateleToolStripMenuItem.Enabled =
					(node.m_Type == SummaryType.Group || node.m_Type == SummaryType.User || node.m_Type == SummaryType.Station);
				přidatPodskupinuToolStripMenuItem.Enabled = (node.m_Type == SummaryType.Group);
				přidatStaniciToolStripMenuItem.Enabled = (node.m_Type == SummaryType.User || node.m_Type == SummaryType.Station);
				přidatSkupinuToolStripMenuItem.Enabled = (node.m_Type == SummaryType.Group);
				kopírovatToolStripMenuItem.Enabled = (node.m_Type == SummaryType.Station);
				najítDalšíToolStripMenuItem.Enabled = (m_Find != null && m_Find.m_FindString != "");
				moveToRootToolStripMenuItem.Enabled = (node.m_Type == SummaryType.Group);
			}
		}

		private void přejmenovatToolStripMenuItem_Click(object sender, EventArgs e)
		{
			m_TreeView.Rename("Name");
		}

		private void přesunoutDoToolStripMenuItem_Click(object sender, EventArgs e)
		{
			m_TreeView.Move("GroupId", "USERS_28");
		}

		/// <summary>
		/// Adding while a station is selected attaches the new station to that station's user.
		/// int.MaxValue is passed as the last argument.
		/// </summary>
		private void přidatStaniciToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (treeView1.SelectedNode == null) 
				return;
			SumNode node = (SumNode)treeView1.SelectedNode;
			m_TreeView.m_SelectType = SelectType.Station;
			string objname;
			// If the node is neither a user nor a station, the id stays -1 and the name stays
			// empty.
			decimal id = -1;
			objname = "";
			if (node.m_Type == SummaryType.User)
			{
				id = (decimal)node.m_Id;
				objname = node.m_Name;
			}
			else if (node.m_Type == SummaryType.Station)
			{
				SumNode snode = (SumNode)node.Parent;
				id = (decimal)snode.m_Id;
				objname = snode.m_Name;
			}
			CCAddDb Add = new CCAddDb(m_Accessor, m_TreeView);
			Add.InsertStation(objname, id, int.MaxValue);
		}

		private void odebratToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (treeView1.SelectedNode == null) return;
			// Each early return calls EndUpdate to balance this call. Otherwise DeleteDone calls
			// it when the delete task finishes.
			DbBasicView.BeginUpdate();
			DataRow row;
			CCDeleteDb Del = new CCDeleteDb(m_Accessor);
			SummaryType type = ((SumNode)treeView1.SelectedNode).m_Type;
			switch (type)
			{
				case SummaryType.User:
					row = m_TreeView.GetSelectedNode();
					if (row == null)
					{
						DbBasicView.EndUpdate();
						return;
					}
					Del.DeleteUser((decimal)row["Id"], DeleteDone);
					break;

				case SummaryType.Station:
					row = m_TreeView.GetSelectedNode();
					if (row == null)
					{
						DbBasicView.EndUpdate();
						return;
					}
					Del.DeleteStation((decimal)row["Id"], DeleteDone);
					break;

				case SummaryType.Group:
					row = m_TreeView.GetSelectedNode();
					if (row == null)
					{
						DbBasicView.EndUpdate();
						return;
					}
					Del.DeleteGroup(row, DeleteDone);
					break;

				default:
					DbBasicView.EndUpdate();
					break;
			}
		}

		/// <summary>
		/// Sets SummaryType to None and the ids to -1, so other views see that nothing is selected.
		/// </summary>
		private void ClearProvidedPar()
		{
			ProvidedUpdateBegin();
			SetProvidedPar("SummaryType", SummaryType.None);
			SetProvidedPar("GroupId", -1M);
			SetProvidedPar("UserId", -1M);
			SetProvidedPar("StationId", -1M);
			SetProvidedPar("PropertiesId", -1M);
			ProvidedUpdateEnd();
		}

		/// <summary>
		/// Runs as the delete callback: ends the update, clears the published ids and calls
		/// SetData(null) on the tree.
		/// </summary>
		private void DeleteDone(DbXmlTask task)
		{
			DbBasicView.EndUpdate();
			ClearProvidedPar();
			m_TreeView.SetData(null);
		}

		#endregion

		private void automatickeZalozeniToolStripMenuItem_Click(object sender, EventArgs e)
		{
			CCWizard Dlg = new CCWizard();
			Dlg.ShowDialog(1);
		}

		private void najítToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// A search string left empty keeps "find next" disabled.
			if (m_Find == null)
				m_Find = new FindString(treeView1, "COMMON_SEARCHING");
			m_Find.FindFirst();
			najítDalšíToolStripMenuItem.Enabled = (m_Find.m_FindString != ""); 
		}

		private void najítDalšíToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (m_Find == null)
			{
				m_Find = new FindString(treeView1, "COMMON_SEARCHING");
				m_Find.FindFirst();
			}
			else
				m_Find.FindNext();
		}

		private void kopírovatToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DataRow row;
			row = m_TreeView.GetSelectedNode();
			if (row == null)
			{
				return;
			}
			// Gets the stations view registered in Init so CCCopyObject can copy from it, keyed by
			// the selected row's Id.
			DataView grow = GetNeededPar(null, m_Stations);
			CCAddDb ccad = new CCAddDb(m_Accessor);
			ccad.CCCopyObject(grow, (decimal)row["Id"], "STATIONS_COPY", "STATIONS_COPY_DEST",
							"CCCopyStation", null);
		}

        private void SummaryTree_LoadCustomConfig(DbCustomItem Item)
        {
            m_Cfg = (SummaryTreeCfg)Item;
        }

        private void SummaryTree_SaveCustomConfig(DbCustomItem Item)
        {
            // With no selection, the item is left as it was and m_Cfg is not replaced.
            if (treeView1.SelectedNode == null) return;
            ((SummaryTreeCfg)Item).m_Id = (decimal)((SumNode)treeView1.SelectedNode).m_Id;
            ((SummaryTreeCfg)Item).m_Type = ((SumNode)treeView1.SelectedNode).m_Type;
            m_Cfg = (SummaryTreeCfg)Item;
        }

		private void treeView_DragDropDone(TreeNode drag, TreeNode drop)
		{
			// InSameBranch blocks drops onto the dragged node or any of its descendants, so a
			// group cannot be moved inside itself.
			if (drag is SumNode && drop is SumNode)
			{
				if (InSameBranch((SumNode)drag, (SumNode)drop))
					return;
				switch (((SumNode)drag).m_Type)
				{
					case SummaryType.User:
					case SummaryType.Group:
						// Users and groups move under the nearest group at or above the drop node.
						// Stations move to the owning user, or -1 if the drop node is a group.
						m_TreeView.MoveGroupUser((SumNode)drag,
							GetGroupId((SumNode)drop));
						break;

					case SummaryType.Station:
						m_TreeView.MoveStation((SumNode)drag,
							GetUserId((SumNode)drop));
						break;
				}
			}
		}

		/// <summary>
		/// Walks up from the drop node through its parents. Example: dragging group 5 onto a user
		/// under group 5 checks the user (no match), then group 5 (match), so it returns true.
		/// </summary>
		private bool InSameBranch(SumNode drag, SumNode drop)
		{
			if (drop == null) return false;
			// Type and id are compared together because a user and a group can have the same
			// numeric id.
			if (drag.m_Type == drop.m_Type && drag.m_Id == drop.m_Id) return true;
			return InSameBranch(drag, (SumNode)drop.Parent);
		}

		/// <summary>
		/// A user gives its own id and a station gives its parent user's id. A group or any other
		/// type gives -1.
		/// </summary>
		private decimal GetUserId(SumNode node)
		{
			if (node.m_Type == SummaryType.User)
				return (decimal)node.m_Id;
			if (node.m_Type == SummaryType.Station)
				return GetUserId((SumNode)node.Parent);
			return -1;
		}

		/// <summary>
		/// Climbs parent nodes until it reaches a group.
		/// </summary>
		private decimal GetGroupId(SumNode node)
		{
			if (node.m_Type == SummaryType.Group)
				return (decimal)node.m_Id;
			return GetGroupId((SumNode)node.Parent);
		}

		private void rozbalitVeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			treeView1.ExpandAll();
		}

		private void sbalitVšeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			treeView1.CollapseAll();
		}

		private void moveToRootToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// A group is moved to the top level by passing -1 as the target group id.
			SumNode node = (SumNode)treeView1.SelectedNode;
			if (node.m_Type != SummaryType.Group)
				return;
			m_TreeView.MoveGroupUser(node, -1);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Besides building the controls, this wires the selection, drag-drop, menu-opening and
		/// configuration load/save handlers, so none of them fire before the constructor has called
		/// it.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(SummaryTree));
			this.treeView1 = new DragDropTreeView();
			this.contextMenuStrip1 = new ContextMenuStrip(this.components);
			this.přidatUživateleToolStripMenuItem = new ToolStripMenuItem();
			this.přidatStaniciToolStripMenuItem = new ToolStripMenuItem();
			this.kopírovatToolStripMenuItem = new ToolStripMenuItem();
			this.automatickeZalozeniToolStripMenuItem = new ToolStripMenuItem();
			this.toolStripSeparator1 = new ToolStripSeparator();
			this.přidatSkupinuToolStripMenuItem = new ToolStripMenuItem();
			this.přidatPodskupinuToolStripMenuItem = new ToolStripMenuItem();
			this.moveToRootToolStripMenuItem = new ToolStripMenuItem();
			this.toolStripMenuItem2 = new ToolStripSeparator();
			this.odebratToolStripMenuItem = new ToolStripMenuItem();
			this.přejmenovatToolStripMenuItem = new ToolStripMenuItem();
			this.přesunoutDoToolStripMenuItem = new ToolStripMenuItem();
			this.najítToolStripMenuItem = new ToolStripMenuItem();
			this.najítDalšíToolStripMenuItem = new ToolStripMenuItem();
			this.toolStripMenuItem1 = new ToolStripSeparator();
			this.rozbalitVeToolStripMenuItem = new ToolStripMenuItem();
			this.sbalitVšeToolStripMenuItem = new ToolStripMenuItem();
			this.imageList1 = new ImageList(this.components);
			this.contextMenuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// treeView1
			// 
			this.treeView1.AllowDrop = true;
			this.treeView1.ContextMenuStrip = this.contextMenuStrip1;
			this.treeView1.Dock = DockStyle.Fill;
			this.treeView1.HideSelection = false;
			this.treeView1.ImageIndex = 0;
			this.treeView1.ImageList = this.imageList1;
			this.treeView1.Location = new Point(0, 0);
			this.treeView1.MoveRootEnabled = true;
			this.treeView1.Name = "treeView1";
			this.treeView1.SelectedImageIndex = 0;
			this.treeView1.Size = new Size(173, 474);
			this.treeView1.TabIndex = 0;
			this.treeView1.AfterSelect += new TreeViewEventHandler(this.treeView1_AfterSelect);
			this.treeView1.DragDropDone += new DragDropTreeView.DragDropDoneHandler(this.treeView_DragDropDone);
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
				this.přidatUživateleToolStripMenuItem,
				this.přidatStaniciToolStripMenuItem,
				this.kopírovatToolStripMenuItem,
				this.automatickeZalozeniToolStripMenuItem,
				this.toolStripSeparator1,
				this.přidatSkupinuToolStripMenuItem,
				this.přidatPodskupinuToolStripMenuItem,
				this.moveToRootToolStripMenuItem,
				this.toolStripMenuItem2,
				this.odebratToolStripMenuItem,
				this.přejmenovatToolStripMenuItem,
				this.přesunoutDoToolStripMenuItem,
				this.najítToolStripMenuItem,
				this.najítDalšíToolStripMenuItem,
				this.toolStripMenuItem1,
				this.rozbalitVeToolStripMenuItem,
				this.sbalitVšeToolStripMenuItem});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new Size(198, 330);
			this.contextMenuStrip1.Tag = "COMMON_FIND";
			this.contextMenuStrip1.Opening += new CancelEventHandler(this.contextMenuStrip1_Opening);
			// 
			// přidatUživateleToolStripMenuItem
			// 
			this.přidatUživateleToolStripMenuItem.Name = "přidatUživateleToolStripMenuItem";
			this.přidatUživateleToolStripMenuItem.Size = new Size(197, 22);
			this.přidatUživateleToolStripMenuItem.Tag = "USERS_31";
			this.přidatUživateleToolStripMenuItem.Text = "Přidat uživatele";
			this.přidatUživateleToolStripMenuItem.Click += new EventHandler(this.přidatUživateleToolStripMenuItem_Click);
			// 
			// přidatStaniciToolStripMenuItem
			// 
			this.přidatStaniciToolStripMenuItem.Name = "přidatStaniciToolStripMenuItem";
			this.přidatStaniciToolStripMenuItem.Size = new Size(197, 22);
			this.přidatStaniciToolStripMenuItem.Tag = "USERS_32";
			this.přidatStaniciToolStripMenuItem.Text = "Přidat stanici";
			this.přidatStaniciToolStripMenuItem.Click += new EventHandler(this.přidatStaniciToolStripMenuItem_Click);
			// 
			// kopírovatToolStripMenuItem
			// 
			this.kopírovatToolStripMenuItem.Name = "kopírovatToolStripMenuItem";
			this.kopírovatToolStripMenuItem.Size = new Size(197, 22);
			this.kopírovatToolStripMenuItem.Tag = "STATIONS_COPY";
			this.kopírovatToolStripMenuItem.Text = "Kopírovat stanici";
			this.kopírovatToolStripMenuItem.Click += new EventHandler(this.kopírovatToolStripMenuItem_Click);
			// 
			// automatickeZalozeniToolStripMenuItem
			// 
			this.automatickeZalozeniToolStripMenuItem.Name = "automatickeZalozeniToolStripMenuItem";
			this.automatickeZalozeniToolStripMenuItem.Size = new Size(197, 22);
			this.automatickeZalozeniToolStripMenuItem.Tag = "USERS_34";
			this.automatickeZalozeniToolStripMenuItem.Text = "Automaticke zalozeni...";
			this.automatickeZalozeniToolStripMenuItem.Click += new EventHandler(this.automatickeZalozeniToolStripMenuItem_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new Size(194, 6);
			// 
			// přidatSkupinuToolStripMenuItem
			// 
			this.přidatSkupinuToolStripMenuItem.Name = "přidatSkupinuToolStripMenuItem";
			this.přidatSkupinuToolStripMenuItem.Size = new Size(197, 22);
			this.přidatSkupinuToolStripMenuItem.Tag = "USERS_30";
			this.přidatSkupinuToolStripMenuItem.Text = "Přidat skupinu";
			this.přidatSkupinuToolStripMenuItem.Click += new EventHandler(this.přidatSkupinuToolStripMenuItem_Click);
			// 
			// přidatPodskupinuToolStripMenuItem
			// 
			this.přidatPodskupinuToolStripMenuItem.Name = "přidatPodskupinuToolStripMenuItem";
			this.přidatPodskupinuToolStripMenuItem.Size = new Size(197, 22);
			this.přidatPodskupinuToolStripMenuItem.Tag = "USERS_33";
			this.přidatPodskupinuToolStripMenuItem.Text = "Přidat podskupinu";
			this.přidatPodskupinuToolStripMenuItem.Click += new EventHandler(this.přidatPodskupinuToolStripMenuItem_Click);
			// 
			// moveToRootToolStripMenuItem
			// 
			this.moveToRootToolStripMenuItem.Name = "moveToRootToolStripMenuItem";
			this.moveToRootToolStripMenuItem.Size = new Size(197, 22);
			this.moveToRootToolStripMenuItem.Tag = "COMMON_MOVE_TO_ROOT";
			this.moveToRootToolStripMenuItem.Text = "moveToRoot";
			this.moveToRootToolStripMenuItem.Click += new EventHandler(this.moveToRootToolStripMenuItem_Click);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new Size(194, 6);
			// 
			// odebratToolStripMenuItem
			// 
			this.odebratToolStripMenuItem.Name = "odebratToolStripMenuItem";
			this.odebratToolStripMenuItem.Size = new Size(197, 22);
			this.odebratToolStripMenuItem.Tag = "COMMON_REMOVE";
			this.odebratToolStripMenuItem.Text = "Odebrat";
			this.odebratToolStripMenuItem.Click += new EventHandler(this.odebratToolStripMenuItem_Click);
			// 
			// přejmenovatToolStripMenuItem
			// 
			this.přejmenovatToolStripMenuItem.Name = "přejmenovatToolStripMenuItem";
			this.přejmenovatToolStripMenuItem.Size = new Size(197, 22);
			this.přejmenovatToolStripMenuItem.Tag = "COMMON_RENAME";
			this.přejmenovatToolStripMenuItem.Text = "Přejmenovat";
			this.přejmenovatToolStripMenuItem.Click += new EventHandler(this.přejmenovatToolStripMenuItem_Click);
			// 
			// přesunoutDoToolStripMenuItem
			// 
			this.přesunoutDoToolStripMenuItem.Name = "přesunoutDoToolStripMenuItem";
			this.přesunoutDoToolStripMenuItem.Size = new Size(197, 22);
			this.přesunoutDoToolStripMenuItem.Tag = "COMMON_MOVE_TO";
			this.přesunoutDoToolStripMenuItem.Text = "Přesunout do";
			this.přesunoutDoToolStripMenuItem.Click += new EventHandler(this.přesunoutDoToolStripMenuItem_Click);
			// 
			// najítToolStripMenuItem
			// 
			this.najítToolStripMenuItem.Name = "najítToolStripMenuItem";
			this.najítToolStripMenuItem.ShortcutKeys = Keys.F3;
			this.najítToolStripMenuItem.Size = new Size(197, 22);
			this.najítToolStripMenuItem.Tag = "COMMON_FIND";
			this.najítToolStripMenuItem.Text = "Najít";
			this.najítToolStripMenuItem.Click += new EventHandler(this.najítToolStripMenuItem_Click);
			// 
			// najítDalšíToolStripMenuItem
			// 
			this.najítDalšíToolStripMenuItem.Name = "najítDalšíToolStripMenuItem";
			this.najítDalšíToolStripMenuItem.ShortcutKeys = Keys.F5;
			this.najítDalšíToolStripMenuItem.Size = new Size(197, 22);
			this.najítDalšíToolStripMenuItem.Tag = "COMMON_FIND_NEXT";
			this.najítDalšíToolStripMenuItem.Text = "Najít další";
			this.najítDalšíToolStripMenuItem.Click += new EventHandler(this.najítDalšíToolStripMenuItem_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new Size(194, 6);
			// 
			// rozbalitVeToolStripMenuItem
			// 
			this.rozbalitVeToolStripMenuItem.Name = "rozbalitVeToolStripMenuItem";
			this.rozbalitVeToolStripMenuItem.Size = new Size(197, 22);
			this.rozbalitVeToolStripMenuItem.Tag = "COMMON_EXPAND_ALL";
			this.rozbalitVeToolStripMenuItem.Text = "Rozbalit vše";
			this.rozbalitVeToolStripMenuItem.Click += new EventHandler(this.rozbalitVeToolStripMenuItem_Click);
			// 
			// sbalitVšeToolStripMenuItem
			// 
			this.sbalitVšeToolStripMenuItem.Name = "sbalitVšeToolStripMenuItem";
			this.sbalitVšeToolStripMenuItem.Size = new Size(197, 22);
			this.sbalitVšeToolStripMenuItem.Tag = "COMMON_COLLAPSE_ALL";
			this.sbalitVšeToolStripMenuItem.Text = "Sbalit vše";
			this.sbalitVšeToolStripMenuItem.Click += new EventHandler(this.sbalitVšeToolStripMenuItem_Click);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = (ImageListStreamer)resources.GetObject("imageList1.ImageStream");
			this.imageList1.TransparentColor = Color.Fuchsia;
			this.imageList1.Images.SetKeyName(0, "Group.png");
			this.imageList1.Images.SetKeyName(1, "User.png");
			this.imageList1.Images.SetKeyName(2, "StationInternal.png");
			this.imageList1.Images.SetKeyName(3, "StationMobile.png");
			this.imageList1.Images.SetKeyName(4, "email.png");
			// 
			// SummaryTree
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.Controls.Add(this.treeView1);
			this.Name = "SummaryTree";
			this.Size = new Size(173, 474);
			this.LoadCustomConfig += new DbBasicView.DbCustomConfigEvent(this.SummaryTree_LoadCustomConfig);
			this.SaveCustomConfig += new DbBasicView.DbCustomConfigEvent(this.SummaryTree_SaveCustomConfig);
			this.contextMenuStrip1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

	}

    /// <summary>
    /// Holds the saved selection. The defaults, None and -1, mean no node was selected.
    /// </summary>
    public class SummaryTreeCfg : DbCustomItem
    {
        public SummaryType m_Type;
        public decimal m_Id;

        public SummaryTreeCfg()
        {
            m_Type = SummaryType.None;
            m_Id = -1;
        }
    }

    /// <summary>
    /// A tree node that carries the item's type, database id, PropertiesId and name. The handlers
    /// above read these fields instead of the node's text.
    /// </summary>
    public class SumNode : TreeNode
    {
        public SummaryType m_Type;
        public int m_Id;
        public decimal m_PropertiesId;
        public string m_Name;

        public SumNode(SummaryType type, int id, string name)
        {
            m_Type = type;
            m_Id = id;
            m_Name = name;
        }
    }

}
