/*
 * Finds the stored configuration for a view by scanning the shared static list, which must be
 * assigned before any lookup. The first matching entry wins, and null means none matched.
 */
using System;
using System.Collections.Generic;

namespace Wrapper
{
    /// <summary>
    /// Basic view configurations
    /// </summary>
    public class DbBasicViewConfigs : DbSerializableConfigs
    {
        /// <summary>All db configurations</summary>
        public static List<DbSerializableConfig> m_AllConfigs;

        /// <summary>Find a view config</summary>
        /// <param name="view">The view</param>
        public static DbSerializableConfig FindViewConfig(DbBasicView view)
        {
            foreach (DbSerializableConfig config in m_AllConfigs)
            {
                // This is a case-insensitive substring test, not equality. A config named "orders"
                // matches a view name "MainOrdersView", so list order decides between overlapping
                // names.
                if (DbBasicView.MakeViewName(view).ToLower().IndexOf(config.m_Name.ToLower())
                    > -1)
                {
                    return config;
                }
            }
            return null;
        }
    }
}
