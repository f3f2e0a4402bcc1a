using System.Data;
using Wrapper;
using CommonUtils;
using AdminAPI.CC.Add;

namespace BraviLor
{
	/// <summary>
	/// Virtual address / name pairs for NS
	/// </summary>
	public class NsPortNameDep : AdminAPI.CC.Add.PortNameDep
	{
		/// <summary>
		/// Cache necessary tables
		/// </summary>
		public override void CacheTables(DbAccessor accessor)
		{
			// Only the key columns that GetAddress reads are cached.
			accessor.ReadColumns("NS_BOARD_CFG", "Key_Rack,Key_Case,Key_Board,Type");
			accessor.ReadColumns("NS_PORT_CFG", "Key_Board,Key_Unit,VirtAddr");
		}

		/// <summary>
		/// Returns the board row (NS_BOARD_CFG) holding the port of the virtual address, null when
		/// none; port_row is its NS_PORT_CFG row.
		/// </summary>
		public DataRow GetBoard(DbAccessor accessor, decimal port, out DataRow port_row)
		{
			port_row = null;
			DataTable ports = accessor.GetTable("NS_PORT_CFG");
			DataTable boards = accessor.GetTable("NS_BOARD_CFG");
			if (ports == null || boards == null)
				return null;
			DataRow[] rows = ports.Select("VirtAddr=" + port.ToString());
			if (rows.Length == 0)
				return null;
			port_row = rows[0];
			rows = boards.Select("Id=" + rows[0]["Key_Board"].ToString());
			return rows.Length == 0 ? null : rows[0];
		}

		/// <summary>
		/// Returns address (case-board-unit) from virtual address
		/// </summary>
		public override string GetAddress(DbAccessor accessor, decimal port)
		{
			DataTable t = accessor.GetTable("NS_PORT_CFG");
			if (t == null)
			{
				// A missing table or a missing match gives null, not an empty address.
				return null;
			}
			// The first port with this virtual address is used, and its Key_Board is then matched
			// against the board Id.
			DataRow[] rows = t.Select("VirtAddr=" + port.ToString());
			if (rows == null || rows.Length <= 0)
			{
				return null;
			}
			decimal key = (decimal)rows[0]["Key_Board"];
			decimal unit = (decimal)rows[0]["Key_Unit"];

			t = accessor.GetTable("NS_BOARD_CFG");
			if (t == null)
			{
				return null;
			}
			rows = t.Select("Id=" + key.ToString());
			if (rows == null || rows.Length <= 0)
			{
				return null;
			}

			// Same case-board-unit format as the ports grid, so both show identical text for a
			// port.
			return BoardsDef.FormatAddress((int)(decimal)rows[0]["Key_Case"], (int)(decimal)rows[0]["Key_Board"], (int)unit);
		}
	}
}
