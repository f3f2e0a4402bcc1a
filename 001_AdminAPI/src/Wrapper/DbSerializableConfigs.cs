/*
 * Saves and restores control layout, meaning splitter distance and column widths, inside a
 * DbSerializableConfig keyed by "parent_name.control_name". The SetItemConfig overloads apply a
 * stored entry to a control, or add an empty entry when none exists. The GetItemConfig overloads
 * write the control's current state back into an existing entry and do nothing when there is none,
 * so a Set call must come first for a control's state to be recorded. Stored values are key=value
 * text read through CommonUtils.Utils.GetKeyValue. InitFastDataGrid and InitListView restore the
 * layout, then subscribe the caller's handler.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Wrapper
{
    /// <summary>
    /// Common abstract class for serializable configurations with controls
    /// </summary>
    public abstract class DbSerializableConfigs
    {
        /// <summary>Set control positions</summary>
        /// <param name="parent_name">The parent name</param>
        /// <param name="config">Configurations</param>
        /// <param name="split">Split container</param>
        public static void SetItemConfig(string parent_name, DbSerializableConfig config,
            SplitContainer split)
        {
            // A null config or item list makes the call a no-op: nothing is restored and no entry
            // is registered.
            if(config != null && config.m_ItemsConfig != null)
            {
                foreach (DbSerializableItemConfig item in config.m_ItemsConfig)
                {
                    // Entries match by exact key, for example "MainForm.splitContainer1".
                    if (parent_name + "." + split.Name == item.m_Name)
                    {
                        // The entry holds text such as "SplitterDistance=250". A null result
                        // leaves the designer distance in place.
                        string val = CommonUtils.Utils.GetKeyValue(item.m_Config, "SplitterDistance");
                        if (val != null)
                        {
                            try
                            {
                                // Convert.ToInt16 accepts only -32768 to 32767. A non-numeric or
                                // out-of-range value, or a distance the container rejects, is
                                // swallowed and the distance stays unchanged.
                                split.SplitterDistance = Convert.ToInt16(val);
                            }
                            catch
                            {
                                // to not be annoying
                            }
                        }
                        // A matched entry ends the search, so a second entry for the same control
                        // is never added.
                        return;
                    }
                }
                // With no entry yet, an empty one is registered so that a later GetItemConfig has
                // a slot to write into.
                config.m_ItemsConfig.Add(new DbSerializableItemConfig(parent_name + "." + split.Name));
            }
        }

        /// <summary>Set control positions</summary>
        /// <param name="parent_name">The parent name</param>
        /// <param name="config">Configurations</param>
        /// <param name="grid">FastDataGrid</param>
        public static void SetItemConfig(string parent_name, DbSerializableConfig config, 
            CommonUtils.FastDataGrid grid)
        {
            if(config != null && config.m_ItemsConfig != null)
            {
                foreach (DbSerializableItemConfig item in config.m_ItemsConfig)
                {
                    if (parent_name + "." + grid.Name == item.m_Name)
                    {
                        string col_widths = CommonUtils.Utils.GetKeyValue(item.m_Config, 
                            "ColumnsWidths");
                        if (col_widths != null)
                        {
                            // Widths are stored comma-separated in column order, for example
                            // "120,0,80".
                            string[] splitted = col_widths.Split(',');
                            try
                            {
                                int c = 0, index;
                                foreach(CommonUtils.FastDataGridItem my_item in grid.Items)
                                {
                                    // Widths are applied by position, and a stored 0 becomes 100,
                                    // so "120,0,80" gives 120, 100, 80. A bad number or too few
                                    // entries throws and stops the loop, leaving earlier columns
                                    // changed and later ones untouched.
                                    index = int.Parse(splitted[c++]);
                                    my_item.Width = (index == 0 ? 100 : index);
                                }
                            }
                            catch
                            {
                                // to not be annoying
                            }
                        }
                        return;
                    }
                }
                // This registers an empty entry, the same way as the splitter overload.
                config.m_ItemsConfig.Add(new DbSerializableItemConfig(parent_name + "." + grid.Name));
            }
        }

        /// <summary>Set control positions</summary>
        /// <param name="parent_name">The parent name</param>
        /// <param name="config">Configurations</param>
        /// <param name="list">List view</param>
        public static void SetItemConfig(string parent_name, DbSerializableConfig config,
            ListView list)
        {
            if(config != null && config.m_ItemsConfig != null)
            {
                foreach (DbSerializableItemConfig item in config.m_ItemsConfig)
                {
                    if (parent_name + "." + list.Name == item.m_Name)
                    {
                        string col_widths = CommonUtils.Utils.GetKeyValue(item.m_Config, 
                            "ColumnsWidths");
                        if (col_widths != null)
                        {
                            string[] splitted = col_widths.Split(',');
                            try
                            {
                                int c = 0;
                                foreach(ColumnHeader colhdr in list.Columns)
                                {
                                    // Unlike the grid overload, a stored 0 is applied as is. A
                                    // parse failure or a short list stops at that column, and the
                                    // exception is swallowed.
                                    colhdr.Width = int.Parse(splitted[c++]);
                                }
                            }
                            catch
                            {
                                // to not be annoying
                            }
                        }
                        return;
                    }
                }
                config.m_ItemsConfig.Add(new DbSerializableItemConfig(parent_name + "." + list.Name));
            }
        }

        /// <summary>Get control positions</summary>
        /// <param name="parent_name">The parent name</param>
        /// <param name="config">Configurations</param>
        /// <param name="split">Split container</param>
        public static void GetItemConfig(string parent_name, DbSerializableConfig config,
            SplitContainer split)
        {
            if(config != null && config.m_ItemsConfig != null)
            {
                foreach (DbSerializableItemConfig item in config.m_ItemsConfig)
                {
                    if (parent_name + "." + split.Name == item.m_Name)
                    {
                        // This replaces the whole config text with the distance alone, so any
                        // other keys in it are dropped.
                        item.m_Config = "SplitterDistance=" + split.SplitterDistance;
                        return;
                    }
                }
            }
        }

        /// <summary>Get control positions</summary>
        /// <param name="parent_name">The parent name</param>
        /// <param name="config">Configurations</param>
        /// <param name="grid">FastDataGrid</param>
        public static void GetItemConfig(string parent_name, DbSerializableConfig config,
            CommonUtils.FastDataGrid grid)
        {
            if(config != null && config.m_ItemsConfig != null)
            {
                foreach (DbSerializableItemConfig item in config.m_ItemsConfig)
                {
                    // This is a substring match, unlike the exact match in SetItemConfig. The key
                    // "Form.Grid" is also found inside an entry named "Form.Grid2", and whichever
                    // comes first in the list is overwritten.
                    if (item.m_Name.IndexOf(parent_name + "." + grid.Name) > -1)
                    {
                        string cfg = "";
                        for (int c = 0; c < grid.Items.Count; c++)
                        {
                            // Produces a list with a trailing comma, for example widths 120, 100
                            // and 80 give "120,100,80,".
                            cfg += grid.GetColumnWidth(c) + ",";
                        }
                        // With no columns the text stays empty and the stored config is left as it
                        // was.
                        if (cfg.Length > 0)
                        {
                            // Drops the trailing comma, so the text round-trips through the comma
                            // split in SetItemConfig.
                            cfg = cfg.Substring(0, cfg.Length - 1);
                            item.m_Config = "ColumnsWidths=" + cfg;
                        }
                        return;
                    }
                }
            }
        }

        /// <summary>Get control positions</summary>
        /// <param name="parent_name">The parent name</param>
        /// <param name="config">Configurations</param>
        /// <param name="list">List view</param>
        public static void GetItemConfig(string parent_name, DbSerializableConfig config,
            ListView list)
        {
            if(config != null && config.m_ItemsConfig != null)
            {
                foreach (DbSerializableItemConfig item in config.m_ItemsConfig)
                {
                    // This uses the same substring matching as the grid overload, so a longer list
                    // name containing this key can be hit first.
                    if (item.m_Name.IndexOf(parent_name + "." + list.Name) > -1)
                    {
                        string cfg = "";
                        for (int c = 0; c < list.Columns.Count; c++)
                        {
                            // Widths are read straight from the column headers in column order,
                            // which is the order SetItemConfig applies them back.
                            cfg += list.Columns[c].Width + ",";
                        }
                        if (cfg.Length > 0)
                        {
                            cfg = cfg.Substring(0, cfg.Length - 1);
                            item.m_Config = "ColumnsWidths=" + cfg;
                        }
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Init configuration
        /// </summary>
        /// <param name="parent_name">The parent name</param>
        /// <param name="config">The configuration</param>
        /// <param name="grid">The data grid</param>
        /// <param name="columns_width_changed_handler">The event handler</param>
        public static void InitFastDataGrid(string parent_name, DbSerializableConfig config,
            CommonUtils.FastDataGrid grid, ColumnWidthChangedEventHandler columns_width_changed_handler)
        {
            // Widths are restored before the handler is attached, so the restore's own width
            // changes do not reach it.
            DbSerializableConfigs.SetItemConfig(parent_name, config, grid);
            grid.ColumnWidthChanged += new ColumnWidthChangedEventHandler(columns_width_changed_handler);
        }

        /// <summary>
        /// Init configuration
        /// </summary>
        /// <param name="parent_name">The parent name</param>
        /// <param name="config">The configuration</param>
        /// <param name="list">The list</param>
        /// <param name="columns_width_changed_handler">The event handler</param>
        public static void InitListView(string parent_name, DbSerializableConfig config,
            ListView list, ColumnWidthChangedEventHandler columns_width_changed_handler)
        {
            // The restore also runs before subscribing here. The handler typically calls
            // GetItemConfig, which needs the entry that SetItemConfig registers.
            DbSerializableConfigs.SetItemConfig(parent_name, config, list);
            list.ColumnWidthChanged += new ColumnWidthChangedEventHandler(columns_width_changed_handler);
        }
    }
}
