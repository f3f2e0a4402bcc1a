/*
 * Presents a pair of boolean columns in the first row of a parameter view as a three-way choice of
 * default, yes and no. One column marks whether the setting applies at all, and the other holds
 * its value. Fill checks that both columns are boolean and hooks the view; SetValue maps the row
 * onto the combo, and SelectedIndexChanged maps a pick back onto the row.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CommonUtils;

namespace AdminAPI
{
public class CCAssignFlags : Wrapper.DbAssignItem
{
    protected System.Windows.Forms.ComboBox m_Combo;
    protected System.Windows.Forms.Label m_Caption;
    protected int m_Par;
    /// <summary>
    /// m_ColumnValid holds whether the setting applies; m_ColumnValue holds its value when it does.
    /// </summary>
    protected string m_ColumnValue;
    protected string m_ColumnValid;
    protected System.Data.DataView m_DataView;
    /// <summary>
    /// Set while the code changes the selection, so SelectedIndexChanged does not write it back.
    /// </summary>
    protected bool m_Change;

    public CCAssignFlags(Wrapper.DbBasicView view, System.Windows.Forms.ComboBox combo, System.Windows.Forms.Label caption,
	int par, string column_valid, string column_value)
    :base(view)
    {
	m_Combo = combo;
	m_Caption = caption;
	m_Par = par;
	m_ColumnValue = column_value;
	m_ColumnValid = column_valid;
	m_Combo.SelectedIndexChanged += new System.EventHandler(this.SelectedIndexChanged);
	
	// Entry order is fixed: index 0 is default, 1 is yes and 2 is no, matching the switch
	// statements below.
	m_Combo.Sorted = false;
	m_Combo.DropDownStyle = ComboBoxStyle.DropDownList;
	m_Combo.Items.Clear();
	m_Combo.Items.Add(new Item("COMMON_DEFAULT"));
	m_Combo.Items.Add(new Item("COMMON_YES"));
	m_Combo.Items.Add(new Item("COMMON_NO"));
    }
    
    private void SelectedIndexChanged(object sender, System.EventArgs e)
    {
        if (m_Change)
        {
            return ;
        }
        
        if (m_DataView == null || m_DataView.Count <= 0)
	{
	    return ;
        }
	
	int val;
	int index = GetIndex(m_DataView, m_ColumnValue);
	val  = GetIndex(m_DataView, m_ColumnValid);
	
	if (index == -1 || val == -1)
	{
	    return ;
        }
	
	// Default clears both columns, yes sets both, and no sets valid and clears value.
	switch(m_Combo.SelectedIndex)
	{
	    case 0:
		m_DataView[0].Row[val]= false;
		m_DataView[0].Row[index] = false;
		break;
	    case 1:
		m_DataView[0].Row[val]= true;
		m_DataView[0].Row[index] = true;
		break;
	    case 2:
		m_DataView[0].Row[val]= true;
		m_DataView[0].Row[index] = false;
		break;
        }
    }
    
    private void ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
    {
        SetValue();
    }
    
    private void SetValue()
    {
        if (m_DataView == null || m_DataView.Count <= 0)
	{
	    Accessible = false;
	    return ;
        }
	
	int val;
	int index = GetIndex(m_DataView, m_ColumnValue);
	val  = GetIndex(m_DataView, m_ColumnValid);
	
	if (index == -1 || val == -1)
	{
	    Accessible = false;
	    return ;
        }
	
	// A null cell in either column makes the control inaccessible rather than guessing a state.
	if (m_DataView[0].Row[index].GetType() == System.DBNull.Value.GetType())
	{
	    Accessible = false;
	    return ;
        }
	
	if (m_DataView[0].Row[val].GetType() == System.DBNull.Value.GetType())
	{
	    Accessible = false;
	    return ;
        }
	
	Accessible = true;
	
	m_Change = true;
	// Valid false means default, whatever the value column holds; only when valid is true does the
	// value choose yes or no.
	if ((bool) m_DataView[0].Row[val] == false)
	{
	    m_Combo.SelectedIndex = 0;
	}
	else if ((bool) m_DataView[0].Row[index] == true)
	{
	    m_Combo.SelectedIndex = 1;
	}
	else
	{
	    m_Combo.SelectedIndex = 2;
	}
	m_Change = false;
    }
    
    public override void SetEnabled(bool value)
    {
        m_Combo.Enabled = value;
	if (m_Caption != null)
	{
	    m_Caption.Enabled = value;
        }
    }
    
    /// <summary>
    /// Unhooks the current view; m_DataView itself stays set.
    /// </summary>
    public override void DisposeEvents()
    {
        if (m_DataView != null)
        {
            m_DataView.ListChanged -= new System.ComponentModel.ListChangedEventHandler(this.ListChanged);
        }
    }
    
    /// <summary>
    /// Resets to default and moves the hook from the previous view to the current parameter view.
    /// The control is left inaccessible when the view is empty, a column is missing or either
    /// column is not boolean.
    /// </summary>
    public override void Fill()
    {
        m_Change = true;
	m_Combo.SelectedIndex = 0;
	m_Change = false;
    
        
	if (m_DataView != null)
	{
	    m_DataView.ListChanged -= new System.ComponentModel.ListChangedEventHandler(this.ListChanged);
        }
	DataView view = GetNeededPar(m_Par);
	m_DataView = view;
	
	if (view == null || view.Count <= 0)
	{
	    Accessible = false;
	    return ;
        }
	
	int val;
	int index = GetIndex(m_DataView, m_ColumnValue);
	val  = GetIndex(m_DataView, m_ColumnValid);
	
	if (index == -1 || val == -1)
	{
	    Accessible = false;
	    return ;
        }
	
	if (view.Table.Columns[index].DataType != typeof(bool) || 
	view.Table.Columns[val].DataType != typeof(bool))
	{
	    Accessible = false;
	    return ;
        }
	
	m_DataView.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.ListChanged);
	SetValue();
    }
    
    /// <summary>
    /// Entry whose shown text is looked up in the national texts each time it is displayed.
    /// </summary>
    private class Item
    {	
	private string Text;
     	
	public Item(string item)
	{
	    Text = item;
	}
	
	public override string ToString()
    	{
	    return CommonUtils.National.GetText(Text);
        }
    }
}
}
