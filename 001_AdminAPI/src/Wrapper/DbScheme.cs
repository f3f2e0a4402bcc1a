/*
 * Builds an in-memory schema of tables, columns, enumerations, bit fields and table relations,
 * either from the flat lists in DbExternal (CreateFromWrapper) or from XML through XmlSerializer,
 * and can save it back to XML. The public lists are the serialized form. The internal dictionaries
 * are lookup indexes that XmlSerializer does not write, so PrepareScheme must rebuild them after
 * every load. CreateStoredScheme derives a scheme holding only Cfg tables. CreateDataSet turns the
 * schema into a DataSet of DbDataTable objects for one DbDataSetType, wiring keys, helper columns
 * and relations, and adds tables in dependency order. Errors go through DbExc.Throw.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Wrapper
{
    /// <summary>
    /// A relation is stored on the referenced table. TableId names the referring table, and
    /// StartIndex is the index in that table's Columns list where the key columns begin. ParamIndex
    /// and ParamValue are -1 unless the relation is parametric.
    /// </summary>
    [Serializable]
    public class DbRelation
    {
        [XmlAttribute()]
        public Int32 TableId;
        [XmlAttribute()]
        public Int32 StartIndex;
        [XmlAttribute()]
        public Int32 ParamIndex;
        [XmlAttribute()]
        public Int32 ParamValue;
        [XmlAttribute()]
        public Boolean Soft;
    }

    [Serializable]
    public class DbScheme
    {
        /// <summary>
        /// Each public list is paired with internal dictionaries that index the same objects by
        /// name or id; both must be filled together.
        /// </summary>
        public List<DbTable> Tables;
        /// <summary>
        /// Internal fields are not serialized by XmlSerializer, so after loading from XML they are
        /// empty until PrepareScheme runs.
        /// </summary>
        internal Dictionary<string, DbTable> TablesNames;
        internal Dictionary<Int32, DbTable> TablesIds;
        public List<DbEnum> Enums;
        internal Dictionary<UInt32, DbEnum> EnumsIds;
        internal Dictionary<string, DbEnum> EnumsNames;
        public List<DbBitField> BitFields;
        internal Dictionary<UInt32, DbBitField> BitFieldsIds;
        internal Dictionary<string, DbBitField> BitFieldsNames;

        /// <summary>
        /// Keeps ASCII letters, keeps digits only once at least one letter has been seen, and
        /// replaces every other character with '_', so the length never changes. Example: "1st
        /// Col-2" becomes "_st_Col_2", because '1' precedes any letter while '2' follows one.
        /// Running it again on its own output changes nothing, which PrepareScheme relies on. Empty
        /// input gives an empty string.
        /// </summary>
        public static string ConvertName(string name)
        {
            Int32 i;
            StringBuilder sb;
            Boolean only_dig_found;
            Int32 n;

            n = name.Length;
            only_dig_found = false;
            sb = new StringBuilder(n);
            for (i=0; i < n; i++)
            {
                if (('A'<=name[i] && name[i]<='Z') || ('a'<=name[i] && name[i]<='z'))
                {
                    // Once set, the flag stays true for the rest of the name, so every later digit
                    // is kept.
                    only_dig_found = true;
                    sb.Append(name[i]);
                    continue;
                }
                if ('0'<=name[i] && name[i]<='9')
                {
                    if (only_dig_found)
                        sb.Append(name[i]);
                    else
                        sb.Append('_');
                }
                else
                    sb.Append('_');
            }
            return sb.ToString();
        }

        /// <summary>
        /// Every collection starts empty, so the builders and XmlSerializer, which needs this
        /// parameterless constructor, can add to them directly.
        /// </summary>
        public DbScheme()
        {
            Tables = new List<DbTable>();
            TablesNames = new Dictionary<string, DbTable>();
            TablesIds = new Dictionary<int, DbTable>();
            Enums = new List<DbEnum>();
            EnumsIds = new Dictionary<uint, DbEnum>();
            EnumsNames = new Dictionary<string, DbEnum>();
            BitFields = new List<DbBitField>();
            BitFieldsIds = new Dictionary<uint, DbBitField>();
            BitFieldsNames = new Dictionary<string, DbBitField>();
        }

        /// <summary>
        /// Order matters: tables are loaded first so that columns and relations can resolve
        /// TableId, and relation items are grouped before the relations that use them. Enum and
        /// bit-field names are attached only after their items exist. A duplicate table name or id,
        /// or a duplicate enum value or name, throws.
        /// </summary>
        public static DbScheme CreateFromWrapper()
        {
            DbScheme db;
            DbTable table;
            DbColumn column;
            DbEnum en;
            DbBitField bitField;
            List<DbExternalRelParItem> extParItems;
            DbRelation relation;
            DbRelation relation2;

            DbEnumItem enumItem;
            DbBitFieldItem bitItem;
            DbTable refTable;
            Dictionary<UInt32, List<DbExternalRelParItem>> lookupParItems;
            Int32 offset, paramOffset;


            db = new DbScheme();
            // Table names and ids must each be unique across DbExternal.m_Tables.
            foreach (DbExternalTable et in DbExternal.m_Tables)
            {
                if (db.TablesNames.ContainsKey(et.Name))
                    DbExc.Throw("Table {0} already defined", et.Name);
                if (db.TablesIds.ContainsKey(et.Id))
                    DbExc.Throw("TableId {0} already defined", et.Id);
                table = new DbTable();
                table.Id = et.Id;
                table.Name = et.Name;
                table.ReadOnly = et.ReadOnly;
                table.RecordSize = et.RecordSize;
                table.Storage = et.Storage;
                db.Tables.Add(table);
                db.TablesNames.Add(table.Name, table);
                db.TablesIds.Add(table.Id, table);
            }
            string columnName;
            foreach (DbExternalColumn ec in DbExternal.m_Columns)
            {
                columnName = ConvertName(ec.Name);
                // The owning table must already have been loaded by the loop above.
                if (!db.TablesIds.TryGetValue(ec.TableId, out table))
                    DbExc.Throw("Columns: TableId {0} doesn't exist", ec.TableId);
                if (table.ColumnsNames.ContainsKey(ec.Name))
                    DbExc.Throw("Column '{0} already defined in table {1}", ec.TableId, table.Name);
                column = new DbColumn();
                column.Name = columnName;
                column.Order = ec.Order;
                column.Offset = ec.Offset;
                column.Size = ec.Size;
                column.Type = ec.Type;
                column.PrimaryKey = ec.PrimaryKey;
                column.TimeCond = ec.TimeCond;
                column.AutoFill = ec.AutoFill;
                column.Format = ec.Format;
                column.FormatParam = ec.FormatParam;
                column.Secured = ec.Secured;
                column.DefaultInt = ec.DefaultInt;
                column.DefaultString = ec.DefaultString;
                column.Group = ec.Group;
                // Columns are appended in the order of DbExternal.m_Columns. The relation
                // StartIndex and ParamIndex values computed below are indexes into this list.
                table.Columns.Add(column);
                table.ColumnsNames.Add(column.Name, column);
            }
            // Groups parametric relation items by ValuesId. For example, two items with ValuesId
            // 7, for tables 3 and 4, end up in one list under key 7.
            lookupParItems = new Dictionary<uint, List<DbExternalRelParItem>>();
            foreach (DbExternalRelParItem item in DbExternal.m_RelParItems)
            {
                if (!lookupParItems.TryGetValue(item.ValuesId, out extParItems))
                {
                    extParItems = new List<DbExternalRelParItem>();
                    lookupParItems.Add(item.ValuesId, extParItems);
                }
                extParItems.Add(item);
            }
            // Each relation is attached to the table it references and records the referring table
            // in TableId.
            foreach (DbExternalRelation rel in DbExternal.m_Relations)
            {
                if (!db.TablesIds.TryGetValue(rel.TableId, out table))
                    DbExc.Throw("Relations: TableId {0} doesn't exist", rel.TableId);
                // A ParamOffset of -1 marks a plain relation, whose TableValues is the referenced
                // table's id.
                if (rel.ParamOffset == -1)
                {
                    if (!db.TablesIds.TryGetValue(rel.TableValues, out refTable))
                        DbExc.Throw("Relations: TableId {0} doesn't exist", rel.TableValues);

                    // Turns the byte Offset of the key column into its index in table.Columns by
                    // finding the column with the same Offset. If no column matches, the method
                    // throws.
                    offset = -1;
                    foreach (DbColumn c in table.Columns)
                    {
                        if (c.Offset == rel.Offset)
                        {
                            offset = table.Columns.IndexOf(c);
                            break;
                        }
                    }
                    if (offset == -1)
                        DbExc.Throw("Offset {0} is invalid in table {1}", rel.Offset, table.Name);
                    relation = new DbRelation();
                    relation.StartIndex = offset;
                    relation.TableId = rel.TableId;
                    relation.ParamIndex = -1;
                    relation.ParamValue = -1;
                    relation.Soft = rel.Soft;
                    refTable.Relations.Add(relation);
                }
                else
                {
                    // For a parametric relation, TableValues is a key into the grouped items, and
                    // one DbRelation is created per item. Example: items (table 3, value 1) and
                    // (table 4, value 2) give one relation on table 3 with ParamValue 1 and one on
                    // table 4 with ParamValue 2, both sharing the same StartIndex and ParamIndex.
                    if (!lookupParItems.TryGetValue((uint)rel.TableValues, out extParItems))
                        DbExc.Throw("Relations: Parametric relation values {0} doesn't exist", rel.TableValues);
                    foreach (DbExternalRelParItem item in extParItems)
                    {
                        if (!db.TablesIds.TryGetValue(item.ReferencedTableId, out refTable))
                            DbExc.Throw("Relations: TableId {0} doesn't exist", item.ReferencedTableId);
                        offset = -1;
                        paramOffset = -1;
                        // A single pass looks for both the key column and the parameter column,
                        // and stops as soon as both indexes are known.
                        foreach (DbColumn c in table.Columns)
                        {
                            if (c.Offset == rel.Offset)
                            {
                                offset = table.Columns.IndexOf(c);
                                if (paramOffset != -1)
                                    break;
                            }
                            if (c.Offset == rel.ParamOffset)
                            {
                                paramOffset = table.Columns.IndexOf(c);
                                if (offset != -1)
                                    break;
                            }
                        }
                        if (offset == -1)
                            DbExc.Throw("Offset {0} is invalid in table {1}", rel.Offset, table.Name);
                        if (paramOffset == -1)
                            DbExc.Throw("Param offset {0} is invalid in table {1}", rel.ParamOffset, table.Name);
                        relation2 = new DbRelation();
                        relation2.StartIndex = offset;
                        relation2.TableId = rel.TableId;
                        relation2.ParamIndex = paramOffset;
                        relation2.ParamValue = item.ParamValue;
                        relation2.Soft = item.Soft;
                        refTable.Relations.Add(relation2);
                    }
                }
            }
            // Enum rows are flat (id, value, name) triples. The enum is created on the first row
            // with its id, and values and names must be unique within one enum.
            foreach (DbExternalEnum ee in DbExternal.m_Enums)
            {
                if (!db.EnumsIds.TryGetValue(ee.Id, out en))
                {
                    en = new DbEnum();
                    en.Id = ee.Id;
                    db.Enums.Add(en);
                    db.EnumsIds.Add(en.Id, en);
                }
                if (en.ItemsValues.ContainsKey(ee.Value))
                    DbExc.Throw("Enum {0} already contains value {1}", en.Id, ee.Value);
                if (en.ItemsNames.ContainsKey(ee.Name))
                    DbExc.Throw("Enum {0} already contains name {1}", en.Id, ee.Name);
                enumItem = new DbEnumItem();
                enumItem.Name = ee.Name;
                enumItem.Value = ee.Value;
                en.Items.Add(enumItem);
                en.ItemsValues.Add(enumItem.Value, enumItem);
                en.ItemsNames.Add(enumItem.Name, enumItem);
            }
            // Names for unknown ids are ignored. If two enums share a name, both get it, but only
            // the first goes into EnumsNames.
            foreach (DbExternalEBName ename in DbExternal.m_EnumsNames)
            {
                if (db.EnumsIds.TryGetValue(ename.Id, out en))
                {
                    en.Name = ename.Name;
                    if (!db.EnumsNames.ContainsKey(en.Name))
                        db.EnumsNames.Add(en.Name, en);
                }
            }
            // Bit-field items are appended in source order without duplicate checks.
            foreach (DbExternalBitField eb in DbExternal.m_BitFields)
            {
                if (!db.BitFieldsIds.TryGetValue(eb.Id, out bitField))
                {
                    bitField = new DbBitField();
                    bitField.Id = eb.Id;
                    db.BitFields.Add(bitField);
                    db.BitFieldsIds.Add(bitField.Id, bitField);
                }
                bitItem = new DbBitFieldItem();
                bitItem.Name = eb.Name;
                bitItem.Lsb = eb.Lsb;
                bitItem.NumBits = eb.NumBits;
                bitItem.Enum = eb.Enum;
                bitField.Items.Add(bitItem);
            }
            foreach (DbExternalEBName ename in DbExternal.m_BitFieldsNames)
            {
                if (db.BitFieldsIds.TryGetValue(ename.Id, out bitField))
                {
                    bitField.Name = ename.Name;
                    if (!db.BitFieldsNames.ContainsKey(bitField.Name))
                        db.BitFieldsNames.Add(bitField.Name, bitField);
                }
            }
            return db;
        }

        /// <summary>
        /// Returns a new scheme holding only Cfg tables. The DbTable objects are new, but their
        /// Columns and ColumnsNames lists are the same instances as in this scheme. Relation
        /// objects, enums and bit fields are shared by reference too, and all enums and bit fields
        /// are carried over.
        /// </summary>
        public DbScheme CreateStoredScheme()
        {
            DbTable t;
            DbScheme scheme = new DbScheme();
            DbTable rt;

            foreach (DbTable table in Tables)
            {
                if (table.Storage == EDbStorageType.Cfg)
                {
                    t = new DbTable();
                    t.Columns = table.Columns;
                    t.ColumnsNames = table.ColumnsNames;
                    t.Id = table.Id;
                    t.Name = table.Name;
                    t.ReadOnly = table.ReadOnly;
                    t.RecordSize = table.RecordSize;
                    t.Storage = table.Storage;
                    // A relation is kept only when its referring table is known and is also Cfg,
                    // so the result never points at a table it lacks.
                    foreach (DbRelation r in table.Relations)
                    {
                        if (TablesIds.TryGetValue(r.TableId, out rt) && rt.Storage == EDbStorageType.Cfg)
                            t.Relations.Add(r);
                    }
                    scheme.Tables.Add(t);
                    scheme.TablesIds.Add(t.Id, t);
                    scheme.TablesNames.Add(t.Name, t);
                }
            }

            foreach (DbEnum en in Enums)
            {
                scheme.Enums.Add(en);
                scheme.EnumsIds.Add(en.Id, en);
                scheme.EnumsNames.Add(en.Name, en);
            }

            foreach (DbBitField bi in BitFields)
            {
                scheme.BitFields.Add(bi);
                scheme.BitFieldsIds.Add(bi.Id, bi);
                scheme.BitFieldsNames.Add(bi.Name, bi);
            }

            return scheme;
        }

        /// <summary>
        /// Rebuilds the indexes that XML does not carry. Column names are passed through
        /// ConvertName again, which leaves already converted names unchanged. Duplicate table names
        /// or ids, column names, enum ids, and enum item names or values make Dictionary.Add throw
        /// ArgumentException. Enum and bit-field names are deduplicated, keeping the first.
        /// </summary>
        private static void PrepareScheme(DbScheme scheme)
        {
            foreach (DbTable t in scheme.Tables)
            {
                scheme.TablesNames.Add(t.Name, t);
                scheme.TablesIds.Add(t.Id, t);
                foreach (DbColumn c in t.Columns)
                {
                    c.Name = ConvertName(c.Name);
                    t.ColumnsNames.Add(c.Name, c);
                }
            }
            foreach (DbEnum en in scheme.Enums)
            {
                scheme.EnumsIds.Add(en.Id, en);
                if (!scheme.EnumsNames.ContainsKey(en.Name))
                    scheme.EnumsNames.Add(en.Name, en);
                foreach (DbEnumItem ei in en.Items)
                {
                    en.ItemsNames.Add(ei.Name, ei);
                    en.ItemsValues.Add(ei.Value, ei);
                }
            }
            foreach (DbBitField bf in scheme.BitFields)
            {
                scheme.BitFieldsIds.Add(bf.Id, bf);
                if (!scheme.BitFieldsNames.ContainsKey(bf.Name))
                    scheme.BitFieldsNames.Add(bf.Name, bf);
            }
        }

        /// <summary>
        /// The caller owns the reader; this method does not close it.
        /// </summary>
        public static DbScheme CreateFromXML(XmlReader reader)
        {
            DbScheme db;
            XmlSerializer ser = new XmlSerializer(typeof(DbScheme));
            db = (DbScheme)ser.Deserialize(reader);
            PrepareScheme(db);
            return db;
        }

        /// <summary>
        /// Opens the file read-only and closes it after deserializing.
        /// </summary>
        public static DbScheme CreateFromXML(string name)
        {
            DbScheme db;
            Stream reader;
            XmlSerializer ser = new XmlSerializer(typeof(DbScheme));
            reader = new FileStream(name, FileMode.Open, FileAccess.Read);
            db = (DbScheme)ser.Deserialize(reader);
            reader.Close();
            PrepareScheme(db);
            return db;
        }

        /// <summary>
        /// FileMode.Create overwrites an existing file. Only public members are written, which is
        /// why loading runs PrepareScheme.
        /// </summary>
        public void SaveToXML(string name)
        {
            Stream writer;
            XmlSerializer ser = new XmlSerializer(typeof(DbScheme));
            writer = new FileStream(name, FileMode.Create);
            ser.Serialize(writer, this);
            writer.Close();
        }

        /// <summary>
        /// Works in five phases. It builds a DbDataTable per included table with its primary key
        /// layout, TimeCond column and helper columns. It then converts each DbRelation into a
        /// DbDataRelation and collapses m_PkAutoRefTable chains. Next it adds tables to the DataSet
        /// once their dependencies are in. Finally, for Act only, it prepares deletes.
        /// </summary>
        public DataSet CreateDataSet(DbDataSetType ds_type)
        {
            DbDataTable dbt, rt, t;
            Dictionary<Int32, DbDataTable> dict = new Dictionary<Int32, DbDataTable>();
            DataSet ds;
            Int32 i, j;
            DbDataRelation dr;
            Boolean found;
            DbBasicType type;
            Boolean only_server;
            DbDataTable rt2;
            Int32 pk_start;
            Int32 pk_end;
            DbColumn col;
            DbDataColumn dc;
            DbDataColumn dc2;
            Boolean pk_first;
            System.Data.DataRow dr2;
            DbEnum en;
            Object val;
            Boolean pk_same_start;
            Boolean progress;
            Boolean allok;

            foreach (DbTable table in Tables)
            {
                // Cfg tables are always included. Nul tables are included only for Act and
                // ActConnected, where they are treated as only_server. Every other storage type is
                // skipped.
                only_server = table.Storage != EDbStorageType.Cfg;
                switch (table.Storage)
                {
                    case EDbStorageType.Nul:
                        if(ds_type != DbDataSetType.Act && ds_type != DbDataSetType.ActConnected)
                            continue;
                        only_server = true;
                        break;
                    case EDbStorageType.Cfg:
                        break;
                    default:
                        continue;
                }
                dbt = new DbDataTable(table.Name);
                dbt.m_DbTable = table;
                dbt.m_DbScheme = this;
                foreach (DbColumn column in table.Columns)
                {
                    DbBasicType.Create(dbt, column);
                }
                dbt.m_PkStartIndex = -1;
                dbt.m_PkCount = 0;
                dbt.m_PkOffset = 0;
                dbt.m_PkSize = 0;
                dbt.m_TcIndex = -1;
                dbt.m_TcOrigIndex = -1;
                pk_start = -1;
                pk_end = -1;
                pk_first = false;
                // pk_start and pk_end track the lowest byte offset and highest end offset over all
                // primary key columns, and m_PkStartIndex is the first key's type index. Example:
                // key columns at offset 4 size 4 and offset 0 size 2 give pk_start 0 and pk_end 8,
                // so m_PkSize is 8.
                for (i = 0; i < dbt.m_Types.Count; i++)
                {
                    type = dbt.m_Types[i];
                    col = type.m_DbColumn;
                    if (type.m_DbColumn.PrimaryKey)
                    {
                        if (pk_start == -1)
                        {
                            dbt.m_PkStartIndex = i;
                            pk_start = col.Offset;
                            pk_end = col.Offset + col.Size;
                        }
                        if(pk_start > col.Offset)
                            pk_start = col.Offset;
                        if (pk_end < col.Offset + col.Size)
                            pk_end = col.Offset + col.Size;
                        dbt.m_PkCount++;
                        // Only the last key column may be autofill. Once an autofill key is seen,
                        // any later key column throws, and pk_first later becomes m_PkAuto.
                        if (pk_first)
                            DbExc.Throw("Only last PK column can be autofill in table {0}.", dbt.TableName);
                        else if (col.AutoFill)
                            pk_first = true;
                    }
                    // A table may have at most one TimeCond column, and its type must be
                    // DbTypeDecimal. Its m_StartIndex is recorded.
                    if (type.m_DbColumn.TimeCond)
                    {
                        if(dbt.m_TcIndex != -1)
                            DbExc.Throw("Only one TimeCond column per table permitted in table {0}.", dbt.TableName);
                        if (type.GetType() != typeof(DbTypeDecimal))
                            DbExc.Throw("TimeCond column is not integer in table {0}.", dbt.TableName);
                        dbt.m_TcIndex = type.m_StartIndex;
                    }
                }
                if(dbt.m_PkStartIndex < 0)
                    DbExc.Throw("No primary key defined in table {0}.", dbt.TableName);
                // Key columns must be contiguous. Example: types key, non-key, key give start 0
                // and count 2, and index 1 fails.
                for (i = dbt.m_PkStartIndex, j = dbt.m_PkCount; j > 0; i++, j--)
                {
                    if (!dbt.m_Types[i].m_DbColumn.PrimaryKey)
                        DbExc.Throw("Primary keys are not together in table {0}.", dbt.TableName);

                }
                dbt.m_PkOffset = pk_start;
                dbt.m_PkSize = pk_end - pk_start;
                dbt.m_PkAuto = pk_first;
                // Adds read-only helper columns after the schema columns. Online gets "__pp" with
                // load state None. Stored gets "__page" with All. ActConnected gets "__pp" and
                // None only for only_server tables, otherwise All. Act gets All with no column.
                // Changes gets "__state" with All.
                switch (ds_type)
                {
                    case DbDataSetType.Online:
                        DbDataColumn dc4PP = new DbDataColumn(null, "__pp", typeof(byte));
                        dc4PP.ReadOnly = true;
                        dbt.Columns.Add(dc4PP);
                        dbt.m_LoadState = EDbLoadState.None;
                        break;
                    case DbDataSetType.Stored:
                        DbDataColumn dc4Page = new DbDataColumn(null, "__page", typeof(Int32));
                        dc4Page.ReadOnly = true;
                        dbt.Columns.Add(dc4Page);
                        dbt.m_LoadState = EDbLoadState.All;
                        break;
                    case DbDataSetType.ActConnected:
                        if (only_server)
                        {
                            DbDataColumn dc4PP2 = new DbDataColumn(null, "__pp", typeof(byte));
                            dc4PP2.ReadOnly = true;
                            dbt.Columns.Add(dc4PP2);
                            dbt.m_LoadState = EDbLoadState.None;
                        }
                        else
                            dbt.m_LoadState = EDbLoadState.All;
                        break;
                    case DbDataSetType.Act:
                        dbt.m_LoadState = EDbLoadState.All;
                        break;
                    case DbDataSetType.Changes:
                        DbDataColumn dc4info = new DbDataColumn(null, "__state", typeof(char));
                        dc4info.ReadOnly = true;
                        dbt.Columns.Add(dc4info);
                        dbt.m_LoadState = EDbLoadState.All;
                        break;
                }
                // The index is read before Add, so m_TcOrigIndex equals the new column's position.
                if (dbt.m_TcIndex != -1 && ds_type != DbDataSetType.Stored)
                {
                    DbDataColumn dc4tc = new DbDataColumn(null, "__tc", typeof(Decimal));
                    dc4tc.ReadOnly = true;
                    dbt.m_TcOrigIndex = dbt.Columns.Count;
                    dbt.Columns.Add(dc4tc);
                }
                // Only included tables are keyed here, so a relation from a table excluded for
                // this ds_type fails the lookup below and throws.
                dict.Add(dbt.m_DbTable.Id, dbt);
            }
            foreach (KeyValuePair<Int32, DbDataTable> kvp in dict)
            {
                dbt = kvp.Value;
                foreach(DbRelation relation in dbt.m_DbTable.Relations)
                {
                    dr = new DbDataRelation();
                    dr2 = null;
                    // dbt owns the relation and is the referenced table, while rt is the referring
                    // table named by TableId.
                    if (!dict.TryGetValue(relation.TableId, out rt))
                        DbExc.Throw("TableId {0} not found", relation.TableId);
                    dr.Table = rt;
                    // Maps the schema column index to the DataTable column index by name.
                    j = rt.Columns.IndexOf(rt.m_DbTable.Columns[relation.StartIndex].Name);
                    if (j < 0)
                        DbExc.Throw("Columns {0} doesn't exists in {1}", rt.m_DbTable.Columns[relation.StartIndex].Name, rt.TableName);
                    // For a soft relation, the default value of each referring column is captured
                    // from a scratch row. NewRow does not add that row to rt.
                    if (relation.Soft)
                    {
                        dr.Set = new List<DbRelSet>();
                        dr2 = rt.NewRow();
                    }
                    pk_start = j;
                    pk_same_start = false;
                    // Pairs each key column of dbt, in column order, with consecutive columns of
                    // rt starting at j. Example: dbt keys at 0 and 1 with j at 3 give selects 0→3
                    // and 1→4.
                    foreach (DbDataColumn dc3 in dbt.Columns)
                    {
                        if (dc3.m_Pk)
                        {
                            if (j >= rt.Columns.Count)
                                DbExc.Throw("Relation key exceeded number of columns {0}", dbt.TableName);                                
                            if (j >= rt.m_PkStartIndex && j < rt.m_PkStartIndex + rt.m_PkCount)
                                pk_same_start = true;                                
                            DbRelSelect drs = new DbRelSelect();
                            drs.Index = dbt.Columns.IndexOf(dc3);
                            drs.RefIndex = j++;
                            dr.Select.Add(drs);
                            if (relation.Soft)
                            {
                                dc = (DbDataColumn)rt.Columns[drs.RefIndex];
                                if (dc.m_DbType != null)
                                {
                                    dc.m_DbType.SetDefault(dr2);
                                    DbRelSet drset = new DbRelSet();
                                    drset.Index = drs.RefIndex;
                                    drset.Value = dr2[dc.m_DbType.m_StartIndex];
                                    dr.Set.Add(drset);
                                }
                            }
                        }
                    }
                    // When the foreign key overlaps rt's own primary key, it must start exactly
                    // there. rt may have such a link to only one table, and dbt may not have more
                    // key columns than rt. rt records dbt as m_PkAutoRefTable only when rt has no
                    // autofill key of its own.
                    if (pk_same_start)
                    {
                        if(pk_start != rt.m_PkStartIndex)
                            DbExc.Throw("Table '{0}' has mixed pk relations to table '{1}'", rt.TableName, dbt.TableName);
                        if(rt.m_PkAutoRefTable != null)
                            DbExc.Throw("Table '{0}' has pk relation to more than one table", rt.TableName);
                        if (dbt.m_PkCount > rt.m_PkCount)
                            DbExc.Throw("Referenced table '{0}' has more pk than '{1}'", dbt.TableName, rt.TableName);
                        if(!rt.m_PkAuto)
                            rt.m_PkAutoRefTable = dbt;
                    }
                    // A parametric relation adds a select with Index -1 that fixes rt's parameter
                    // column to ParamValue. The value is replaced by the enum item name when that
                    // column has an enum.
                    if (relation.ParamIndex >= 0)
                    {
                        i = rt.Columns.IndexOf(rt.m_DbTable.Columns[relation.ParamIndex].Name);
                        if (i < 0)
                            DbExc.Throw("Column {0} doesn't exists in {1}", rt.m_DbTable.Columns[relation.ParamIndex].Name, rt.TableName);
                        val = relation.ParamValue;
                        dc2 = (DbDataColumn)rt.Columns[i];
                        en = dc2.GetEnum();
                        if (en != null)
                            val = en.GetName(relation.ParamValue);
                        DbRelSelect drs2 = new DbRelSelect();
                        drs2.Index = -1;
                        drs2.RefIndex = i;
                        drs2.Value = val;
                        dr.Select.Add(drs2);
                    }
                    dbt.m_Relations.Add(dr);
                }
            }
            // Follows each m_PkAutoRefTable chain to the first table with an autofill key and
            // points straight at it, or clears the link if the chain ends first. Example: A→B→C
            // with C autofill leaves A pointing at C.
            foreach (KeyValuePair<Int32, DbDataTable> kvp in dict)
            {
                rt2 = kvp.Value;
                for (rt = rt2.m_PkAutoRefTable; rt != null; rt = rt.m_PkAutoRefTable)
                {
                    if (rt.m_PkAuto)
                    {
                        rt2.m_PkAutoRefTable = rt;
                        break;
                    }
                    if (rt.m_PkAutoRefTable == null)
                    {
                        rt2.m_PkAutoRefTable = null;
                        break;
                    }
                }
            }
            ds = new DataSet();
            ds.DataSetName = ds_type.ToString();
            // Each pass adds every table whose non-soft relations all come from tables already in
            // the DataSet. The loop stops when all tables are added and throws when a pass adds
            // none, meaning a cycle of non-soft relations. Example: if X holds a non-soft relation
            // from Y, Y is added in pass one and X in pass two.
            while (true)
            {
                progress = false;
                allok = true;
                foreach (KeyValuePair<Int32, DbDataTable> kvp in dict)
                {
                    t = kvp.Value;
                    if (t.DataSet == null)
                    {
                        found = true;
                        foreach (DbDataRelation drel in t.m_Relations)
                        {
                            if (drel.Set != null ||  drel.Table.DataSet != null)
                                continue;
                            found = false;
                            break;
                        }
                        if (found)
                        {
                            progress = true;
                            ds.Tables.Add(t);
                        }
                        else
                            allok = false;
                    }
                }
                if(allok)
                    break;
                if(!progress)
                    DbExc.Throw("Cyclic relation found");
            }
            if(dict.Count != ds.Tables.Count)
                DbExc.Throw("Dict and DataSet counts are not the same");
            // Runs only after every table is in the DataSet.
            if (ds_type == DbDataSetType.Act)
            {
                foreach (DbDataTable dt in ds.Tables)
                {
                    DbDelete.PrepareDelete(dt);
                }
            }
            return ds;
        }

        /// <summary>
        /// Returns null rather than throwing when the name is unknown; GetBitFieldByName behaves
        /// the same way.
        /// </summary>
        public DbEnum GetEnumByName(string name)
        {
            DbEnum en;
            if (!EnumsNames.TryGetValue(name, out en))
                return null;
            return en;
        }

        public DbBitField GetBitFieldByName(string name)
        {
            DbBitField bit;
            if (!BitFieldsNames.TryGetValue(name, out bit))
                return null;
            return bit;
        }

        /// <summary>
        /// Returns null when the id is unknown or when the given set lacks the table, for instance
        /// a table that was excluded for that DbDataSetType.
        /// </summary>
        public DbDataTable GetTableById(Int32 id, DataSet set)
        {
            Int32 i;
            DbTable t;
            if(!TablesIds.TryGetValue(id, out t))
                return null;
            i = set.Tables.IndexOf(t.Name);
            if (i < 0)
                return null;
            return (DbDataTable)set.Tables[i];
        }


    }
}
