/*
 * Describes a storage address for the file views: the storage service it belongs to, its localized
 * name, and its small and large images. Services map to and from DB enum strings, which also
 * complete the text key "FS_LOGICAL_STORAGE_SERVICE_" for the localized name. A physical storage
 * is addressed instead by a name and a Guid handed to ZenlavikAddr.
 */
using System;
using Wrapper;

namespace AdminAPI.Zenlavik
{
	public class ZenlavikStorageAddr : ZenlavikAddr
	{
		/// <summary>
		/// Set by the service constructors and used to pick the images; the Guid constructor leaves
		/// it at its default.
		/// </summary>
		ZenlavikStorageService Service;

		public ZenlavikStorageAddr(ZenlavikStorageService service)
		{
			Service = service;
			SetStorageServiceValue(service);
			Name = GetServiceNationalName(Service);
			SmallImage = GetServiceSmallImage(Service);
			LargeImage = GetServiceLargeImage(Service);
		}

		/// <summary>
		/// Takes a numeric value and name from the logical storage service enum. The name, not the
		/// service, builds the text key; for example, "LOG" gives "FS_LOGICAL_STORAGE_SERVICE_LOG".
		/// </summary>
		public ZenlavikStorageAddr(decimal service, string name)
		{
			Service = SetStorageServiceValue((int)service);
			Name = CommonUtils.National.GetText("FS_LOGICAL_STORAGE_SERVICE_" + name);
			SmallImage = GetServiceSmallImage(Service);
			LargeImage = GetServiceLargeImage(Service);
		}

		public ZenlavikStorageAddr(string name, Guid value) :
			base(name, value)
		{
		}

		/// <summary>
		/// Unknown strings end up as Temporary through ServiceFromDbEnumValue.
		/// </summary>
		public ZenlavikStorageAddr(string Service) :
			this(ServiceFromDbEnumValue(Service))
		{}

		/// <summary>
		/// The inverse of ServiceFromDbEnumValue for all eleven services, for example DbBackup and
		/// "DB_BACKUP"; any other value gives an empty string.
		/// </summary>
		public static string ServiceToDbEnumValue(ZenlavikStorageService Service)
		{
			switch(Service) {
				case ZenlavikStorageService.Temporary: return "TEMPORARY";
				case ZenlavikStorageService.Firmware: return "FIRMWARE";
				case ZenlavikStorageService.Locales: return "LOCALES";
				case ZenlavikStorageService.Progress: return "PROGRESS";
				case ZenlavikStorageService.Voicemail: return "VOICEMAIL";
				case ZenlavikStorageService.Voicerec: return "VOICEREC";
				case ZenlavikStorageService.Tftp: return "TFTP";
				case ZenlavikStorageService.Licence: return "LICENCE";
				case ZenlavikStorageService.Log: return "LOG";
				case ZenlavikStorageService.Trace: return "TRACE";
				case ZenlavikStorageService.DbBackup: return "DB_BACKUP";
				default: return string.Empty;
			}
		}

		/// <summary>
		/// Matching is exact and case-sensitive. Any other string, null included, yields Temporary,
		/// so an unknown name cannot be told apart from "TEMPORARY".
		/// </summary>
		public static ZenlavikStorageService ServiceFromDbEnumValue(string Service)
		{
			switch(Service) {
				case "TEMPORARY": return ZenlavikStorageService.Temporary;
				case "FIRMWARE": return ZenlavikStorageService.Firmware;
				case "LOCALES": return ZenlavikStorageService.Locales;
				case "PROGRESS": return ZenlavikStorageService.Progress;
				case "VOICEMAIL": return ZenlavikStorageService.Voicemail;
				case "VOICEREC": return ZenlavikStorageService.Voicerec;
				case "TFTP": return ZenlavikStorageService.Tftp;
				case "LICENCE": return ZenlavikStorageService.Licence;
				case "LOG": return ZenlavikStorageService.Log;
				case "TRACE": return ZenlavikStorageService.Trace;
				case "DB_BACKUP": return ZenlavikStorageService.DbBackup;
				default: return ZenlavikStorageService.Temporary;
			}
		}

		public static string GetServiceNationalName(ZenlavikStorageService Service)
		{
			return CommonUtils.National.GetText("FS_LOGICAL_STORAGE_SERVICE_" + ServiceToDbEnumValue(Service));
		}

		public static System.Drawing.Image GetServiceSmallImage(ZenlavikStorageService Service)
		{
			switch(Service) {
				case ZenlavikStorageService.Temporary: return Properties.Resources.uloztemp_16;
				case ZenlavikStorageService.Firmware: return Properties.Resources.ulozfirmware_16;
				case ZenlavikStorageService.Locales: return Properties.Resources.ulozjazykbal_16;
				case ZenlavikStorageService.Progress: return Properties.Resources.ulozprogresy_16;
				case ZenlavikStorageService.Voicemail: return Properties.Resources.ulozvoicemail_16;
				case ZenlavikStorageService.Voicerec: return Properties.Resources.uloznahravanihovoru_16;
				case ZenlavikStorageService.Tftp: return Properties.Resources.ulozTFTP_16;
				case ZenlavikStorageService.Licence: return Properties.Resources.ulozlicence_16;
				case ZenlavikStorageService.Log: return Properties.Resources.ulozlog_16;
				// Trace and DbBackup reuse the temporary storage image.
				case ZenlavikStorageService.Trace: return Properties.Resources.uloztemp_16;
				case ZenlavikStorageService.DbBackup: return Properties.Resources.uloztemp_16;
				default: return null;
			}
		}

		/// <summary>
		/// Converts the numeric DB value through ZenlavikAddr.ServiceFromDbValue before choosing
		/// the image.
		/// </summary>
		public static System.Drawing.Image GetServiceSmallImage(int Service)
		{
			return GetServiceSmallImage(ZenlavikAddr.ServiceFromDbValue(Service));
		}

		/// <summary>
		/// Same choice as the small images, using the _32 resources.
		/// </summary>
		public static System.Drawing.Image GetServiceLargeImage(ZenlavikStorageService Service)
		{
			switch(Service) {
				case ZenlavikStorageService.Temporary: return Properties.Resources.uloztemp_32;
				case ZenlavikStorageService.Firmware: return Properties.Resources.ulozfirmware_32;
				case ZenlavikStorageService.Locales: return Properties.Resources.ulozjazykbal_32;
				case ZenlavikStorageService.Progress: return Properties.Resources.ulozprogresy_32;
				case ZenlavikStorageService.Voicemail: return Properties.Resources.ulozvoicemail_32;
				case ZenlavikStorageService.Voicerec: return Properties.Resources.uloznahravanihovoru_32;
				case ZenlavikStorageService.Tftp: return Properties.Resources.ulozTFTP_32;
				case ZenlavikStorageService.Licence: return Properties.Resources.ulozlicence_32;
				case ZenlavikStorageService.Log: return Properties.Resources.ulozlog_32;
				case ZenlavikStorageService.Trace: return Properties.Resources.uloztemp_32;
				case ZenlavikStorageService.DbBackup: return Properties.Resources.uloztemp_32;
				default: return null;
			}
		}

		/// <summary>
		/// An invalid storage gets the ko image whatever Full is, and a valid one gets full or ok.
		/// For example, ("REMOVABLE", true, true) gives ulozodebiraci_full. Types other than the
		/// three listed return null.
		/// </summary>
		public static System.Drawing.Image GetTypeSmallImage(string Type, bool Valid, bool Full)
		{
			switch(Type) {
				case "ONBOARD": return Valid ? (!Full ? Properties.Resources.ulozvestavene_ok : Properties.Resources.ulozvestavene_full) : Properties.Resources.ulozvestavene_ko;
				case "REMOVABLE": return Valid ? (!Full ? Properties.Resources.ulozodebiraci_ok : Properties.Resources.ulozodebiraci_full) : Properties.Resources.ulozodebiraci_ko;
				case "NETWORK": return Valid ? (!Full ? Properties.Resources.ulozsitove_ok : Properties.Resources.ulozsitove_full) : Properties.Resources.ulozsitove_ko;
			}
			return null;
		}
	}
}
