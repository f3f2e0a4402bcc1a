/*
 * Shows the NET_SNMP_USER rows in a list box bound through a DbAssignListBox, with a context menu
 * to add, rename and remove users and to restore defaults. The Defaults item runs a chain of
 * accessor stages: each stage opens a session with Begin, passing the method of the next stage,
 * and closes it with End, so the order is filters, then filter rules and access entries, then
 * users. Each stage compares tables from DbXmlExecutor against tables from m_Accessor and adds
 * only the default entries whose Name is missing from the database. Defaults refer to each other
 * by their own Ids, and these are mapped to database Ids through the shared Name.
 */
namespace AdminAPI.Net.Snmp
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Collections.Generic;
    using Wrapper;
    
    public class NetSnmpUserList : DbBasicView
    {
        /// <summary>
        /// Created in Init, so the menu handlers that use it need Init to have run first.
        /// </summary>
        DbAssignListBox m_List;
        private IContainer components;
        private ListBox listBox1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem addToolStripMenuItem;
        private ToolStripMenuItem removeToolStripMenuItem;
        private ToolStripMenuItem renameToolStripMenuItem;
        private ToolStripMenuItem defaultsToolStripMenuItem;
        
        #region Constructor
        public NetSnmpUserList()
        {
            InitializeComponent();
        }
        #endregion
        #region Basic
        public override void Init()
        {
            // The index returned here ties this par to the filler added below, which is given the
            // Name and Id columns.
            int snmpUserParIdx = AddNeededPar("NET_SNMP_USER", string.Empty, "Name");
            
            m_List = new DbAssignListBox(this, listBox1, null);
            m_List.AddProvidedPars("SnmpUserId");
            m_List.AddParFiller(snmpUserParIdx, null, "Name", "Id");
            
            // Registers the list with the view so that it takes part in the view's assign
            // handling.
            AddAssign(m_List);
        }
        #endregion
        private void addToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_List.Insert("Name", string.Empty, "SNMP_USER_DIALOG_LABEL");
        }
        private void renameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_List.Rename("Name", "SNMP_USER_DIALOG_LABEL");
        }
        private void removeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_List.Delete();
        }
        /// <summary>
        /// Remove and Rename need a selected row, so they are enabled only when one exists; Add and
        /// Defaults stay enabled whatever the selection.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            DataRow row = m_List.GetSelectedRow();
            
            if (row != null)
            {
                removeToolStripMenuItem.Enabled = true;
                renameToolStripMenuItem.Enabled = true;
            }
            else
            {
                removeToolStripMenuItem.Enabled = false;
                renameToolStripMenuItem.Enabled = false;
            }
        }
        private void defaultsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The columns read here are the ones the later stages look up: Name in users, access
            // and filters, Id in filters, and FilterId in rules.
            m_Accessor.Begin(defaultsAddFilters);
            
            m_Accessor.ReadColumns("NET_SNMP_USER", "Name");
            m_Accessor.ReadColumns("NET_SNMP_ACCESS", "Name");
            m_Accessor.ReadColumns("NET_SNMP_FILTER", "Name,Id");
            m_Accessor.ReadColumns("NET_SNMP_FILTER_RULE", "FilterId");

            m_Accessor.End();
        }
        private void defaultsAddFilters()
        {
            // If a defaults table or database table is missing, the stage returns before its
            // Begin, and none of the later stages are started.
            DbXmlTable defaultFilterTable = DbXmlExecutor.GetTable("NET_SNMP_FILTER_DEFAULTS");
            if (defaultFilterTable == null)
                return;
            DbDataTable dbFilterTable = m_Accessor.GetTable("NET_SNMP_FILTER");
            if (dbFilterTable == null)
                return;
            
            // The filter inserts below are made inside the session begun here, whose follow-up
            // stage adds the rules and access entries.
            m_Accessor.Begin(defaultsAddRulesAndAccessess);
            foreach (DataRow defaultFilterRow in defaultFilterTable.Rows)
            {
                // An exact Name match marks the default filter as already present, so running
                // Defaults again does not duplicate it.
                DataRow[] result = dbFilterTable.Select("Name='" + defaultFilterRow["Name"] + "'");
                    
                if (result.Length == 0)
                {
                    // Top-level tables get string.Empty as the second argument, and the textual
                    // Oid from the defaults is converted to a Byte array before it is stored.
                    m_Accessor.Insert("NET_SNMP_FILTER", string.Empty,
                        new DbColFill("Name", defaultFilterRow["Name"]),
                        new DbColFill("Oid", CommonUtils.Oid.ToArray(typeof(Byte), (string)defaultFilterRow["Oid"], true)));
                }
            }
            m_Accessor.End();
        }
        private void defaultsAddRulesAndAccessess()
        {
            DataRow[] defaultFilterTables;
            DataRow[] dbFilterTables;
            DbDataTable dbFilterTable;
            
            DbXmlTable defaultFilterTable = DbXmlExecutor.GetTable("NET_SNMP_FILTER_DEFAULTS");
            if (defaultFilterTable == null)
                return;
            
            DbXmlTable defaultFilterRuleTable = DbXmlExecutor.GetTable("NET_SNMP_FILTER_RULE_DEFAULTS");
            if (defaultFilterRuleTable == null)
                return;
            
            DbXmlTable defaultAccessTable = DbXmlExecutor.GetTable("NET_SNMP_ACCESS_DEFAULTS");
            if (defaultAccessTable == null)
                return;
            
            dbFilterTable = m_Accessor.GetTable("NET_SNMP_FILTER");
            if (dbFilterTable == null)
                return;
            
            DbDataTable dbFilterRuleTable = m_Accessor.GetTable("NET_SNMP_FILTER_RULE");
            if (dbFilterRuleTable == null)
                return;
            
            DbDataTable dbAccessTable = m_Accessor.GetTable("NET_SNMP_ACCESS");
            if (dbAccessTable == null)
                return;
            
            m_Accessor.Begin(defaultsAddUsers);
            foreach (DataRow defaultFilterRow in defaultFilterTable.Rows)
            {                
                // check if filter exists
                dbFilterTables = dbFilterTable.Select("Name='" + defaultFilterRow["Name"].ToString() + "'");
                // A default filter whose Name is not found in the database is skipped, so its
                // rules are not added either.
                if (dbFilterTables.Length != 0)
                {
                    // add default rules of filter to dbFilter Id
                    DataRow[] dbFilterRuleTables = dbFilterRuleTable.Select("FilterId='" + dbFilterTables[0]["Id"].ToString() + "'");
                    // Rules are added only to a filter that has no rules at all; a filter with
                    // even one rule is left unchanged. For example, default filter Id 3 named X,
                    // matched to database filter Id 17, has its default rules with FilterId 3
                    // inserted under 17.
                    if (dbFilterRuleTables.Length == 0)
                    {
                        // add
                        defaultFilterTables = defaultFilterRuleTable.Select("FilterId='" + defaultFilterRow["Id"].ToString() + "'");
                        foreach (DataRow row in defaultFilterTables)
                        {
                            m_Accessor.Insert("NET_SNMP_FILTER_RULE", dbFilterTables[0]["Id"].ToString(),
                                new DbColFill("Exclude", row["Exclude"]),
                                new DbColFill("Oid", CommonUtils.Oid.ToArray(typeof(Byte), (string)row["Oid"], true)));
                        }
                    }
                }
            }
            
            foreach (DataRow defaultAccessRow in defaultAccessTable.Rows)
            {
                DataRow[] dbAccessTables = dbAccessTable.Select("Name='" + defaultAccessRow["Name"] + "'");
                if (dbAccessTables.Length == 0)
                {
                    // add
                    object readFilterId = -1m, writeFilterId = -1m, notifyFilterId = -1m;
                    
                    // Resolution takes two steps: the default access ReadFilter holds a default
                    // filter Id, that default filter gives a Name, and the database filter with
                    // that Name gives the Id to store. The write and notify filters below use the
                    // same steps.
                    defaultFilterTables = defaultFilterTable.Select("Id='" + defaultAccessRow["ReadFilter"] + "'");
                    if (defaultFilterTables.Length != 0)
                    {
                        dbFilterTables = dbFilterTable.Select("Name='" + defaultFilterTables[0]["Name"].ToString() + "'");
                        if (dbFilterTables.Length != 0)
                            readFilterId = dbFilterTables[0]["Id"];
                    }

                    defaultFilterTables = defaultFilterTable.Select("Id='" + defaultAccessRow["WriteFilter"] + "'");
                    if (defaultFilterTables.Length != 0)
                    {
                        dbFilterTables = dbFilterTable.Select("Name='" + defaultFilterTables[0]["Name"].ToString() + "'");
                        if (dbFilterTables.Length != 0)
                            writeFilterId = dbFilterTables[0]["Id"];
                    }
                    
                    defaultFilterTables = defaultFilterTable.Select("Id='" + defaultAccessRow["NotifyFilter"] + "'");
                    if (defaultFilterTables.Length != 0)
                    {
                        dbFilterTables = dbFilterTable.Select("Name='" + defaultFilterTables[0]["Name"].ToString() + "'");
                        if (dbFilterTables.Length != 0)
                            notifyFilterId = dbFilterTables[0]["Id"];
                    }
                    
                    // Default columns are copied under the database names, for example Context
                    // into Key_ContextPrefix.
                    m_Accessor.Insert("NET_SNMP_ACCESS", string.Empty,
                        new DbColFill("Key_ContextPrefix", defaultAccessRow["Context"]),
                        new DbColFill("Key_SecurityModel", defaultAccessRow["SecurityModel"]),
                        new DbColFill("Key_SecurityLevel", defaultAccessRow["SecurityLevel"]),
                        new DbColFill("Name", defaultAccessRow["Name"]),
                        new DbColFill("ContextMatch", defaultAccessRow["ContextMatch"]),
                        new DbColFill("ReadFilter", readFilterId),
                        new DbColFill("WriteFilter", writeFilterId),
                        new DbColFill("NotifyFilter", notifyFilterId));
                }
            }
            m_Accessor.End();
        }
        /// <summary>
        /// Final stage. It adds each default user whose Name is missing and resolves AccessId the
        /// same way as the filter references: default access Id, then its Name, then the database
        /// access Id, or decimal -1 if any step finds nothing.
        /// </summary>
        private void defaultsAddUsers()
        {
            DataRow[] defaultAccessTables;
            DataRow[] dbAccessTables;
            
            DbXmlTable defaultAccessTable = DbXmlExecutor.GetTable("NET_SNMP_ACCESS_DEFAULTS");
            if (defaultAccessTable == null)
                return;
            DbXmlTable defaultUserTable = DbXmlExecutor.GetTable("NET_SNMP_USER_DEFAULTS");
            if (defaultUserTable == null)
                return;

            DbDataTable dbAccessTable = m_Accessor.GetTable("NET_SNMP_ACCESS");
            if (dbAccessTable == null)
                return;
            DbDataTable dbUserTable = m_Accessor.GetTable("NET_SNMP_USER");
            if (dbUserTable == null)
                return;
            
            // There is no further stage to chain, so null is passed.
            m_Accessor.Begin(null);
            foreach (DataRow row in defaultUserTable.Rows)
            {
                DataRow[] result = dbUserTable.Select("Name='" + row["Name"] + "'");
                if (result.Length == 0)
                {
                    // add
                    object id = -1m;
                    
                    defaultAccessTables = defaultAccessTable.Select("Id='" + row["AccessId"] + "'");
                    if (defaultAccessTables.Length != 0)
                    {
                        dbAccessTables = dbAccessTable.Select("Name='" + defaultAccessTables[0]["Name"] + "'");
                        if (dbAccessTables.Length != 0)
                            id = dbAccessTables[0]["Id"];
                    }
                    
                    m_Accessor.Insert("NET_SNMP_USER", string.Empty,
                        new DbColFill("Name", row["Name"]),
                        new DbColFill("AccessId", id));
                }
            }
            m_Accessor.End();
        }
        #region Designer
        /// <summary>
        /// Disposes the components container, which owns contextMenuStrip1 because the menu was
        /// created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
        /// <summary>
        /// listBox1 fills the view, and both the list and the view use contextMenuStrip1. Remove
        /// and Rename start disabled until the menu's Opening handler checks the selection.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            listBox1 = new ListBox();
            contextMenuStrip1 = new ContextMenuStrip(components);
            addToolStripMenuItem = new ToolStripMenuItem();
            removeToolStripMenuItem = new ToolStripMenuItem();
            renameToolStripMenuItem = new ToolStripMenuItem();
            defaultsToolStripMenuItem = new ToolStripMenuItem();
            contextMenuStrip1.SuspendLayout();
            SuspendLayout();
            
            listBox1.ContextMenuStrip = contextMenuStrip1;
            listBox1.Dock = DockStyle.Fill;
            listBox1.FormattingEnabled = true;
            listBox1.IntegralHeight = false;
            listBox1.Location = new Point(0, 0);
            listBox1.Name = "listBox1";
            listBox1.Size = new Size(604, 474);
            listBox1.TabIndex = 0;
            
            contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
                addToolStripMenuItem,
                removeToolStripMenuItem,
                renameToolStripMenuItem,
                defaultsToolStripMenuItem});
            contextMenuStrip1.Name = "contextMenuStrip1";
            contextMenuStrip1.Size = new Size(153, 114);
            contextMenuStrip1.Opening += new CancelEventHandler(contextMenuStrip1_Opening);
            
            addToolStripMenuItem.Name = "addToolStripMenuItem";
            addToolStripMenuItem.Size = new Size(152, 22);
            addToolStripMenuItem.Tag = "COMMON_ADD";
            addToolStripMenuItem.Text = "Add";
            addToolStripMenuItem.Click += new EventHandler(addToolStripMenuItem_Click);
            
            removeToolStripMenuItem.Enabled = false;
            removeToolStripMenuItem.Name = "removeToolStripMenuItem";
            removeToolStripMenuItem.Size = new Size(152, 22);
            removeToolStripMenuItem.Tag = "COMMON_REMOVE";
            removeToolStripMenuItem.Text = "Remove";
            removeToolStripMenuItem.Click += new EventHandler(removeToolStripMenuItem_Click);
            
            renameToolStripMenuItem.Enabled = false;
            renameToolStripMenuItem.Name = "renameToolStripMenuItem";
            renameToolStripMenuItem.Size = new Size(152, 22);
            renameToolStripMenuItem.Tag = "COMMON_RENAME";
            renameToolStripMenuItem.Text = "Rename";
            renameToolStripMenuItem.Click += new EventHandler(renameToolStripMenuItem_Click);
            
            defaultsToolStripMenuItem.Name = "defaultsToolStripMenuItem";
            defaultsToolStripMenuItem.Size = new Size(152, 22);
            defaultsToolStripMenuItem.Tag = "COMMON_DEFAULT";
            defaultsToolStripMenuItem.Text = "Defaults";
            defaultsToolStripMenuItem.Click += new EventHandler(defaultsToolStripMenuItem_Click);
            
            AutoScaleDimensions = new SizeF(6F, 13F);
            ContextMenuStrip = contextMenuStrip1;
            Controls.Add(listBox1);
            Name = "NetSnmpUserList";
            contextMenuStrip1.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion
    }
}
