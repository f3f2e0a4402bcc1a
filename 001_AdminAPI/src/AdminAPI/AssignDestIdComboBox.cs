/*
 * Binds a drop-down list to one column of the first row of a parameter view. The list is built
 * from registered fillers: constant entries, and entries read from the rows of other parameter
 * views. Picking an entry writes its value back into that column. Fill runs first and checks the
 * target view and column; CheckItems then hooks each filler view and calls FillItems to rebuild
 * the list, and SetValue selects the entry matching the stored value. Changes in filler views
 * rebuild the list, and changes in the target view reselect the entry. The m_Change flag marks
 * selections made by the code, so the change handler does not write them back.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;


namespace AdminAPI
{
public class AssignDestIdComboBox : Wrapper.DbAssignItem
{
    /// <summary>
    /// Handlers receive the selected entry's value, or null when no entry of type Item is selected.
    /// </summary>
    public delegate void ValueChangedHandler(object val);
    /// <summary>
    /// ValueChanged fires whenever the code sets the selection from the data; UserValueChanged
    /// fires only after a user pick has actually changed the stored column.
    /// </summary>
    public event ValueChangedHandler ValueChanged;
    public event ValueChangedHandler UserValueChanged;

    protected System.Windows.Forms.ComboBox m_ComboBox;
    protected System.Windows.Forms.Label m_Caption;
    protected int m_Par;
    protected string m_ColumnName;
    /// <summary>
    /// True while the code itself changes the selection; SelectedIndexChanged returns at once while
    /// it is set, so programmatic changes never write to the row.
    /// </summary>
    protected bool m_Change;
    /// <summary>
    /// Filler definitions; FillItems sorts this list in place before building the combo entries.
    /// </summary>
    protected List<BasItem> m_BasItems;
    /// <summary>
    /// Target view whose ListChanged is hooked by Fill and unhooked by DisposeEvents.
    /// </summary>
    protected System.Data.DataView m_DataViewEvents;

    /// <summary>
    /// par is the parameter index of the target view and column_name the column written; the combo
    /// becomes a fixed list, and the control stays inaccessible until Fill succeeds.
    /// </summary>
    public AssignDestIdComboBox(Wrapper.DbBasicView view, System.Windows.Forms.ComboBox combo_box, System.Windows.Forms.Label caption, int par, string column_name)
    :base(view)
    {
        m_ComboBox = combo_box;
        m_ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        m_ColumnName = column_name;
        m_Caption = caption;
        m_Par = par;
        m_Change = false;
        m_ComboBox.SelectedIndexChanged += new EventHandler(this.SelectedIndexChanged);
        Accessible = false;
        m_BasItems = new List<BasItem>();
    }
    
    public object GetSelectedValue()
    {
        if (m_ComboBox.SelectedItem != null &&
	    (m_ComboBox.SelectedItem is Item))
        {
	    return ((Item)m_ComboBox.SelectedItem).m_Value;
        }

        return (object) null;
    }
    
    public string GetSelectedText()
    {
	return m_ComboBox.Text;
    }
    
    /// <summary>
    /// Selects the first entry whose value equals obj. When none matches, the first entry is chosen
    /// instead, or nothing when the list is empty; ValueChanged fires in every case.
    /// </summary>
    protected void SetSelectedValue(object obj)
    {
        foreach (Item item in m_ComboBox.Items)
        {
	    if (item.m_Value.Equals(obj) == true)
	    {
	        m_Change = true;
	        m_ComboBox.SelectedItem = (object) item;
	        m_Change = false;
	        
	        if (ValueChanged != null)
	        {
	            ValueChanged(GetSelectedValue());
	        }
	        
	        return;
	    }
        }
        
	if (m_ComboBox.Items.Count > 0)
	{
	    m_Change = true;
	    m_ComboBox.SelectedIndex = 0;
	    m_Change = false;
        }
	
        if (ValueChanged != null)
        {
	    ValueChanged(GetSelectedValue());
	}
    }
    
    /// <summary>
    /// Writes a user pick into the target column of the first row and commits it with EndEdit.
    /// Nothing is written when the view is empty, the column is missing or the value already
    /// matches, so UserValueChanged fires only for real changes.
    /// </summary>
    protected void SelectedIndexChanged(object sender, System.EventArgs e)
    {
        if (m_Change)
        {
            return;
        }
    
        if (m_ComboBox.SelectedItem != null &&
	    (m_ComboBox.SelectedItem is Item))
        {
	    System.Data.DataView view = GetNeededPar(m_Par);
	    if (view == null || view.Count <= 0)
	    {
	        return;
            }
	    int index = GetIndex(view, m_ColumnName);
	    
	    if (index < 0)
	    {
	        return;
	    }
	    if (view[0].Row[index].Equals(((Item)m_ComboBox.SelectedItem).m_Value) == false)
	    {
	        view[0].Row[index] = ((Item)m_ComboBox.SelectedItem).m_Value;
	        view[0].Row.EndEdit();
	        if (UserValueChanged != null)
	        {
	            UserValueChanged(GetSelectedValue());
	        }
	    }	
        }
    }

    /// <summary>
    /// Combo entry; m_Localize decides whether the displayed text is looked up in the national
    /// texts or shown as stored.
    /// </summary>
    protected class Item : CommonUtils.ListItem
    {
        public bool m_Localize;
     	
	public override string ToString()
    	{
	    if (m_Localize)
	    {
	        return CommonUtils.National.GetText(m_Text);
	    }
	    else
	    {
	        return m_Text;
	    }
        }
    }
    
    /// <summary>
    /// Filler definition. m_Par is -1 for a constant entry; otherwise it names the source view,
    /// m_Text the display column and m_Column the value column. m_DataViewEvents holds the source
    /// view while its ListChanged is hooked.
    /// </summary>
    protected class BasItem : Item
    {
        public string m_Column;
        public int m_Par;
        public bool m_Enabled;
        public DataView m_DataViewEvents;
    }
    
    /// <summary>
    /// m_Text holds a comma-separated list of column names whose values are passed, in that order,
    /// as the arguments of m_Format.
    /// </summary>
    protected class BasCombinedItem : BasItem
    {
        public string m_Format;
    }
    
    public void AddConstFiller(object value, string text)
    {
	AddConstFiller(value, text, true, true);
    }
    
    /// <summary>
    /// Constant entries are shown only while enabled and only while CheckConstItem accepts them.
    /// </summary>
    public void AddConstFiller(object value, string text, bool localize, bool enabled)
    {
        BasItem item = new BasItem();
        item.m_Text = text;
        item.m_Value = value;
        item.m_Localize = localize;
        item.m_Par = -1;
        item.m_Enabled = enabled;
        
        m_BasItems.Add(item);
    }
    
    /// <summary>
    /// Adds one entry per row of view par, showing column_text and carrying the value from
    /// column_value.
    /// </summary>
    public void AddParFiller(int par, string column_text, string column_value)
    {
        BasItem item = new BasItem();
        item.m_Text = column_text;
        item.m_Column = column_value;
        item.m_Value = null;
        item.m_Par = par;
        item.m_Enabled = true;
        
        m_BasItems.Add(item);
    }
    
    /// <summary>
    /// For example, columns_text "Name,Id" with format "{0} ({1})" shows a row with Name Foo and Id
    /// 7 as "Foo (7)", and the entry's value comes from column_value.
    /// </summary>
    public void AddParCombinedFiller(int par, string column_value, string format, string columns_text)
    {
        BasCombinedItem item = new BasCombinedItem();
        item.m_Text = columns_text;
        item.m_Column = column_value;
        item.m_Value = null;
        item.m_Par = par;
        item.m_Enabled = true;
        item.m_Format  = format;
        
        m_BasItems.Add(item);
    }
    
    /// <summary>
    /// Orders entries whose value is the decimal -100 before the others, then sorts the rest by
    /// displayed text without regard to case. Because ToString is used, localized constant entries
    /// sort by their translated text.
    /// </summary>
    protected class BasItemComparer<T> : IComparer<T> where T : BasItem
    {
        int IComparer<T>.Compare(T x, T y)
        {
            BasItem a, b;
            
            b = (BasItem) x;
	    a = (BasItem) y;
	    
	    if(b.m_Value is Decimal && (Decimal) b.m_Value == -100)
	    {
		return -1;
	    }
	    
            if(a.m_Value is Decimal && (Decimal) a.m_Value == -100)
	    {
		return 1;
	    }
	    
	    return (new CaseInsensitiveComparer()).Compare(((object) x).ToString(), ((object) y).ToString());
        }
    }
    
    /// <summary>
    /// Subclass hooks: the two checks can drop single constant entries or source rows, and
    /// AddExtraItems can append entries after the fillers.
    /// </summary>
    protected virtual bool CheckConstItem(BasItem bas_item)
    {
        return true;
    }        

    protected virtual bool CheckParItem(DataRow row)
    {
        return true;
    }
    
    protected virtual void AddExtraItems()
    {
        /* in inherited class */
    }
    
    /// <summary>
    /// Unhooks the filler views and the target view, so neither can rebuild or reselect the list
    /// afterward.
    /// </summary>
    public override void DisposeEvents()
    {
        foreach(BasItem bas_item in m_BasItems)
        {
            if (bas_item.m_DataViewEvents != null)
            {
                bas_item.m_DataViewEvents.ListChanged -= new System.ComponentModel.ListChangedEventHandler(this.Item_ListChanged);
                bas_item.m_DataViewEvents = null;
            }
        }
    
        if (m_DataViewEvents != null)
        {
            m_DataViewEvents.ListChanged -= new System.ComponentModel.ListChangedEventHandler(this.ListChanged);
            m_DataViewEvents = null;
        }
    }
    
    /// <summary>
    /// Rebuilds every entry from the fillers, then restores the previous selection by value. The
    /// old value is captured before Clear, so a rebuild after a source change keeps the chosen
    /// entry when it still exists.
    /// </summary>
    protected void FillItems()
    {
	object selected_value = m_ComboBox.SelectedItem;
	if (selected_value != null && selected_value is Item)
	{
	    selected_value = ((Item)selected_value).m_Value;
	}
	
	m_ComboBox.Items.Clear();
	
	// Sorting the fillers orders the constant entries and fixes where each row filler's block
	// goes; rows within one filler keep the view's order.
	IComparer<BasItem> ic = new BasItemComparer<BasItem>();
	m_BasItems.Sort(ic);
	
	m_ComboBox.BeginUpdate();
	foreach (BasItem bas_item in m_BasItems)
	{
	    if (bas_item.m_Enabled == false)
	    {
	        continue;
	    }
	    
	    if (bas_item.m_Par == -1)
	    {
	        if (CheckConstItem(bas_item) == true)
	        {
		    Item item = new Item();
		    item.m_Text = bas_item.m_Text;
		    item.m_Value = bas_item.m_Value;
		    item.m_Localize = bas_item.m_Localize;
		    m_ComboBox.Items.Add(item);
		}
	    }
	    else
	    {
	        System.Data.DataView view = GetNeededPar(bas_item.m_Par);
	        // A filler whose view or value column is missing is skipped rather than stopping the
	        // whole rebuild.
	        if (view == null)
	        {
		    continue;
	        }
		
		int v = GetIndex(view, bas_item.m_Column);
		if (v < 0)
		{
		    continue;
		}
		
		if (bas_item is BasCombinedItem)
		{
		    string[] arr = bas_item.m_Text.Split(',');
		    if (arr.Length < 1)
		    {
		       continue;
		    }
		    
		    int[] cc = new int[arr.Length];
		    
		    // b turns false when any listed column is missing, and the whole combined filler is
		    // then skipped.
		    bool b = true;
		    for (int i = 0; i < cc.Length; i++)
		    {
		        int pos = GetIndex(view, arr[i]);
		        if (pos < 0)
		        {
		            b = false;
			    break;
		        }
			
		        cc[i] = pos;
		    }
		    
		    if (b == false)
		    {
		        continue;
		    }
		    
		    b = true;
		    foreach (DataRowView row_view in view)
		    {
		        if (CheckParItem(row_view.Row) == false)
		        {
		            continue;
		        }
			
			Item item = new Item();
			string[] str = new string[cc.Length];
			
			for (int i = 0; i < cc.Length; i++)
			{
			    // Null cells are formatted as an empty string.
			    if (row_view.Row[cc[i]] != System.DBNull.Value)
			    {
				str[i] = row_view.Row[cc[i]].ToString();
			    }
			    else
			    {
			        str[i] = "";
			    }
			}
			
			// A format string that does not fit the arguments stops this filler at the failing
			// row; entries already added for earlier rows stay in the list.
			try
			{
			    item.m_Text = String.Format(((BasCombinedItem)bas_item).m_Format, str);
			}
			catch
			{
			    b = false;
			    break;
			}
			
			item.m_Value = row_view.Row[v];
			item.m_Localize = false;
			m_ComboBox.Items.Add(item);
		    }
		    
		    if (b == false)
		    {
		        continue;
                    }
		}
		else if (bas_item != null)
		{
		    int pos = GetIndex(view, bas_item.m_Text);
		    if (pos < 0)
		    {
			continue;
		    }
		    
		    foreach (DataRowView row_view in view)
		    {
		        if (CheckParItem(row_view.Row) == false)
		        {
		            continue;
		        }
			
			Item item = new Item();
			if (row_view.Row[pos] != System.DBNull.Value)
			{
			    item.m_Text = row_view.Row[pos].ToString();
			}
			else
			{
			    item.m_Text = "";
			}
			
			item.m_Value = row_view.Row[v];
			item.m_Localize = false;
			m_ComboBox.Items.Add(item);
		    }
		}
	    }
	}
	
	// Extra entries are appended after all filler entries.
	AddExtraItems();	 
	
	m_ComboBox.EndUpdate();
        
        // Reselecting with m_Change set keeps the rebuild from writing the old value back into the
        // row.
        if (selected_value != null)
        {
    	    foreach (Item item in m_ComboBox.Items)
	    {
	        if (selected_value.Equals(item.m_Value) == true)
	        {
	            m_Change = true;
	            m_ComboBox.SelectedItem = (object) item;
	            m_Change = false;
	            return ;
	        }
   	    }
	}
	
	if (m_ComboBox.Items.Count > 0)
	{
	    m_ComboBox.SelectedItem = (object) 0;
	}
    }
    
    /// <summary>
    /// Rebinds every row filler to its current source view and checks that the view and its display
    /// and value columns exist. On the first failure it returns false without rebuilding; otherwise
    /// it calls FillItems once. Fillers rebound before a failure stay hooked.
    /// </summary>
    protected bool CheckItems()
    {
	foreach (BasItem bas_item in m_BasItems)
	{
	    if (bas_item.m_Par == -1)
	    {
	        continue;
            }
	    
	    if (bas_item.m_DataViewEvents != null)
            {
                bas_item.m_DataViewEvents.ListChanged -= new System.ComponentModel.ListChangedEventHandler(this.Item_ListChanged);
                bas_item.m_DataViewEvents = null;
            }
	    
	    System.Data.DataView view = GetNeededPar(bas_item.m_Par);
	    if (view == null)
	    {
	        return false;
	    }
	    
	    if (bas_item is BasCombinedItem)
	    {
	        string[] arr = bas_item.m_Text.Split(',');
		if (arr.Length == 0)
		{
		    return false;
		}
		
		foreach (string columnname in arr)
		{
		    if (GetIndex(view, columnname) < 0)
		    {
			return false;
		    }
		}
	    }
	    else if (GetIndex(view, bas_item.m_Text) < 0)
	    {
	        return false;
	    }
	    
	    if (GetIndex(view, bas_item.m_Column) < 0)
	    {
	        return false;
	    }
	
            bas_item.m_DataViewEvents = view;
            view.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.Item_ListChanged);
	}
	
	FillItems();	
	return true;
    }
    
    /// <summary>
    /// A change in any filler view rebuilds the whole list.
    /// </summary>
    private void Item_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
    {
        FillItems();
    }
        
    /// <summary>
    /// A change in the target view reselects the entry for the stored value.
    /// </summary>
    private void ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
    {
        SetValue();
    }
           
    /// <summary>
    /// Reads the target column of the first row and selects the matching entry through
    /// SetSelectedValue.
    /// </summary>
    protected void SetValue()
    {
	System.Data.DataView view = GetNeededPar(m_Par);
	if (view == null || view.Count <= 0)
	{
	    return ;
	}
	
	int index = GetIndex(view, m_ColumnName);
	if (index < 0)
	{
	    return ;
	}
	
	SetSelectedValue(view[0].Row[index]);	
    }
    
    /// <summary>
    /// Removes all fillers and unhooks their views; the combo entries stay until the next
    /// FillItems.
    /// </summary>
    public void ItemsClear()
    {
        m_Change = true;
        
        foreach (BasItem bas_item in m_BasItems)
        {
            if (bas_item.m_DataViewEvents != null)
            {
                bas_item.m_DataViewEvents.ListChanged -= new System.ComponentModel.ListChangedEventHandler(this.Item_ListChanged);
                bas_item.m_DataViewEvents = null;
            }
        }
        
        m_BasItems.Clear();
        m_Change = false;        
    }
    
    /// <summary>
    /// Rebinds and rebuilds after fillers were changed, then reselects the stored value; nothing
    /// happens when any filler source is missing.
    /// </summary>
    public void ItemsReset()
    {
	if (CheckItems() == false)
	{
            return ;
	}
	
	SetValue();
    }
    
    public override void SetEnabled(bool value)
    {
        m_ComboBox.Enabled = value;
	if (m_Caption != null)
	{
	    m_Caption.Enabled = value;
        }
    }

    /// <summary>
    /// Full setup: drop old hooks, clear the selection, check that the target view has a row and
    /// the column, bind the fillers, then hook the target view and select the stored value. Any
    /// failed check leaves the control inaccessible and the target unhooked.
    /// </summary>
    public override void Fill()
    {
	DisposeEvents();

	DataView view = GetNeededPar(m_Par);

        m_Change = true;
	m_ComboBox.SelectedIndex = -1;
        m_Change = false;

	if (view == null || view.Count <= 0)
	{        
	    Accessible = false;
	    return;
	}
	
	int index = GetIndex(view, m_ColumnName);
	if (index < 0)
	{
	    Accessible = false;
	    return;
	}
	

	if (CheckItems() == false)
	{
	    Accessible = false;
	    return ;
	}

        m_DataViewEvents = view;
        m_DataViewEvents.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.ListChanged);
	Accessible = true;
	SetValue();
    }
}
}
