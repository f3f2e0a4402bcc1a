/*
 * A list view row that carries the storage entry it shows, using the entry's name as its text.
 */
using System;
using System.Windows.Forms;

namespace Wrapper
{
	class ListInfoItem : ListViewItem
	{
		public ZenlavikStorageInfo Info;
		public ListInfoItem()
			: base()
		{
		}
		public ListInfoItem(String name)
			: base(name)
		{
		}
		public ListInfoItem(ZenlavikStorageInfo info)
			: base(info.Name)
		{
			this.Info = info;
		}

	}
}
