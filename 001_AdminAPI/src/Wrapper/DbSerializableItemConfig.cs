using System;

namespace Wrapper
{
    /// <summary>
    /// Serializable item config
    /// </summary>
    [Serializable]
    public class DbSerializableItemConfig
    {
        /// <summary>The name of the item config</summary>
        [System.Xml.Serialization.XmlAttribute]
        public string m_Name;

        /// <summary>The item position</summary>
        [System.Xml.Serialization.XmlAttribute]
        public string m_Config;

        /// <summary>Constructor</summary>
        public DbSerializableItemConfig()
        {
            // Empty strings rather than null keep the name comparisons and IndexOf lookups from
            // throwing on a fresh item.
            this.m_Name = "";
            this.m_Config = "";
        }

        /// <summary>Constructor</summary>
		/// <param name="name">The name of the item config</param>
        public DbSerializableItemConfig(string name)
        {
            this.m_Name = name;
            // The config stays empty until a GetItemConfig call writes it.
            this.m_Config = "";
        }
    }
}
