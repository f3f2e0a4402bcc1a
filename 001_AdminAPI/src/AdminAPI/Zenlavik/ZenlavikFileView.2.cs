using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using CommonUtils;
using CommonUtils.IconHandler;
using CommonUtils.Wave;
using Wrapper;

namespace AdminAPI.Zenlavik
{
    /// <summary>
    /// Event data for a file view. Only the address and the info are set by the constructors;
    /// FullName and Valid are left at their defaults.
    /// </summary>
    public class ZenlavikFileViewEventArgs : EventArgs
    {
        public ZenlavikAddr StorageAddr;
        public ZenlavikStorageInfo StorageInfo;
        public string FullName;
        public bool Valid;

        public ZenlavikFileViewEventArgs(ZenlavikAddr Addr)
        {
            this.StorageAddr = Addr;
        }

        public ZenlavikFileViewEventArgs(ZenlavikAddr Addr, string Path)
        {
            this.StorageAddr = Addr;
        }

        public ZenlavikFileViewEventArgs(ZenlavikAddr Addr, ZenlavikStorageInfo Info)
        {
            this.StorageAddr = Addr;
            this.StorageInfo = Info;
        }
    }

    public class ZenlavikFileViewDir
    {
        public string Path;
        public ZenlavikStorageInfo[] Items;
        public ZenlavikStorageInfo SelectedItem;

        public ZenlavikFileViewDir(string path)
        {
            this.Path = path;
        }

        /// <summary>
        /// Snapshots the list into an array. Later changes to the linked list do not alter Items.
        /// </summary>
        public void SaveList(LinkedList<ZenlavikStorageInfo> list)
        {
            Items = new ZenlavikStorageInfo[list.Count];
            list.CopyTo(Items, 0);
        }
    }

    internal class ListInfoItem : ListViewItem
    {
        public ZenlavikStorageInfo Info;

        public ListInfoItem() : base()
        {
        }

        public ListInfoItem(string name) : base(name)
        {
        }

        public ListInfoItem(ZenlavikStorageInfo info) : base(info.Name)
        {
            this.Info = info;
        }
    }

    /// <summary>
    /// One comparer per column. Select installs it as the list's sorter, and ChangeOrder flips its
    /// direction and re-sorts.
    /// </summary>
    internal class DirListViewComparer : System.Collections.IComparer
    {
        private ListView listView1;

        private SortOrder Order;
        private int Column;

        public DirListViewComparer(ListView view, int column)
        {
            this.listView1 = view;
            this.Order = SortOrder.Ascending;
            this.Column = column;
        }

        public void ChangeOrder()
        {
            if (this.Order != SortOrder.Ascending)
            {
                Order = SortOrder.Ascending;
                listView1.Columns[this.Column].ImageKey = "ArrowUp";
            }
            else
            {
                Order = SortOrder.Descending;
                listView1.Columns[this.Column].ImageKey = "ArrowDown";
            }

            // Sort uses whatever comparer is installed as ListViewItemSorter, so Select must have
            // run for this column's order to apply.
            listView1.Sort();
        }

        public void Deselect()
        {
            listView1.Columns[this.Column].ImageKey = null;
        }

        public void Select()
        {
            if (this.Order == SortOrder.Ascending)
                listView1.Columns[this.Column].ImageKey = "ArrowUp";
            else
                listView1.Columns[this.Column].ImageKey = "ArrowDown";

            this.listView1.ListViewItemSorter = this;
        }

        public int Compare(object x, object y)
        {
            int rc = 0;
            ListInfoItem ix = (ListInfoItem)x;
            ListInfoItem iy = (ListInfoItem)y;

            // Items without Info are handled before the direction is applied, so they sort ahead
            // of items with Info in both ascending and descending order.
            if (ix.Info == null || iy.Info == null)
            {
                if (ix.Info != null)
                    return 1;
                else
                    return -1;
            }

            // The XOR is non-zero only when exactly one of the two is a directory. Directories
            // then come first, and since this returns before the negation, they stay first when
            // descending.
            if (((ix.Info.SystemAttributes ^ iy.Info.SystemAttributes) & FileAttributes.Directory) != 0)
            {
                if ((ix.Info.SystemAttributes & FileAttributes.Directory) != 0)
                    return -1;
                else
                    return 1;
            }

            // Columns are 0 name, 1 size, 2 last write time (UTC), 3 attributes. Any other column
            // leaves rc at 0, so all items compare equal.
            switch (this.Column)
            {
                case 0:
                    rc = String.Compare(ix.Info.Name, iy.Info.Name);
                    break;
                case 1:
                    rc = 0;
                    if (ix.Info.Size > iy.Info.Size)
                        rc = 1;
                    else if (ix.Info.Size < iy.Info.Size)
                        rc = -1;
                    break;
                case 2:
                    rc = DateTime.Compare(ix.Info.LastWriteTimeUtc, iy.Info.LastWriteTimeUtc);
                    break;
                case 3:
                    rc = 0;
                    // Attributes are compared by their numeric flag value.
                    if (ix.Info.SystemAttributes > iy.Info.SystemAttributes)
                        rc = 1;
                    else if (ix.Info.SystemAttributes < iy.Info.SystemAttributes)
                        rc = -1;
                    break;
            }

            if (Order == SortOrder.Ascending)
                return rc;
            else
                return -rc;
        }
    }

    [Serializable]
    public class ZenlavikFileViewDirPref
    {
        public string StorageName;
        public string Path;

        public ZenlavikFileViewDirPref()
        {
            StorageName = String.Empty;
        }
    }

    [Serializable]
    public class ZenlavikFileViewPref
    {
        public List<ZenlavikFileViewDirPref> Dirs;

        public ZenlavikFileViewPref()
        {
            Dirs = new List<ZenlavikFileViewDirPref>();
        }

        public static void Save()
        {
            AdminMain.SaveSettings();
        }

        /// <summary>
        /// Returns the first saved entry for this storage name, or null when there is none.
        /// </summary>
        public static ZenlavikFileViewDirPref Load(String StorageName)
        {
            foreach (ZenlavikFileViewDirPref dd in AdminMain.m_UserPref.m_ZenlavikFileViewPref.Dirs)
            {
                if (dd.StorageName == StorageName)
                    return dd;
            }
            return null;
        }
    }
}
