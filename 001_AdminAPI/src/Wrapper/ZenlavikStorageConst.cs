/*
 * Declares the storage path delimiter and enums for storage operations, services, states, item
 * attributes and item types.
 */
using System;

namespace Wrapper
{
	public static class ZenlavikStorageConst
	{
		/// <summary>
		/// The delimiter is two characters, a colon and then a forward slash, so splitting on it
		/// needs a string separator rather than a char.
		/// </summary>
		public const string StorageDelimiter = ":/";
	}

	public enum ZenlavikStorageOperation {
		CreateFile,
		ReadFile,
		CloseFile,
		DeleteFile,
		CreateDir,
		DeleteDir,
		RecursiveDeleteDir,
		List,
		Rename,
		GetInfo,
		GetUsage,
		GetDIrUsage,
		Unzip
	};

	public enum ZenlavikStorageService
	{
		Temporary,
		Firmware,
		Locales,
		Progress,
		Voicemail,
		Voicerec,
		Tftp,
		Licence,
		Log,
		Trace,
		DbBackup
	}
	
	public enum ZenlavikStorageState {
		Close,
		Open,
		Error,
		Result,
		Notify
	}

	/// <summary>
	/// Each attribute is its own bit, so Readonly | Hidden gives 0x03, and zero means no attribute
	/// is set.
	/// </summary>
	[Flags]
	public enum ZenlavikStorageItemAttribute
	{
		Readonly	= 0x01,
		Hidden		= 0x02,
		Temporary	= 0x04,
		Symlink		= 0x08
	}

	public enum ZenlavikStorageItemType
	{
		Unknown = 0,
		File = 1,
		Dir = 2
	}
}
