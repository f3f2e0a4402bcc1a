using System;
using System.Collections.Generic;

namespace Wrapper
{
    /// <summary>
    /// Serializable configurations
    /// </summary>
    [Serializable]
    public class DbSerializableConfig
    {
        /// <summary>
        /// The name of the configuration
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public string m_Name;

        /// <summary>The item configurations</summary>
        public List<DbSerializableItemConfig> m_ItemsConfig;

        /// <summary>Constructor</summary>
        public DbSerializableConfig()
        {
            // XmlSerializer needs this parameterless constructor. The list starts empty, so
            // lookups and adds never meet a null list.
            this.m_ItemsConfig = new List<DbSerializableItemConfig>();
        }

        /// <summary>Constructor</summary>
        /// <param name="name">The configuration name</param>
        public DbSerializableConfig(string name)
        {
            this.m_Name = name;
            this.m_ItemsConfig = new List<DbSerializableItemConfig>();
        }

        /// <summary>Gets the item configuration</summary>
        /// <param name="name">Name of the configuration</param>
        public DbSerializableItemConfig GetItemConfig(string name)
        {
            // Exact, case-sensitive name match. If names repeat, the first item wins; null is
            // returned when nothing matches.
            foreach(DbSerializableItemConfig item in this.m_ItemsConfig)
            {
                if(item.m_Name == name)
                {
                    return item;
                }
            }
            return null;
        }
    }
}
