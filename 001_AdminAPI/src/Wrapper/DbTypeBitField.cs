/*
 * Unpacks one integer column into one DataTable column per item of the bitfield referenced by
 * FormatParam, and packs those columns back. The constructor adds the columns in item order, so
 * column m_StartIndex + i belongs to item i. Each column is typed by the item's width, or is a
 * string when the item refers to an enum. SetFields extracts each item by shifting right by Lsb
 * and masking to NumBits. GetValue masks each item and ORs it back into place. Deserialize and
 * Serialize move the packed value as a 1-, 2-, 4- or 8-byte unsigned integer, and Parse and
 * ToString use hexadecimal text.
 */
using System;
using System.IO;
using System.Data;
using CommonUtils;

namespace Wrapper {
	public class DbTypeBitField : DbBasicType {
		public DbBitField	m_Bf;
		public DbEnum []	m_Enums;

		public DbTypeBitField(DbDataTable table, DbColumn column) : base(column) {
			if(!table.m_DbScheme.BitFieldsIds.TryGetValue((uint)column.FormatParam, out m_Bf)) {
				DbExc.Throw("Bitfiled '{0}' not found. Table {1}.", column.FormatParam, table.TableName);
			}

			m_StartIndex	= table.Columns.Count;
			m_EndIndex		= m_StartIndex;
			int index		= 0;
			foreach(DbBitFieldItem sf in m_Bf.Items) {
				string name = column.Name + "_" + sf.Name;
				// Column names are built as column_item, and a name that already exists in the
				// table throws.
				if(table.Columns.IndexOf(name) >= 0) {
					DbExc.Throw("Bitfiled item already defined. Bitfield:'{0}.{1}'", table.TableName, name);
				}

				if(sf.Enum != 0) {
					table.Columns.Add(new DbDataColumn(this, name, typeof(string)));
					// Created only if some item refers to an enum. It is sized to all items so
					// array positions match item positions, and non-enum slots stay null.
					if(m_Enums == null) {
						m_Enums = new DbEnum [m_Bf.Items.Count];
					}
					if(!table.m_DbScheme.EnumsIds.TryGetValue(sf.Enum, out m_Enums[index])) {
						DbExc.Throw("Enum '{0}' not found. Table {1}.", column.FormatParam, table.TableName);
					}
				} else if(sf.NumBits == 1) {
					table.Columns.Add(new DbDataColumn(this, name, typeof(bool)));
				} else if(sf.NumBits <= 8) {
					table.Columns.Add(new DbDataColumn(this, name, typeof(byte)));
				} else if(sf.NumBits <= 16) {
					table.Columns.Add(new DbDataColumn(this, name, typeof(ushort)));
				} else if(sf.NumBits <= 32) {
					table.Columns.Add(new DbDataColumn(this, name, typeof(uint)));
				} else if(sf.NumBits <= 64) {
					table.Columns.Add(new DbDataColumn(this, name, typeof(ulong)));
				} else {
					DbExc.Throw("Invalid bitfiled item length. Bitfield:'{0}.{1}' bits:{2}", table.TableName, name, sf.NumBits);
				}
				// m_EndIndex is exclusive: one past the last column added.
				m_EndIndex++;
				index++;
			}

			Init(table);
		}

		public void SetFields(DataRow row, ulong bf) {
			int index		= m_StartIndex;
			foreach(DbBitFieldItem sf in m_Bf.Items) {
				ulong vu	= bf >> (int)sf.Lsb;
				// A shift by 64 would wrap to a shift by 0, so full-width items use MaxValue
				// instead. Example: bf 0xB4, Lsb 2, NumBits 3 gives 0xB4 >> 2 = 0x2D, and 0x2D & 7
				// = 5.
				vu			&= (sf.NumBits >= 64) ? ulong.MaxValue : ((1UL << (int)sf.NumBits) - 1);

				// The enum name is stored if it exists; otherwise "__invalid" marks a value with
				// no name.
				if(m_Enums != null && m_Enums[index - m_StartIndex] != null) {
					DbEnum en	= m_Enums[index - m_StartIndex];
					string vs	= en.GetName((int)vu);
					if(vs != null) {
						row[index]	= vs;
					} else {
						row[index]	= "__invalid";
					}
				} else if(sf.NumBits == 1) {
					row[index] = (vu != 0) ? true : false;
				} else if(sf.NumBits <= 8) {
					row[index] = (byte)vu;
				} else if(sf.NumBits <= 16) {
					row[index] = (ushort)vu;
				} else if(sf.NumBits <= 32) {
					row[index] = (uint)vu;
				} else if(sf.NumBits <= 64) {
					row[index] = (ulong)vu;
				}
				index++;
			}
		}

		public ulong GetValue(DataRow row) {
			ulong ret	= 0;
			ulong vu	= 0;
			int index	= m_StartIndex;
			foreach(DbBitFieldItem sf in m_Bf.Items) {
				// Null or DBNull item columns contribute no bits.
				if(row[index] == null || row[index].GetType() == typeof(DBNull)) {
					index++;
					continue;
				}
				if(m_Enums != null && m_Enums[index - m_StartIndex] != null) {
					DbEnum en		= m_Enums[index - m_StartIndex];
					int enumv		= 0;
					// An unknown name falls back to the first enum item's value when the enum has
					// any items.
					if(!en.GetValue((string)row[index].ToString(), out enumv)) {
						if(en.Items.Count > 0) {
							enumv	= en.Items[0].Value;
						}
					}
					vu	= (ulong)enumv;
				} else if(sf.NumBits == 1) {
					vu	= ((bool)row[index]) ? (ulong)1 : (ulong)0;
				} else if(sf.NumBits <= 8) {
					vu	= (byte)row[index];
				} else if(sf.NumBits <= 16) {
					vu	= (ushort)row[index];
				} else if(sf.NumBits <= 32) {
					vu	= (uint)row[index];
				} else if(sf.NumBits <= 64) {
					vu	= (ulong)row[index];
				} else {
					vu	= 0;
				}
				index++;

				// Masking stops an oversized value from spilling into neighbouring items; for
				// example, a byte 0xFF in a 3-bit item becomes 7.
				vu	&= (sf.NumBits >= 64) ? ulong.MaxValue : ((1UL << (int)sf.NumBits) - 1);
				ret	|= vu << (int)sf.Lsb;
			}
			return ret;
		}

		public override void Deserialize(BinaryReader reader, DataRow row, int offset, bool map) {
			if(!map) reader.BaseStream.Position = m_DbColumn.Offset + offset;

			ulong bf = 0;
			// Sizes other than 1, 2, 4 or 8 read nothing and unpack as 0.
			switch(m_DbColumn.Size) {
				case 1: bf = reader.ReadByte(); break;
				case 2: bf = reader.ReadUInt16(); break;
				case 4: bf = reader.ReadUInt32(); break;
				case 8: bf = reader.ReadUInt64(); break;
			}

			SetFields(row, bf);
		}

		public override void Serialize(BinaryWriter writer, DataRow row, int offset, bool map) {
			ulong bf	= GetValue(row);

			if(!map) writer.BaseStream.Position = m_DbColumn.Offset + offset;

			switch(m_DbColumn.Size) {
				case 1: writer.Write((byte)bf); break;
				case 2: writer.Write((ushort)bf); break;
				case 4: writer.Write((uint)bf); break;
				case 8: writer.Write((ulong)bf); break;
			}
		}

		public override bool Parse(DataRow row, string s) {
			try {
				// Hex digits only, with no "0x" prefix, so "12AF" means 0x12AF. A parse failure
				// returns false before any field is touched.
				ulong v = ulong.Parse(s, System.Globalization.NumberStyles.AllowHexSpecifier);
				SetFields(row, v);
			} catch {
				return false;
			}
			return true;
		}

		public override string ToString(DataRow row) {
			// Uppercase, unpadded hex that Parse accepts back.
			return GetValue(row).ToString("X");
		}

		public override void SetDefault(DataRow row) {
			// DefaultInt is taken as the whole packed value and split into its items.
			SetFields(row, (ulong)m_DbColumn.DefaultInt);
		}
	}
}
