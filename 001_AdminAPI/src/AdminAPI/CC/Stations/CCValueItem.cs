namespace AdminAPI.CC.Stations
{
	/// <summary>
	/// Combo item with a shown text and the value it stands for (a port or terminal id).
	/// </summary>
	public class CCValueItem
	{
		public string m_Text;
		public object m_Value;

		public CCValueItem(string text, object value)
		{
			m_Text = text;
			m_Value = value;
		}

		public override string ToString()
		{
			return m_Text;
		}
	}
}
