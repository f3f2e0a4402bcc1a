/*
 * Merges live IPv4 routes and persistent routes into one table keyed by destination, mask, next
 * hop and interface address. Ok marks a row found in the live routes and Persistent marks a row
 * found in the persistent routes. Each row also gets a LAN label taken from NET_INTERFACES. Refill
 * clears both flags, marks or adds rows from each source, and then drops rows that neither source
 * still holds. It runs when the data view is built and on every table change, so rows carry over
 * between refills and only their flags and membership change.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using Wrapper;

using CommonUtils;

namespace AdminAPI.Net.Routes
{
	/// <summary>
	/// Common parameter for view for aggregating NET_IP4_ROUTES, NET_IP4_PERSISTENT_ROUTES and
	/// NET_INTERFACES tables.
	/// </summary>
	public class NetIp4RoutesPar: DbNeededPar
	{
		private DbDataTable m_Table;
		private DbDataTable m_NetIp4Routes;
		private DbDataTable m_NetIp4PersistentRoutes;
		private DbDataTable m_NetInerfaces;
		/// <summary>
		/// True only in Online or OfflineConnected mode; it decides whether NET_IP4_ROUTES is
		/// requested and read at all.
		/// </summary>
		private bool m_Routes;

		public NetIp4RoutesPar(DbBasicView view)
			: base(view)
		{
			m_Routes = WrapperMain.Mode == DbMode.Online || WrapperMain.Mode == DbMode.OfflineConnected;
			if (m_Routes)
			{
				AddTab("NET_IP4_ROUTES", new string[] {"Key_Destination", "Key_Mask", "Key_NextHop", "Key_ItfAddr", "Metric", "Age", "Protocol", "Type"});
			}
			AddTab("NET_IP4_PERSISTENT_ROUTES", new string[] {"Key_Destination", "Key_Mask", "Key_NextHop", "Key_ItfAddr", "Metric", "Age", "Protocol", "Type"});
			AddTab("NET_INTERFACES", new string[] {"VirtAddr", "Role", "Address"});

			this.m_Table = new DbDataTable();
			m_Table.Columns.Add("Persistent", typeof(bool));
			m_Table.Columns.Add("Ok", typeof(bool));
			m_Table.Columns.Add("Key_Destination", typeof(decimal));
			m_Table.Columns.Add("Key_Mask", typeof(decimal));
			m_Table.Columns.Add("Key_NextHop", typeof(decimal));
			m_Table.Columns.Add("Key_ItfAddr", typeof(decimal));
			m_Table.Columns.Add("NetInterface", typeof(string));

			if (m_Routes)
			{
				this.m_NetIp4Routes = this.GetTable("NET_IP4_ROUTES");
			}
			this.m_NetIp4PersistentRoutes = this.GetTable("NET_IP4_PERSISTENT_ROUTES");
			this.m_NetInerfaces = this.GetTable("NET_INTERFACES");
		}

		protected override void SetDataView()
		{
			// Ascending sort puts rows with Persistent false before those with true, and orders
			// each group by destination.
			m_DataView = new DataView(m_Table, null, "Persistent,Key_Destination", DataViewRowState.CurrentRows);
			SetEvents();
			Refill();
		}

		public void Refill()
		{
			// Flags are cleared first so a route that left a source loses its flag instead of
			// keeping a stale true.
			foreach (DataRow r in m_Table.Rows)
			{
				r["Ok"] = false;
				r["Persistent"] = false;
			}
			if (m_Routes)
			{
				FillRoutes();
			}
			FillPersistentRoutes();
			// Runs last, after both sources have marked their rows again.
			RemoveZombies();
		}

		public override void TablesChanged(ChangedEvent ch_event)
		{
			Refill();
		}

		private void CreateRow(DataRow row, bool ok, bool persistent)
		{
			decimal ItfAddr = (decimal) row["Key_ItfAddr"];
			// Looks up the interface whose VirtAddr equals the route's interface address; with no
			// match the name stays empty.
			DataRow[] ifrows = m_NetInerfaces.Select($"VirtAddr={ItfAddr}");
			string itfName = "";
			if (ifrows.Length > 0)
			{
				itfName = $"LAN ({FastDataGridIpAddr.GetIpAddress((byte[])ifrows[0]["Address"])})";
			}
			m_Table.Rows.Add(persistent, ok, row["Key_Destination"], row["Key_Mask"], row["Key_NextHop"], (decimal)row["Key_ItfAddr"], itfName);
		}

		private void FillPersistentRoutes()
		{
			if (m_NetIp4PersistentRoutes != null)
			{
				foreach (DataRow row in m_NetIp4PersistentRoutes.Rows)
				{
					if (row.RowState != DataRowState.Deleted && row.RowState != DataRowState.Detached)
					{
						// Matches on all four key columns, and only the first match is updated.
						IEnumerable<DataRow> rows = from r in m_Table.AsEnumerable()
						where r.Field<decimal>("Key_Destination") == (decimal)row["Key_Destination"] &&
						r.Field<decimal>("Key_Mask") == (decimal)row["Key_Mask"] &&
						r.Field<decimal>("Key_NextHop") == (decimal)row["Key_NextHop"] &&
						r.Field<decimal>("Key_ItfAddr") == (decimal)row["Key_ItfAddr"]
						select r;
						DataRow[] dataRows = rows.ToArray();
						if (dataRows == null || dataRows.Length == 0)
						{
							// A route found only in the persistent table gets Ok false and
							// Persistent true.
							CreateRow(row, false, true);
						}
						else
						{
							dataRows[0]["Persistent"] = true;
						}
					}
				}
			}
		}

		private void FillRoutes()
		{
			if (m_NetIp4Routes != null)
			{
				foreach (DataRow row in m_NetIp4Routes.Rows)
				{
					if (row.RowState != DataRowState.Deleted && row.RowState != DataRowState.Detached)
					{
						IEnumerable<DataRow> rows = from r in m_Table.AsEnumerable()
							where r.Field<decimal>("Key_Destination") == (decimal)row["Key_Destination"] &&
							r.Field<decimal>("Key_Mask") == (decimal)row["Key_Mask"] &&
							r.Field<decimal>("Key_NextHop") == (decimal)row["Key_NextHop"] &&
							r.Field<decimal>("Key_ItfAddr") == (decimal)row["Key_ItfAddr"]
							select r;
						DataRow[] dataRows = rows.ToArray();
						if (dataRows == null || dataRows.Length == 0)
						{
							// A live route not yet in the table gets Ok true and Persistent false.
							CreateRow(row, true, false);
						}
						else
						{
							dataRows[0]["Ok"] = true;
						}
					}
				}
			}
		}

		private void RemoveZombies()
		{
			// Walks backwards so removing a row does not shift the rows still to be visited.
			for (int i = m_Table.Rows.Count - 1; i >= 0; i--)
			{
				DataRow row = m_Table.Rows[i];
				bool remove = false;
				// A row stays if the persistent table still has a current row with the same four
				// keys.
				DataRow[] persistentRows = m_NetIp4PersistentRoutes == null ? new DataRow[0] : m_NetIp4PersistentRoutes.Select($"Key_Destination={row["Key_Destination"]} AND Key_Mask={row["Key_Mask"]} AND Key_NextHop={row["Key_NextHop"]} AND Key_ItfAddr={row["Key_ItfAddr"]}", null, DataViewRowState.CurrentRows);
				remove = persistentRows.Length == 0;
				if (remove)
				{
					// Without live routes the persistent table alone decides; with them, a row
					// goes only when both sources lack it.
					if (m_Routes)
					{
						DataRow[] rows = m_NetIp4Routes.Select($"Key_Destination={row["Key_Destination"]} AND Key_Mask={row["Key_Mask"]} AND Key_NextHop={row["Key_NextHop"]} AND Key_ItfAddr={row["Key_ItfAddr"]}", null, DataViewRowState.CurrentRows);
						remove = rows.Length == 0;
						if (remove)
						{
							m_Table.Rows.Remove(row);
						}
					}
					else
					{ 
						m_Table.Rows.Remove(row);
					}
				}
			}
		}
	}
}
