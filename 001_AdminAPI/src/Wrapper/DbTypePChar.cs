/*
 * A string column whose slot holds a 32-bit absolute stream position pointing to a zero-terminated
 * string, with 0 meaning no string. Reading follows that position and reuses DbTypeChar's mapped
 * read. In map mode the string is stored inline instead.
 */
using System;
using System.IO;
using System.Data;
using CommonUtils;

namespace Wrapper {
    public class DbTypePChar : DbTypeChar {
        public DbTypePChar(DbDataTable table, DbColumn column) : base(table, column) {
        }

        public override void Deserialize(BinaryReader reader, DataRow row, int offset, bool map) {
            if(map) {
                base.Deserialize(reader, row, offset, true);
                return;
            }

            reader.BaseStream.Position = m_DbColumn.Offset + offset;
            uint str = reader.ReadUInt32();
            if(str != 0) {
                reader.BaseStream.Position = str;
                // Passing true makes the base read from the current position instead of seeking to
                // the column offset. The base then moves the stream to Size bytes past the start
                // of the string.
                base.Deserialize(reader, row, offset, true);
            } else {
                row[m_StartIndex] = DBNull.Value;
            }
        }

        public override void Serialize(BinaryWriter writer, DataRow row, int offset, bool map) {
            string str;
            if(row[m_StartIndex] == null || row[m_StartIndex].GetType() == typeof(DBNull))
                str = null;
            else
                str = (string)row[m_StartIndex];

            if(!map) {
                writer.BaseStream.Position = m_DbColumn.Offset + offset;

                // An empty string is stored as pointer 0, so it reads back as DBNull and not as
                // "".
                if(str == null || str.Length == 0) {
                    writer.Write((int)0);
                } else {
                    // The pointer records the current stream length, and the string is then
                    // appended at that position.
                    writer.Write((int)writer.BaseStream.Length);
                    writer.BaseStream.Position = writer.BaseStream.Length;
                    SerializeString(writer, str, 0);
                }
            } else {
                SerializeString(writer, str, 0);
            }
        }
    }
}
