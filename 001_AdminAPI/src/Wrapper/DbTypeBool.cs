/*
 * Stores a bool column as Size bytes. Any nonzero byte reads as true; writing puts 1 or 0 in the
 * first byte and zeros in the rest. The text form is one letter, T or F.
 */
using System;
using System.Data;
using System.IO;

namespace Wrapper
{
    public class DbTypeBool : DbBasicType
    {
        public DbTypeBool(DbDataTable table, DbColumn column)
            : base(column)
        {

            m_StartIndex = table.Columns.Count;
            m_EndIndex = m_StartIndex + 1;
            table.Columns.Add(new DbDataColumn(this, typeof(Boolean)));

            Init(table);
        }

        public override void Deserialize(BinaryReader reader, DataRow row, int offset, bool map)
        {
            if (!map)
            {
                reader.BaseStream.Position = (long)(m_DbColumn.Offset + offset);
            }

            int i;
            Boolean b = false;
            // ReadByte stands before || so every byte is read even after a true one. In map mode
            // this leaves the position past all Size bytes, where the next column begins.
            for (i = 0; i < m_DbColumn.Size; i++)
            {
                b = (reader.ReadByte() != 0) || b;
            }
            row[m_StartIndex] = b;
        }

        public override void Serialize(BinaryWriter writer, DataRow row, int offset, bool map)
        {
            if (!map)
            {
                writer.BaseStream.Position = (long)(m_DbColumn.Offset + offset);
            }

            int i;
            Boolean b = (Boolean)row[m_StartIndex];
            for (i = 0; i < m_DbColumn.Size; i++)
            {
                if (i == 0)
                {
                    if (b)
                    {
                        writer.Write((byte)1);
                    }
                    else
                    {
                        writer.Write((byte)0);
                    }
                }
                else
                {
                    writer.Write((byte)0);
                }
            }
        }

        public override bool Parse(DataRow row, string s)
        {
            // Only a single letter is accepted, in either case. Text such as "true", "1" or an
            // empty string returns false and leaves the row unchanged.
            if (s.Length != 1) return false;

            if ((s[0] == 't') || (s[0] == 'T'))
            {
                row[m_StartIndex] = true;
                return true;
            }

            if ((s[0] == 'f') || (s[0] == 'F'))
            {
                row[m_StartIndex] = false;
                return true;
            }

            return false;
        }

        public override string ToString(DataRow row)
        {
            if ((Boolean)row[m_StartIndex])
            {
                return "T";
            }
            return "F";
        }

        public override void SetDefault(DataRow row)
        {
            // Any nonzero DefaultInt means true.
            row[m_StartIndex] = (m_DbColumn.DefaultInt != 0);
        }

    }//DbTypeBool
}//namespace Wrapper
