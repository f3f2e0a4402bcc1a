/*
 * Holds one directory's path, a fixed snapshot of its entries, and the entry selected in it.
 */
using System;
using System.Collections.Generic;

namespace Wrapper
{
	public class ZenlavikFileViewDirItem
	{
		public String Path;
		public ZenlavikStorageInfo[] FileInfoList;
		public ZenlavikStorageInfo SelectedFileInfo;

		public ZenlavikFileViewDirItem(String path)
		{
			Path = path;
		}
		/// <summary>
		/// The entries are copied into a new array, so later changes to the linked list do not
		/// change FileInfoList.
		/// </summary>
		public void SaveList(LinkedList<ZenlavikStorageInfo> list)
		{
			FileInfoList = new ZenlavikStorageInfo[list.Count];
			list.CopyTo(FileInfoList, 0);
		}
	}
}
