/*
 * Finds the database records that still point at a destination, given by a type and a numeric id,
 * and lets the user confirm its deletion. CCDeleteDests asks CCGetDests for the records that refer
 * to it. If any exist, it shows them through CCGetDestsResult, and it deletes the row through the
 * DbAccessor only on OK or when nothing refers to it; the outcome goes to one callback. CCGetDests
 * first loads user, station and profile names into the accessor cache, then queries each table
 * definition in turn, starting the next asynchronous call when the previous one finishes. At the
 * end it links profile records to the user or station that owns them. Table definitions come from
 * the relations of CCT_BUNDLES, using the columns whose names contain Dest_Id or Dest_Type, and
 * static helpers group the results into a tree view.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;

using Wrapper;
using CommonUtils;

namespace AdminAPI
{

    public class CCDeleteDests
    {
        /// <summary>
        /// Localization key handed to the results dialog; callers can replace it before calling
        /// DeleteDest.
        /// </summary>
        public string m_RemarksText;

        /// <summary>
        /// deleted is true when the user confirmed or nothing referred to the destination, even if
        /// no row was given to delete; objs is the list of found references and may be null or
        /// empty.
        /// </summary>
        public delegate void DeleteDestDone(bool deleted, CCGetDests.DestObject[] objs);

        /// <summary>
        /// These fields hold the state of one request at a time, so a second DeleteDest call made
        /// before the first calls back overwrites them.
        /// </summary>
        DataRow m_DeleteRow;
        CCGetDests.DestObject[] m_DeleteDestObjects;
        DeleteDestDone m_DeleteDestDone;
        CCGetDests m_GetDests;
        DbAccessor m_Accessor;
        string m_DestType;
        decimal m_DestId;
        bool m_Deleted;

        public CCDeleteDests(DbAccessor accessor)
        {
            m_GetDests = new CCGetDests(accessor);
            m_Accessor = accessor;

            m_RemarksText = "CC_GET_DEST_DELETE_REMARKS";
        }
        
        /// <summary>
        /// Stores the request and starts the reference check. The rest runs in CheckDestDone when
        /// CCGetDests calls back, so the result arrives through deleteDestDone and not as a return
        /// value.
        /// </summary>
        public void DeleteDest(DataRow row, string destType, decimal destId, DeleteDestDone deleteDestDone)
        {
            m_DeleteRow = row;
            m_DeleteDestDone = deleteDestDone;
            m_DestType = destType;
            m_DestId = destId;
            m_GetDests.CheckDest(
                destType, 
                destId, 
                new CCGetDests.CheckDestsDoneDel(this.CheckDestDone));
        }

        /// <summary>
        /// Deletes with no completion notice, because DeleteDone skips a null callback.
        /// </summary>
        public void DeleteDest(DataRow row, string destType, decimal destId)
        {
            DeleteDest(row, destType, destId, null);
        }
        
        /// <summary>
        /// Checks references and reports the user's decision without deleting anything, because
        /// DeleteRow only calls the accessor when a row is set.
        /// </summary>
        public void DeleteDest(string destType, decimal destId, DeleteDestDone deleteDestDone)
        {
            DeleteDest(null, destType, destId, deleteDestDone);
        }
        
        /// <summary>
        /// A null or empty result means nothing refers to the destination, so deletion goes ahead
        /// without asking. Otherwise the dialog decides, and any result other than OK leaves
        /// m_Deleted false.
        /// </summary>
        private void CheckDestDone(CCGetDests.DestObject[] obj)
        {
            m_DeleteDestObjects = obj;
            m_Deleted = false;
            if (obj != null && obj.Length > 0)
            {
                if (CCGetDestsResult.Show(m_DestType, m_RemarksText, obj) == System.Windows.Forms.DialogResult.OK)
                    DeleteRow();
                else
                    DeleteDone();
            }
            else
                DeleteRow();
        }

        /// <summary>
        /// m_Deleted is set before the accessor batch starts, so DeleteDone, passed to Begin as the
        /// completion callback, reports true.
        /// </summary>
        private void DeleteRow()
        {
            m_Deleted = true;
            if (m_DeleteRow != null)
            {
                m_Accessor.Begin(new WrapperVoidDel(DeleteDone));
                m_Accessor.Delete(m_DeleteRow);
                m_Accessor.End();
            }
            else
                DeleteDone();
        }

        private void DeleteDone()
        {
            if (m_DeleteDestDone != null)
                m_DeleteDestDone(m_Deleted, m_DeleteDestObjects);
        }
    }

    /// <summary>
    /// Collects every record that refers to a destination. m_TableDefs is built once per instance,
    /// and CheckDest fills m_DestObjects across a chain of asynchronous calls before handing the
    /// result to m_CheckDestDone.
    /// </summary>
    public class CCGetDests
    {
        private List<DestObject> m_DestObjects;
        private CheckDestsDoneDel m_CheckDestDone;
        private DestObjectTableDefColl m_TableDefs;

        protected string m_DestType;
        protected decimal m_DestId;
        private DbAccessor m_Accessor;

        public delegate void CheckDestsDoneDel(DestObject[] objects);

        /// <summary>
        /// One record that refers to the destination: its table, its row and a display name.
        /// SolveDestDone adds the owning user or station to m_DestObjects, and FillTreeView uses it
        /// for grouping.
        /// </summary>
        public class DestObject
        {
            public string m_TableName;
            public string m_Name;
            public DataRow m_DataRow;
            public List<DestObject> m_DestObjects;

            public DestObject(string tableName, DataRow dataRow, string name)
            {
                m_Name = name;
                m_DestObjects = new List<DestObject>();

                m_TableName = tableName;
                m_DataRow = dataRow;
            }

            public override string ToString()
            {
                return GetObjectTypeName() + " : " + m_Name;
            }

            /// <summary>
            /// Looks up a localized label under "CC_GET_DEST_" plus the table name. A text from
            /// National.GetText that starts with "err(" is treated as missing, and the raw table
            /// name is shown instead.
            /// </summary>
            public string GetObjectTypeName()
            {
                string serarch = "CC_GET_DEST_" + m_TableName;
                string name = National.GetText(serarch);
                return name.StartsWith("err(") ? m_TableName : name;
            }
        }

        /// <summary>
        /// Names the two columns in one table that together identify a destination. With the prefix
        /// "Users_", they are Users_Dest_Id and Users_Dest_Type.
        /// </summary>
        public class DestColDef
        {
            public const string m_DestIdDef   = "Dest_Id";
            public const string m_DestTypeDef = "Dest_Type";

            public string m_DestTypeCol;
            public string m_DestIdCol;
            public string m_DestPrefix = "";

            public DestColDef()
            {
                m_DestIdCol   = m_DestIdDef;
                m_DestTypeCol = m_DestTypeDef;
            }

            public DestColDef(string prefix)
            {
                m_DestIdCol   = prefix + m_DestIdDef;
                m_DestTypeCol = prefix + m_DestTypeDef;
                m_DestPrefix  = prefix;
            }

            public DestColDef(string destTypeCol, string destIdCol)
            {
                m_DestIdCol   = destIdCol;
                m_DestTypeCol = destTypeCol;
            }

            /// <summary>
            /// Returns where Dest_Id, or failing that Dest_Type, first appears, so the text before
            /// idx is the prefix. For "Ring_Dest_Type", idx is 5 and the prefix is "Ring_".
            /// </summary>
            public static bool Contains(string col, out int idx)
            {
                idx = -1;
                if ((idx = col.IndexOf(m_DestIdDef)) > -1)
                    return true;
                                    
                if ((idx = col.IndexOf(m_DestTypeDef)) > -1)
                    return true;

                return false;
            }
        }

        /// <summary>
        /// Describes how to search one table for references: its pairs of destination columns,
        /// extra columns to read, and an optional server function that resolves the names of the
        /// matching rows.
        /// </summary>
        public class DestObjectTableDef
        {
            public string m_TableName;
            public List<DestColDef> m_DestCols;

            public delegate string GetObjectNameDel();

            public string m_Columns;
            public string m_GetNameXmlFunc;

            public DestObjectTableDef(string tableName, string columns, string getNameXmlFunc, params DestColDef[] destCols)
            {
                m_TableName = tableName;

                m_DestCols = new List<DestColDef>();
                m_DestCols.AddRange(destCols);

                m_Columns = columns;
                m_GetNameXmlFunc = getNameXmlFunc;
            }

            public void AddDests(DestColDef[] destCols)
            {
                m_DestCols.AddRange(destCols);
            }

            /// <summary>
            /// Builds one condition per column pair and joins them with OR. destType may be a
            /// comma-separated list, and each value is quoted with its single quotes doubled. For
            /// the prefix P_, destType "A,B" and id 7, one term is ((P_Dest_Type='A' OR
            /// P_Dest_Type='B') AND P_Dest_Id=7).
            /// </summary>
            string GetWhereAsExp(string destType, decimal destId)
            {
                if (m_DestCols == null)
                    return null;

                string[] destTypeArr = destType.Split(',');

                StringBuilder sb = new StringBuilder();
                foreach (DestColDef def in m_DestCols)
                {
                    if (sb.Length > 0)
                        sb.Append(" OR ");

                    string destTypeWhereArg = "(";
                    foreach (string str in destTypeArr)
                    {
                        if (destTypeWhereArg.Length > 1)
                            destTypeWhereArg += " OR ";
                        destTypeWhereArg += def.m_DestTypeCol + "='" + str.Replace("'", "''") + "'";
                    }

                    destTypeWhereArg += ")";
                    sb.AppendFormat(
                        "({0} AND {1}={2})", 
                        destTypeWhereArg, 
                        def.m_DestIdCol,
                        destId);
                }
                return sb.ToString();
            }

            /// <summary>
            /// Lists each pair's id and type columns, then m_Columns. One pair with the prefix P_
            /// plus "Name" gives "P_Dest_Id,P_Dest_Type,Name".
            /// </summary>
            string GetColumnsAsExp()
            {
                StringBuilder sb = new StringBuilder();

                foreach (DestColDef def in m_DestCols)
                {
                    if (sb.Length > 0)
                        sb.Append(",");
                    
                    sb.Append(def.m_DestIdCol);
                    sb.Append(",");
                    sb.Append(def.m_DestTypeCol);
                }

                if (!String.IsNullOrEmpty(m_Columns))
                {
                    sb.Append(",");
                    sb.Append(m_Columns);
                }

                return sb.ToString();
            }

            /// <summary>
            /// Callback fires once with null when no rows match or when the query task itself comes
            /// back null, so the chain in DoCheckDest continues.
            /// </summary>
            public void CheckDest(
                string destType, 
                decimal destId,
                CheckDestsDoneDel checkObjectDoneDel)
            {
                // The callback is checked first because every path below ends by calling it
                // exactly once.
                Utils.CheckNullParameters(new Utils.ParamDef("checkObjectDoneDel", checkObjectDoneDel));

                // Runs the CCGetAssignedDest server task on this table with the column list and
                // condition built above; the anonymous method receives its result.
                DbXmlExecutor.Execute(
                    "CCGetAssignedDest", 
                    new DbXmlTaskDone(delegate(DbXmlTask task)
                    {
                        if (task != null)
                        {
                            DbXmlDataRow rows = task.GetVar("rows", true) as DbXmlDataRow;
                            if (rows != null && rows.Length > 0)
                            {
                                // When a name function is set, the matched rows are passed to it,
                                // and the rows it returns, not the originals, become DestObjects.
                                // A null task or result from it gives null.
                                if (!String.IsNullOrEmpty(m_GetNameXmlFunc))
                                    DbXmlExecutor.Execute(
                                        m_GetNameXmlFunc,
                                        new DbXmlTaskDone(delegate(DbXmlTask t)
                                        {
                                            IDbXmlArray res = null;
                                            if (t != null)
                                                res = t.GetVar("rows", true) as IDbXmlArray;

                                            checkObjectDoneDel(res != null ? GetObjects(res).ToArray() : null);
                                        }),
                                        rows);
                                else
                                    checkObjectDoneDel(GetObjects(rows).ToArray());

                            }
                            else
                                checkObjectDoneDel(null);
                        }
                        else
                            checkObjectDoneDel(null);
                    }),
                    m_TableName,
                    GetColumnsAsExp(),
                    GetWhereAsExp(destType, destId));
            }

            /// <summary>
            /// Each element of rows is taken as a row set from one table. Its first entry decides
            /// the table name and the name column, and every row in the set becomes a DestObject.
            /// Tables listed in CCDest.m_MaskedTablesDests are skipped, and when the name column is
            /// missing the table name serves as the display name.
            /// </summary>
            public List<DestObject> GetObjects(IDbXmlArray rows)
            {
                List<DestObject> res = new List<DestObject>();
                for (int i = 0; i < rows.Length; i++)
                {
                    DbXmlDataRow productRows = rows.Get(i) as DbXmlDataRow;
                    if (productRows != null && productRows.Length > 0)
                    {
                        DbXmlDataRow dbRows = productRows.Get(0) as DbXmlDataRow;
                        if (dbRows != null)
                        {
                            DataTable table = dbRows.GetRow(0).Table;
                            if (CCDest.m_MaskedTablesDests.IndexOf(table.TableName) > -1)
                                continue;

                            CCDestTableDef tableDef = GetObjectName(table.TableName);

                            // Name is the default; an entry for this table in CCDest.m_TableDests
                            // overrides it.
                            string nameCol = "Name";
                            if(tableDef != null)
                                nameCol = tableDef.m_ColumnName;

                            bool nameColFlag = CheckIfColumnExists(table, nameCol);
                            for (int j = 0; j < productRows.Length; j++)
                                res.Add(
                                    new DestObject(table.TableName, 
                                        productRows.GetRow(j),
                                        nameColFlag ? productRows.GetRow(j)[nameCol].ToString() : table.TableName));
                        }
                    }
                }
                return res;
            }

            private bool CheckIfColumnExists(DataTable table, string columnName)
            {
                return (table.Columns.IndexOf(columnName) > -1);
            }

        }

        public class DestObjectParentTableDef
        {
            public string m_ParentTableName;
            public string m_GetParentNameXmlFunc;
            public DestObjectParentTableDef(
                string parentTableName, 
                string getParentNameXmlFunc)
            {
                m_ParentTableName = parentTableName;
                m_GetParentNameXmlFunc = getParentNameXmlFunc;
            }
        }

        /// <summary>
        /// Builds the list of tables to search. The static map pairs table names with the server
        /// function that resolves names for their rows; tables not in the map get no name function.
        /// </summary>
        public class DestObjectTableDefColl
        {
            static DestObjectTableDefColl()
            {
                m_ParentTableDefs = new Dictionary<string,string>();
                m_ParentTableDefs.Add("CCT_ROUTERS_NUMBER", "CCGetAssignedDestFromRouterRecord");
                m_ParentTableDefs.Add("CCT_ROUTERS_STRING", "CCGetAssignedDestFromRouterRecord");
                m_ParentTableDefs.Add("CCT_ROUTERS_INT", "CCGetAssignedDestFromRouterRecord");
                m_ParentTableDefs.Add("CCT_COMPLEX_ROUTERS_RECORDS",  "CCGetAssignedDestFromComplexRecord");
                m_ParentTableDefs.Add("CCT_EXT_ROUTERS_RECORDS", "CCGetAssignedDestFromExtRecord");
                m_ParentTableDefs.Add("CCT_BUNDLES_RECORDS",    "CCGetAssignedDestFromBundleRecord");
                m_ParentTableDefs.Add("CCT_IDENTIFY_TABS_RECORDS",        "CCGetAssignedDestFromIdentifyRecord");
                m_ParentTableDefs.Add("CCT_RING_TABS_RECORDS",       "CCGetAssignedDestFromRingTabRecord");
                m_ParentTableDefs.Add("CCT_RING_GROUPS_RECORDS",     "CCGetAssignedDestFromRingGroupRecord");
                m_ParentTableDefs.Add("CCT_SETS_RECORDS",       "CCGetAssignedDestFromSetRecord");
                m_ParentTableDefs.Add("SST_CF_ROOMS_ITEMS","CCGetAssignedDestFromCfItem");
                m_ParentTableDefs.Add("CCT_PROPERTIES",   "CCGetAssignedDestFromProperties");
                m_ParentTableDefs.Add("CCT_PROPERTIES_RINGS", "CCGetAssignedDestFromPropertiesItem");
                m_ParentTableDefs.Add("CCT_PROPERTIES_CFU",   "CCGetAssignedDestFromPropertiesItem");
                m_ParentTableDefs.Add("CCT_PROPERTIES_CFNA",  "CCGetAssignedDestFromPropertiesItem");
                m_ParentTableDefs.Add("CCT_PROPERTIES_CFEC",  "CCGetAssignedDestFromPropertiesItem");
            }

            public List<DestObjectTableDef> m_TableDestDefs;

            public static Dictionary<string, string> m_ParentTableDefs;

            /// <summary>
            /// For each relation of CCT_BUNDLES, takes the related table's relation columns whose
            /// names contain Dest_Id or Dest_Type and reduces them to distinct prefixes. It then
            /// registers one DestColDef per prefix. Without a CCT_BUNDLES table the list stays
            /// empty, and CheckDest reports no references.
            /// </summary>
            public DestObjectTableDefColl(DbAccessor accessor)
            {
                m_TableDestDefs = new List<DestObjectTableDef>();

                DbDataTable bundleTable = accessor.GetTable("CCT_BUNDLES");
                if (bundleTable != null)
                {
                    foreach (DbDataRelation rel in bundleTable.m_Relations)
                    {
                        string tableName = rel.Table.TableName;
                        List<string> destColsPrefix = new List<string>();
                        foreach (DbRelSelect selObject in rel.Select)
                        {
                            string colName = rel.Table.Columns[selObject.RefIndex].ColumnName;
                            AddDestCols(destColsPrefix, colName);
                            if (selObject.Index != -1)
                            {
                                colName = rel.Table.Columns[selObject.Index].ColumnName;
                                AddDestCols(destColsPrefix, colName);
                            }
                        }
                        //seznam destColPrefix
                        //projit vsechny a sundat je na to zda maji _ID nebo _TYPE

                        List<string> destPrefix = new List<string>();
 
                        List<DestColDef> destCols = new List<DestColDef>();
                        foreach (string colPrefix in  destColsPrefix)
                        {
                            int idx = -1;
                            if (!DestColDef.Contains(colPrefix, out idx))
                                continue;
                            
                            // X_Dest_Id and X_Dest_Type both give the prefix X_, so the duplicate
                            // check leaves one pair per prefix.
                            string prefix = colPrefix.Substring(0, idx);
                            if (destPrefix.IndexOf(prefix) == -1)
                                destPrefix.Add(prefix);
                        }

                        foreach (string prefix in destPrefix)
                        {
                            destCols.Add(new DestColDef(prefix));
                        }
                        // Relations without destination columns add no definition.
                        if (destCols.Count > 0)
                            Add(tableName, destCols.ToArray());
                    }
                }
            }

            private DestObjectTableDef Contains(string tableName)
            {
                foreach (DestObjectTableDef def in m_TableDestDefs)
                    if (def.m_TableName == tableName)
                        return def;

                return null;
            }

            /// <summary>
            /// A table reached through several relations keeps one definition, and the pairs from
            /// each relation are appended to it.
            /// </summary>
            private void Add(string tableName, DestColDef[] defs)
            {
                DestObjectTableDef destDef = null;
                if ((destDef = Contains(tableName)) != null)
                {
                    destDef.AddDests(defs);
                }
                else
                {
                    string getXmlFunc = null;
                    if(!m_ParentTableDefs.TryGetValue(tableName, out getXmlFunc))
                        getXmlFunc = null;

                    // Every definition also reads the Name column, besides its destination
                    // columns.
                    m_TableDestDefs.Add(new DestObjectTableDef(tableName, "Name", getXmlFunc, defs));
                }
            }

            private static void AddDestCols(List<string> cols, string col_name)
            {
                if (col_name.Contains(DestColDef.m_DestIdDef) || 
                    col_name.Contains(DestColDef.m_DestTypeDef))
                {
                    cols.Add(col_name);
                }
            }
        }

        /// <summary>
        /// Table definitions are built from a new DbAccessor. The accessor passed in is kept for
        /// the cache reads and lookups in CheckDest and SolveDestDone.
        /// </summary>
        public CCGetDests(DbAccessor accessor)
        {
            m_TableDefs = new DestObjectTableDefColl(new DbAccessor());
            Utils.CheckNullParameters(new Utils.ParamDef("accessor", accessor));
            m_Accessor = accessor;
        }

        /// <summary>
        /// Linear search of CCDest.m_TableDests by table name. It returns null when the table is
        /// absent, and GetObjects then falls back to the Name column.
        /// </summary>
        public static CCDestTableDef GetObjectName(string tableName)
        {
            foreach (CCDestTableDef def in CCDest.m_TableDests)
                if (def.m_TableName == tableName)
                    return def;

            return null;
        }

        public DbAccessor Accessor
        {
            get { return m_Accessor; }
            set { m_Accessor = value; }
        }

        public void CheckDest(
            string destType, 
            decimal destId,
            CheckDestsDoneDel checkDestsDone)
        {
            // When the user preference turns the check off, the callback gets an empty array at
            // once, which CCDeleteDests treats as no references.
            if (!Main.m_UserPref.m_GetDestBeforeDelete)
            {
                if(checkDestsDone != null)
                    checkDestsDone(new DestObject[0]);
                return;
            }

            m_CheckDestDone = checkDestsDone;
            m_DestObjects = new List<DestObject>();
            m_DestId = destId;
            m_DestType = destType;
            // Loads the name columns that SolveDestDone later filters; once the accessor batch
            // completes, CacheDone starts the table chain.
            m_Accessor.Begin(new WrapperVoidDel(CacheDone));
            m_Accessor.ReadColumns("CCT_USERS", "Name");
            m_Accessor.ReadColumns("CCT_STATIONS", "Name,UserId");
            m_Accessor.ReadColumns("CCT_USER_PROFILES", "Name");
            m_Accessor.End();
        }
        
        private void CacheDone()
        {
            // Starts at -1 so that the pre-increment in DoCheckDest begins at the first
            // definition.
            int tableDefIdx = -1;
            DoCheckDest(tableDefIdx, m_DestType, m_DestId);
        }

        /// <summary>
        /// Walks the definitions one at a time. Each CheckDest callback appends what it found and
        /// recurses with the next index, so queries never overlap and SolveDestDone runs once after
        /// the last. With three definitions the indexes go 0, 1, 2, and then 3 ends the chain. A
        /// callback that never fires leaves the chain waiting.
        /// </summary>
        private void DoCheckDest(
            int tableDefIdx, 
            string destType, 
            decimal destId)
        {
            if (++tableDefIdx < m_TableDefs.m_TableDestDefs.Count)
                m_TableDefs.m_TableDestDefs[tableDefIdx].CheckDest(
                    destType,
                    destId,
                    delegate(DestObject[] objects)
                    {
                        if (objects != null && objects.Length > 0)
                            m_DestObjects.AddRange(objects);
                        
                        DoCheckDest(tableDefIdx, destType, destId);
                    });
            else
                SolveDestDone();
        }

        /// <summary>
        /// Attaches owners to profile records before reporting. A user profile gets the CCT_USERS
        /// row whose Id equals its Users_ParentTabId. A station profile gets its CCT_STATIONS row,
        /// and its name is then replaced by the user profile name matched on that station's UserId
        /// and Stations_KeyId.
        /// </summary>
        private void SolveDestDone()
        {
            foreach (DestObject objs in m_DestObjects)
            {
                if (objs.m_TableName == "CCT_USER_PROFILES")
                {
                    DbDataTable usTable = m_Accessor.GetTable("CCT_USERS");
                    // Without a users table the record keeps no owner, and FillTreeView lists it
                    // under its own table.
                    if (usTable == null)
                        continue;
                    string filter = "Id="+ objs.m_DataRow["Users_ParentTabId"].ToString();
                    DataRow[] rows = usTable.Select(filter);
                    if (rows != null && rows.Length > 0)
                        objs.m_DestObjects.Add(new DestObject(
                            rows[0].Table.TableName,
                            rows[0],
                            rows[0]["Name"].ToString()));
                }
                else if (objs.m_TableName == "CCT_STATION_PROFILES")
                {
                    DbDataTable staTable = m_Accessor.GetTable("CCT_STATIONS");
                    if (staTable == null)
                        continue;
                    string filter = "Id=" + objs.m_DataRow["Stations_ParentTabId"].ToString();
                    DataRow[] rows = staTable.Select(filter);
                    if (rows != null && rows.Length > 0)
                    {
                        objs.m_DestObjects.Add(new DestObject(
                            rows[0].Table.TableName,
                            rows[0],
                            rows[0]["Name"].ToString()));

                        // staTable is reused for the user profiles table. The continue below keeps
                        // the station owner already added but leaves the record's original name.
                        staTable = m_Accessor.GetTable("CCT_USER_PROFILES");
                        if (staTable == null)
                            continue;
                        filter = String.Format("Users_ParentTabId={0} AND Users_KeyId={1}", 
                            rows[0]["UserId"].ToString(),
                            objs.m_DataRow["Stations_KeyId"].ToString());

                        rows = staTable.Select(filter);
                        if (rows != null && rows.Length > 0)
                                objs.m_Name = rows[0]["Name"].ToString();
                    }
                }
            }

            // Called even when nothing was found, with an empty array.
            m_CheckDestDone(m_DestObjects.ToArray());
        }

        /// <summary>
        /// Records without an owner go under a node for their table. Records with an owner go under
        /// the owner's table, then the owner, then the record, so station profiles group as
        /// CCT_STATIONS, then the station name, then the profile. A record whose name already
        /// appears under the same parent is skipped.
        /// </summary>
        internal static void FillTreeView(System.Windows.Forms.TreeView treeView, CCGetDests.DestObject[] objs)
        {
            treeView.Nodes.Clear();
            foreach (CCGetDests.DestObject obj in objs)
            {
                if (obj.m_DestObjects.Count == 0)
                    AddTreeNode(treeView.Nodes, obj);
                else
                {
                    System.Windows.Forms.TreeNode type1 = GetTreeNode(treeView.Nodes, obj.m_DestObjects[0].m_TableName);
                    System.Windows.Forms.TreeNode type2 = GetTreeNode(type1.Nodes, obj.m_DestObjects[0]);
                    if(!ExistsTreeNode(type2.Nodes, obj.m_Name))
                        type2.Nodes.Add(new DestObjTreeItem(obj));
                }
            }
            treeView.ExpandAll();
        }

        private static void AddTreeNode(System.Windows.Forms.TreeNodeCollection nodes, CCGetDests.DestObject obj)
        {
            System.Windows.Forms.TreeNode objectType = GetTreeNode(nodes, obj.m_TableName);
            if (!ExistsTreeNode(objectType.Nodes, obj.m_Name))
                objectType.Nodes.Add(new DestObjTreeItem(obj));
        }

        private static bool ExistsTreeNode(System.Windows.Forms.TreeNodeCollection nodes, string name)
        {
            foreach (DestObjTreeItem item in nodes)
                if (item.m_DestObj.m_Name == name)
                    return true;

            return false;
        }

        /// <summary>
        /// Finds or appends the type node for objType at this level. The foreach casts every node,
        /// so this level must hold only DestObjTypeTreeItem nodes.
        /// </summary>
        private static System.Windows.Forms.TreeNode GetTreeNode(System.Windows.Forms.TreeNodeCollection nodes, 
            string objType)
        {
            foreach (DestObjTypeTreeItem item in nodes)
                if (item.m_DestType == objType)
                    return item;

            nodes.Add(new DestObjTypeTreeItem(objType));
            return nodes[nodes.Count - 1];
        }

        /// <summary>
        /// Finds the owner node by table and name and creates it when absent, so records that share
        /// an owner end up under one node.
        /// </summary>
        private static System.Windows.Forms.TreeNode GetTreeNode(System.Windows.Forms.TreeNodeCollection nodes, 
            CCGetDests.DestObject obj)
        {
            foreach (DestObjTreeItem item in nodes)
                if(item.m_DestObj.m_TableName == obj.m_TableName && item.m_DestObj.m_Name == obj.m_Name)
                    return item;

            DestObjTreeItem newItem = new DestObjTreeItem(obj);
            nodes.Add(newItem);

            return newItem;
        }

        /// <summary>
        /// Tree node for a record or an owner; it shows the name and keeps the DestObject for the
        /// name checks in ExistsTreeNode and GetTreeNode.
        /// </summary>
        public class DestObjTreeItem : System.Windows.Forms.TreeNode
        {
            public CCGetDests.DestObject m_DestObj;
            public DestObjTreeItem(CCGetDests.DestObject destObject)
            {
                Text = destObject.m_Name;
                m_DestObj = destObject;
            }
        }

        /// <summary>
        /// The label follows the same "CC_GET_DEST_" plus name lookup and "err(" fallback as
        /// DestObject.GetObjectTypeName.
        /// </summary>
        public class DestObjTypeTreeItem : System.Windows.Forms.TreeNode
        {
            public string m_DestType;
            public DestObjTypeTreeItem(string destType)
            {
                m_DestType = destType;
                string templateText = "CC_GET_DEST_" + destType;
                string name = National.GetText(templateText);
                Text = name.StartsWith("err(") ? destType : name;
            }
        }
    }
}
