/*
 * Reads one profile element's attributes into read-only properties. Id goes through
 * CtiHelper.ParseInteger, Name and PresenceString are kept as raw text, Active is true only for
 * the exact text YES, and Status is mapped from an uppercase keyword.
 */
using System.Xml;

namespace Wrapper
{
	public class CtiProfileInfo
	{
		public enum UserStatus
		{
			OnLine,
			OffLine,
			Away,
			DND,
			NotAvailable,
			Occupied,
			FreeForChat,
			OutToLunch,
			Invalid,
		}

		/**
		 * CTI_IE_PROFILE Id attribute
		 */
		public int Id { get; private set; }

		/**
		 * CTI_IE_PROFILE Name attribute	
		 */
		public string Name { get; private set; }

		/**
		 * CTI_IE_PROFILE IsActive attribute
		 */
		public bool Active { get; private set; }

		/**
		 * CTI_IE_PROFILE Status attribute
		 */
		public UserStatus Status { get; private set; }

		/**
		 * CTI_IE_PROFILE PresenceString attribute
		 */
		public string PresenceString { get; private set; }

		public CtiProfileInfo(XmlElement xml)
		{
			Id = CtiHelper.ParseInteger(xml.GetAttribute("Id"));
			Name = xml.GetAttribute("Name");
			Active = (xml.GetAttribute("IsActive") == "YES");
			PresenceString = xml.GetAttribute("PresenceString");
			
			// Matching is case-sensitive; any unlisted keyword, such as "online" or "BUSY",
			// becomes Invalid, so Invalid means the status was not recognised.
			switch (xml.GetAttribute("Status"))
			{
			case "ONLINE":
				Status = UserStatus.OnLine;
				break;
			case "OFFLINE":
				Status = UserStatus.OffLine;
				break;
			case "AWAY":
				Status = UserStatus.Away;
				break;
			case "DND":
				Status = UserStatus.DND;
				break;
			case "NOT_AVAILABLE":
				Status = UserStatus.NotAvailable;
				break;
			case "OCCUPIED":
				Status = UserStatus.Occupied;
				break;
			case "FREE_FOR_CHAT":
				Status = UserStatus.FreeForChat;
				break;
			case "OUT_TO_LUNCH":
				Status = UserStatus.OutToLunch;
				break;
			default:
				Status = UserStatus.Invalid;
				break;
			}
		}
	}
}
