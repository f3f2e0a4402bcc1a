/*
 * Maps a 16-byte column onto a Guid DataTable column, and the constructor rejects any other size.
 * Reading uses the Guid(byte[]) constructor and writing uses ToByteArray, so both follow the same
 * .NET byte order. Text form is the Guid string wrapped by StringEncode and StringDecode. The
 * default is a new random Guid when AutoFill is set, otherwise an empty Guid.
 */
using System;
using System.IO;
using System.Data;
using CommonUtils;

namespace Wrapper {
	public class DbTypeUuid : DbBasicType {
		public DbTypeUuid(DbDataTable table, DbColumn column) : base(column) {
			if(column.Size != 16)
				DbExc.Throw("Uuid column {0}[{1}] invalid size ({2})", table.TableName, column.Name, column.Size);

			m_StartIndex	= table.Columns.Count;
			m_EndIndex		= m_StartIndex + 1;
			table.Columns.Add(new DbDataColumn(this, typeof(Guid)));
			Init(table);
		}

		public override void Deserialize(BinaryReader reader, DataRow row, int offset, bool map) {
			if(!map) reader.BaseStream.Position = m_DbColumn.Offset + offset;

			try {
				row[m_StartIndex] = new Guid(reader.ReadBytes(m_DbColumn.Size));
			} catch {
				row[m_StartIndex] = new Guid();
			}
		}

		public override void Serialize(BinaryWriter writer, DataRow row, int offset, bool map) {
			if(!map) writer.BaseStream.Position = m_DbColumn.Offset + offset;

			// Null or DBNull is written as 16 zero bytes, keeping the slot filled.
			if(row[m_StartIndex] != null && row[m_StartIndex].GetType() != typeof(DBNull)) {
				byte[] arr = new byte[m_DbColumn.Size];
				byte[] uuid = ((Guid)row[m_StartIndex]).ToByteArray();
				int length;
				if(arr.Length > uuid.Length) {
					length = uuid.Length;
				} else {
					length = arr.Length;
				}
                for(int x = 0; x < length; x++) {
                    arr[x] = uuid[x];
                }
				writer.Write(arr);
			} else {
				byte[] arr = new byte[m_DbColumn.Size];
				writer.Write(arr);
			}
		}

		public override bool Parse(DataRow row, string s) {
			try {
				// Accepts the formats that Guid(string) accepts. Anything else returns false with
				// the row unchanged.
				Guid uuid	= new Guid(StringDecode(s));
				row[m_StartIndex]	= uuid;
			} catch {
				return false;
			}
			return true;
		}

		public override string ToString(DataRow row) {
			return StringEncode(row[m_StartIndex].ToString());
		}

		public override void SetDefault(DataRow row) {
			if(m_DbColumn.AutoFill) {
				row[m_StartIndex]	= Guid.NewGuid();
			} else {
				row[m_StartIndex]	= new Guid();
			}
		}
	}
}
