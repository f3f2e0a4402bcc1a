using System;
using System.Collections.Generic;
using System.Reflection;

namespace Wrapper
{
    /// <summary>
    /// Utilities for Custom configurations methods
    /// </summary>
    public static class DbCustomConfigs
    {
        /// <summary>Gets all custom uitems</summary>
        /// <param name="configs">Configs</param>
        /// <param name="serializable">Is serializable these items</param>
        public static List<DbCustomItem> GetAllCustomItems(List<DbCustomConfig> configs,
            bool serializable)
        {
            List<DbCustomItem> result = new List<DbCustomItem>();
            // configs must not be null. Null items are copied into the result as they are.
            foreach(DbCustomConfig item in configs)
            {
                // Exact flag match, so passing false returns only items marked not to be
                // serialized.
                if(item.m_Serialize == serializable)
                {
                    result.Add(item.m_Item);
                }
            }
            return result;
        }

        /// <summary>Sets the custom items</summary>
        /// <param name="configs">Configurations</param>
        /// <param name="items">Custom items</param>
        /// <param name="erase">Erase the old ones</param>
        /// <param name="serializable">It is serializable</param>
        public static void SetAllCustomConfigs(List<DbCustomConfig> configs,
            List<DbCustomItem> items, bool erase, bool serializable)
        {
            if(erase)
            {
                // Without erase, new entries are appended and duplicates are not checked.
                configs.Clear();
            }
            DbCustomConfig save_load;
            foreach(DbCustomItem custom_item in items)
            {
                // Every item added in one call gets the same serializable flag.
                save_load = new DbCustomConfig(custom_item, serializable);
                configs.Add(save_load);
            }
        }
    }

    /// <summary>
    /// Custom items for config serialization items
    /// </summary>
    public class DbSerializableCustomItems
    {
		/// <summary>The custom types for serialize xml documents</summary>
    	public static Type[] m_CustomItemTypes;

        /// <summary>The assemblies custom items</summary>
        private static List<Assembly> m_Assemblies;

        /// <summary>The custom items in configuration</summary>
        public List<DbCustomItem> m_DbCustomItems;

        /// <summary>Static constructor</summary>
        static DbSerializableCustomItems()
        {
            // This assembly is scanned once, on first use of the class.
            m_Assemblies = new List<Assembly>();
            m_Assemblies.Add(typeof(DbSerializableCustomItems).Assembly);
            m_CustomItemTypes = GetCustomItemTypes().ToArray();            
        }

        /// <summary>Constructor</summary>
        public DbSerializableCustomItems()
        {
            this.m_DbCustomItems = new List<DbCustomItem>();
        }

        /// <summary>Adds assembly to custom configs</summary>
        /// <param name="asm">The assembly</param>
        public static void AddAssembly(Assembly asm)
        {
            m_Assemblies.Add(asm);
            // Each added assembly triggers a full rescan of all assemblies. Adding the same
            // assembly twice lists its types twice. The array is replaced, so a reference taken
            // earlier keeps the old list.
            m_CustomItemTypes = GetCustomItemTypes().ToArray();
        }

        /// <summary>Gets all custom types</summary>
        private static List<Type> GetCustomItemTypes()
        {
            List<Type> result = new List<Type>();
            Type custom_item_type;
			foreach(Assembly asm in m_Assemblies)
			{
                custom_item_type = typeof(DbCustomItem);
                // GetTypes throws if any type in the assembly fails to load, and nothing here
                // catches that.
                foreach (Type type in asm.GetTypes())
				{
					// Only concrete classes assignable to DbCustomItem are collected, including
					// DbCustomItem itself if it is concrete.
					if(!type.IsAbstract && !type.IsInterface && 
						custom_item_type.IsAssignableFrom(type))
					{
						result.Add(type);
					}
				}
			}
            return result;
        }
    }
}
