/*
 * Builds a Windows Forms tree of every object whose destination is one router or complex router,
 * which a RoutersJumpParameter picks out. AssignJumpTree registers fifteen data parameters with
 * its base class and keeps the handles it gets back. On SetData it clears the tree, adds eight
 * category nodes, and fills them from property rows whose OutDest matches the router: stations,
 * users, ports, groups, station types and port types. It then adds routers and complex routers
 * whose DefaultDest matches, the parent router of each matching record, and a caption from the
 * router's own row.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CommonUtils;
using Wrapper;

namespace AdminAPI.CC
{
	namespace Routers
	{
		public class AssignJumpTree: DbAssignCommon
		{
			/// <summary>
			/// Handles returned by AddPar; each is passed to GetPar later to fetch that parameter's
			/// current DataView, which may be null.
			/// </summary>
			private int m_Prop;
			private int m_Ports;
			private int m_Stations;
			private int m_Users;
			private int m_Groups;
			private int m_PortTypes;
			private int m_StationTypes;
			private int m_StationProfiles;
			private int m_UserProfiles;
			private int m_Routers;
			private int m_RoutersInt;
			private int m_RoutersNumber;
			private int m_RoutersString;
			private int m_ComplexRouters;
			private int m_ComplexRoutersRecords;

			private RoutersJumpParameter m_JumpId;
			private TreeView m_Tree;

			private Label m_Caption;

			public AssignJumpTree(DbBasicView view, int prop, int users, int stations, int station_types, int groups, int ports, int port_types, int station_profiles, int user_profiles, int routers, int routers_number, int routers_int, int routers_string, int complex_routers, int complex_routers_records, RoutersJumpParameter id, TreeView tree, Label caption): base(view)
			{
				// The column lists name the columns SetData filters on, e.g. OutDest_Type and
				// OutDest_Id for the MakeSelectStr("OutDest") filter on property rows.
				m_Prop = AddPar(prop, true, new DbAssignColumn("OutDest_Type", typeof(string)), new DbAssignColumn("OutDest_Id", typeof(decimal)));
				m_Users = AddPar(users, true, new DbAssignColumn("Name", typeof(string)), new DbAssignColumn("PropertiesId", typeof(decimal)));
				m_Stations = AddPar(stations, true, new DbAssignColumn("Name", typeof(string)), new DbAssignColumn("PropertiesId", typeof(decimal)));
				m_Ports = AddPar(ports, true, new DbAssignColumn("Name", typeof(string)), new DbAssignColumn("PropertiesId", typeof(decimal)));
				m_PortTypes = AddPar(port_types, true, new DbAssignColumn("Name", typeof(string)), new DbAssignColumn("PropertiesId", typeof(decimal)));
				m_Groups = AddPar(groups, true, new DbAssignColumn("Name", typeof(string)), new DbAssignColumn("PropertiesId", typeof(decimal)));
				m_StationTypes = AddPar(station_types, true, new DbAssignColumn("Name", typeof(string)), new DbAssignColumn("PropertiesId", typeof(decimal)));
				m_UserProfiles = AddPar(user_profiles, true, new DbAssignColumn("PropertiesId", typeof(decimal)));
				m_StationProfiles = AddPar(station_profiles, true, new DbAssignColumn("PropertiesId", typeof(decimal)));
				m_Routers = AddPar(routers, true, new DbAssignColumn("Name", typeof(string)), new DbAssignColumn("DefaultDest_Type", typeof(string)), new DbAssignColumn("DefaultDest_Id", typeof(decimal)));
				m_RoutersInt = AddPar(routers_int, true, new DbAssignColumn("Dest_Type", typeof(string)), new DbAssignColumn("Dest_Id", typeof(decimal)));
				m_RoutersNumber = AddPar(routers_number, true, new DbAssignColumn("Dest_Type", typeof(string)), new DbAssignColumn("Dest_Id", typeof(decimal)));
				m_RoutersString = AddPar(routers_string, true, new DbAssignColumn("Dest_Type", typeof(string)), new DbAssignColumn("Dest_Id", typeof(decimal)));
				m_ComplexRouters = AddPar(complex_routers, true, new DbAssignColumn("DefaultDest_Type", typeof(string)), new DbAssignColumn("DefaultDest_Id", typeof(decimal)));
				m_ComplexRoutersRecords = AddPar(complex_routers_records, true, new DbAssignColumn("Dest_Type", typeof(string)), new DbAssignColumn("Dest_Id", typeof(decimal)));

				m_JumpId = id;
				m_Tree = tree;
				m_Caption = caption;
			}

			public override void SetData(SetDataEvent e)
			{
				// Clearing first makes each SetData call rebuild the tree instead of appending to
				// it. The category nodes are added before any data check, so they show even when
				// nothing is found.
				m_Tree.Nodes.Clear();
				JumpTreeClassNode node_stations = new JumpTreeClassNode("STATIONS_11");
				m_Tree.Nodes.Add(node_stations);
				JumpTreeClassNode node_ports = new JumpTreeClassNode("PORTS_0");
				m_Tree.Nodes.Add(node_ports);
				JumpTreeClassNode node_users = new JumpTreeClassNode("USERS_0");
				m_Tree.Nodes.Add(node_users);
				JumpTreeClassNode node_port_types = new JumpTreeClassNode("PORT_TYPES_0");
				m_Tree.Nodes.Add(node_port_types);
				JumpTreeClassNode node_groups = new JumpTreeClassNode("GROUPS_0");
				m_Tree.Nodes.Add(node_groups);
				JumpTreeClassNode node_station_types = new JumpTreeClassNode("STATION_TYPES_0");
				m_Tree.Nodes.Add(node_station_types);
				JumpTreeClassNode node_routers = new JumpTreeClassNode("ROUTERS_0");
				m_Tree.Nodes.Add(node_routers);
				JumpTreeClassNode node_routers_complex = new JumpTreeClassNode("DEST_COMPLEX_ROUTER");
				m_Tree.Nodes.Add(node_routers_complex);
		
				//add stations
				DataView prop_view = GetPar(m_Prop);
				// Without property data the method stops here, so the router nodes, caption and
				// ExpandAll below are skipped as well.
				if(prop_view == null)
					return;
				// For RoutersJumpParameter(false, 7) the filter is "OutDest_Type='ROUTER' AND
				// OutDest_Id=7", giving the property rows that jump to router 7.
				DataRow[] prop_rows = prop_view.Table.Select(m_JumpId.MakeSelectStr("OutDest"));
				foreach(DataRow prop_row in prop_rows)
				{
					AddNode(prop_row, m_Stations, node_stations, 1, typeof(AdminAPI.CC.Stations.StationsMain), null, null);
					DataView profile_view = GetPar(m_StationProfiles);
					if(profile_view != null)
					{
						// A station profile owning this property leads back to its station through
						// Stations_ParentTabId. It is used only when exactly one profile and one
						// station match.
						DataRow[] profile_rows = profile_view.Table.Select("PropertiesId="+prop_row["Id"].ToString());
						if(profile_rows.Length == 1)
						{
							DataView st_view = GetPar(m_Stations);
							if(st_view != null)
							{
								DataRow[] st_rows = st_view.Table.Select("Id="+profile_rows[0]["Stations_ParentTabId"].ToString());
								if(st_rows.Length == 1)
								{
									bool contains = false;
									foreach(JumpTreeNode node in  node_stations.Nodes)
									{
										// Station nodes from AddNode also hold the decimal Id as
										// m_JumpPar. So a station reached both directly and
										// through a profile is listed once.
										if(node.m_JumpPar.Equals(st_rows[0]["Id"]))
										{
											contains = true;
											break;
										}
									}
									if(!contains)
										node_stations.Nodes.Add(new JumpTreeNode((string)st_rows[0]["Name"], (decimal)st_rows[0]["Id"], 1, typeof(AdminAPI.CC.Stations.StationsMain), null));		
								}
							}									
						}
					}
					AddNode(prop_row, m_Users, node_users, 0, typeof(AdminAPI.CC.Summary.SummaryMain), null, "USER");
					DataView up_view = GetPar(m_UserProfiles);
					if(up_view != null)
					{
						DataRow[] up_rows = up_view.Table.Select("PropertiesId="+prop_row["Id"].ToString());
						if(up_rows.Length == 1)
						{
							DataView user_view = GetPar(m_Users);
							if(user_view != null)
							{
								DataRow[] user_rows = user_view.Table.Select("Id="+up_rows[0]["Users_ParentTabId"].ToString());
								if(user_rows.Length == 1)
								{
									bool contains = false;
									foreach(JumpTreeNode node in  node_users.Nodes)
									{
										// User nodes store "USER:<Id>" strings, so the check must
										// build the same string. Comparing with the bare Id would
										// never match and would add duplicates.
										if(node.m_JumpPar.Equals("USER:"+user_rows[0]["Id"].ToString()))
										{
											contains = true;
											break;
										}
									}
									if(!contains)
										node_users.Nodes.Add(new JumpTreeNode((string)user_rows[0]["Name"], "USER:"+user_rows[0]["Id"].ToString(), 0, typeof(AdminAPI.CC.Summary.SummaryMain), null));		
								}
							}									
						}
					}
					// Users and groups both open SummaryMain, and ports and port types both open
					// PortsMain. The "USER", "GROUP", "PORT" or "PORT_TYPE" prefix is the only
					// thing that tells them apart in the jump parameter.
					AddNode(prop_row, m_Ports, node_ports, 2, typeof(AdminAPI.CC.Ports.PortsMain), null, "PORT");
					AddNode(prop_row, m_Groups, node_groups, 3, typeof(AdminAPI.CC.Summary.SummaryMain), null, "GROUP");
					AddNode(prop_row, m_StationTypes, node_station_types, 1, typeof(AdminAPI.CC.StationTypes.StationTypesMain), null, null);
					AddNode(prop_row, m_PortTypes, node_port_types, 2, typeof(AdminAPI.CC.Ports.PortsMain), null, "PORT_TYPE");
				}
				{
					// Routers
					DataView r_view = GetPar(m_Routers);
					{
						if(r_view != null)
						{
							// Routers are matched on their default destination; nodes reached
							// through router records are added later by AddRouterRecordNode.
							DataRow[] r_rows = r_view.Table.Select(m_JumpId.MakeSelectStr("DefaultDest"));
							foreach(DataRow r_row in r_rows)
							{
								node_routers.Nodes.Add(new JumpTreeNode((string)r_row["Name"], (decimal)r_row["Id"], 5, typeof(AdminAPI.CC.Routers.RoutersMain), null));
							}
						}
						// ComplexRouters
						DataView r_view_complex = GetPar(m_ComplexRouters);
						if(r_view_complex != null)
						{
							DataRow[] r_row_complex = r_view_complex.Table.Select(m_JumpId.MakeSelectStr("DefaultDest"));
							foreach(DataRow r_row in r_row_complex)
							{
								node_routers_complex.Nodes.Add(new JumpTreeNode((string)r_row["Name"], (decimal)r_row["Id"], 5, typeof(AdminAPI.CC.ComplexRouters.ComplexRoutersMain), null));
							}
						}
						//Router records
						AddRouterRecordNode(m_RoutersInt, false, node_routers);
						AddRouterRecordNode(m_RoutersNumber, false, node_routers);
						AddRouterRecordNode(m_RoutersString, false, node_routers);
						AddRouterRecordNode(m_ComplexRoutersRecords, true, node_routers_complex);
						// Expanding only after all children exist shows every level at once.
						m_Tree.ExpandAll();
						// Caption
						DataRow[] caption_rows = new DataRow[0];
						// The caption is the name of the target router itself, looked up by m_Id
						// in the complex or plain router table. It is set only when exactly one
						// row matches and a label was given.
						if(m_JumpId.m_IsComplex)
						{
							if(r_view_complex != null)
								caption_rows = r_view_complex.Table.Select("Id="+m_JumpId.m_Id.ToString());
						} else {
							if(r_view != null)
								caption_rows = r_view.Table.Select("Id="+m_JumpId.m_Id.ToString());
						}
						if(caption_rows.Length == 1 && m_Caption != null)
						m_Caption.Text = caption_rows[0]["Name"].ToString();
					}
				}
			}
			/// <summary>
			/// Adds the row of the given parameter whose PropertiesId equals the property row's Id.
			/// It adds nothing when zero or several rows match. With a null jump_par the key is the
			/// decimal Id; otherwise it is a prefixed string, e.g. "PORT:12".
			/// </summary>
			private void AddNode(DataRow row, int par, JumpTreeClassNode parent_node, int image_index, System.Type type, object parameter, string jump_par)
			{
				DataView view = GetPar(par);
				if(view != null)
				{
					DataRow[] rows = view.Table.Select("PropertiesId="+row["Id"].ToString());
					if(rows.Length == 1)
					{
						if(jump_par==null)		
							parent_node.Nodes.Add(new JumpTreeNode((string)rows[0]["Name"], (decimal)rows[0]["Id"], image_index, type, parameter));
						else
							parent_node.Nodes.Add(new JumpTreeNode((string)rows[0]["Name"], jump_par+":"+rows[0]["Id"].ToString(), image_index, type, parameter));
					}
				}
			}
			/// <summary>
			/// Selects records whose Dest points at the target, looks up each record's parent
			/// through Routers_ParentTabId in the complex or plain router table, and adds that
			/// parent once. Several records of the same router therefore yield a single node.
			/// </summary>
			private void AddRouterRecordNode(int par_rec, bool is_complex, JumpTreeClassNode router_node)
			{
				DataView par_view = GetPar(par_rec);
				if(par_view != null)
				{
					DataRow[] par_rows = par_view.Table.Select(m_JumpId.MakeSelectStr("Dest"));
					foreach(DataRow par_row in par_rows)
					{
						DataView view = GetPar(is_complex?m_ComplexRouters:m_Routers);
						if(view != null)
						{
							DataRow[] rows = view.Table.Select("Id="+par_row["Routers_ParentTabId"].ToString());
							if(rows.Length == 1)
							{
								bool contains = false;
								foreach(JumpTreeNode node in  router_node.Nodes)
								{
									// Every router node holds its decimal Id as m_JumpPar, so a
									// value comparison with the row's Id finds existing entries.
									if(node.m_JumpPar.Equals(rows[0]["Id"]))
									{
										contains = true;
										break;
									}
								}
								if(!contains)
									if(is_complex)
									{
										router_node.Nodes.Add(new JumpTreeNode((string)rows[0]["Name"], (decimal)rows[0]["Id"], 5, typeof(AdminAPI.CC.ComplexRouters.ComplexRoutersMain), null));
									}
									else
									{
										router_node.Nodes.Add(new JumpTreeNode((string)rows[0]["Name"], (decimal)rows[0]["Id"], 5, typeof(AdminAPI.CC.Routers.RoutersMain), null));
									}

							}
						}
					}
				}
			}
		}
		/// <summary>
		/// A leaf that carries the key to jump with (decimal Id or "PREFIX:Id"), the view type to
		/// open and an extra parameter, which SetData always passes as null. The same image is used
		/// selected and unselected.
		/// </summary>
		public class JumpTreeNode: TreeNode
		{
			public object m_JumpPar;
			public Type m_Type;
			public object m_Par;
			public JumpTreeNode(string text, object jump_par, int image_index, Type type, object par)
			{
				m_Par = par;
				Text = text;
				m_JumpPar = jump_par;
				m_Type = type;
				ImageIndex = image_index;
				SelectedImageIndex = image_index;
			}
		}

		/// <summary>
		/// A category node that keeps its text key, so ChangeLanguage can re-read the translated
		/// caption from National.GetText whenever it is called again.
		/// </summary>
		public class JumpTreeClassNode: TreeNode, INational
		{
			private string m_Text;
			public JumpTreeClassNode(string text)
			{
				m_Text = text;
				ImageIndex = 4;
				SelectedImageIndex = 4;
				ChangeLanguage();
			}
			public void ChangeLanguage()
			{
				Text = National.GetText(m_Text);
			}
		}
		/// <summary>
		/// Identifies the router a tree is built for and whether it is a complex router.
		/// </summary>
		public class RoutersJumpParameter
		{
			public bool m_IsComplex;
			public decimal m_Id;
			public RoutersJumpParameter(bool is_complex, decimal id)
			{
				m_IsComplex = is_complex;
				m_Id = id;
			}
			/// <summary>
			/// Builds a DataTable.Select filter on the &lt;dest&gt;_Type and &lt;dest&gt;_Id
			/// columns. For example, (true, 3) with "Dest" gives "Dest_Type='COMPLEX_ROUTER' AND
			/// Dest_Id=3".
			/// </summary>
			public string MakeSelectStr(string dest)
			{
				if(m_IsComplex)
					return dest+"_Type='COMPLEX_ROUTER' AND "+dest+"_Id="+m_Id.ToString();	
				else
					return dest+"_Type='ROUTER' AND "+dest+"_Id="+m_Id.ToString();	
			}
		}
	}
}
