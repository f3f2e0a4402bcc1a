/*
 * Binds a ZenlavikFileView to rows of parameter views and points it at a storage when data is set.
 * A physical storage with a mapping path takes precedence when both have a row, and the view is
 * then opened with file adding, saving and editing switched off. Otherwise the logical storage's
 * service name is looked up in a DB enum, and the view is opened with those actions on.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Wrapper;

namespace AdminAPI.Zenlavik
{
	public class ZenlavikAssignFileView : DbAssignCommon
	{
		public Wrapper.ZenlavikFileView m_ZenlavikFileView;

		int m_LogStorage, m_PhyStorage, m_Map;

		public ZenlavikAssignFileView(DbBasicView view, Wrapper.ZenlavikFileView fileView, int logStorage)
			: base(view)
		{
			m_ZenlavikFileView = fileView;
			AddControl(fileView);
			m_LogStorage = AddPar(logStorage, false, new DbAssignColumn("Service", typeof(string)));
			// -1 marks the physical storage and mapping parameters as absent, so SetData goes
			// straight to the logical storage.
			m_PhyStorage = -1;
			m_Map = -1;
		}

		/// <summary>
		/// ZenlavikAssignFileView
		/// </summary>
		/// <param name="view">DbBasicView</param>
		/// <param name="fileView">FileView</param>
		/// <param name="logStorage">LogStorageView par, columns { Service }</param>
		/// <param name="phyStorage">PhysicalStorageView par, columns { Name, Uuid }</param>
		/// <param name="map">MappingView par, columns { Path }</param>
		public ZenlavikAssignFileView(DbBasicView view, Wrapper.ZenlavikFileView fileView, int logStorage, int phyStorage, int map)
			: base(view)
		{
			m_ZenlavikFileView = fileView;
			AddControl(fileView);
			m_LogStorage = AddPar(logStorage, false, new DbAssignColumn("Service", typeof(string)));
			m_PhyStorage = AddPar(phyStorage, true, new DbAssignColumn("Name", typeof(string)), new DbAssignColumn("Uuid", typeof(Guid)));
			m_Map = AddPar(map, true, new DbAssignColumn("Path", typeof(string)));
		}

		public override void SetData(SetDataEvent e)
		{
			// Only the first row of each view is read, and a DBNull path becomes null through the
			// as cast.
			if(m_PhyStorage != -1 && m_Map != -1) {
				DataView phyStorageData = GetPar(m_PhyStorage), mapData = GetPar(m_Map);
				if(phyStorageData != null && mapData != null && phyStorageData.Count!=0 && mapData.Count!=0)
				{
						ZenlavikStorageAddr sa = new ZenlavikStorageAddr((string)phyStorageData[0]["Name"], (Guid)phyStorageData[0]["Uuid"]);
						m_ZenlavikFileView.SetStorage(sa, mapData[0]["Path"] as string);
						m_ZenlavikFileView.EnableFileAddSave = false;
						m_ZenlavikFileView.EnableEditFiles = false;
						return;
					}
			}
			// Reached when the physical branch does not apply. If this view is empty or the
			// service name is not in FS_LOGICAL_STORAGE_SERVICE, the file view keeps whatever
			// storage it had.
			DataView storageData = GetPar(m_LogStorage);
			if(storageData != null && storageData.Count != 0) {
				DbEnum logStorageService = m_View.m_Accessor.GetEnumByName("FS_LOGICAL_STORAGE_SERVICE");
				if(logStorageService != null) {
					string service = (string)storageData[0]["Service"];
					decimal val;
					if(logStorageService.GetValue(service, out val))
					{
						ZenlavikStorageAddr sa = new ZenlavikStorageAddr(val, service);
						m_ZenlavikFileView.SetStorage(sa, string.Empty);
						m_ZenlavikFileView.EnableFileAddSave = true;
						m_ZenlavikFileView.EnableEditFiles = true;
					}
				}
			}
		}
	}
}
