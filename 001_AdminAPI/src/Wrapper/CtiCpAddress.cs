using System;
using System.Xml;

namespace Wrapper
{
	/// <summary>
	/// Base address type; a PHONE_NUMBER address is built as the CtiCpAddressNumber subclass, so
	/// callers test the runtime type or Scheme to reach its Type.
	/// </summary>
	public class CtiCpAddress
	{
		/*
		 * CTI_IE_CALLING_ADDRESS Scheme="(URL|PHONE_NUMBER)"
		 */

		/**
		 * CTI_IE_CALLING_ADDRESS Scheme values
		 */
		public enum AddrScheme
		{
			PhoneNumber,
			URL
		}

		/**
		 * CTI_IE_CALLING_ADDRESS Scheme attribute
		 */
		public AddrScheme Scheme { get; private set; }
		/**
		 * CTI_IE_CALLING_ADDRESS Info attribute
		 */
		public string Info { get; private set; }

		/* 
		 * Constructor. Only for internal use within CtiCpAddress class.
		 */
		public CtiCpAddress(XmlElement xml, AddrScheme scheme)
		{
			Scheme = scheme;
			// A missing Info attribute yields an empty string, not null.
			Info = xml.GetAttribute("Info");
		}

		/**
		 * Create a new CtiCpAddress from CallingAddress, CalledAddress,
		 * OriginAddress or ConnectedAddress. Returns null
		 * address element doesn't exist.
		 */
		public static CtiCpAddress Create(XmlElement xml, string ieName)
		{
			XmlElement ie = xml[ieName];
			if (ie == null)
				return null;

			string scheme = ie.GetAttribute("Scheme");
			// GetAttribute never returns null, so a missing Scheme falls through the switch and
			// reaches the final null return instead.
			if (scheme == null)
				return null;
			
			switch (scheme)
			{
			case "URL":
				return new CtiCpAddress(ie, AddrScheme.URL);
			case "PHONE_NUMBER":
				// Callers receive the subclass through the base type; cast to reach Type.
				return new CtiCpAddressNumber(ie);
			}
							
			return null;
		}
	}

	/** 
	 * There are subschemes for the PHONE_NUMBER address scheme.
	 */
	public class CtiCpAddressNumber : CtiCpAddress
	{
	
		public enum NumberType
		{
			Default,
			Unknown,
			Internal,
			Local,
			National,
			International
		}

		public NumberType Type { get; private set; }

		public CtiCpAddressNumber(XmlElement xml) 
			: base (xml, AddrScheme.PhoneNumber)
		{
			string type = xml.GetAttribute("Type");
			// A missing Type attribute gives an empty string, so it is the default branch, not
			// this one, that yields Unknown.
			if (type == null)
			{
				Type = NumberType.Unknown;
				return;
			}
	
			switch (type)
			{
			case "DEFAULT":
				Type = NumberType.Default;
				break;
			case "INTERNAL":
				Type = NumberType.Internal;
				break;
			case "LOCAL":
				Type = NumberType.Local;
				break;
			case "NATIONAL":
				Type = NumberType.National;
				break;
			case "INTERNATIONAL":
				Type = NumberType.International;
				break;
			default:
				Type = NumberType.Unknown;
				break;
			}
		}
	}
}
