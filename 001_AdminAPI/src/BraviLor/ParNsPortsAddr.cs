/*
 * Grid column that shows a port's address formatted from Case, Board and Unit and sorts by
 * SortAddr; ports with no board row show empty text.
 */
using System;
using System.Data;
using CommonUtils;
using Wrapper;



namespace BraviLor
{
	public class ParNsPortsAddr : FastDataGridItem
	{
		public ParNsPortsAddr()
		{
			HeaderText = "NS_HW_ADDRESS";
			ColumnName = "SortAddr";
			Width = 100;
		}

		public override string Get(DataRow row, bool edit)
		{
			if (row["Rack"].GetType() == typeof(System.DBNull))
			{
				return "";
			}
			return BoardsDef.FormatAddress((int)(decimal)row["Case"], (int)(decimal)row["Board"], (int)(decimal)row["Unit"]);
		}
	}
}
