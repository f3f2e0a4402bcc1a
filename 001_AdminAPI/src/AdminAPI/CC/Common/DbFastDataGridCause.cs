/*
 * Shows and edits a cause column in a fast data grid. Get turns the stored cause into display
 * text, looking user causes up in the cause table of parameter m_CausePar and built-in ones up in
 * CP_CAUSE_ENUM. BeginEdit fills the grid's combo box with the allowed causes and selects the
 * current one.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CommonUtils;
using Wrapper;

namespace AdminAPI.CC.Common
{
    public class DbFastDataGridCause : Wrapper.DbFastDataGridComboBox
    {
        private int m_CausePar;
	
	/// <summary>
	/// Whether ANY_OTHER counts as a valid cause, both for display and in the editor list.
	/// </summary>
	private bool m_WantAnyOther;
	
	public DbFastDataGridCause(Wrapper.DbAssignFastDataGrid grid, int cause_par, bool want_any_other)
	    :base(grid)
	{
	    m_CausePar = cause_par;
	    m_WantAnyOther = want_any_other;
	}
	
	public static int AddParams(Wrapper.DbBasicView view)
	{
	    return CausesHelper.AddParams(view);
	}
	
        /// <summary>
        /// Returns an empty string when the column or cause view is missing. User causes show their
        /// Name from the cause table, or a default caption with the id when no row matches. NONE, a
        /// disallowed ANY_OTHER, or a value the enum does not know all show the invalid text; other
        /// causes show the localized CAUSE_ text.
        /// </summary>
        public override string Get(DataRow row,bool edit)
	{
            if (ColumnPos == -1)
	    {
	        return "";
	    }
	
	    object value = row[ColumnPos];
	    
	    DataView view = m_Grid.GetNeededPar(m_CausePar);
	    if (view == null)
	    {
	        return "";
            }
	    
	    int userid = CausesHelper.GetUserCauseId(value.ToString());
	    
	    if (userid >= 0)
	    {
		int posname = view.Table.Columns.IndexOf("Name");
		int poscause = view.Table.Columns.IndexOf("CauseValue");

		if (posname == -1 || poscause == -1)
		{
		    return "";
		}
		foreach (DataRowView rowview in view)
		{
		    if (rowview.Row[poscause].Equals(value))
		    {
			return rowview.Row[posname].ToString();
		    }
	        }
	        
	        return CommonUtils.National.GetText("CAUSE_USER_CAUSE_DEFAULT")
		    + " " + userid;
	    }
	    
	    if (value.ToString() == "NONE")
	    {
		return CommonUtils.National.GetText("CAUSE_INVALID");
	    }
	    
	    if (value.ToString() == "ANY_OTHER" && !m_WantAnyOther)
	    {
		return CommonUtils.National.GetText("CAUSE_INVALID");
	    }
	    
            Wrapper.DbEnum causes = Wrapper.DbMain.GetEnumByName("CP_CAUSE_ENUM");
	    if (causes == null)
	    {
		return CommonUtils.National.GetText("CAUSE_INVALID");
	    }
	    
	    int outval;
	    
	    if (causes.GetValue(value.ToString(), out outval) == false)
	    {
		return CommonUtils.National.GetText("CAUSE_INVALID");
	    }
	    
	    return CommonUtils.National.GetText("CAUSE_" + value);
	}
        /// <summary>
        /// Lists the built-in causes first, leaving out NONE and leaving out ANY_OTHER unless it is
        /// allowed, then one entry per user cause row. The current value is selected when found,
        /// otherwise the first entry; the row is kept in m_Row before the combo is shown.
        /// </summary>
        public override bool BeginEdit(DataRow row)
	{
	    if (Grid == null || ColumnPos == -1)
	    {
		return false;
	    }
	    
            ComboBox box = Grid.GetComboBox();
	    
	    object cause_id = row[ColumnPos];
	    
	    Item selected_item = null;
	
	    box.Sorted = m_Sorted;
	    box.Items.Clear();
	    
	    Wrapper.DbEnum causes = Wrapper.DbMain.GetEnumByName("CP_CAUSE_ENUM");
	    if (causes == null)
	    {
		return false;
	    }
	    
	    foreach (DbEnumItem myItem in causes.GetItems())
	    {
	        string myText = myItem.Name;

		if (myText == "NONE")
		{
		    continue;
		}
		
		if (myText == "ANY_OTHER" && !m_WantAnyOther)
		{
		    continue;
		}
		
		if (CausesHelper.GetUserCauseId(myText) < 0)
		{
		    Item new_item = new Item("CAUSE_" + myText, myText, true);
		    box.Items.Add(new_item);
		    // myText is compared with the cell value, so this matches only when the cell holds the
		    // same string.
		    if (myText.Equals(cause_id))
		    {
			selected_item = new_item;
		    }
		}
	    }
	    
	    DataView view = m_Grid.GetNeededPar(m_CausePar);
	    if (view == null)
	    {
		return false;
	    }
	    
	    int posname = view.Table.Columns.IndexOf("Name");
	    int poscause = view.Table.Columns.IndexOf("CauseValue");

	    if (posname == -1 || poscause == -1)
	    {
		return false;
	    }
	    
	    foreach (DataRowView rowview in view)
	    {
		// User rows keep their Name unlocalized; the cast requires Name to be a string.
		Item new_item = new Item((string) rowview.Row[posname], rowview.Row[poscause], false);
		box.Items.Add(new_item);
		
		if (rowview.Row[poscause].Equals(cause_id))
		{
		    selected_item = new_item;
		}
	    }
	    
	    if (selected_item != null)
	    {
	        box.SelectedItem = selected_item;
	    }
	    else if (box.Items.Count > 0)
	    {
	        box.SelectedIndex = 0;
	    }
	    
	    m_Row = row;
	    Grid.SetComboBox();
	    return true;
	}
    }
}
