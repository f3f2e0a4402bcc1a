/*
 * Builds a table of physical NS ports and fills each row's rack, case, board, unit, board type and
 * optional serial and MAC from the NS port, board and board detail tables. The constructor adds
 * these columns and caches the source tables, FillPhys adds one row per physical port, SetDep
 * fills a row's hardware columns, and TablesChanged keeps rows in step with NS_PORT_CFG edits.
 */
using System;
using System.Data;
using AdminAPI.CC.Common;
using Wrapper;



namespace BraviLor
{
	/// <summary>
	/// Ports list
	/// </summary>
	public class ParNsPorts : ParPorts
	{
		//---------------------------	

		protected DataTable m_NS_BOARD_CFG;
		protected DataTable m_NS_PORT_CFG;
		protected DataTable m_NS_BOARD_DET;
		protected int m_SortAddrPos;
		protected int m_RackPos;
		protected int m_CasePos;
		protected int m_BoardPos;
		protected int m_UnitPos;
		protected int m_SerialNumPos;
		protected int m_MacAddrPos;
		protected int m_BoardTypePos;
		protected bool m_SerNum;
		protected bool m_MacAddr;
		//---------------------------	

		public ParNsPorts(DbBasicView view, bool virt, bool stations, bool states, string filter)
			: this(view, virt, stations, states, false, false, false, filter)
		{
		}

		public ParNsPorts(DbBasicView view, bool virt, bool stations, bool states, bool mac, bool serial, bool imei, string filter)
			: base(view, virt, stations, states, imei, filter)
		{
			AddTab("NS_BOARD_CFG", "Key_Rack", "Key_Case", "Key_Board", "Type", "Subtype");
			AddTab("NS_PORT_CFG", "Key_Board", "Key_Unit", "VirtAddr");
			m_SerNum	= serial;
			m_MacAddr	= mac;
			if (m_SerNum)
			{
				AddTab("NS_BOARD_DET", "Serial");
			}
			if (m_MacAddr)
			{
				AddTab("NS_BOARD_DET", "MacAddr");
			}

			// Ordinals are cached so SetDep writes by position; the serial and MAC ordinals are
			// set only when their flag is on, and SetDep checks the same flags before using them.
			m_SortAddrPos	= m_Table.Columns.Add("SortAddr", typeof(decimal)).Ordinal;
			m_RackPos		= m_Table.Columns.Add("Rack", typeof(decimal)).Ordinal;
			m_CasePos		= m_Table.Columns.Add("Case", typeof(decimal)).Ordinal;
			m_BoardPos		= m_Table.Columns.Add("Board", typeof(decimal)).Ordinal;
			m_UnitPos		= m_Table.Columns.Add("Unit", typeof(decimal)).Ordinal;
			m_BoardTypePos	= m_Table.Columns.Add("BoardType", typeof(string)).Ordinal;
			if (m_SerNum)
			{
				m_SerialNumPos = m_Table.Columns.Add("Serial", typeof(string)).Ordinal;
			}
			if (m_MacAddr)
			{
				m_MacAddrPos = m_Table.Columns.Add("MacAddr", typeof(byte[])).Ordinal;
			}

			m_NS_BOARD_CFG = GetTable("NS_BOARD_CFG");
			m_NS_PORT_CFG = GetTable("NS_PORT_CFG");
			if(m_SerNum || m_MacAddr)
			{
				m_NS_BOARD_DET = GetTable("NS_BOARD_DET");
			}
			// A missing port or board table, or a missing detail table when serial or MAC was
			// asked for, marks the list unusable through m_AllOk.
			if (m_NS_BOARD_CFG == null ||
				m_NS_PORT_CFG == null ||
				((m_SerNum || m_MacAddr) && m_NS_BOARD_DET == null))
			{
				m_AllOk = false;
			}
		}

		/// <summary>
		/// Fill table physical ports
		/// </summary>
		protected override void FillPhys()
		{
			DataRow row;

			// If NS_PORT_CFG lacks the physical key columns or VirtAddr, no physical rows are
			// added.
			int phys_key_id_pos = m_NS_PORT_CFG.Columns.IndexOf("PhysKey_Id");
			int phys_type_pos = m_NS_PORT_CFG.Columns.IndexOf("PhysKey_Type");
			int virt_pos = m_NS_PORT_CFG.Columns.IndexOf("VirtAddr");
			if (phys_key_id_pos < 0 || phys_type_pos < 0 || virt_pos < 0)
			{
				return;
			}

			foreach (DataRow r in m_NS_PORT_CFG.Rows)
			{
				// Reading a deleted row's current values would throw, so such rows are skipped.
				if (r.RowState == DataRowState.Deleted || r.RowState == DataRowState.Detached)
				{
					continue;
				}

				string phys_type = r[phys_type_pos].ToString();
				decimal phys_id = (decimal)r[phys_key_id_pos];

				// m_Table is looked up by the (type, id) pair, so a second port row with the same
				// physical key adds nothing.
				if (m_Table.Rows.Find(new object[] { phys_type, phys_id }) == null)
				{
					row = m_Table.NewRow();

					row[m_PhysTypePos] = phys_type;
					row[m_PhysIdPos] = phys_id;
					row[m_VirtIdPos] = (decimal)r[virt_pos];

					SetIndep(row);
					SetDep(row);
					m_Table.Rows.Add(row);
				}
			}
		}

		/// <summary>
		/// Set dependent columns (address)
		/// </summary>
		protected override void SetDep(DataRow row)
	    {
			DataRow[] port = null;
			// A virtual id equal to uint.MaxValue gets no lookup, so the row's hardware columns
			// stay null.
			if (m_Virt == true) 
			{
				if ((decimal)row[m_VirtIdPos] != uint.MaxValue)
				{
					port = m_NS_PORT_CFG.Select("VirtAddr=" + row[m_VirtIdPos]);
				}
			}
			else 
			{
				port = m_NS_PORT_CFG.Select("PhysKey_Type='" + row[m_PhysTypePos] + "' AND PhysKey_Id=" + row[m_PhysIdPos]);
			}

			if (port == null || port.Length <= 0)
			{
				return;
			}

			// When no board Id matches the port's Key_Board, the hardware columns stay null and
			// the grid items show them as empty.
			DataRow[] boards = m_NS_BOARD_CFG.Select("Id=" + port[0]["Key_Board"]);
			if (boards.Length > 0)
			{
				decimal rack = (decimal)boards[0]["Key_Rack"];
				decimal _case = (decimal)boards[0]["Key_Case"];
				decimal board = (decimal)boards[0]["Key_Board"];
				decimal unit = (decimal)port[0]["Key_Unit"];
				row[m_RackPos] = rack;
				row[m_CasePos] = _case;
				row[m_BoardPos] = board;
				row[m_UnitPos] = unit;
				// One byte per level below rack: rack 1, case 2, board 3, unit 4 gives 16777216 +
				// 131072 + 768 + 4 = 16909060; this keeps address order while case, board and unit
				// stay below 256.
				row[m_SortAddrPos] = rack * 0x1000000 + _case * 0x10000 + board * 0x100 + unit;

				BoardDef bd = BoardsDef.GetBoard(this, boards[0]["Type"].ToString(), (decimal)boards[0]["Subtype"]);
				
				if(bd == null)
				{
					row[m_BoardTypePos] = "UNKNOWN";
				}
				else
				{
					row[m_BoardTypePos] = bd.Type.ToString().ToUpper();
				}

				if (m_SerNum || m_MacAddr)
				{
					// Detail rows are matched by rack, case and board, so all ports of one board
					// share its serial and MAC; with no match these stay null.
					string boardFilter = string.Format("Key_Rack={0} AND Key_Case={1} AND Key_Board={2}",(decimal)boards[0]["Key_Rack"], (decimal)boards[0]["Key_Case"], (decimal)boards[0]["Key_Board"]);
					DataRow[] cfg_rows = m_NS_BOARD_DET.Select(boardFilter);
					if (cfg_rows != null && cfg_rows.Length > 0)
					{
						if (m_MacAddr)
						{
							row[m_MacAddrPos] = cfg_rows[0]["MacAddr"];
						}

						if (m_SerNum)
						{
							row[m_SerialNumPos] = cfg_rows[0]["Serial"];
						}
					}
				}
			}
		}

		/// <summary>
		/// Notification about the table changing
		/// </summary>
		public override void TablesChanged(ChangedEvent ch_event)
		{
			// Board table changes, and port table changes in virtual mode, go to the base class
			// only.
			if (ch_event.Row.Table == m_NS_BOARD_CFG)
			{
			}
			else if (ch_event.Row.Table == m_NS_PORT_CFG)
			{
				if (m_Virt == true)
				{
					//VirtAddr, no change
				}
				else 
				{
					DataRow row;

					string phys_type = "";
					decimal phys_id = -1;
					// The original version is preferred so the row is found by its key before the
					// edit; deleted rows have only that version, new rows only the current one.
					if (ch_event.Row.HasVersion(DataRowVersion.Original))
					{
						phys_type = ch_event.Row["PhysKey_Type", DataRowVersion.Original].ToString();
						phys_id = (decimal)ch_event.Row["PhysKey_Id", DataRowVersion.Original];
					}
					else if (ch_event.Row.HasVersion(DataRowVersion.Current))
					{
						phys_type = ch_event.Row["PhysKey_Type"].ToString();
						phys_id = (decimal)ch_event.Row["PhysKey_Id"];
					}
					else
					{
						base.TablesChanged(ch_event);
						return;
					}

					row = m_Table.Rows.Find(new object[] { phys_type, phys_id });

					// Add, Delete and Change return here without calling the base; other event
					// types fall through to it.
					switch (ch_event.Type)
					{
						case ChangedEventType.Add:
						{
							if (row == null)
							{
								row = m_Table.NewRow();

								row[m_PhysTypePos] = phys_type;
								row[m_PhysIdPos] = phys_id;
								row[m_VirtIdPos] = (decimal)ch_event.Row["VirtAddr"];

								SetIndep(row);
								SetDep(row);
								m_Table.Rows.Add(row);
							}

							return;
						}
						case ChangedEventType.Delete:
						{
							if (row != null)
							{
								row.Delete();
								// Committing at once removes the deleted row from m_Table.
								m_Table.AcceptChanges();
							}

							return;
						}
						case ChangedEventType.Change:
						{
							if (row != null)
							{
								row[m_VirtIdPos] = ch_event.Row["VirtAddr"];

								SetIndep(row);
								SetDep(row);
							}

							return;
						}
					}
				}
			}

			base.TablesChanged(ch_event);
			
		}

	}
}
