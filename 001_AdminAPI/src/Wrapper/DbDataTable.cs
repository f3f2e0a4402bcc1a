using System;
using System.Collections.Generic;
using System.Data;

namespace Wrapper
{
    /// <summary>
    /// DataTable of one scheme table: its columns come from the column converters in m_Types, with
    /// the key, time condition and load state that reading, saving and syncing work on.
    /// </summary>
    public class DbDataTable : DataTable
    {
        public DbTable m_DbTable;
        public DbScheme m_DbScheme;
        public List<DbBasicType> m_Types;
        public List<DbDataRelation> m_Relations;

        public int m_PkStartIndex;      // index in m_Types of the first key column
        public int m_PkCount;           // number of key columns
        public int m_PkOffset;          // key bytes in the record
        public int m_PkSize;
        public bool m_PkAuto;           // last key column is filled automatically
        public DbDataTable m_PkAutoRefTable;
        public int m_TcIndex;           // column of the time condition, -1 none
        public int m_TcOrigIndex;       // "__tc" column keeping its original value, -1 none

        public EDbLoadState m_LoadState;
        public DbCon m_Con;             // open read of the table
        public List<DbCmd> m_Cmds;      // commands waiting for m_Con
        public Dictionary<string, int> m_EmptyKeys; // partial keys read without any row

        public DbDeleteItem[] m_DeleteItems;    // related columns to read before a delete
        public int m_DelTmp;                    // mark of a PrepareDelete pass

        public DbDataTable()
        {
            m_Types = new List<DbBasicType>();
            m_Relations = new List<DbDataRelation>();
            m_Cmds = new List<DbCmd>();
            m_EmptyKeys = new Dictionary<string, int>();
            m_PkStartIndex = -1;
            m_TcIndex = -1;
            m_TcOrigIndex = -1;
        }

        public DbDataTable(string name)
            : this()
        {
            TableName = name;
        }

        /// <summary>
        /// Position in the data set; requests of the table carry it as their user reference.
        /// </summary>
        public int GetIndex()
        {
            return DataSet == null ? -1 : DataSet.Tables.IndexOf(this);
        }

        /// <summary>
        /// Id of the table in the exchange's scheme.
        /// </summary>
        public int GetDbId()
        {
            return m_DbTable.Id;
        }
    }

    /// <summary>
    /// Column made by a converter (m_DbType), or a helper column ("__pp", "__tc", ...) without one.
    /// </summary>
    public class DbDataColumn : DataColumn
    {
        public DbBasicType m_DbType;
        public bool m_Pk;

        public DbDataColumn()
        {
        }

        public DbDataColumn(DbBasicType type, Type data_type)
            : this(type, type.m_DbColumn.Name, data_type)
        {
        }

        public DbDataColumn(DbBasicType type, string name, Type data_type)
            : base(name, data_type)
        {
            m_DbType = type;
            m_Pk = type != null && type.m_DbColumn.PrimaryKey;
        }

        /// <summary>
        /// The enum whose names the column holds: that of an enum column or of an enum item of a
        /// bit field; null for others.
        /// </summary>
        public DbEnum GetEnum()
        {
            DbTypeEnum en = m_DbType as DbTypeEnum;
            if (en != null)
                return en.m_Enum;
            DbTypeBitField bf = m_DbType as DbTypeBitField;
            if (bf != null && bf.m_Enums != null && Ordinal >= bf.m_StartIndex && Ordinal < bf.m_EndIndex)
                return bf.m_Enums[Ordinal - bf.m_StartIndex];
            return null;
        }
    }
}
