/*
 * Holds serializable viewer preferences: auto-load and tool flags, row and column history, filter
 * window position and size, named table filter sets, and which tables are shown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Wrapper
{
	[Serializable]
	public class DbTableFilterSettings
	{
		public string m_Name;
		public List<string> m_ActTables;

		public DbTableFilterSettings()
		{
			m_ActTables = new List<string>();
		}
	}

	[Serializable]
	public class DbViewerPref
	{
		public bool m_AutoLoad;
		public bool m_ToolVisible;
		public List<string> m_RowsHistory;
		public List<string> m_ColumnsHistory;
		public List<string> m_ActTables;
		public int m_FilterX;
		public int m_FilterY;
		public int m_FilterSizeX;
		public int m_FilterSizeY;
		public List<DbTableFilterSettings> m_TableFilterSettings;
		public string m_ActFilterSettings;

		public DbViewerPref()
		{
			m_RowsHistory = new List<string>();
			m_ColumnsHistory = new List<string>();
			m_AutoLoad = true;
			m_FilterX = 50;
			m_FilterY = 50;
			m_FilterSizeX = 300;
			m_FilterSizeY = 300;
			m_TableFilterSettings = new List<DbTableFilterSettings>();
		}

		/// <summary>
		/// A null table list means every table is visible, an empty list means none, and otherwise
		/// only the listed names are visible.
		/// </summary>
		public bool GetTableVisibility(string name)
		{
			if (m_ActTables == null)
				return true;
			return m_ActTables.Contains(name);
		}

		public void SetTableVisibility(string name, bool visible)
		{
			// Creating the list from null switches from all-visible to show-only-listed, so hiding
			// one table then hides every other. Removing before adding keeps each name in the list
			// at most once.
			if (m_ActTables == null)
				m_ActTables = new List<string>();
			m_ActTables.Remove(name);
			if (visible)
				m_ActTables.Add(name);
		}

		public void SetTableVisibilityAll()
		{
			m_ActTables = null;
		}

		public void SetTableVisibilityAllNone()
		{
			m_ActTables = new List<string>();
		}
	}
}
