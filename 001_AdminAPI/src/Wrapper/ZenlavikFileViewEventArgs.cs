/*
 * Event data carrying a storage address and, when given, one entry, with public file names and a
 * validity flag. The internal flags can only be set within this assembly.
 */
using System;

namespace Wrapper
{
	public class ZenlavikFileViewEventArgs : EventArgs
	{
		internal bool Internal;
		internal bool CheckOverwrite;
		internal bool CheckExist;
		internal string LocalFileName;

		public ZenlavikAddr StorageAddr;
		public ZenlavikStorageInfo StorageInfo;
		public string FileName;
		public string SafeFileName;
		public bool Valid;

		public ZenlavikFileViewEventArgs(ZenlavikAddr addr)
		{
			StorageAddr = addr;
		}
		public ZenlavikFileViewEventArgs(ZenlavikAddr addr, ZenlavikStorageInfo info)
		{
			StorageAddr = addr;
			StorageInfo = info;
		}
	}
}
