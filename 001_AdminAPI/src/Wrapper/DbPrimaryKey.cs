/*
 * Manages primary keys, column selections and relations for rows of DbDataTable. That table
 * describes its key through m_PkStartIndex, m_PkCount, m_PkSize and m_PkOffset, and its time
 * condition through m_TcIndex and m_TcOrigIndex. DbPrimaryKey turns a text key into a binary
 * image, a select condition and an affect scope, and its static helpers serialize, restore, find
 * and copy row keys. DbMap marks the column types taking part in a load or save through each
 * type's shared m_TmpFlag, then gathers them into parallel arrays, so one map must finish building
 * before another marks the same table. DbDataRelation parses text links between tables.
 */
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using System.IO;

namespace Wrapper
{
    // **************************************************
    // DbPrimaryKey
    // **************************************************

    // primary key affection
    public enum EDbPkAffect
    {
        None,           // no value is set
        One,            // only one record is affected
        Some,           // some records may be affected
        All             // all records may be affected
    }

    // structure for storing info about primary key
    public class DbPrimaryKey
    {
        public EDbPkAffect m_Affect;    // affection

        public byte[] m_Bin;            // serialized key for comparing (one is in DataRow)
        public int m_PartialCount;      // number of columns set in partial pk
        public string m_Select;         // if set, select condition for loading ; "a==0 AND b==0"
        public string m_Def;

        private static char[] m_Sep = { ',', ';' };

        public DbPrimaryKey(DbDataTable table, string def)
        {
            Create(table, def, true, true);
        }

        // create prrimary key
        // table - table description
        // def = definition ; columns separated with ',' or ';'
        // bin = if false, primary key is not set in m_Bin
        // select = if false, will not set m_Select -- section is not allowed when saving data
        public DbPrimaryKey(DbDataTable table, string def, bool bin, bool select)
        {
            Create(table, def, bin, select);
        }

        /// <summary>
        /// Builds the binary key of a row: each key column's type writes its current value in key
        /// order, with the negated m_PkOffset passed as the offset. For a full key this follows the
        /// same steps Create uses to fill m_Bin, so the two can be compared byte by byte.
        /// </summary>
        public static byte[] SerializeKey(DataRow row)
        {
            DbDataTable table = (DbDataTable)row.Table;
            MemoryStream strm = new MemoryStream(table.m_PkSize);
            int i;
            byte[] ret;
            DbDataColumn col;
            BinaryWriter w = new BinaryWriter(strm);

            // Presetting the length makes the returned array at least m_PkSize bytes long,
            // zero-padded, even if the columns write fewer bytes.
            strm.SetLength(table.m_PkSize);

            for (i = 0; i < table.m_PkCount; i++)
            {
                col = (DbDataColumn)table.Columns[i + table.m_PkStartIndex];
                col.m_DbType.Serialize(w, row, -table.m_PkOffset, false);
            }

            ret = strm.ToArray();
            strm.Close();
            strm.Dispose();
            return ret;
        }

        /// <summary>
        /// Reverses SerializeKey: it reads the key columns from pk into the row, then sets the time
        /// condition from tc when the table has one. It returns false if any column read throws, or
        /// if tc is missing or not exactly 4 bytes. Key columns already written before a failure
        /// stay in the row.
        /// </summary>
        public static bool DeserializeKey(DataRow row, byte[] pk, byte[] tc)
        {
            DbDataTable table = (DbDataTable)row.Table;
            int i;
            MemoryStream strm = new MemoryStream(pk);
            BinaryReader r = new BinaryReader(strm);
            bool ret = true;
            DbDataColumn col;

            try
            {
                for (i = 0; i < table.m_PkCount; i++)
                {
                    col = (DbDataColumn)table.Columns[i + table.m_PkStartIndex];
                    col.m_DbType.Deserialize(r, row, -table.m_PkOffset, false);
                }

                if (table.m_TcIndex >= 0)
                {
                    if (tc == null || tc.Length != 4)
                        return false;

                    uint x;
                    // Little-endian: tc = {0x01, 0x02, 0x00, 0x00} gives 0x0201 = 513.
                    x = ((uint)((((uint)tc[0]) << 0) | (((uint)tc[1]) << 8) |
                        (((uint)tc[2]) << 16) | (((uint)tc[3]) << 24)));

                    // The same value also goes into the original time condition column, so both
                    // columns start out equal.
                    row[table.m_TcIndex] = x;
                    if (table.m_TcOrigIndex >= 0)
                        row[table.m_TcOrigIndex] = row[table.m_TcIndex];
		        }
            }
            catch
            {
                ret = false;
            }

            strm.Close();
            strm.Dispose();
            return ret;
        }

        // find row with identical primary key; the relevant DataSet is taken from row
        // set want_deleted to true, if you want to consider deleted rows
        public static DataRow FindRow(DataRow row, bool want_deleted)
        {
            return(FindRow((DbDataTable)row.Table, row, want_deleted));
        }

        // find row with identical primary key
        // set want_deleted to true, if you want to consider deleted rows and timecond
        public static DataRow FindRow(DbDataTable table, DataRow row, bool want_deleted)
        {
            // Scans every row of table, comparing the key columns and then, if the table has one,
            // the time condition. Modified and Deleted rows are compared through their Original
            // version, so a row whose key was edited is found by its old key and Deleted rows stay
            // comparable. Added rows have no Original version, so their current values are used.
            // Values are compared with object.Equals on boxed values, so both sides must hold the
            // same type: a decimal 1 does not equal an int 1.
            int i, searchcond_index = -1;
            DataRow ret = null;
            DbDataTable row_tab;
            int row_timecond_index = -1;

            //determine time conditions for table and row

	        //determine timecond index, if exists
	        if(table.m_TcOrigIndex != -1)
                searchcond_index = table.m_TcOrigIndex; //use orig timecond for finding the row
	        else
                searchcond_index = table.m_TcIndex; //use normal timecond for finding the row

	        // When the searched table has a time condition, the given row's table must have one
	        // too, or the search throws. Each side prefers its original time condition column.
	        if(searchcond_index != -1)
	        {
		        //determine row timecond
		        row_tab = (DbDataTable)row.Table;
		        if(row_tab.m_TcOrigIndex != -1)
                    row_timecond_index = row_tab.m_TcOrigIndex; //use orig timecond for comparing
		        else if(row_tab.m_TcIndex != -1)
                    row_timecond_index = row_tab.m_TcIndex; //use normal timecond for comparing
                else //no timecond!
                    throw new SystemException("Invalid time condition definition!");
	        }

            int pk_end = table.m_PkStartIndex + table.m_PkCount;

            //go through all rows
            foreach(DataRow r in table.Rows)
	        {   
                // Deleted rows take part only when want_deleted is set.
                if(want_deleted || r.RowState != DataRowState.Deleted)
                {
                    //compare primary key
                    for(i = table.m_PkStartIndex; i < pk_end; i++)
                    {
                        DbDataColumn col = (DbDataColumn)table.Columns[i];
                        if(r.RowState == DataRowState.Modified || r.RowState == DataRowState.Deleted)
                        {
                            if(!row[i].Equals(r[i, DataRowVersion.Original]))
                                break;
                        }
                        else if(!row[i].Equals(r[i]))
                            break;
                    }

                    // i reaches pk_end only if no key column broke the loop, meaning every key
                    // column matched.
                    if(i == pk_end) //key ok
                    {
                        if(searchcond_index != -1)
			            {
				            //compare timecond
				            bool eq;
                            if (r.RowState == DataRowState.Modified || r.RowState == DataRowState.Deleted)
				                eq = row[row_timecond_index].Equals(r[searchcond_index, DataRowVersion.Original]);
				            else
                                eq = row[row_timecond_index].Equals(r[searchcond_index]);
                            
                            if(!eq)
				                continue;

                            // With want_deleted, an Added match is only remembered and the scan
                            // goes on, so any Unchanged, Modified or Deleted match found later
                            // wins. If none turns up, the last Added match is returned. Example:
                            // an Added row and a Deleted row with the same key return the Deleted
                            // one. Without want_deleted, the first match of any state is returned
                            // at once.
                            if (r.RowState == DataRowState.Added && want_deleted)
                            {
                                ret = r;
                                continue;
                            }

                            return r;
                        }
                        else if (r.RowState == DataRowState.Added && want_deleted)
                            ret = r;
                        else
                            return r;
                    }
                }
	        }

            // null when no row matched.
            return ret;
        }

        // Copy primary key from src row to dst row
        // ver indicates the version of the record (original or current)
        // Macro SetTimecond from old code (temporarily set timecond to 0) is ignored!
        public static void CopyPk(DataRow dst, DataRow src, DataRowVersion ver)
        {
            // Key column indexes come from dst's table and are read from src in version ver, so
            // both tables need the same key layout. The key is written into dst's current version.
            DbDataTable table = (DbDataTable)dst.Table;
            int i;

            //copy primary key
            int pk_end = table.m_PkStartIndex + table.m_PkCount;
            for(i = table.m_PkStartIndex; i < pk_end; i++)
                dst[i] = src[i, ver];

	        //copy timecond - will copy from originals
	        if(table.m_TcOrigIndex != -1)
	        {
		        // Runs only when dst has an original time condition column. Both of dst's time
		        // condition columns then take src's values of version ver, which requires src's
		        // table to have both columns as well.
		        DbDataTable src_tab = (DbDataTable)src.Table;
		        dst[table.m_TcOrigIndex] = src[src_tab.m_TcOrigIndex, ver];
		        dst[table.m_TcIndex] = src[src_tab.m_TcIndex, ver];
	        }
        }

        /// <summary>
        /// Parses def into one value per key column, in key order, and fills m_Def, m_Bin,
        /// m_Select, m_PartialCount and m_Affect. Values beyond m_PkCount are ignored, and fewer
        /// values give a partial key. Example: with two key columns and no time condition, "5;7"
        /// yields One, while "5" yields Some with m_PartialCount 1.
        /// </summary>
        public void Create(DbDataTable table, string def, bool bin, bool select)
        {
            // An empty definition selects everything: affect All, with no key, select or partial
            // count.
            if (def.Length == 0)
            {
                m_Affect = EDbPkAffect.All;
                return;
            }

            bool failed = false;
            int i = 0;
            StringBuilder sel = null;
            int pk_end;
            string[] cols;
            DbDataColumn col;
            DataRow row;
            MemoryStream strm = null;
            bool first;
            BinaryWriter wrt = null;

            first = false;

            // A scratch row from the table receives the parsed values; it is not added to the
            // table here.
            row = table.NewRow();
            if (bin)
            {
                m_Bin = new byte[table.m_PkSize];
                // The stream wraps the fixed-size m_Bin and cannot grow, so writing more than
                // m_PkSize bytes throws. Bytes of key columns left out of def stay zero.
                strm = new MemoryStream(m_Bin);
                wrt = new BinaryWriter(strm);
            }

            sel = new StringBuilder();
            cols = def.Split(m_Sep);

            pk_end = table.m_PkCount;
            // Only entries that will be used are trimmed; later entries stay as split.
            for (i = 0; i < pk_end && i < cols.Length; i++)
                cols[i] = cols[i].Trim();

            // create definition
            for (i = 0; i < pk_end && i < cols.Length; i++)
            {
                if (sel.Length > 0)
                    sel.Append(',');
                sel.Append(cols[i]);
            }
            // m_Def keeps the trimmed values joined by commas, so " 5 ; 7" becomes "5,7".
            m_Def = sel.ToString();

            sel.Length = 0;

            for (i = 0; i < pk_end && i < cols.Length; i++)
            {
                col = (DbDataColumn)table.Columns[i + table.m_PkStartIndex];
                // The first value that its column type cannot parse stops the loop, and the whole
                // key then falls back to All below.
                if (!col.m_DbType.Parse(row, cols[i]))
                {
                    failed = true;
                    break;
                }

                if (select)
                {
                    if (first)
                        sel.Append(" AND ");
                    else
                        first = true;

                    sel.Append(col.ColumnName);
                    sel.Append('=');
                    // Each clause is the column name, '=' and the value as formatted by
                    // DbBasicType.AppendSelect; clauses are joined by AND.
                    DbBasicType.AppendSelect(sel, row[col.m_DbType.m_StartIndex]);
                }
                if (bin)
                    col.m_DbType.Serialize(wrt, row, -table.m_PkOffset, false);
            }

            // Disposing the stream leaves m_Bin filled, since the stream only wrapped that array.
            if (bin)
                strm.Dispose();

            if (failed)
            {
                m_Affect = EDbPkAffect.All;
                m_Bin = null;
                m_PartialCount = 0;
                m_Select = null;
                return;
            }

            // One is reported only when every key column was given and the table has no time
            // condition, because FindRow also matches on the time condition. A partial key or a
            // table with a time condition gives Some.
            if (i == table.m_PkCount && table.m_TcIndex == -1)
                m_Affect = EDbPkAffect.One;
            else
                m_Affect = EDbPkAffect.Some;

            m_PartialCount = i;
            if(select)
                m_Select = sel.ToString();
        }
    }

    // **************************************************
    // DbMap
    // **************************************************

    // selected columns structure
    public class DbMap
    {
        private static char[] m_Sep = { ',', ';' };
        public int[] m_Orders;     // columns sorted according to orders
        public int[] m_Ids;        // corresponding indexes

        /// <summary>
        /// True when the marked columns still need a load or save.
        /// </summary>
        public bool m_NeedLoad;

        // data from string definition
        public DbMap(DbDataTable table, string def)
        {
            // Key and time condition types are always included, and each name in def adds its
            // column. In a partially loaded table only types not yet present are added; if none is
            // needed, the constructor returns with m_NeedLoad false and null arrays. In any other
            // load state the map always needs a load, even for an empty def.
            m_NeedLoad = false;

            foreach (DbBasicType type in table.m_Types)
                type.m_TmpFlag = (type.m_DbColumn.PrimaryKey || type.m_DbColumn.TimeCond);

            if (def != null && def.Length > 0)
            {
                string[] names = def.Split(m_Sep);
                int i;
                DbDataColumn col;

                foreach (string name in names)
                {
                    // Names are matched as written, with no trimming, so "a, b" finds "a" but
                    // misses " b". Unknown names and columns without a type are skipped.
                    i = table.Columns.IndexOf(name);
                    if (i >= 0)
                    {
                        col = (DbDataColumn)table.Columns[i];
                        if (col.m_DbType != null)
                        {
                            if (table.m_LoadState != EDbLoadState.Partial || !col.m_DbType.m_Present)
                            {
                                col.m_DbType.m_TmpFlag = true;
                                m_NeedLoad = true;
                            }
                        }
                    }
                }
            }

            if (table.m_LoadState == EDbLoadState.Partial && !m_NeedLoad)
                return;

            m_NeedLoad = true;
            CreateArrays(table);
        }

        //data from new, changed or original row
        public DbMap(DataRow row, bool orig)
        {
            // Builds a save map from one row. With orig, it marks each type whose columns differ
            // between Original and current values, which needs the row to be Modified. Without
            // orig, it marks each type holding any non-DBNull column. Key types and types with a
            // negative m_StartIndex are never marked, while time condition types can be. The
            // arrays are always built, possibly empty.
            if (orig && row.RowState != DataRowState.Modified)
                throw new Exception("When creating map from DataRow, it's state has to be set to Modified.");

            m_NeedLoad = false;
            int i;

            DbDataTable table = (DbDataTable)row.Table;
            foreach (DbBasicType type in table.m_Types)
            {
                type.m_TmpFlag = false;
                if (type.m_DbColumn.PrimaryKey || type.m_StartIndex < 0) //ignore
                    continue;

                if (orig)
                {
                    for (i = type.m_StartIndex; i < type.m_EndIndex; i++)
                    {
                        if (!row[i, DataRowVersion.Original].Equals(row[i]))
                        {
                            type.m_TmpFlag = true;
                            m_NeedLoad = true;
                            break;
                        }
                    }
                }
                else
                {
                    for (i = type.m_StartIndex; i < type.m_EndIndex; i++)
                    {
                        if (row[i].GetType() != typeof(DBNull))
                        {
                            type.m_TmpFlag = true;
                            m_NeedLoad = true;
                            break;
                        }
                    }
                }
            }

            CreateArrays(table);
        }

        // data from modified row - compared the values in rows and sets arrays for changed values
        public DbMap(DataRow old_row, DataRow new_row)
        {
            // Compares the current values of two rows of the same table and marks each non-key
            // type that has any differing column.
            if (old_row.Table != new_row.Table)
                throw new Exception("When creating map from 2 DataRows, it has to have the same table.");

            m_NeedLoad = false;
            int i;

            DbDataTable table = (DbDataTable)old_row.Table;
            foreach (DbBasicType type in table.m_Types)
            {
                type.m_TmpFlag = false;
                if (type.m_DbColumn.PrimaryKey)
                    continue;

                for (i = type.m_StartIndex; i < type.m_EndIndex; i++)
                {
                    if (!old_row[i].Equals(new_row[i]))
                    {
                        type.m_TmpFlag = true;
                        m_NeedLoad = true;
                        break;
                    }
                }
            }

            CreateArrays(table);
        }

        /// <summary>
        /// Recomputes the selection from the existing m_Ids for the table's current load state, so
        /// m_Ids must already be built. The arrays are rebuilt only when some listed non-key type
        /// was already present in a partial load; otherwise they keep their old contents. Example:
        /// in a partial load, m_Ids [0, 3, 5], with 0 the only key and no time condition, 3 present
        /// and 5 missing, becomes [0, 5].
        /// </summary>
        public void UpdateArrays(DbDataTable table)
        {
            DbBasicType type;
            bool valid = false;

            m_NeedLoad = false;

            foreach (DbBasicType t in table.m_Types)
                t.m_TmpFlag = (t.m_DbColumn.PrimaryKey || t.m_DbColumn.TimeCond);

            foreach (int index in m_Ids)
            {
                if (index >= 0 && index < table.m_Types.Count)
                {
                    type = table.m_Types[index];
                    if (table.m_LoadState != EDbLoadState.Partial || !type.m_Present)
                    {
                        type.m_TmpFlag = true;
                        m_NeedLoad = true;
                    }
                    else if (!type.m_DbColumn.PrimaryKey && !type.m_DbColumn.TimeCond)
                    {
                        valid = true;
                    }
                }
            }

            // Partial load with every listed type already present: nothing to load, so m_NeedLoad
            // stays false.
            if (table.m_LoadState == EDbLoadState.Partial && !m_NeedLoad)
                return;

            m_NeedLoad = true;
            if (valid)
                CreateArrays(table);
        }

        // sets orders and ids arrays
        private void CreateArrays(DbDataTable table)
        {
            // Two passes over m_Types: the first counts flagged types, and the second fills m_Ids
            // with each flagged type's position in m_Types and m_Orders with its column Order,
            // both in m_Types order.
            int count = 0;
            int i;

            foreach (DbBasicType type in table.m_Types)
            {
                if (type.m_TmpFlag)
                    count++;
            }

            m_Orders = new int[count];
            m_Ids = new int[count];

            count = 0;
            i = 0;

            foreach (DbBasicType type in table.m_Types)
            {
                if (type.m_TmpFlag)
                {
                    m_Ids[count] = i;
                    m_Orders[count] = type.m_DbColumn.Order;
                    count++;
                }
                i++;
            }
        }

        /// <summary>
        /// After a load, marks each type listed in m_Ids as present, and switches the table to
        /// EDbLoadState.All once no type is missing.
        /// </summary>
        public void UpdatePresent(DbDataTable table)
        {
            foreach (int index in m_Ids)
            {
                if (index >= 0 && index < table.Columns.Count)
                    table.m_Types[index].m_Present = true;
            }

            // check all presence
            bool load_all = true;
            foreach (DbBasicType type in table.m_Types)
            {
                if (!type.m_Present)
                {
                    load_all = false;
                    break;
                }
            }
            if (load_all)
                table.m_LoadState = EDbLoadState.All;
        }
    }

    // **************************************************
    // DbDataRelation
    // **************************************************
    public class DbDataRelation
    {
        /// <summary>
        /// The referenced table: each select entry's RefIndex and each set entry's Index point into
        /// its columns.
        /// </summary>
        public DbDataTable Table;
        public List<DbRelSelect> Select;    // defines columns values needed for selection
        public List<DbRelSet> Set;          // defines columns needed to be set during select

        public DbDataRelation()
        {
            // Set is left null until SetVal or New adds its first entry.
            Select = new List<DbRelSelect>();
        }

        // set value for column which will be set in load request
        public void SetVal(string col, string val)
        {
            // A column name not found in Table is silently ignored.
            int i = Table.Columns.IndexOf(col);
            if (i < 0)
                return;

            DbRelSet rel = default(DbRelSet);
            rel.Index = i;
            rel.Value = val;

            if (Set == null)
                Set = new List<DbRelSet>();
            Set.Add(rel);
        }

        // find info about relation for referenced table and column
        public static DbDataRelation FindRel(DataSet data_set, string table, string ref_table, string col, string ref_col)
        {
            // Returns the first relation of table that points at ref_table through exactly one
            // select entry linking col to ref_col. Relations over several columns, or over a
            // constant value, never match. Any missing table or column gives null.
            int i = data_set.Tables.IndexOf(table);
            if (i < 0)
                return null;

            DbDataTable dt = (DbDataTable)data_set.Tables[i];
            int c = dt.Columns.IndexOf(col);
            if (c < 0)
                return null;

            foreach (DbDataRelation rel in dt.m_Relations)
            {
                if (rel.Table.TableName == ref_table)
                {
                    if (rel.Select.Count == 1 && rel.Select[0].Index == c)
                    {
                        int rc = rel.Table.Columns.IndexOf(ref_col);
                        if (rc == rel.Select[0].RefIndex)
                            return rel;
                    }
                }
            }
            return null;
        }

        // create relation string def : "table=column set=column:value;column:value select=column;column"
        public static void New(DataSet data_set, string table, string tab_ref, string select, string set)
        {
            int i;
            string[] ss;
            DbDataRelation rel;
            DbDataTable t, r;
            bool val;

            // select holds triples kind:source=target separated by ';'. Kind "c" copies a column
            // of table, "v" takes the text as a constant, and target names a column of tab_ref.
            // Example: "c:id=ref_id;v:1=type" splits into six parts and gives two entries. set
            // holds column:value pairs of tab_ref. A wrong part count or kind throws, and an empty
            // select throws because it splits into a single part. An unknown table or column
            // returns without adding anything.
            t = DbMain.FindTable(data_set, table);
            r = DbMain.FindTable(data_set, tab_ref);
            if (t == null || r == null)
                return;

            rel = new DbDataRelation();
            rel.Table = r;

            ss = select.Split(new char[] { ':', '=', ';' });
            if (ss.Length % 3 != 0)
                throw new Exception("Bad relation format");

            for (i = 0; i < ss.Length; i += 3)
            {
                val = false;
                if (ss[i] == "c")
                    val = false;
                else if (ss[i] == "v")
                    val = true;
                else
                    throw new Exception("Bad relation format");

                int c = r.Columns.IndexOf(ss[i + 2]);
                if (c < 0)
                    return;

                DbRelSelect sel = default(DbRelSelect);
                sel.RefIndex = c;
                if (val)
                {
                    sel.Index = -1;
                    sel.Value = ss[i + 1];
                }
                else
                {
                    sel.Index = t.Columns.IndexOf(ss[i + 1]);
                    if (sel.Index < 0)
                        return;
                }
                rel.Select.Add(sel);
            }
            if (set.Length > 0)
            {
                rel.Set = new List<DbRelSet>();
                ss = set.Split(new char[] { ':', '=', ';' });
                if (ss.Length % 2 != 0)
                    throw new Exception("Bad relation format");

                for (i = 0; i < ss.Length; i += 2)
                {
                    int c = r.Columns.IndexOf(ss[i]);
                    if (c < 0)
                        return;

                    DbRelSet s = default(DbRelSet);
                    s.Index = c;
                    s.Value = ss[i + 1];
                    rel.Set.Add(s);
                }
            }

            // The relation is registered only after every part has passed the checks.
            t.m_Relations.Add(rel);
        }
    }
}
