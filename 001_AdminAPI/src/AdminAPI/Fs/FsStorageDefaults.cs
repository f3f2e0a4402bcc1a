using System.Data;
using Wrapper;

namespace AdminAPI.Fs
{
	/// <summary>
	/// Adds the default physical storages (table FS_PHYSICAL_STORAGE_DEFAULTS of the script
	/// resource FsStorageDefaults) that the database lacks, matched by name; the location names
	/// there are items of the enum that StorageLocation names. Storages already there are not
	/// changed.
	/// </summary>
	public class FsStorageDefaults : DbAccessor
	{
		public delegate void FsStorageDefaultsDoneDelegate();

		private string m_StorageLocation;
		private FsStorageDefaultsDoneDelegate m_Done;

		public FsStorageDefaults(DbBasicView view, string storageLocation)
			: base(view)
		{
			m_StorageLocation = storageLocation;
		}

		public void DefaultPhysicalStorages(FsStorageDefaultsDoneDelegate done)
		{
			m_Done = done;
			Begin(DefaultPhysicalStoragesStep1);
			ReadRows("FS_PHYSICAL_STORAGE", "");
			End();
		}

		private void DefaultPhysicalStoragesStep1()
		{
			DbXmlTable defaults = DbXmlExecutor.GetTable("FS_PHYSICAL_STORAGE_DEFAULTS");
			DbDataTable storages = GetTable("FS_PHYSICAL_STORAGE");
			DbEnum locations = GetEnumByName(m_StorageLocation);
			Begin(DefaultPhysicalStoragesDone);
			if (defaults != null && storages != null && locations != null)
			{
				foreach (DataRow row in defaults.Rows)
				{
					decimal location;
					if (storages.Select("Name='" + ((string)row["Name"]).Replace("'", "''") + "'").Length != 0
						|| !locations.GetValue((string)row["Location"], out location))
						continue;
					Insert("FS_PHYSICAL_STORAGE", "",
						new DbColFill("Name", row["Name"]),
						new DbColFill("PhysicalKey_Type", row["Type"]),
						new DbColFill("PhysicalKey_Location", location),
						new DbColFill("UseQuota", row["UseQuota"]));
				}
			}
			End();
		}

		private void DefaultPhysicalStoragesDone()
		{
			if (m_Done != null)
				m_Done();
		}
	}
}
