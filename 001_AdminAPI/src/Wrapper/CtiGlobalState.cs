/*
 * Wraps one global-state element. The element name decides whether Obj is a plain CtiObject or a
 * CtiObjectEx carrying ExId. Direction and State reuse CtiCallInfo's keyword parsers, so unknown
 * text becomes Invalid.
 */
using System.Xml;

namespace Wrapper
{
	public class CtiGlobalState
	{
		/** 
		 * CTI_IE_GLOBAL_STATE element, 
		 * CTI_IE_GLOBAL_STATE_EX element
		 */		
		public CtiObject Obj { get; private set; }
	
		/** 
		 * CTI_IE_GLOBAL_STATE element - Direction attribute
		 */		
		public CtiCallInfo.CallDirection Direction { get; private set; }
	
		/** 
		 * CTI_IE_GLOBAL_STATE element - State attribute
		 */		
		public CtiCallInfo.CallState State { get; private set; }

		/** 
		 * Constructor
		 */
		public CtiGlobalState(XmlElement xml)
		{
			if (xml.Name == "CTI_IE_GLOBAL_STATE_EX")
				Obj = new CtiObjectEx(xml);
			else
				Obj = new CtiObject(xml);
		
			Direction = CtiCallInfo.ParseDirection(xml.GetAttribute("Direction"));
			State = CtiCallInfo.ParseState(xml.GetAttribute("State"));
		}
	}
}
