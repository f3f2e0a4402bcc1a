/*
 * Moves device databases and the device tree in and out of a folder. On export, ExportPbxsAndDb
 * writes each device's database through ExportDBs and ExportDb, then stores copies of the group
 * tree and version list, with storage paths made relative, as Devices.xml and the versions file.
 * On import, ImportPbxsAndDb reads those files back, makes the paths absolute again, and merges
 * them into DeviceStorage. Merge then loads a database through ImportDb for each device it adds.
 * Each database step works on the shared WrapperMain.m_ActDevice and DbMain.m_StoredFilename, and
 * sets m_ActDevice back to null before every return.
 */
using System;
using EvroDex_Wrapper;
using CommonUtils;
using Wrapper;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;

namespace Wrapper
{
    /// <summary>
    /// Stateless set of static helpers. All their state lives in WrapperMain, DbMain and
    /// DeviceStorage.
    /// </summary>
    public class LoginHelper
    {
        public static void Save() { DeviceStorage.SaveSettings(); }

        /// <summary>
        /// A null directory means interactive mode, with message boxes, a warning and the save
        /// dialog. A non-null directory is taken as the target file name, and nothing is shown.
        /// </summary>
        public static void ExportDb( DevicePref pbx, 
                                     string directory,
                                     SaveFileDialog dialog)
        {
            // DbMain works on whichever device is active, so pbx must be set before any DbMain
            // call.
            WrapperMain.m_ActDevice = pbx;

            if (!DbMain.PrepareStorageDirectory(false))
            {
                WrapperMain.m_ActDevice = null;

                if (directory == null)
                    MessageBox.Show(National.GetText("WRAPPER_LOGIN_EXPORT_ERROR"),
                        National.GetText("COMMON_APP_NAME"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Hand);
                return;
            }

            if (!DbMain.LoadDb("WRAPPER_LOADING_DB", false))
            {
                WrapperMain.m_ActDevice = null;

                if (directory == null)
                    MessageBox.Show(National.GetText("WRAPPER_LOGIN_EXPORT_ERROR"),
                        National.GetText("COMMON_APP_NAME"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Hand);
                return;
            }

            if (directory == null)
            {
                // An m_StoredLogNr of -1 triggers a Yes/No warning first. Any answer other than
                // Yes cancels the export.
                if (DbMain.m_StoredLogNr == -1)
                {
                    if (MessageBox.Show(
                                 National.GetText("WRAPPER_LOGIN_EXPORTWRNG"),
                                 National.GetText("COMMON_APP_NAME"),
                                 MessageBoxButtons.YesNo,
                                 MessageBoxIcon.Stop) != DialogResult.Yes)
                    {
                        WrapperMain.m_ActDevice = null;
                        return;
                    }
                }

                dialog.Filter = National.GetText("WRAPPER_LOGIN_IMPORT_FILTER_DB");

                // Cancelling the dialog ends the export without saving.
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    DbMain.m_StoredFilename = dialog.FileName;
                }
                else
                {
                    WrapperMain.m_ActDevice = null;
                    return;
                }
            }
            else
            {
                DbMain.m_StoredFilename = directory;
            }

            // SaveDb writes to m_StoredFilename, which was just pointed at the chosen or given
            // export file.
            if (DbMain.SaveDb(true))
            {
                WrapperMain.m_ActDevice = null;

                if (directory == null)
                    MessageBox.Show(National.GetText("WRAPPER_LOGIN_EXPORT_OK"),
                        National.GetText("COMMON_APP_NAME"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
            }
            else
            {
                WrapperMain.m_ActDevice = null;

                if (directory == null)
                    MessageBox.Show(National.GetText("WRAPPER_LOGIN_EXPORT_ERROR"),
                        National.GetText("COMMON_APP_NAME"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Hand);
            }
            
        }

        /// <summary>
        /// Returns false on the first failed step: preparing storage, loading the file, or saving.
        /// ask_to_create is passed to PrepareStorageDirectory.
        /// </summary>
        public static bool ImportDb(DevicePref dev, string filename, bool ask_to_create)
        {
            WrapperMain.m_ActDevice = dev;

            if (!DbMain.PrepareStorageDirectory(ask_to_create))
            {
                WrapperMain.m_ActDevice = null;
                return false;
            }

            // The device's own store name is kept so that LoadDb can read from the import file.
            // Restoring it afterwards makes SaveDb write the loaded data into the device's normal
            // storage, not back into the import file.
            string store_name = DbMain.m_StoredFilename;

            DbMain.m_StoredFilename = filename;

            if (!DbMain.LoadDb("WRAPPER_LOGIN_IMPORTING", false))
            {
                WrapperMain.m_ActDevice = null;
                return false;
            }

            DbMain.m_StoredFilename = store_name;

            if (!DbMain.SaveDb(true))
            {
                WrapperMain.m_ActDevice = null;
                return false;
            }

            WrapperMain.m_ActDevice = null;

            return true;
        }

        /// <summary>
        /// Export files are named prefix_name.xml. For example, device "d" in subgroup "A" of the
        /// main group becomes main_A_d.xml, the same name Merge builds on import.
        /// </summary>
        public static void ExportDBs(DeviceGroupPref deviceGroup, string directory, string nameprefix, SaveFileDialog dialog)
        {
            foreach (DevicePref device in deviceGroup.m_Devices)
            {
                try
                {
                    // DirectoryInfo is built on the file path, so its Parent is the folder that
                    // has to exist before saving.
                    DirectoryInfo dir = new DirectoryInfo(directory + "\\" + nameprefix + "_" + device.m_Name + ".xml");
                    if (!dir.Parent.Exists)
                        dir.Parent.Create();

                    // Because directory is non-null here, ExportDb shows no dialog and no message.
                    ExportDb(device, dir.FullName, dialog);
                }
                catch
                { }
            }

            foreach (DeviceGroupPref subgroup in deviceGroup.m_DeviceGroups)
            {
                ExportDBs(subgroup, directory, nameprefix + "_" + subgroup.m_Name, dialog);
            }
        }

        /// <summary>
        /// Walks the whole group tree depth-first and rewrites each device's m_Storage in place.
        /// </summary>
        public static void ConvertAbsPathToRelative(DeviceGroupPref deviceGroup)
        {
            foreach (DevicePref device in deviceGroup.m_Devices)
            {
                ConvertAbsPathToRelative(ref device.m_Storage);
            }

            foreach (DeviceGroupPref subgroup in deviceGroup.m_DeviceGroups)
            {
                ConvertAbsPathToRelative (subgroup);
            }
        }

        /// <summary>
        /// Under the data path, the data path prefix is removed. For example, with data path
        /// "D:\Data", "D:\Data\dev1" becomes "\dev1". Any other path has its directory part
        /// replaced by a single backslash, so only the name after it remains.
        /// </summary>
        public static void ConvertAbsPathToRelative(ref string path)
        {
            if (path.StartsWith (WrapperMain.m_AppStorage.GetDataPath()))
            {
                path = path.Replace(WrapperMain.m_AppStorage.GetDataPath(), "");
            }
            else
            {
                path = path.Replace(Path.GetDirectoryName (path), "\\");

            }
        }

        /// <summary>
        /// Reverses the relative form by plain concatenation. For example, "\dev1" becomes
        /// "D:\Data\dev1". It throws IOException if the result resolves outside the data folder.
        /// </summary>
        public static void ConvertRelativePathToAbs(ref string path)
        {
            string dataPath = WrapperMain.m_AppStorage.GetDataPath();
            string combined = dataPath + path;

            // The check runs on the combined path, so a relative path with ".." segments that
            // climb out of the data folder is rejected.
            if (!IsInsideFolder(dataPath, combined))
                throw new IOException("Storage path lies outside the data folder: " + path);

            path = combined;
        }

        /// <summary>
        /// Both paths are normalised with GetFullPath, which resolves ".." and relative parts.
        /// Trailing separators are trimmed, and an empty value counts as the current directory. The
        /// comparison ignores case.
        /// </summary>
        private static bool IsInsideFolder(string folder, string path)
        {
            char[] separators = { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar };
            string root = Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder).TrimEnd(separators);
            string full = Path.GetFullPath(string.IsNullOrEmpty(path) ? "." : path).TrimEnd(separators);

            // Adding the separator to root keeps "D:\Data2" from matching the folder "D:\Data". An
            // exact match counts as inside.
            return full.Equals(root, StringComparison.OrdinalIgnoreCase)
                || full.StartsWith(root + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase);
        }

        public static void ConvertAbsPathToRelative(DeviceStorageVersionsPref deviceVersions)
        {
            foreach (DeviceVersionsPref deviceVers in deviceVersions.m_DeviceVersionsPref)
            {
                ConvertAbsPathToRelative (ref deviceVers.m_Storage);
            }
        }

        public static void ConvertRelativePathToAbs(DeviceStorageVersionsPref deviceVersions)
        {
            foreach (DeviceVersionsPref deviceVers in deviceVersions.m_DeviceVersionsPref)
            {
                ConvertRelativePathToAbs(ref deviceVers.m_Storage);
            }
        }

        public static void ConvertRelativePathToAbs(DeviceGroupPref deviceGroup)
        {
            foreach (DevicePref device in deviceGroup.m_Devices)
            {
                ConvertRelativePathToAbs (ref device.m_Storage);
            }

            foreach (DeviceGroupPref subgroup in deviceGroup.m_DeviceGroups)
            {
                ConvertRelativePathToAbs(subgroup);
            }
        }

        /// <summary>
        /// Returns true only if every step completes. An IOException is shown in a message box and
        /// makes it return false; this includes a missing Devices.xml or a storage path outside the
        /// data folder.
        /// </summary>
        public static bool ImportPbxsAndDb(ILogin ILogin, string directory)
        {
            string pbxsDir;
            bool bRet = false;
            XmlSerializer imported_reader = new XmlSerializer(typeof(DeviceGroupPref));

            try
            {
                #region Load Device group from xml file
                pbxsDir = directory + "\\" + "Devices.xml";
                Stream stream = new FileStream(pbxsDir, FileMode.Open, FileAccess.Read);
                DeviceGroupPref importedPrefs = (DeviceGroupPref)imported_reader.Deserialize(stream);
                stream.Close();

                // Paths become absolute before merging, because merged devices are added to the
                // live tree as they are.
                ConvertRelativePathToAbs(importedPrefs);

                DeviceStorageVersionsPref importedVersions = null;

                // The versions file is optional. Without it, importedVersions stays null and the
                // version merge is skipped.
                if (File.Exists(directory + "\\" + DeviceStorage.m_DevicesVersionsFileName))
                {
                    Serializer.Deserialize<DeviceStorageVersionsPref> (directory + "\\" + DeviceStorage.m_DevicesVersionsFileName, ref importedVersions);
                    ConvertRelativePathToAbs(importedVersions);
                }
                #endregion

                
                // The user's answer is passed to Merge's ask_to_create argument, not to
                // force_insert. If showing the box throws, the answer stays false.
                bool forceInsert = false;
                try
                {
                    forceInsert = MessageBox.Show(
                        string.Format(National.GetText("WRAPPER_LOGIN_CREATE_MISSING_FOLDERS"), WrapperMain.m_AppStorage.GetDataPath()),
                                     National.GetText("COMMON_APP_NAME"),
                                     MessageBoxButtons.YesNo,
                                     MessageBoxIcon.Question) == DialogResult.Yes;
                }
                catch (Exception) { }

                // force_insert is false at the top, so only devices that are not already present
                // get their database imported.
                Merge(importedPrefs, DeviceStorage.m_MainDeviceGroup, directory, "main", forceInsert, false);

                if (importedVersions != null)
                    Merge(importedVersions, DeviceStorage.m_DeviceStorageVersionsPref);

                // Listeners are told after both merges and before the settings are saved.
                ILogin.OnDevicesImported();

                DeviceStorage.SaveSettings();

                bRet = true;
            }
            catch (IOException ex)
            {
                MessageBox.Show (ex.Message);
            }

            return bRet;
        }

        /// <summary>
        /// The database files are written first, then Devices.xml, then the versions file, all into
        /// directory.
        /// </summary>
        public static void ExportPbxsAndDb(string directory, SaveFileDialog dialog)
        {
            string pbxsDir;
            MemoryStream stream;
            XmlSerializer cloner;

            ExportDBs(DeviceStorage.m_MainDeviceGroup, directory, "main", dialog);

            // Serialising and deserialising into a MemoryStream makes a separate copy. That way
            // the path conversion below does not change the live DeviceStorage tree.
            stream = new MemoryStream();
            cloner = new XmlSerializer(typeof(DeviceGroupPref));
            cloner.Serialize(stream, DeviceStorage.m_MainDeviceGroup);
            stream.Position = 0;
            DeviceGroupPref exported_pref = (DeviceGroupPref)cloner.Deserialize(stream);
            stream.Close();

            ConvertAbsPathToRelative(exported_pref);

            pbxsDir = directory + "\\" + "Devices.xml";

            XmlSerializer exported_reader = new XmlSerializer(typeof(DeviceGroupPref));
            // FileMode.Create overwrites any Devices.xml already in the folder.
            Stream str_exported = new FileStream(pbxsDir, FileMode.Create);
            exported_reader.Serialize(str_exported, exported_pref);
            str_exported.Close();


            // The version list is copied the same way, so its live paths stay absolute.
            stream = new MemoryStream();
            cloner = new XmlSerializer(typeof(DeviceStorageVersionsPref));
            cloner.Serialize(stream, DeviceStorage.m_DeviceStorageVersionsPref);
            stream.Position = 0;
            DeviceStorageVersionsPref exported_version = (DeviceStorageVersionsPref)cloner.Deserialize(stream);
            stream.Close();

            ConvertAbsPathToRelative(exported_version);

            Serializer.Serialize<DeviceStorageVersionsPref>(directory + "\\" + DeviceStorage.m_DevicesVersionsFileName, exported_version);
        }

        /// <summary>
        /// A missing entry is added as the imported object itself. An existing entry only has its
        /// m_DbVersion and m_ConVersion replaced; its other fields are kept.
        /// </summary>
        public static void Merge(DeviceStorageVersionsPref imported, DeviceStorageVersionsPref current)
        {
            foreach (DeviceVersionsPref device_vers in imported.m_DeviceVersionsPref)
            {
                if (!current.Contains(device_vers))
                {
                    current.m_DeviceVersionsPref.Add(device_vers);
                }
                else
                {
                    DeviceVersionsPref existing_device_info = current.Get(device_vers);
                    existing_device_info.m_DbVersion = device_vers.m_DbVersion;
                    existing_device_info.m_ConVersion = device_vers.m_ConVersion;
                }
            }
        }

        /// <summary>
        /// Devices that are not yet in current are added, and their database is imported. Devices
        /// already present are only imported when force_insert is true. Subgroups are merged
        /// recursively.
        /// </summary>
        public static void Merge(DeviceGroupPref imported, DeviceGroupPref current, string directory, string nameprefix, bool ask_to_create, bool force_insert)
        {
            foreach (DevicePref device in imported.m_Devices)
            {
                bool bAdded = false;

                // Contains decides whether a device is already present, so a match skips both the
                // add and, without force_insert, the import.
                if (!current.m_Devices.Contains(device))
                {
                    current.m_Devices.Add(device);
                    bAdded = true;
                }

                if (bAdded || force_insert)
                {
                    // ImportDb's return value is ignored here, so one failed import does not stop
                    // the merge.
                    ImportDb(device, directory + "\\" + nameprefix + "_" + device.m_Name + ".xml", ask_to_create);
                }
            }

            foreach (DeviceGroupPref xsubgroup in imported.m_DeviceGroups)
            {
                bool sub_force_insert = force_insert;
                if (!current.m_DeviceGroups.Contains(xsubgroup))
                {
                    current.m_DeviceGroups.Add(xsubgroup);
                    // Once a new subgroup has been added, every device below it is imported.
                    sub_force_insert = true;
                }

                // IndexOf finds the matching current subgroup for the recursion. For a just-added
                // subgroup, this is the imported object itself. The prefix is extended with that
                // subgroup's name, matching the file names ExportDBs writes.
                Merge(xsubgroup, current.m_DeviceGroups[current.m_DeviceGroups.IndexOf(xsubgroup)],
                    directory, nameprefix + "_" + current.m_DeviceGroups[current.m_DeviceGroups.IndexOf(xsubgroup)].m_Name,
                    ask_to_create, sub_force_insert);
            }
        }

    }
}
