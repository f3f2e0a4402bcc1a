using System;
using System.Xml;
using System.Text;

namespace Wrapper
{
	/// <summary>
	/// Extended CTI Object type.
	/// Supports CTI_IE_OBJECT_EX syntax.
	/// </summary>
	public class CtiObjectEx : CtiObject
	{
		/** 
		 * CTI_IE_OBJECT_EX element - ExId attribute
		 */
		public int ExId { get; set; }
	
		/** 
		 * Constructor
		 */
		public CtiObjectEx(CtiObjectType type, int id, int exId)
			: base (type, id)
		{
			ExId = exId;
		}
		
		/** 
		 * Constructor from IE_CTI_OBJECT_EX element.
		 */
		public CtiObjectEx(XmlElement xml)
			: base (xml)
		{
			ExId = CtiHelper.ParseInteger(xml.GetAttribute("ExId"));
		}

		/// <summary>
		/// Renaming the element here lets the base Append emit an _EX tag without changes to
		/// Append.
		/// </summary>
		protected override void AppendNodeName(StringBuilder xml)
		{
 			xml.Append("CTI_IE_OBJECT_EX");
		}

		protected override void AppendNodeAttrs(StringBuilder xml)
		{
			// The base attributes come first, giving for example Type="CALL_ID" Id="5" ExId="2".
			base.AppendNodeAttrs (xml);
			
			xml.Append(" ExId=\"");
			xml.Append(ExId);
			xml.Append('"');
		}	
	}
}
