/*
 * Stores a zero-terminated UTF-8 string held in a Size-byte slot as one string DataTable column.
 * Deserialize collects bytes up to the zero terminator; in map mode it then skips to the end of
 * the slot. Serialize hands the value and the Size limit to SerializeString. In map mode it also
 * makes sure the whole slot exists in the stream. Parse and ToString pass the text through
 * StringDecode and StringEncode.
 */
using System.IO;
using System.Text;
using System.Data;
using System.Collections.Generic;
using CommonUtils;

namespace Wrapper {
    public class DbTypeChar : DbBasicType {
        public DbTypeChar(DbDataTable table, DbColumn column) : base(column) {
            m_StartIndex    = table.Columns.Count;
            m_EndIndex      = m_StartIndex + 1;
            table.Columns.Add(new DbDataColumn(this, typeof(string)));
            Init(table);
        }

        public override void Deserialize(BinaryReader reader, DataRow row, int offset, bool map) {
            if(!map) reader.BaseStream.Position = m_DbColumn.Offset + offset;
            // the next mapped column starts after this one's Size bytes, not after the terminator
            long end = reader.BaseStream.Position + m_DbColumn.Size;

            byte b;
            List<byte> l = new List<byte>();
            // Reads until a zero byte whatever Size is. A stream that ends first makes ReadByte
            // throw EndOfStreamException.
            while((b = reader.ReadByte()) != 0) {
                l.Add(b);
            }
            row[m_StartIndex] = Encoding.UTF8.GetString(l.ToArray());
            if(map) reader.BaseStream.Position = end;
        }

        public override void Serialize(BinaryWriter writer, DataRow row, int offset, bool map) {
            if(!map) writer.BaseStream.Position = m_DbColumn.Offset + offset;
            long end = writer.BaseStream.Position + m_DbColumn.Size;

            SerializeString(writer, row[m_StartIndex], m_DbColumn.Size);
            // mapped columns follow one another, each in its Size bytes (as Deserialize reads them)
            if(map) {
                // Grows the stream to cover the slot when fewer than Size bytes were written.
                // Example: position 100 and Size 32 give end 132, and a shorter stream is extended
                // to 132.
                if(writer.BaseStream.Length < end) writer.BaseStream.SetLength(end);
                writer.BaseStream.Position = end;
            }
        }

        public override bool Parse(DataRow row, string s) {
            row[m_StartIndex] = DbBasicType.StringDecode(s);
            return true;
        }

        public override string ToString(DataRow row) {
            // A DBNull value becomes an empty string here.
            return DbBasicType.StringEncode(row[m_StartIndex].ToString());
        }

        public override void SetDefault(DataRow row) {
            row[m_StartIndex]	= m_DbColumn.DefaultString;
        }
    }
}
