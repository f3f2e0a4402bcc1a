/*
 * Holds font settings as XML attributes so a font can be serialized. GetFont builds a new Font
 * from the settings, and SetFont copies the settings of an existing Font in. The defaults are
 * Arial, size 11, regular style, world units.
 */
using System;
using System.Xml.Serialization;
using System.Drawing;

namespace CommonUtils
{
	[Serializable]
	public class FontParam
	{
		[XmlAttribute]
		public string m_Name;
		[XmlAttribute]
		public float m_Size;
		[XmlAttribute]
		public FontStyle m_Style;
		[XmlAttribute]
		public GraphicsUnit m_Unit;

		public FontParam()
		{
			m_Name = "Arial";
			m_Size = 11;
			m_Style = FontStyle.Regular;
			m_Unit = GraphicsUnit.World;
		}

		public Font GetFont()
		{
			// Each call creates a new Font, which the caller owns and must dispose.
			return  new Font(m_Name, m_Size, m_Style, m_Unit);
		}

		public void SetFont(Font font)
		{
			m_Name = font.Name;
			m_Size = font.Size;
			m_Style = font.Style;
			m_Unit = font.Unit;
		}
	}
}
