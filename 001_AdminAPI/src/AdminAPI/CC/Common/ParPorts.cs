/*
 * Builds and maintains an in-memory port table by joining CCT_PORTS, REST_PORTS, SIP_USER_AGENTS
 * and DSS1T_CFG, plus optional station, user, live-state and GSM module tables. The constructor's
 * flags decide which source tables are requested, which columns exist and what the primary key is,
 * and m_AllOk records whether every required source table was found. SetDataView builds the rows
 * once, then exposes the default view or a filtered view. TablesChanged keeps the table current:
 * it patches single rows where it can and otherwise rebuilds everything. SetIndep fills the
 * columns shared by all modes, while the empty SetDep and FillPhys hooks are left for derived
 * classes.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Wrapper;

namespace AdminAPI.CC.Common
{
	#region ParPorts
	//*****************************************************************************
	public class ParPorts : DbNeededPar
	{
		/// <summary>
		/// Virtual mode gives one row per CCT_PORTS entry keyed by VirtId; otherwise rows are keyed
		/// by the PhysType and PhysId pair.
		/// </summary>
		protected bool m_Virt;
		protected bool m_Stations;
		/// <summary>
		/// Adds the state columns and the PS_PORT_INFO lookups; the constructor forces it off while
		/// the wrapper is not connected.
		/// </summary>
		protected bool m_States;

		protected bool m_ModuleImei;

		/// <summary>
		/// Set once SetDataView has built the rows; DisposeEvents clears it so the next SetDataView
		/// builds them again.
		/// </summary>
		protected bool m_Inited = false;

		/// <summary>
		/// Null means the table's default view; otherwise the text goes through FormatParam and is
		/// applied as a row filter.
		/// </summary>
		protected string m_Filter;

		protected DataTable m_Table;
		/// <summary>
		/// Stays false unless every source table the flags require was found; SetDataView then
		/// leaves the view null.
		/// </summary>
		protected bool m_AllOk = false;

		/// <summary>
		/// Column ordinals are captured as the columns are added; the ones for optional columns
		/// stay 0 when their flag is off, so they are only valid behind the same flag checks.
		/// </summary>
		protected int m_VirtIdPos;
		protected int m_VirtNamePos;
		protected int m_PropertiesIdPos;
		protected int m_PortTypeIdPos;
		protected int m_PortStackIdPos;
		protected int m_PhysTypePos;
		protected int m_PhysIdPos;
		protected int m_ActVirtIdPos;
		protected int m_ActVirtNamePos;
		protected int m_StackPos;

		protected int m_StatePos;
		protected int m_StateAttrPos;
		protected int m_StateInfoPos;

		protected int m_StationsPos;
		protected int m_UsersPos;

		protected int m_ModuleImeiPos;

		/// <summary>
		/// Source tables fetched through GetTable; TablesChanged matches incoming events against
		/// them by reference.
		/// </summary>
		protected DataTable m_CCT_PORTS = null;
		protected DataTable m_SIP_USER_AGENTS = null;
		protected DataTable m_DSS1T_CFG = null;
		protected DataTable m_CCT_STATIONS = null;
		protected DataTable m_CCT_USERS = null;
		protected DataTable m_PS_PORT_INFO = null;
		protected DataTable m_REST_PORTS = null;

		protected DataTable m_GSMT_INFO;

		//*****************************************************************************
		public ParPorts(DbBasicView view, bool virt, bool stations, bool states, bool imei, string filter) : base(view)
		{
			m_Virt = virt;
			m_Stations = stations;
			m_States = states;
			m_Filter = filter;

			m_ModuleImei = imei;

			// Live port states are only read while connected, so the state columns and lookups are
			// dropped otherwise.
			if(!WrapperMain.IsConnected)
				m_States = false;

			// Each source table is named with AddTab before GetTable fetches it further down.
			AddTab("CCT_PORTS", "Name", "StackId", "PropertiesId", "PortTypeId");
			AddTab("REST_PORTS", "Name", "StackId");
			AddTab("SIP_USER_AGENTS", "Type");
			AddTab("DSS1T_CFG", "DlCfg_ConfigFlags_Itf");

			if(m_Stations)
			{
				AddTab("CCT_STATIONS", "Name", "UserId", "Owner_PortId", "Contact_pInfo");
				AddTab("CCT_USERS", "Name", "InternalNumber");
			}

			if(m_States)
				AddTab("PS_PORT_INFO", "VirtAddr", "State", "StateAttr", "StateInfo");

			if(m_ModuleImei)
				AddTab("GSMT_INFO", "ModuleImei");

			m_Table = new DataTable();

			m_VirtIdPos = m_Table.Columns.Add("VirtId", typeof(decimal)).Ordinal;
			m_VirtNamePos = m_Table.Columns.Add("VirtName", typeof(string)).Ordinal;
			m_PropertiesIdPos = m_Table.Columns.Add("PropertiesId", typeof(decimal)).Ordinal;
			m_PortTypeIdPos = m_Table.Columns.Add("PortTypeId", typeof(decimal)).Ordinal;
			m_PhysTypePos = m_Table.Columns.Add("PhysType", typeof(string)).Ordinal;

			// The key decides how rows are found: a single VirtId for Rows.Find(id) in virtual
			// mode, or the (PhysType, PhysId) pair used by the PS_PORT_INFO branch of
			// TablesChanged.
			if(m_Virt)
			{
				m_Table.PrimaryKey = new DataColumn[] {m_Table.Columns[m_VirtIdPos]};
			}
			else
			{
				m_PhysIdPos = m_Table.Columns.Add("PhysId", typeof(decimal)).Ordinal;
				if(m_States)
				{
					// Only in physical mode with states: the virtual port currently detected on
					// the physical slot.
					m_ActVirtIdPos = m_Table.Columns.Add("ActVirtId", typeof(decimal)).Ordinal;
					m_ActVirtNamePos = m_Table.Columns.Add("ActVirtName", typeof(string)).Ordinal;
				}
				m_Table.PrimaryKey = new DataColumn[] {m_Table.Columns[m_PhysTypePos], m_Table.Columns[m_PhysIdPos]};
			}

			m_StackPos = m_Table.Columns.Add("Stack", typeof(StackType)).Ordinal;

			if(m_States)
			{
				m_StateAttrPos = m_Table.Columns.Add("StateAttr", typeof(string)).Ordinal;
				m_StatePos = m_Table.Columns.Add("State", typeof(string)).Ordinal;
				m_StateInfoPos = m_Table.Columns.Add("StateInfo", typeof(string)).Ordinal;
			}

			if(m_Stations)
			{
				m_StationsPos = m_Table.Columns.Add("Stations", typeof(string)).Ordinal;
				m_UsersPos = m_Table.Columns.Add("Users", typeof(string)).Ordinal;
			}

			if(m_ModuleImei)
			{
				m_ModuleImeiPos = m_Table.Columns.Add("ModuleImei", typeof(string)).Ordinal;
			}

			m_CCT_PORTS = GetTable("CCT_PORTS");
			m_SIP_USER_AGENTS = GetTable("SIP_USER_AGENTS");
			m_DSS1T_CFG = GetTable("DSS1T_CFG");
			m_CCT_STATIONS = GetTable("CCT_STATIONS");
			m_CCT_USERS = GetTable("CCT_USERS");
			m_REST_PORTS = GetTable("REST_PORTS");
			if(states)
				m_PS_PORT_INFO = GetTable("PS_PORT_INFO");

			if(m_ModuleImei)
				m_GSMT_INFO = GetTable("GSMT_INFO");

			// Because && binds tighter than ||, PS_PORT_INFO and GSMT_INFO only block m_AllOk when
			// their own flag is on.
			if(m_CCT_PORTS == null || m_SIP_USER_AGENTS == null || m_DSS1T_CFG == null || m_CCT_STATIONS == null || m_CCT_USERS == null || m_REST_PORTS == null || m_States && m_PS_PORT_INFO == null || m_ModuleImei && m_GSMT_INFO == null)
				return;

			m_AllOk = true;
		}

		//*****************************************************************************
		protected void CreateRows()
		{
			// Full rebuild, used on the first view setup, on rollback and for any change that is
			// not handled row by row.
			m_Table.Rows.Clear();

			if(m_Virt)
				FillVirt();
			else
				FillPhys();
		}

		//*****************************************************************************
		protected void FillVirt()
		{
			int virt_id = m_CCT_PORTS.Columns.IndexOf("Id");

			// Without an Id column in CCT_PORTS no rows are produced.
			if(virt_id < 0)
				return;

			foreach(DataRow vrow in m_CCT_PORTS.Rows)
			{
				// Deleted and detached rows are skipped because their current values cannot be
				// read.
				if(vrow.RowState == DataRowState.Deleted || vrow.RowState == DataRowState.Detached)
					continue;

				decimal id = (decimal)vrow[virt_id];
				// A repeated Id is skipped, since adding it would break the VirtId primary key.
				if(m_Table.Rows.Find(id) != null)
					continue;

				DataRow row = m_Table.NewRow();
				row[m_VirtIdPos] = (decimal)vrow[virt_id];
				// Every virtual row is typed PORT, so SetIndep looks it up in CCT_PORTS.
				row[m_PhysTypePos] = "PORT";
				// SetIndep fills the shared columns first; SetDep then runs as the overridable
				// hook for extra columns.
				SetIndep(row);
				SetDep(row);

				m_Table.Rows.Add(row);
			}
		}

		//*****************************************************************************
		protected virtual void FillPhys()
		{
		}

		//*****************************************************************************
		protected void FillInfo(DataRow row, DataRow info)
		{
			// Only reached when m_States is on, since the state columns exist only then; a null
			// info row writes the defaults OFF and NOT_DETECTED.
			if(info != null)
			{
				row[m_StateAttrPos] = info["StateAttr"];
				row[m_StatePos] = info["State"];
				row[m_StateInfoPos] = info["StateInfo"];

				if(!m_Virt)
				{
					row[m_ActVirtIdPos] = info["VirtAddr"];
					DataRow[] rows = null;
					// 4294967295 marks "no virtual port" and skips the lookup; for example,
					// VirtAddr 12 selects "Id=12" in CCT_PORTS and takes the first match's Name,
					// or an empty string if nothing matches.
					if((decimal)row[m_ActVirtIdPos] != 4294967295m)
						rows = m_CCT_PORTS.Select("Id=" + row[m_ActVirtIdPos].ToString());
					if(rows != null && rows.Length > 0)
						row[m_ActVirtNamePos] = rows[0]["Name"];
					else
						row[m_ActVirtNamePos] = "";
				}
			}
			else
			{
				row[m_StateAttrPos] = "OFF";
				row[m_StatePos] = "NOT_DETECTED";
				row[m_StateInfoPos] = "";

				if(!m_Virt)
				{
					// With no state row the marker value is written, and ParPortsActName shows it
					// as none.
					row[m_ActVirtIdPos] = 4294967295m;
					row[m_ActVirtNamePos] = "";
				}
			}
		}

		//*****************************************************************************
		protected void SetIndep(DataRow row)
		{
			// found records whether a source row was located; rows left unresolved get an empty
			// name and a Stack of 0 below.
			bool found = false;
			// A null VirtId or the 4294967295 marker skips all source lookups.
			if(row[m_VirtIdPos].GetType() != typeof(DBNull) && (decimal)row[m_VirtIdPos] != 4294967295m)
			{
				string virt_id = row[m_VirtIdPos].ToString();
				// PhysType picks the source table: PORT reads CCT_PORTS and RES reads REST_PORTS;
				// any other type leaves found false.
				switch(row[m_PhysTypePos].ToString())
				{
				case "PORT":
					DataRow[] port_rows = m_CCT_PORTS.Select("Id=" + virt_id);

					if(port_rows != null && port_rows.Length > 0)
					{
						found = true;
						row[m_VirtNamePos] = port_rows[0]["Name"];
						row[m_PropertiesIdPos] = port_rows[0]["PropertiesId"];
						row[m_PortTypeIdPos] = port_rows[0]["PortTypeId"];
            
						// A StackId text that is not listed leaves the stack as None.
						StackType stack = StackType.None;
						switch(port_rows[0]["StackId"].ToString())
						{
						case "CORNET": stack = StackType.Cornet; break;
						case "AVL": stack = StackType.Avl; break;
						case "ASL": stack = StackType.Asl; break;
						case "AUX": stack = StackType.Aux; break;
						case "GSM": stack = StackType.Gsm; break;
						case "SMTP": stack = StackType.Smtp; break;
						case "SMTPD": stack = StackType.Smtpd; break;
						case "DSS1":
							// DSS1 is split by the port's DSS1T_CFG row: interface E1 gives Pri,
							// and anything else, including a missing row, gives Bri.
							DataRow[] dssrows = m_DSS1T_CFG.Select("Port=" + virt_id);
							if(dssrows != null && dssrows.Length > 0 && dssrows[0]["DlCfg_ConfigFlags_Itf"].ToString() == "E1")
								stack = StackType.Pri;
							else
								stack = StackType.Bri;
							break;
						case "SIP":
							DataRow[] sprows = m_SIP_USER_AGENTS.Select("VirtAddr=" + virt_id);
							// SIP is split by the user agent row: a Type of PROXY gives SipProxy,
							// and any other type or no row gives SipGateway.
							if(sprows != null && sprows.Length > 0 && (string)sprows[0]["Type"] == "PROXY")
								stack = StackType.SipProxy;
							else
								stack = StackType.SipGateway;
							break;
						}
						row[m_StackPos] = stack;

						if(m_Stations)
						{
							// Stations become "Name (pInfo)" entries joined by ';', and their
							// users are listed once each; for example, stations S1 (a) and S2 (b)
							// with the same user U, number 100, give "S1 (a);S2 (b)" and "U
							// (100)".
							StringBuilder sb = new StringBuilder();
							StringBuilder subsb = new StringBuilder();

							DataRow[] srows = m_CCT_STATIONS.Select("Owner_PortId=" + port_rows[0]["Id"].ToString());
							foreach(DataRow srow in srows)
							{
								if(sb.Length != 0)
									sb.Append(";");

								string pinfo = "";
								// If there is no Contact_pInfo column, the parentheses are left
								// empty.
								if(srow.Table.Columns.Contains("Contact_pInfo"))
									pinfo = System.DBNull.Value.Equals(srow["Contact_pInfo"]) ? "" : srow["Contact_pInfo"].ToString();
								sb.Append(string.Format("{0} ({1})", srow["Name"].ToString(), pinfo));

								DataRow[] urows = m_CCT_USERS.Select("Id=" + srow["UserId"].ToString());
								// A user is skipped when its name already appears anywhere in the
								// text built so far.
								if(urows.Length > 0 && subsb.ToString().IndexOf(urows[0]["Name"].ToString()) < 0)
								{
									if(subsb.Length != 0)
										subsb.Append(";");
									string ynumber = System.DBNull.Value.Equals(urows[0]["InternalNumber"]) ? "" : urows[0]["InternalNumber"].ToString();
									subsb.Append(string.Format("{0} ({1})", urows[0]["Name"].ToString(), ynumber));
								}
							}

							row[m_StationsPos] = sb.ToString();
							row[m_UsersPos] = subsb.ToString();
						}

						if(m_ModuleImei)
						{
							// Takes the IMEI from the first GSMT_INFO row whose Port equals
							// VirtId; if there is none, the cell is left as it was.
							DataRow[] rows = m_GSMT_INFO.Select(string.Format("Port={0}", row[m_VirtIdPos]));
							if(rows != null && rows.Length > 0)
							{
								row[m_ModuleImeiPos] = rows[0]["ModuleImei"];
							}
						}
					}
					break;
				case "RES":
					DataRow[] rest_rows = m_REST_PORTS.Select("Id=" + virt_id);
					if(rest_rows != null && rest_rows.Length > 0)
					{
						found = true;
						row[m_VirtNamePos] = rest_rows[0]["Name"];
						// Resource ports get a PropertiesId of -1 and empty station and user
						// lists; PortTypeId is not set for them.
						row[m_PropertiesIdPos] = -1;

						StackType stack = StackType.None;
						switch(rest_rows[0]["StackId"].ToString())
						{
						case "AUX": stack = StackType.Aux; break;
						case "BIO": stack = StackType.Bio; break;
						}
						row[m_StackPos] = stack;

						if(m_Stations)
						{
							row[m_StationsPos] = "";
							row[m_UsersPos] = "";
						}
					}
					break;
				}
			}

			if(!found)
			{
				row[m_VirtNamePos] = "";
				// Unresolved rows store the numeric value 0 in the Stack column.
				row[m_StackPos] = 0;

				if(m_Stations)
				{
					row[m_StationsPos] = "";
					row[m_UsersPos] = "";
				}
			}

			// State lookup runs even for unresolved rows: by VirtAddr in virtual mode, or by
			// PhysKey_Type and PhysKey_Id in physical mode.
			if(m_States)
			{
				DataRow[] rows;
				if(m_Virt)
					rows = m_PS_PORT_INFO.Select("VirtAddr=" + row[m_VirtIdPos].ToString());
				else
					rows = m_PS_PORT_INFO.Select("PhysKey_Type='" + row[m_PhysTypePos].ToString() + "' AND PhysKey_Id=" + row[m_PhysIdPos].ToString());
				if(rows == null || rows.Length <= 0)
				{
					FillInfo(row, null);
					return;
				}
				FillInfo(row, rows[0]);
			}
		}

		//*****************************************************************************
		protected virtual void SetDep(DataRow row)
		{
		}

		//*****************************************************************************
		public override void DisposeEvents()
		{
			// Clearing m_Inited makes the next SetDataView rebuild the rows.
			m_Inited = false;
			base.DisposeEvents ();
		}
		
		//*****************************************************************************
		protected void RefreshRows(DataRow[] rows)
		{
			// Recomputes existing rows in place; a null or empty array does nothing.
			if(rows == null || rows.Length <= 0)
				return;

			foreach(DataRow row in rows)
			{
				SetIndep(row);
				SetDep(row);
			}
		}

		//*****************************************************************************
		public override void TablesChanged(ChangedEvent ch_event)
		{
			// A rollback can touch any source row, so the whole table is rebuilt.
			if(ch_event.Type == ChangedEventType.RollBack)
			{
				CreateRows();
				return;
			}

			DataTable changedTable = ch_event.Row.Table;

			// For lookup tables, and for CCT_PORTS in physical mode, the changed row's first
			// column is taken as the port id, and matching rows are refreshed; for example, id 7
			// re-runs SetIndep on rows with VirtId 7, and also on rows with ActVirtId 7 in
			// physical state mode.
			if(changedTable == m_SIP_USER_AGENTS || changedTable == m_DSS1T_CFG || (changedTable == m_CCT_PORTS && !m_Virt) || changedTable == m_REST_PORTS)
			{
				string idStr = null;

				if(ch_event.Type == ChangedEventType.Delete)
				{
					// A deleted row only has its original values; if none exist, idStr stays null
					// and the table is rebuilt.
					if(ch_event.Row.HasVersion(DataRowVersion.Original))
						idStr = ch_event.Row[0, DataRowVersion.Original].ToString();
				}
				else
				{
					idStr = ch_event.Row[0].ToString();
				}

				if(idStr != null)
				{
					DataRow[] rows = null;
					if(m_States && !m_Virt)
						rows = m_Table.Select("VirtId=" + idStr + " OR ActVirtId=" + idStr);
					else
						rows = m_Table.Select("VirtId=" + idStr);
					RefreshRows(rows);
					return;
				}

				CreateRows();
				return;
			}

			// CCT_PORTS in virtual mode is patched one row at a time; the original Id is
			// preferred, so a row whose Id changed is still found under its old key.
			if(changedTable == m_CCT_PORTS)
			{
				decimal id = -1;
				bool idFound = true;
				if(ch_event.Row.HasVersion(DataRowVersion.Original))
					id = (decimal)ch_event.Row["Id", DataRowVersion.Original];
				else if(ch_event.Row.HasVersion(DataRowVersion.Current))
					id = (decimal)ch_event.Row["Id"];
				else
					idFound = false;

				if(idFound)
				{
					DataRow row = m_Table.Rows.Find(id);

					switch(ch_event.Type)
					{
					case ChangedEventType.Add:
						if(row == null)
						{
							row = m_Table.NewRow();
							row[m_VirtIdPos] = id;
							row[m_PhysTypePos] = "PORT";
							SetIndep(row);
							SetDep(row);
							m_Table.Rows.Add(row);
						}
						return;
					case ChangedEventType.Delete:
						if(row != null)
						{
							// AcceptChanges removes the deleted row from m_Table at once, but it
							// also commits every other pending change in that table.
							row.Delete();
							m_Table.AcceptChanges();
						}
						return;
					case ChangedEventType.Change:
						if(row != null)
						{
							SetIndep(row);
							SetDep(row);
						}
						return;
					}
				}
			}

			// Physical mode finds the row by its original physical key; when the source row has no
			// current version, FillInfo writes the not-detected defaults.
			if(changedTable == m_PS_PORT_INFO && !m_Virt)
			{
				if(ch_event.Row.HasVersion(DataRowVersion.Original))
				{
					DataRow row = m_Table.Rows.Find(new object[] {ch_event.Row["PhysKey_Type", DataRowVersion.Original], ch_event.Row["PhysKey_Id", DataRowVersion.Original]});
					if(row != null)
						FillInfo(row, ch_event.Row.HasVersion(DataRowVersion.Current) ? ch_event.Row : null);
					return;
				}
				if(ch_event.Row.HasVersion(DataRowVersion.Current))
				{
					DataRow row = m_Table.Rows.Find(new object[] {ch_event.Row["PhysKey_Type", DataRowVersion.Current], ch_event.Row["PhysKey_Id", DataRowVersion.Current]});
					if(row != null)
						FillInfo(row, ch_event.Row);
					return;
				}
			}

			// Every event that no branch above handled ends in a full rebuild.
			CreateRows();
		}

		//*****************************************************************************
		protected override void SetDataView()
		{
			// Missing source tables leave no view at all.
			if(!m_AllOk)
			{
				m_DataView = null;
				return;
			}

			if(!m_Inited)
			{
				CreateRows();
				m_Inited = true;
			}

			if(m_Filter == null)
			{
				m_DataView = m_Table.DefaultView;
			}
			else
			{
				// The filter is passed through FormatParam and then applied to current rows only;
				// SetEvents runs after the view is in place.
				string filter = FormatParam(m_Filter);
				m_DataView = new DataView(m_Table, filter, "", DataViewRowState.CurrentRows);
			}
			SetEvents();
		}
	}
	#endregion
}
