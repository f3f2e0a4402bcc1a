using System;
using System.Windows.Forms;
using CommonUtils;
using Wrapper;

namespace AdminAPI
{
	/// <summary>
	/// Fills a combo box with the time zones of the exchange (the enum TIME_ZONE, texts "TZ_" + name)
	/// and finds one by its id or by the standard-time name of this computer ("TZ_" + name + "_STD").
	/// </summary>
	public class TimeZoneStringsCombo
	{
		private ComboBox.ObjectCollection m_Items;

		public TimeZoneStringsCombo(ComboBox.ObjectCollection items)
		{
			m_Items = items;
			DbEnum enu = DbMain.GetEnumByName("TIME_ZONE");
			if(enu == null) return;
			foreach(DbEnumItem item in enu.Items)
				m_Items.Add(new DbListEnumItem(item, true, "TZ_"));
		}

		public DbListEnumItem GetTimeZone(int id)
		{
			foreach(DbListEnumItem item in m_Items)
				if(item.m_DbEnumItem.Value == id) return item;
			return null;
		}

		public DbListEnumItem GetTimeZoneGmtByStdTime(string stdTime)
		{
			foreach(DbListEnumItem item in m_Items)
				if(National.GetText("TZ_" + item.m_DbEnumItem.Name + "_STD") == stdTime) return item;
			return null;
		}
	}
}
