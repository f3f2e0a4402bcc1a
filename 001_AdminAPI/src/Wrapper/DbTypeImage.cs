/*
 * Handles a variable-length binary column. In record layout the slot holds two ints, the data
 * length and the absolute stream position of the data, and the bytes themselves are appended at
 * the end of the stream. In map mode the bytes sit inline behind an int length prefix. Null,
 * DBNull and empty arrays are all written as length zero and read back as an empty array.
 */
using System;
using System.IO;
using System.Data;

namespace Wrapper {
    public class DbTypeImage : DbTypeBArray {
        public DbTypeImage(DbDataTable table, DbColumn column) : base(table, column) {
        }

        public override void Deserialize(BinaryReader reader, DataRow row, int offset, bool map) {
            if(map) {
                int mapSize = reader.ReadInt32();
                if(mapSize == 0) {
                    row[m_StartIndex] = new byte[0];
                } else {
                    row[m_StartIndex] = reader.ReadBytes(mapSize);
                }
                return;
            }
            reader.BaseStream.Position = m_DbColumn.Offset + offset;
            int size = reader.ReadInt32();
            int pos = reader.ReadInt32();

            // Either field being zero means there is no data.
            if(pos == 0 || size == 0) {
                row[m_StartIndex] = new byte[0];
            } else {
                // The position is absolute in the stream and not relative to the record offset.
                reader.BaseStream.Position = pos;
                row[m_StartIndex] = reader.ReadBytes(size);
            }
        }
        
        public override void Serialize(BinaryWriter writer, DataRow row, int offset, bool map) {
            byte[] arr;
            if(row[m_StartIndex] == null || row[m_StartIndex].GetType() == typeof(DBNull)) {
                arr = null;
            } else {
                arr = (byte[])row[m_StartIndex];
                // Empty is treated as absent, so it is stored exactly like null.
                if(arr.Length == 0)
                    arr = null;
            }

            if(map) {
                if(arr != null) {
                    writer.Write(arr.Length);
                    writer.Write(arr);
                } else {
                    writer.Write(0);
                }
                return;
            }
            writer.BaseStream.Position = m_DbColumn.Offset + offset;

            if(arr != null) {
                writer.Write(arr.Length);
                // The data goes at the current end of the stream. Example: with stream length
                // 1000, the slot gets the length and 1000, and the bytes are then written from
                // 1000 onward.
                writer.Write((int)writer.BaseStream.Length);
                writer.BaseStream.Position = writer.BaseStream.Length;
                writer.Write(arr);
            } else {
                writer.Write(0);
                writer.Write(0);
            }
        }

        public override void SetDefault(DataRow row) {
            row[m_StartIndex]	= new byte[0];
        }
    }
}
