/*
 * Keeps the PollTout column of a view parameter in step with an added NotTimed flag whenever data
 * is set. Rows whose flag is false get a zero timeout. Rows whose flag is true but whose timeout
 * is still zero get a default of 2500.
 */
using System.Data;
using System.Windows.Forms;
using Wrapper;

namespace AdminAPI.Net
{
	//------------------------------------------------------------------------------

	public class AssignTimeout : DbAssignCommon
	{
		/// <summary>
		/// Index returned by AddPar, used by SetData to fetch this parameter's DataView.
		/// </summary>
		private int m_Par;
		
		//------------------------------------------------------------------------------

		public AssignTimeout(DbBasicView view, int par) : base(view)
		{
			// Přidání parametru s doplňkovým sloupcem NotTimed
			m_Par = AddPar(par, true,
				new DbAssignColumn("NotTimed", typeof(bool)));
		}

		//------------------------------------------------------------------------------
		// Nastavení dat

		public override void SetData(SetDataEvent e)
		{
			DataView src = GetPar(m_Par);
			if (src == null)
				return;

			// Select() with no filter walks every row of the underlying table, not only the rows
			// the view shows.
			DataRow[] rows = src.Table.Select();
			foreach (DataRow row in rows)
			{
				if (!(bool)row["NotTimed"])
				{
					// Bez časování je timeout nulový
					row["PollTout"] = 0M;
					row.EndEdit();
					continue;
				}
				
				// Nastavujeme defaultní hodnotu
				if ((decimal)row["PollTout"] == 0)
				{
					row["PollTout"] = 2500M;
					row.EndEdit();
				}
			}
		}
	}
}
