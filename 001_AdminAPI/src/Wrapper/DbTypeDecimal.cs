/*
 * Stores integer columns of 1, 2, 4 or 8 bytes as Decimal cells, so every size, signed or
 * unsigned, fits one DataColumn type. Default format means signed; every other format is read and
 * written as unsigned. Serialize fits out-of-range values into the field instead of failing.
 * SetDefault either counts up from the largest value in the table or uses the column default,
 * wrapping negatives the way Serialize does.
 */
using System;
using System.Data;
using System.IO;

namespace Wrapper
{
    public class DbTypeDecimal : DbBasicType
    {
        public DbTypeDecimal(DbDataTable table, DbColumn column)
            : base(column)
        {

            m_StartIndex = table.Columns.Count;
            m_EndIndex = m_StartIndex + 1;
            table.Columns.Add(new DbDataColumn(this, typeof(Decimal)));

            Init(table);
        }


        public override void Deserialize(BinaryReader reader, DataRow row, int offset, bool map)
        {
            if (!map)
            {
                reader.BaseStream.Position = (long)(m_DbColumn.Offset + offset);
            }

            // Only Default is signed. Unsigned, Bin, Hex, DateTime and the 8-byte Enum formats
            // that Create sends here all take the unsigned branch.
            if (m_DbColumn.Format == EDbExternalColumnFormat.Default)
            {
                switch (m_DbColumn.Size)
                {
                    case 1: row[m_StartIndex] = (Decimal)(sbyte)reader.ReadSByte(); break;
                    case 2: row[m_StartIndex] = (Decimal)(short)reader.ReadInt16(); break;
                    case 4: row[m_StartIndex] = (Decimal)(Int32)reader.ReadInt32(); break;
                    case 8: row[m_StartIndex] = (Decimal)(Int64)reader.ReadInt64(); break;
                    // Any other size reads nothing and leaves the cell as it was; Create rejects
                    // such sizes for Integer columns.
                    default: break;
                }
            }
            else
            {
                switch (m_DbColumn.Size)
                {
                    case 1: row[m_StartIndex] = (Decimal)(byte)reader.ReadByte(); break;
                    case 2: row[m_StartIndex] = (Decimal)(UInt16)reader.ReadUInt16(); break;
                    case 4: row[m_StartIndex] = (Decimal)(UInt32)reader.ReadUInt32(); break;
                    case 8: row[m_StartIndex] = (Decimal)(UInt64)reader.ReadUInt64(); break;
                    default: break;
                }
            }
        }


        public override void Serialize(BinaryWriter writer, DataRow row, int offset, bool map)
        {
            if (!map)
            {
                writer.BaseStream.Position = (long)(m_DbColumn.Offset + offset);
            }

            // The cell must hold a Decimal. The integer casts below truncate any fraction toward
            // zero, so 2.9 writes 2.
            Decimal res = (Decimal)row[m_StartIndex];

            if (m_DbColumn.Format == EDbExternalColumnFormat.Default)
            {
                switch (m_DbColumn.Size)
                {
                    // Signed sizes clamp to the type's range. With Size 1, 300 writes 127 and -300
                    // writes -128.
                    case 1:
                        {
                            if (res > (Decimal)(sbyte.MaxValue))
                            {
                                res = (Decimal)(sbyte.MaxValue);
                            }
                            else if (res < (Decimal)(sbyte.MinValue))
                            {
                                res = (Decimal)(sbyte.MinValue);
                            }
                            writer.Write((sbyte)res);
                        }
                        break;

                    case 2:
                        {
                            if (res > (Decimal)(Int16.MaxValue))
                            {
                                res = (Decimal)(Int16.MaxValue);
                            }
                            else if (res < (Decimal)(Int16.MinValue))
                            {
                                res = (Decimal)(Int16.MinValue);
                            }
                            writer.Write((Int16)res);
                        }
                        break;

                    case 4:
                        {
                            if (res > (Decimal)(Int32.MaxValue))
                            {
                                res = (Decimal)(Int32.MaxValue);
                            }
                            else if (res < (Decimal)(Int32.MinValue))
                            {
                                res = (Decimal)(Int32.MinValue);
                            }
                            writer.Write((Int32)res);
                        }
                        break;

                    case 8:
                        {
                            if (res > (Decimal)(Int64.MaxValue))
                            {
                                res = (Decimal)(Int64.MaxValue);
                            }
                            else if (res < (Decimal)(Int64.MinValue))
                            {
                                res = (Decimal)(Int64.MinValue);
                            }
                            writer.Write((Int64)res);
                        }
                        break;
                }
            }
            else
            {
                switch (m_DbColumn.Size)
                {
                    // Unsigned sizes clamp above the maximum but wrap negatives by adding 2^bits,
                    // giving the two's-complement pattern. With Size 1, -1 becomes -1 + 255 + 1 =
                    // 255. A value below -2^bits stays negative after that and is written as the
                    // top-bit value instead: -300 gives -44 and then 0x80.
                    case 1:
                        {
                            if (res > (Decimal)(byte.MaxValue))
                            {
                                res = (Decimal)(byte.MaxValue);
                            }
                            else if (res < (Decimal)(0))
                            {
                                res += (Decimal)(byte.MaxValue);
                                res++;
                                if (res < (Decimal)(0))
                                {
                                    res = (Decimal)((byte)0x80);
                                }
                            }
                            writer.Write((byte)res);
                        }
                        break;

                    case 2:
                        {
                            if (res > (Decimal)(UInt16.MaxValue))
                            {
                                res = (Decimal)(UInt16.MaxValue);
                            }
                            else if (res < (Decimal)(0))
                            {
                                res += (Decimal)(UInt16.MaxValue);
                                res++;
                                if (res < (Decimal)(0))
                                {
                                    res = (Decimal)((UInt16)0x8000);
                                }
                            }
                            writer.Write((UInt16)res);
                        }
                        break;

                    case 4:
                        {
                            if (res > (Decimal)(UInt32.MaxValue))
                            {
                                res = (Decimal)(UInt32.MaxValue);
                            }
                            else if (res < (Decimal)(0))
                            {
                                res += (Decimal)(UInt32.MaxValue);
                                res++;
                                if (res < (Decimal)(0))
                                {
                                    res = (Decimal)((UInt32)0x80000000);
                                }
                            }
                            writer.Write((UInt32)res);
                        }
                        break;

                    case 8:
                        {
                            if (res > (Decimal)(UInt64.MaxValue))
                            {
                                res = (Decimal)(UInt64.MaxValue);
                            }
                            else if (res < (Decimal)(0))
                            {
                                // Decimal holds UInt64.MaxValue + 1 without overflow, so the same
                                // wrap works at 8 bytes: -1 becomes UInt64.MaxValue.
                                res += (Decimal)(UInt64.MaxValue);
                                res++;
                                if (res < (Decimal)(0))
                                {
                                    res = (Decimal)((UInt64)0x8000000000000000);
                                }
                            }
                            writer.Write((UInt64)res);
                        }
                        break;
                }
            }
        }

        public override bool Parse(DataRow row, string s)
        {
            try
            {
                // Decimal.Parse follows the current culture and accepts fractions. A fraction or
                // an out-of-range value is kept in the cell until Serialize truncates, clamps or
                // wraps it.
                row[m_StartIndex] = Decimal.Parse(s);
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Formats with the current culture, the same culture Parse reads with.
        /// </summary>
        public override string ToString(DataRow row)
        {
            return row[m_StartIndex].ToString();
        }

        public override void SetDefault(DataRow row)
        {
            Decimal def;

            // AutoFill gives one more than the largest value among live, non-empty rows, counting
            // up from AutoFillBase. Example: base 100 with rows 5 and 120 gives 121; with rows
            // only below 100 it gives 101. Deleted rows are skipped because reading a deleted
            // DataRow's current value throws.
            if (m_DbColumn.AutoFill)
            {
                def = (Decimal)m_DbColumn.AutoFillBase;
                foreach (DataRow dbrow in row.Table.Rows)
                {
                    if ((dbrow.RowState != DataRowState.Deleted) &&
                        (dbrow[m_StartIndex] != null) &&
                        (dbrow[m_StartIndex].GetType() != typeof(System.DBNull)))
                    {
                        Decimal find = (Decimal)dbrow[m_StartIndex];
                        if (find > def)
                        {
                            def = find;
                        }
                    }
                }
                def++;
            }
            else
            {
                def = (Decimal)m_DbColumn.DefaultInt;
            }

            // A negative default for an unsigned column is stored in wrapped form, matching
            // Serialize. With Size 2, DefaultInt -1 becomes (-1 + 1) + 65535 = 65535. Other sizes
            // leave the cell unset.
            if ((m_DbColumn.Format != EDbExternalColumnFormat.Default) && (def < (Decimal)0))
            {
                switch (m_DbColumn.Size)
                {
                    case 1: row[m_StartIndex] = ++def + ((Decimal)byte.MaxValue); break;
                    case 2: row[m_StartIndex] = ++def + ((Decimal)UInt16.MaxValue); break;
                    case 4: row[m_StartIndex] = ++def + ((Decimal)UInt32.MaxValue); break;
                    case 8: row[m_StartIndex] = ++def + ((Decimal)UInt64.MaxValue); break;
                    default: break;
                }
            }
            else
            {
                row[m_StartIndex] = def;
            }
        }

    }//DbTypeDecimal
}//namespace Wrapper
