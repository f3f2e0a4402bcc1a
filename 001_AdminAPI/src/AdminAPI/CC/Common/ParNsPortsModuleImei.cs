/*
 * Grid column that shows a port row's ModuleImei text, with a database null or an empty value
 * shown as an empty string; the constructor sets its header key, column name and width.
 */
using System.Data;
using CommonUtils;

namespace AdminAPI.CC.Common
{
	//*****************************************************************************
	public class ParNsPortsModuleImei : FastDataGridItem  
	{
		//*****************************************************************************
		public ParNsPortsModuleImei()
		{
			IsTextNational = true;
			HeaderText = "NS_HW_MODULE_IMEI";
			ColumnName = "ModuleImei";
			Width = 120;
		}

		//*****************************************************************************
		public override string Get(DataRow row, bool edit)
		{
			// The null test must come first, because the string cast below throws on DBNull.
			if(row["ModuleImei"].GetType() == typeof(System.DBNull))
				return "";

			if((string)row["ModuleImei"] == "")
				return "";

			return (string)row["ModuleImei"];
		}
	}
}
