/*
 * One enum entry: its stored value, its display text with a localization flag, the filler that
 * made it, and that filler's data, which is a DataRow for items from par fillers.
 */
namespace Wrapper
{
    using System;

	public sealed class DbAssignEnumItem
	{
		public	string m_Text;
		public	bool m_Localized;
		public	object m_Value;
		public	DbAssignEnumFiller m_Filler;
		public	object m_FillerData;

		public DbAssignEnumItem (object value, string text, bool localized, DbAssignEnumFiller filler, object filler_data)
		{
			if (filler == null)
				throw new SystemException ("Filler cannot be null");
			m_Text = text;
			m_Localized = localized;
			m_Value = value;
			m_Filler = filler;
			m_FillerData = filler_data;
		}

		public System.Data.DataRow GetRow ()
		{
			return (m_FillerData as System.Data.DataRow);
		}

		/// <summary>
		/// List controls show this text, translated when the item is localized.
		/// </summary>
		public override string ToString()
		{
			if (m_Localized)
				return CommonUtils.National.GetText (m_Text);
			return m_Text;
		}
	}
}
