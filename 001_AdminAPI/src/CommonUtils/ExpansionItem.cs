using System;
using System.Xml.Serialization;

namespace CommonUtils
{
	/// <summary>
	/// Remembers one tree node between sessions: its text, id and whether it was expanded and
	/// selected. Derived items add what tells their nodes apart (e.g. the summary node type).
	/// </summary>
	[Serializable]
	public class ExpansionItem
	{
		[XmlAttribute]
		public string m_Text;
		[XmlAttribute]
		public decimal m_Id;
		[XmlAttribute]
		public bool m_Expanded;
		[XmlAttribute]
		public bool m_Selected;

		public ExpansionItem()
			: this("", -1, false, false)
		{ }

		public ExpansionItem(string text, decimal id, bool expanded, bool selected)
		{
			m_Text = text;
			m_Id = id;
			m_Expanded = expanded;
			m_Selected = selected;
		}
	}
}
