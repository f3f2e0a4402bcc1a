/*
 * Builds the display text for a grid row's final destination. If the row has a user assigned, the
 * text names that user, looked up by id in the users view that the grid supplies for the stored
 * column index. Otherwise the text is built from the row's scheme, type and info columns. Any
 * missing or wrongly typed column, empty value or failed lookup gives the localized "none" text.
 */
using System;
using System.Data;
using CommonUtils;
using Wrapper;
namespace AdminAPI.CC.ACRouters
{
	/// <summary>
	/// Summary description for ACFinalDest.
	/// </summary>
	public class ACFinalDest : FastDataGridItem
	{
	    /// <summary>
	    /// Final destination target column constructor
	    /// </summary>
	    /// <param name="grid">Grid with users</param>
	    /// <param name="users">Users field index in grid</param>
	    public ACFinalDest(DbAssignFastDataGrid grid, int users)
		{
		    m_Grid = grid;
		    m_Users = users;
		}
#region Iface
	    /// <summary>
	    /// Gets string to represent final destimation target in the row
	    /// </summary>
	    /// <param name="row">Row to get</param>
	    /// <param name="edit">Edit or view mode flag (true = edit)</param>
	    /// <returns>String with text</returns>
	    public override string Get(DataRow row, bool edit)
	    {
		string temp, type;
		DataView users;
		int target, scheme, info;
		DataRow[] found;
		decimal user_id;
		int userid_ndx = row.Table.Columns.IndexOf("UserId");
		// UserId must exist and be decimal, or the cast on the next line would throw.
		if(userid_ndx < 0 || row.Table.Columns[userid_ndx].DataType != typeof(decimal)) return National.GetText("COMMON_NONE");
		user_id = (decimal)row["UserId"];
		// A UserId of -1 means no user, so the code falls through to the target columns.
		if(user_id != -1.0m)
		{
		    users = m_Grid.GetNeededPar(m_Users);
		    if(users == null) return National.GetText("COMMON_NONE");
		    if(users.Table.Columns.IndexOf("Id") < 0 || users.Table.Columns.IndexOf("Name") < 0) return National.GetText("COMMON_NONE");
		    // The filter is built from the id, e.g. 17 gives "Id=17", and only the first matching
		    // row is used.
		    found = users.Table.Select("Id=" + user_id.ToString());
		    if(found == null || found.Length < 1) return National.GetText("COMMON_NONE");
		    return(National.GetText("USERS_0") + " '" + found[0]["Name"].ToString() + "'");
		}
		scheme = row.Table.Columns.IndexOf("Cpn_Attr_Scheme");
		target = row.Table.Columns.IndexOf("Cpn_Attr_Type");
		info = row.Table.Columns.IndexOf("Cpn_pInfo");
		if(scheme < 0 || target < 0 || info < 0 || row.Table.Columns[scheme].DataType != typeof(string) || row.Table.Columns[target].DataType != typeof(string) || row.Table.Columns[info].DataType != typeof(string))
		    return National.GetText("COMMON_NONE");
		temp = row[info].ToString();
		// An empty info value means there is no target, whatever the scheme is.
		if(temp == "") return National.GetText("COMMON_NONE");
		temp = null;
		switch(type = row[scheme].ToString())
		{
		    case "URL":
			temp = National.GetText("COMMON_URL");
			break;
		    case "PHONE_NUMBER":
			// The text key comes from the type, e.g. "X" gives "COMMON_X"; if no such text exists,
			// temp is reset to null and the result is "none".
			temp = "COMMON_" + row[target].ToString();
			if(National.TextExists(temp))
			{
			    temp = National.GetText(temp) + " " + National.GetText("AC_ROUTERS_NUMBER");
			    break;
			}
			temp = null;
			break;
		}
		// Any scheme other than URL or PHONE_NUMBER leaves temp null.
		if(temp == null) return National.GetText("COMMON_NONE");
		return temp + " '" + row[info].ToString() + "'";			
	    }
	    
#endregion
#region Private data
	    private DbAssignFastDataGrid m_Grid;
	    private int m_Users;
#endregion	    
	}
}
