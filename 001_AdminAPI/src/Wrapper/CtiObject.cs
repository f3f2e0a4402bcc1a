using System;
using System.Xml;
using System.Text;

namespace Wrapper
{	
	public class CtiObject
	{
		/** 
		 * CTI_IE_OBJECT element - Type attribute
		 */
		public CtiObjectType Type { get; set; }
	
		/** 
		 * CTI_IE_OBJECT element - Id attribute
		 */
		public int Id { get; set; }
	
		/** 
		 * Constructor. Accepts also call-id and park-id
		 */
		public CtiObject(CtiObjectType type, int id)
		{
			Type = type;
			Id = id;
		}
		
		/** 
		 * Constructor from IE_CTI_OBJECT element.
		 */
		public CtiObject(XmlElement xml)
		{
			// Unknown or missing Type text throws ArgumentException, so every incoming object
			// element must carry one of these names.
			switch (xml.GetAttribute("Type"))
			{
			case "ALL":
				Type = CtiObjectType.All;
				break;
			case "GLOBAL":
				Type = CtiObjectType.Global;
				break;
			case "STATION":
				Type = CtiObjectType.Station;
				break;
			case "CALL_ID":
				Type = CtiObjectType.CallId;
				break;
			case "PORT":
				Type = CtiObjectType.Port;				
				break;
			case "MSG":
				Type = CtiObjectType.Msg;
				break;
			case "PROFILE":
				Type = CtiObjectType.Profile;
				break;
			case "SERVICE":
				Type = CtiObjectType.Service;
				break;
			case "USER":
				Type = CtiObjectType.User;
				break;
			case "PARK":
				Type = CtiObjectType.Park;
				break;
			case "TERMINAL":
				Type = CtiObjectType.Terminal;
				break;
			default:
				throw new ArgumentException();
			}
			
			// Id is read after Type, so a bad Type throws before Id is looked at.
			Id = CtiHelper.ParseInteger(xml.GetAttribute("Id"));
		}

		/** 
		 * Appending XML representation to the given buffer.
		 * Value of `name' parameter is used as XML element name.
		 *
		 * Override AppendNodeName for  changing XML element name 
		 * and AppendNodeAttrs for extending XML element.
		 */		
		protected virtual void AppendNodeName(System.Text.StringBuilder xml)
		{
			xml.Append("CTI_IE_OBJECT");
		}

		/** 
		 * Write XML element attributes 
		 */
		protected virtual void AppendNodeAttrs(System.Text.StringBuilder xml)
		{
			// The names written here must stay the reverse of the parser in the XML constructor,
			// or a round trip changes the object type.
			xml.Append(" Type=\"");
			switch (Type)
			{
			case CtiObjectType.All:
				xml.Append("ALL");
				break;
			case CtiObjectType.Global:
				xml.Append("GLOBAL");
				break;
			case CtiObjectType.Station:
				xml.Append("STATION");
				break;
			case CtiObjectType.CallId:
				xml.Append("CALL_ID");
				break;
			case CtiObjectType.Port:
				xml.Append("PORT");
				break;
			case CtiObjectType.Msg:
				xml.Append("MSG");
				break;
			case CtiObjectType.Profile:
				xml.Append("PROFILE");
				break;
			case CtiObjectType.Service:
				xml.Append("SERVICE");
				break;
			case CtiObjectType.User:
				xml.Append("USER");
				break;
			case CtiObjectType.Park:
				xml.Append("PARK");
				break;
			case CtiObjectType.Terminal:
				xml.Append("TERMINAL");
				break;
			default:
				throw new ArgumentException();
			}
			xml.Append("\" Id=\"");
			xml.Append(Id);
			xml.Append('"');
		}

		/** 
		 * Write XML element 
		 */
		public void Append(System.Text.StringBuilder xml)
		{
			// Output is a self-closing element, for example <CTI_IE_OBJECT Type="STATION"
			// Id="12"/>.
			xml.Append('<');
			AppendNodeName(xml);
			AppendNodeAttrs(xml);
			xml.Append("/>");
		}
	}	
}
