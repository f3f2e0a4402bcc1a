/*
 * Holds three integers read from a service element's attributes through CtiHelper.ParseInteger; Id
 * comes from the attribute named Service, not Id.
 */
using System.Xml;

namespace Wrapper
{
	public class CtiServiceInfo
	{
		/** 
		 * CTI_IE_SERVICE Service attribute
		 */
		public int Id { get; private set; }

		/** 
		 * CTI_IE_SERVICE Station attribute
		 */
		public int Station { get; private set; }

		/** 
		 * CTI_IE_SERVICE User attribute
		 */
		public int User { get; private set; }
	
		public CtiServiceInfo(XmlElement xml)
		{
			Id = CtiHelper.ParseInteger(xml.GetAttribute("Service"));
			Station = CtiHelper.ParseInteger(xml.GetAttribute("Station"));
			User = CtiHelper.ParseInteger(xml.GetAttribute("User"));
		}
	}
}
