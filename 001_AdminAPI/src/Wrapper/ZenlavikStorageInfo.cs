/*
 * Describes one entry of a remote storage listing by its address, name, type, storage attributes,
 * times and size. CreateTime turns a storage timestamp into a DateTime, and SetAttributes maps the
 * storage type and attribute flags onto System.IO.FileAttributes so the entry can be handled like
 * a local file system entry. ZenlavikFileInfo and ZenlavikDirInfo only forward their constructor
 * arguments to this base.
 */
using System;
using System.IO;

namespace Wrapper
{
    public class ZenlavikStorageInfo
    {
        public ZenlavikStorageItemType       Type;
        public ZenlavikStorageItemAttribute  Attrib;

        public ZenlavikAddr           StorageAddr;
        public string             FullName;
        public FileAttributes     Attributes;
        public DateTime           CreationTimeUtc;
        public DateTime           LastWriteTimeUtc;
        public DateTime           LastAccessTimeUtc;
        public long               Size;
        
        #region Consturctor / Destructor
        /// <summary>
        /// Only the address and name are set here; type, attributes, times and size stay at their
        /// defaults until set separately.
        /// </summary>
        public ZenlavikStorageInfo(ZenlavikAddr addr, string name) {
            StorageAddr = addr;
            FullName = name;
        }

        #endregion

        #region      Private Methods
        /// <summary>
        /// Microseconds are divided by 1000 to give milliseconds, so 250000 becomes 250.
        /// </summary>
        internal DateTime CreateTime(ZenlavikStorageTime wrapperTime) {
            DateTime createTime;

            try {
                createTime = new DateTime((int)wrapperTime.Year, (int)wrapperTime.Month, (int)wrapperTime.Day,
                                          (int)wrapperTime.Hour, (int)wrapperTime.Minute, (int)wrapperTime.Second,
                                          (int)(wrapperTime.Microsecond / 1000));
            } catch {
                // Any field out of DateTime's range, such as month 0, throws; the default DateTime
                // value is returned instead of failing.
                createTime = new DateTime();
            }

            return createTime;
        }

        internal void SetAttributes(ZenlavikStorageItemType type, ZenlavikStorageItemAttribute attrib) {
            // Starts empty and collects the type flag and attribute flags with bitwise OR.
            FileAttributes attb = 0;

            Type   = type;
            Attrib = attrib;

            switch (type)
            {
                case ZenlavikStorageItemType.File:
                    attb |= FileAttributes.Normal;
                    break;

                case ZenlavikStorageItemType.Dir:
                    attb |= FileAttributes.Directory;
                    break;

                // Unknown entries are reported with the Device flag so callers can tell them from
                // files and directories.
                case ZenlavikStorageItemType.Unknown:
                    attb |= FileAttributes.Device;
                    break;
            }

            if ((attrib & ZenlavikStorageItemAttribute.Readonly) != 0){
                attb |= FileAttributes.ReadOnly;
            }

            if ((attrib & ZenlavikStorageItemAttribute.Hidden) != 0){
                attb |= FileAttributes.Hidden;
            }

            if ((attrib & ZenlavikStorageItemAttribute.Temporary) != 0) {
                attb |= FileAttributes.Temporary;
            }

            // default
            if(attb == 0) {
                attb = FileAttributes.Normal;
            }

            Attributes = attb;
        }
        #endregion

        #region      virtual functions
        public virtual bool Exists {
            get { return false; }
        }

        public virtual string Name {
            get { return FullName;  }
        }

        public virtual void Delete() {
            
        }
        #endregion
    }

    public class ZenlavikFileInfo : ZenlavikStorageInfo
    {
        public ZenlavikFileInfo(ZenlavikAddr addr, string name) : base(addr, name) {}
    }

    public class ZenlavikDirInfo : ZenlavikStorageInfo {
        public ZenlavikDirInfo(ZenlavikAddr addr, string name) : base(addr, name) { }
    }
}
