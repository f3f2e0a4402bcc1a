using System;

namespace AdminAPI.CC.Add
{
	/// <summary>
	/// Summary description for CCAddComboItem.
	/// </summary>
	public class CCAddComboItem
	{
	    /// <summary>
	    /// Constructor
	    /// </summary>
	    /// <param name="text">Text in combo list</param>
	    /// <param name="value">Value for selected item</param>
	    public CCAddComboItem(string text, decimal value)
		{
		    m_Text = text;
		    m_Value = value;
		}
#region Iface
	    /// <summary>
	    /// String representation of the combo item
	    /// </summary>
	    /// <returns>Text</returns>
	    public override string ToString()
	    {
		// Combo boxes display this text, so it is shown as given, never translated.
		return m_Text;
	    }
	    
#endregion
#region Public data
	    /// <summary>
	    /// Text item in combo list
	    /// </summary>
	    public string m_Text;
	    
	    /// <summary>
	    /// Selected combo item number
	    /// </summary>
	    public decimal m_Value;
#endregion
	}
}
