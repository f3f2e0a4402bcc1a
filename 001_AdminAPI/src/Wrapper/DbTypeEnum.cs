/*
 * Shows an integer enum column as the name of its item. The DataColumn is a string: Deserialize
 * maps the stored number to a name, and Serialize maps the name back. The enum is looked up once,
 * in the constructor, by the column's FormatParam in the scheme's EnumsIds. Numbers that match no
 * item read as "__invalid", and names that match none are written as the first item.
 */
using System;
using System.Data;
using System.IO;

namespace Wrapper
{
    public class DbTypeEnum : DbBasicType
    {
        public DbEnum m_Enum;
        public DbTypeEnum(DbDataTable table, DbColumn column)
            : base(column)
        {

            // A missing enum id goes to DbExc.Throw before any DataColumn is added.
            if (!table.m_DbScheme.EnumsIds.TryGetValue((uint)column.FormatParam, out m_Enum))
            {
                DbExc.Throw("Enum '{0}' not found. Table {1}.", column.FormatParam, table.TableName);
            }

            m_StartIndex = table.Columns.Count;
            m_EndIndex = m_StartIndex + 1;
            table.Columns.Add(new DbDataColumn(this, typeof(System.String)));

            Init(table);
        }


        public override void Deserialize(BinaryReader reader, DataRow row, int offset, bool map)
        {
            Int32 val = 0;

            if (!map)
            {
                reader.BaseStream.Position = (long)(m_DbColumn.Offset + offset);
            }

            // Values are read signed. Any other size leaves val at 0, so the item with value 0 is
            // shown if there is one.
            switch (m_DbColumn.Size)
            {
                case 1: val = reader.ReadSByte(); break;
                case 2: val = reader.ReadInt16(); break;
                case 4: val = reader.ReadInt32(); break;
                default:
                    break;
            }

            DbEnumItem item;
            if (m_Enum.ItemsValues.TryGetValue(val, out item))
            {
                row[m_StartIndex] = item.Name;
            }
            else
            {
                row[m_StartIndex] = "__invalid";
            }
        }


        public override void Serialize(BinaryWriter writer, DataRow row, int offset, bool map)
        {
            Int32 val;
            DbEnumItem item;

            // An empty cell or unknown name falls back to the first item. Its name is also written
            // back to the cell unless the column is read-only, so the row shows what was stored.
            // An enum without items writes 0.
            if ((row[m_StartIndex].GetType() != typeof(System.DBNull)) &&
                (row[m_StartIndex] != null) &&
                m_Enum.ItemsNames.TryGetValue((String)row[m_StartIndex], out item))
            {
                val = item.Value;
            }
            else
            {
                if (m_Enum.Items.Count > 0)
                {
                    if (!row.Table.Columns[m_StartIndex].ReadOnly)
                    {
                        row[m_StartIndex] = m_Enum.Items[0].Name;
                    }
                    val = m_Enum.Items[0].Value;
                }
                else
                {
                    val = 0;
                }
            }

            if (!map)
            {
                writer.BaseStream.Position = (long)(m_DbColumn.Offset + offset);
            }
            switch (m_DbColumn.Size)
            {
                case 1:
                    writer.Write((sbyte)val);
                    break;
                case 2:
                    writer.Write((Int16)val);
                    break;
                case 4:
                    writer.Write((Int32)val);
                    break;
                default:
                    break;
            }
        }

        public override bool Parse(DataRow row, string s)
        {
            // Any text is accepted here; an unknown name is only replaced when Serialize runs.
            row[m_StartIndex] = DbBasicType.StringDecode(s);
            return true;
        }

        public override string ToString(DataRow row)
        {
            return DbBasicType.StringEncode(row[m_StartIndex].ToString());
        }

        public override void SetDefault(DataRow row)
        {
            String str;
            DbEnumItem item;

            // DefaultInt is looked up as an item value. If it is absent the first item is used,
            // and an enum without items gives "__invalid".
            if (m_Enum.ItemsValues.TryGetValue(m_DbColumn.DefaultInt, out item))
            {
                str = item.Name;
            }
            else
            {
                if (m_Enum.Items.Count > 0)
                {
                    str = m_Enum.Items[0].Name;
                }
                else
                {
                    str = "__invalid";
                }
            }
            row[m_StartIndex] = str;
        }
    }//DbTypeEnum

}//namespace Wrapper
