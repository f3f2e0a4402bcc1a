using System;
using System.Data;
using CommonUtils;
namespace AdminAPI.CC.Add
{
	/// <summary>
	/// Summary description for CCAddComboRowsItem.
	/// </summary>
	public class CCAddComboRowsItem
	{
	    /// <summary>
	    /// Constructor
	    /// </summary>
	    /// <param name="text">Text in combo list</param>
	    /// <param name="rows">Rows to set</param>
	    /// <param name="nationalize">Do nationalize of text</param>
	    public CCAddComboRowsItem(string text, DataRow[] rows, bool nationalize)
		{
		    m_Text = text;
		    m_Rows = rows;
		    m_Nationalize = nationalize;
		}
	    /// <summary>
	    /// Constructor without nationalize
	    /// </summary>
	    /// <param name="text">Text in combo list</param>
	    /// <param name="rows">Rows to set</param>
	    public CCAddComboRowsItem(string text, DataRow[] rows)
		{
		    m_Text = text;
		    m_Rows = rows;
		    // Matches the three-argument constructor with translation turned off, so the text is
		    // shown as given.
		    m_Nationalize = false;
		}
#region Iface
	    /// <summary>
	    /// String representation of the item
	    /// </summary>
	    /// <returns>String (nationalized or no) with the text</returns>
	    public override string ToString()
	    {
		// When translation is on, the text is used as a key, so it must name an existing
		// translation entry.
		if(!m_Nationalize) return m_Text;
		return National.GetText(m_Text);
	    }
#endregion
#region Public data
	    /// <summary>
	    /// Text in combo list
	    /// </summary>
	    public string m_Text;
	    
	    /// <summary>
	    /// Rows to load to grid
	    /// </summary>
	    public DataRow[] m_Rows;
	    
	    private bool m_Nationalize;
#endregion
	}
}
