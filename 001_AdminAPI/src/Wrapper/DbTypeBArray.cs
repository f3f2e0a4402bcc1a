/*
 * Maps a fixed-width binary column of m_DbColumn.Size bytes onto one byte[] DataTable column.
 * Reading always takes Size bytes. Writing pads or truncates to Size, so the record layout never
 * shifts. When map is false, the stream seeks to the column offset plus the record offset; when it
 * is true, reading or writing continues from the current position. Text form is Base64 wrapped by
 * StringEncode and StringDecode.
 */
using System;
using System.IO;
using System.Data;
using CommonUtils;

namespace Wrapper {
	public class DbTypeBArray : DbBasicType {
		public DbTypeBArray(DbDataTable table, DbColumn column) : base(column) {
			m_StartIndex	= table.Columns.Count;
			m_EndIndex		= m_StartIndex + 1;
			table.Columns.Add(new DbDataColumn(this, typeof(byte[])));
			Init(table);
		}

		public override void Deserialize(BinaryReader reader, DataRow row, int offset, bool map) {
			if(!map) reader.BaseStream.Position = m_DbColumn.Offset + offset;
			row[m_StartIndex]	= reader.ReadBytes(m_DbColumn.Size);
		}

		public override void Serialize(BinaryWriter writer, DataRow row, int offset, bool map) {
			if(!map) writer.BaseStream.Position = m_DbColumn.Offset + offset;
			// Null or DBNull is written as Size zero bytes, so the slot is still filled.
			if(row[m_StartIndex] != null && row[m_StartIndex].GetType() != typeof(DBNull)) {
				byte[] arr = new byte[m_DbColumn.Size];
				byte[] data = (byte[])row[m_StartIndex];
				int length;
				// Copies min(Size, data length) bytes. With Size 8 and 3 data bytes, 3 bytes are
				// followed by 5 zeros; with 10 data bytes, only the first 8 are kept.
				if(arr.Length > data.Length) {
					length = data.Length;
				} else {
					length = arr.Length;
				}
				for(int x = 0; x < length; x++) {
					arr[x] = data[x];
				}
				writer.Write(arr);
			} else {
				byte[] arr = new byte[m_DbColumn.Size];
				writer.Write(arr);
			}
		}

		public override bool Parse(DataRow row, string s) {
			try {
				byte[] arr	= Convert.FromBase64String(StringDecode(s));
				row[m_StartIndex]	= arr;
			} catch {
				return false;
			}
			return true;
		}

		public override string ToString(DataRow row) {
			byte[] arr	= (byte[])row[m_StartIndex];
			return StringEncode(Convert.ToBase64String(arr));
		}

		public override void SetDefault(DataRow row) {
			row[m_StartIndex]	= new byte[m_DbColumn.Size];
		}
	}
}
