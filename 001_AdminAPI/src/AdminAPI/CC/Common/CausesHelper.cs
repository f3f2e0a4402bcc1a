/*
 * Helper routines for cause values. Built-in causes come from the CP_CAUSE_ENUM enumeration, while
 * user causes are names of the form USER_ plus two digits, stored in the CauseValue column of the
 * CCT_USER_CAUSES table. The helpers find the next id above those in the enum, pick the lowest
 * unused one, and register fillers for cause lists.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CommonUtils;
using Wrapper;

namespace AdminAPI.CC.Common
{
public static class CausesHelper
    {
        public static int AddParams(Wrapper.DbBasicView view)
        {
	    return view.AddNeededPar("CCT_USER_CAUSES", "", "");
        }
	
	/// <summary>
	/// Returns one more than the highest user id named in the enum. Ids of zero or below are
	/// ignored, so with no user entries the result is 0; USER_03 and USER_07 give 8.
	/// </summary>
	public static int GetMaxUserCauseId()
	{
	    int id = -1;
	    
	    DbEnum causes = DbMain.GetEnumByName("CP_CAUSE_ENUM");
	    if (causes == null)
	    {
	        return 0;
	    }
	    
	    foreach (DbEnumItem myItem in causes.GetItems())
	    {
	        int temp_id = GetUserCauseId(myItem.Name);
		
		if (temp_id <= 0)
		    continue;
	        if (temp_id > id)
	        {
    	            id = temp_id;
                }
	    }
	    return(id + 1);
	}
	
	/// <summary>
	/// Reads the two characters after USER_ as the id, so USER_07 gives 7; any other name, or
	/// digits that do not parse, gives -1.
	/// </summary>
	public static int GetUserCauseId(string value)
	{
	    if (value.StartsWith("USER_") == true)
	    {
	        try {
		    return Int32.Parse(value.Substring(5, 2));
	        } catch {}
        }
	    
	    return (-1);
	}
	
	public static string GetFreeUserCauseId(DbAccessor acc)
	{
	    int i, newid, userid;
	    bool[] bitmap;
	    
	    Wrapper.DbDataTable table = acc.GetTable("CCT_USER_CAUSES");
	    if (table == null)
            {
                return null;
            }
            
	    int pos = table.Columns.IndexOf("CauseValue");
	    if (pos < 0)
	    {
		return null;
	    }
	    
	    newid = GetMaxUserCauseId();
	    if (newid <= 0)
	    {
		return null;
	    }
            
	    // Slots 0 to newid-1 start free, and each live row marks its id taken. With newid 8 and
	    // rows USER_00 and USER_01, the result is USER_02.
	    bitmap = new bool[newid];
	    
	    for (i = 0; i < newid; i +=1)
	    {
	        bitmap[i] = true;
	    }
	    
	    foreach (DataRow row in table.Rows)
	    {
                if (row.RowState == DataRowState.Deleted)
		    continue;
	        
	        userid = GetUserCauseId(row[pos].ToString());
		if (userid < 0 || userid >= newid)
	        {
		    continue;
		}
        	bitmap[userid] = false;
	    }
	    
	    for (userid = 0; userid < newid; userid += 1)
	    {
		if (bitmap[userid] == true)
		{
		    if (userid > 9)
		    {
		        return "USER_" + userid;
		    }
		    return "USER_0" + userid;
		}
	    }
	    
	    return null;
	}
	
	/// <summary>
	/// Adds the built-in causes as localized constant entries, then the user causes from view par.
	/// NONE and ANY_OTHER are added only when a caption is given for them, and enum names that are
	/// user ids are left out because those come from the table.
	/// </summary>
	public static void AddCauseFiller(int par, DbAssignEnum en, string any_other, string none)
	{
	    string text;
	    
	    DbEnum causes = DbMain.GetEnumByName("CP_CAUSE_ENUM");
	    if (causes == null)
	    {
	        return;
	    }
	    
	    foreach (DbEnumItem myItem in causes.GetItems())
	    {
	        text = myItem.Name;
		
		if (text == "NONE")
		{
		    if (none != null)
		    {
		        en.AddConstFiller(text,
			    none, true);
		    }
		}
		else if (text == "ANY_OTHER")
		{
		    if (any_other != null)
		    {
		        en.AddConstFiller(text,
			    any_other, true);
		    }
		}
		else if (GetUserCauseId(text) < 0)
		{
		    en.AddConstFiller(text,
			"CAUSE_" + text, true);
		}
	    }
	    
	    en.AddParFiller(par, "CauseValue", "Name");
	}
    }
}
