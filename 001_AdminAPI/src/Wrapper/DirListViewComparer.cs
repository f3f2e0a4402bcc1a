/*
 * Sorts the rows of a ListView that shows a directory listing, by one column at a time. Rows whose
 * Info is null come first. After them, directories come ahead of files. Only then does the chosen
 * column decide, and the result is negated for descending order. Select installs this comparer as
 * the view's sorter and shows the arrow for the current order. ChangeOrder flips the order,
 * updates the arrow and calls Sort on whatever sorter the view holds, so Select must run first.
 * Deselect clears the arrow when another column takes over.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.IO;

namespace Wrapper
{
	class DirListViewComparer : IComparer
	{
		private ListView listView1;
		private SortOrder Order;
		private int Column;

		/// <summary>
		/// The order starts as ascending, so the first ChangeOrder switches it to descending.
		/// </summary>
		public DirListViewComparer(ListView view, int column)
		{
			this.listView1 = view;
			this.Order = SortOrder.Ascending;
			this.Column = column;
		}

		public void ChangeOrder()
		{
			if (Order != SortOrder.Ascending)
			{
				Order = SortOrder.Ascending;
				listView1.Columns[Column].ImageKey = "ArrowUp";
			}
			else
			{
				Order = SortOrder.Descending;
				listView1.Columns[Column].ImageKey = "ArrowDown";
			}
			listView1.Sort();
		}
		public void Deselect()
		{
			listView1.Columns[Column].ImageKey = null;
		}
		public void Select()
		{
			if (Order == SortOrder.Ascending)
			{
				listView1.Columns[Column].ImageKey = "ArrowUp";
			}
			else
			{
				listView1.Columns[Column].ImageKey = "ArrowDown";
			}
			listView1.ListViewItemSorter = this;
		}

		#region IComparer Members
		/// <summary>
		/// Both arguments must be ListInfoItem rows, or the casts throw InvalidCastException.
		/// </summary>
		public int Compare(Object x, Object y)
		{
			ListInfoItem XItem;
			ListInfoItem YItem;
			int result;

			XItem = (ListInfoItem)x;
			YItem = (ListInfoItem)y;
			result = 0;
			// Check directory / file
			if (XItem.Info == null || YItem.Info == null)
			{
				if (XItem.Info != null)
				{
					return 1;
				}
				else
				{
					return -1;
				}
			}
			else if (((XItem.Info.Attributes ^ YItem.Info.Attributes) &
				FileAttributes.Directory) != 0)
			{
				return ((XItem.Info.Attributes & FileAttributes.Directory)
					!= 0) ? -1 : 1;
			}

			// For any column number other than 0 to 3, result stays 0 and all rows compare equal.
			switch (Column)
			{
				case 0: // Name
					result = String.Compare(XItem.Info.Name,
						YItem.Info.Name);
					break;
				// Example: sizes 10 and 20 give -1, which descending order turns into 1.
				case 1: // Size
					result = 0;
					if (XItem.Info.Size > YItem.Info.Size)
					{
						result = 1;
					}
					else if (XItem.Info.Size < YItem.Info.Size)
					{
						result = -1;
					}
					break;
				case 2: // Last modified
					result = DateTime.Compare(XItem.Info.LastWriteTimeUtc,
						YItem.Info.LastWriteTimeUtc);
					break;
				// The attribute flags are compared by their numeric enum value.
				case 3: // Attributes
					result = 0;
					if (XItem.Info.Attributes > YItem.Info.Attributes)
					{
						result = 1;
					}
					else if (XItem.Info.Attributes < YItem.Info.Attributes)
					{
						result = -1;
					}
					break;
			}
			if (Order == SortOrder.Ascending)
				return result;
			else
				return -result;
		}
		#endregion
	}
}
