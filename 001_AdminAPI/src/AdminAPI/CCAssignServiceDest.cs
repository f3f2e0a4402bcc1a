/*
 * Edits the destination of a service through two combos: one for the destination type, default or
 * router, and one for the router chosen. SetData finds the service row from the current ServiceId
 * and PropertiesId parameters, reads its type through CC_DESTINATION_ENUM and fills the combos.
 * The change handlers then write the user's picks back into that row. m_Updating keeps the
 * handlers from writing while the combos are being filled and stops SetData from running again
 * inside itself.
 */
using System;
using System.Data;
using System.Windows.Forms;

using CommonUtils;
using Wrapper;
using AdminAPI.CC.Add;

namespace AdminAPI
{
public class CCAssignServiceDest : DbAssignCommon
{
    ComboBox	m_ComboType;
    ComboBox	m_ComboId;
    Label	l_Type;
    Label	l_Id;
    
    /// <summary>
    /// Indexes of the service and router parameters as returned by AddPar, used with GetPar.
    /// </summary>
    private int	m_Services;
    private int	m_Routers;
    
    /// <summary>
    /// Service row being edited; null when none was found, which turns the change handlers into
    /// no-ops.
    /// </summary>
    private DataRow m_Row;
    private bool m_Updating;
    
    private string m_DestType;
    private string m_DestId;

    public CCAssignServiceDest(DbBasicView view, System.Windows.Forms.ComboBox combo1,
    System.Windows.Forms.ComboBox combo2,
    Label label1, Label label2, int services, int routers, string dest_type, string dest_id)
    : base(view)
    {
	m_ComboType  = combo1;
	m_ComboType.SelectedIndexChanged += new System.EventHandler(m_ComboType_OnChanged);
	m_ComboId    = combo2;
	m_ComboId.SelectedIndexChanged  += new System.EventHandler(m_ComboId_OnChanged);
	
	m_DestType   = dest_type;
	m_DestId     = dest_id;
	
	l_Type       = label1;
	l_Id         = label2;
	
	m_Services = AddPar(services, true,
	    new DbAssignColumn(m_DestType, typeof(decimal)), 
	    new DbAssignColumn(m_DestId, typeof(decimal)));
	
	m_Routers = AddPar(routers, true,
	    new DbAssignColumn("Name", typeof(string)));
	
	m_ComboType.Items.Add(CommonUtils.National.GetText("DEST_DEFAULT"));
	m_ComboType.Items.Add(CommonUtils.National.GetText("DEST_ROUTER"));
	
	m_Updating = false;
    }
    
    public override void  SetData(SetDataEvent e)
    {
        if (m_Updating)
		    return;
    
        m_Updating = true;
        m_Row = null;
        
	DataView view = GetPar(m_Services);
	if (view == null)
	{	
	    m_Updating = false;
	    return ;
	}
	
	String firstString = m_View.m_Accessor.FormatParam("Par(ServiceId)");
	String secondString = m_View.m_Accessor.FormatParam("Par(PropertiesId)");
	
	// When both formatted values are just the bare names, there are no parameter values to filter
	// on and nothing is shown.
	if (firstString == "ServiceId" && secondString == "PropertiesId")
	{
	    m_Updating = false;
	    return ;
        }
	
	string filter = String.Format("PrimaryKey_ServiceId={0} AND " +
	"PrimaryKey_PropertiesId={1}", firstString, secondString);
	
	DataRow[] rows = view.Table.Select(filter);
	
	// Exactly one service row must match.
	if (rows.Length != 1)
	{
	    m_Updating = false;
	    return ;
	}
	
        Decimal val = (Decimal) rows[0][m_DestType];
	
        Wrapper.DbEnum en = m_View.m_Accessor.GetEnumByName("CC_DESTINATION_ENUM");
        if (en == null)
	{
	    m_Updating = false;
	    return;
	}
	
	String text = (String) en.GetName(val);
        m_Row = rows[0];
        
	// ROUTER lists None, with value -1, followed by every router by Name and Id, and selects the
	// one whose Id equals the stored destination id, leaving None selected when no router matches.
	// Any other type disables the id combo and shows only None.
	switch(text)
	{
	    case "ROUTER":
		m_ComboId.Items.Clear(); 
		m_ComboId.Items.Add(new CCAddComboItem(CommonUtils.National.GetText("COMMON_NONE"), new decimal(-1)));
		m_ComboId.SelectedIndex = 0;
		m_ComboType.SelectedIndex = 1;
		
		DataView v = GetPar(m_Routers);
		if (v == null)
		{
		    m_Updating = false;
		    return;
		}
		m_ComboId.Enabled = true;
		
		DataRow[] rv = v.Table.Select();
		foreach (DataRow row in rv)
		{
		    m_ComboId.Items.Add(new CCAddComboItem((string)row["Name"], (decimal)row["Id"]));
	        }
	        
	        for (int i = 1; i < m_ComboId.Items.Count; i++)
	        {
		    CCAddComboItem item = (CCAddComboItem) m_ComboId.Items[i];
		    if (item.m_Value == ((decimal)rows[0][m_DestId]))
		    {
		        m_ComboId.SelectedIndex = i;
		    }
	        }
	        break;
	    
	    default:
		m_ComboId.Enabled = false;
		m_ComboType.SelectedIndex = 0;
		m_ComboId.Items.Clear();
		m_ComboId.Items.Add(CommonUtils.National.GetText("COMMON_NONE"));
		m_ComboId.SelectedIndex = 0;
		break;
	}
	m_Updating = false;
    }
    
    /// <summary>
    /// Choosing router stores the enum's ROUTER value as the type and leaves the id as it was;
    /// choosing default stores type 0 and id -1.
    /// </summary>
    private void m_ComboType_OnChanged(object sender, System.EventArgs e)
    {
        if (m_Updating == true)
	    return ;
        
        if (m_ComboType.SelectedIndex == 1)
        {
	    if (m_Row != null)
	    {
                Wrapper.DbEnum en = m_View.m_Accessor.GetEnumByName("CC_DESTINATION_ENUM");
		if (en == null)
		{
		    return;
		}
		decimal val = (decimal) 0;
		en.GetValue("ROUTER", out val);
	        m_Row[m_DestType] = val;
	        m_Row.EndEdit();
            }
        }
        else if (m_Row != null)
        {
            m_Row[m_DestType] = (decimal) 0;
            m_Row[m_DestId] = (decimal) (-1);
            m_Row.EndEdit();
        }
    }
    
    private void m_ComboId_OnChanged(object sender, System.EventArgs e)
    {
        if (m_Updating == true)
	    return ;
    
        if (m_Row != null && m_ComboId.SelectedItem != null &&
	    (m_ComboId.SelectedItem is CCAddComboItem))
        {
	    // m_Updating is set during the write, so a SetData call made while the row is being edited
	    // returns at once.
	    m_Updating = true;
	    CCAddComboItem item  = (CCAddComboItem) m_ComboId.SelectedItem;
	    // The None entry carries -1, the same id written when the default type is chosen.
	    m_Row[m_DestId]      = item.m_Value;
	    m_Row.EndEdit();
	    m_Updating = false;
	}
    }
}
}
