/*
 * Grid column that shows a port's VirtName as its display name.
 */
using System.Data;
using CommonUtils;

namespace AdminAPI.CC.Common
{
	//*****************************************************************************
	public class ParPortsName : FastDataGridItem
	{
		//*****************************************************************************
		public ParPortsName()
		{
			IsTextNational = true;
			HeaderText = "NS_HW_PORT";
			ColumnName = "VirtName";
			Width = 120;
		}

		//*****************************************************************************
		public override string Get(DataRow row, bool edit)
		{
			// A Stack value whose text is UNMAPPED shows the localized unconnected text instead of
			// the name.
			if(row["Stack"].ToString() == "UNMAPPED")
			{
				return National.GetText("NS_HW_UNCONNECTED");
			}
			return row["VirtName"].ToString();
		}
	}
}
