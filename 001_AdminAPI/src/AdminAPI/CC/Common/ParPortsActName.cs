/*
 * Grid column for the name of the virtual port detected on a physical slot.
 */
using System.Data;
using CommonUtils;

namespace AdminAPI.CC.Common
{
	//*****************************************************************************
	public class ParPortsActName : FastDataGridItem
	{
		//*****************************************************************************
		public ParPortsActName()
		{
			IsTextNational = true;
			HeaderText = "NS_HW_DET_PORT";
			ColumnName = "ActVirtName";
			Width = 120;
		}

		//*****************************************************************************
		public override string Get(DataRow row, bool edit)
		{
			// The localized none text is shown when ActVirtId holds the 4294967295 no-port marker
			// or the name is empty; the cast needs ActVirtId to be a non-null decimal.
			if((decimal)row["ActVirtId"] == 4294967295m || row["ActVirtName"].ToString() == "")
				return National.GetText("NS_HW_NONE");
			return row["ActVirtName"].ToString();
		}
	}
}
