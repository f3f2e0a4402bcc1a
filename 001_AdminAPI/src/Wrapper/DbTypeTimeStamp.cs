/*
 * Converts time columns to DateTime cells. DbTypeTimeStamp stores 8-byte file times in
 * 100-nanosecond ticks, and its text form keeps every tick. DbTypeDateTime reuses that constructor
 * and text form but stores 4-byte unsigned seconds since the Unix epoch.
 */
using System;
using System.Data;
using System.IO;

namespace Wrapper
{
    public class DbTypeTimeStamp : DbBasicType
    {
        /// <summary>
        /// The largest file time a DateTime can represent; read and parsed values are clamped to
        /// it.
        /// </summary>
        static Int64 MaxValue = DateTime.MaxValue.ToFileTimeUtc();

        /// <summary>
        /// Virtual so that the base constructor applies the size rule of the actual class.
        /// DbTypeDateTime, built through this constructor, requires 4 bytes instead of 8.
        /// </summary>
        public virtual void CheckType(DbDataTable table, DbColumn column)
        {
            if (column.Size != 8)
            {
                DbExc.Throw("Invalid time-stamp column {0}.{1} size {2}.", table.TableName, column.Name, column.Size);
            }
        }


        public DbTypeTimeStamp(DbDataTable table, DbColumn column)
            : base(column)
        {
            CheckType(table, column);

            m_StartIndex = table.Columns.Count;
            m_EndIndex = m_StartIndex + 1;
            table.Columns.Add(new DbDataColumn(this, typeof(DateTime)));

            Init(table);
        }


        public override void Deserialize(BinaryReader reader, DataRow row, int offset, bool map)
        {
            Int64 ft;

            if (!map)
            {
                reader.BaseStream.Position = (long)(m_DbColumn.Offset + offset);
            }

            // Stored values outside 0..MaxValue are clamped rather than rejected. The catch turns
            // any remaining conversion error into file time 0.
            ft = reader.ReadInt64();
            if (ft > MaxValue)
            {
                ft = MaxValue;
            }
            else if (ft < 0)
            {
                ft = 0;
            }
            try
            {
                row[m_StartIndex] = DateTime.FromFileTimeUtc(ft);
            }
            catch
            {
                row[m_StartIndex] = DateTime.FromFileTimeUtc(0);
            }
        }


        public override void Serialize(BinaryWriter writer, DataRow row, int offset, bool map)
        {
            if (!map)
            {
                writer.BaseStream.Position = (long)(m_DbColumn.Offset + offset);
            }

            DateTime dt = (DateTime)row[m_StartIndex];
            Int64 ft = dt.ToFileTimeUtc();
            writer.Write(ft);
        }



        public override bool Parse(DataRow row, string s)
        {
            try
            {
                // Text with a dot is whole seconds plus a tick count, as ToString writes it. The
                // part after the dot is read as a plain integer of ticks, so ".0000005" and ".5"
                // both add 5 ticks, not half a second. Errors in this form give file time 0 and
                // still return true; text without a dot goes to DateTime.Parse and returns false
                // on failure.
                string[] split = s.Split(new char[] { '.' });
                if (split.Length > 1)
                {
                    try
                    {
                        DateTime dt = DateTime.Parse(split[0]);
                        Int64 ft = Int64.Parse(split[1]) + dt.ToFileTimeUtc();
                        if (ft > MaxValue)
                        {
                            ft = MaxValue;
                        }
                        else if (ft < 0)
                        {
                            ft = 0;
                        }
                        row[m_StartIndex] = DateTime.FromFileTimeUtc(ft);
                    }
                    catch
                    {
                        row[m_StartIndex] = DateTime.FromFileTimeUtc(0);
                    }
                }
                else
                {
                    row[m_StartIndex] = DateTime.Parse(s);
                }
            }
            catch
            {
                return false;
            }
            return true;
        }


        public override string ToString(DataRow row)
        {
            string s;
            DateTime dt = (DateTime)row[m_StartIndex];
            Int64 ft = dt.ToFileTimeUtc();

            // Keeps the ticks below one second, which the "s" format drops. A time 2.5 seconds
            // past the minute gives 5000000, written as ".5000000".
            ft = ft % 10000000;
            s = dt.ToString("s");
            // The result is discarded; the call only throws if the text cannot be read back.
            DateTime.Parse(s);//test

            return s + "." + ft.ToString("D7");
        }

        public override void SetDefault(DataRow row)
        {
            if (m_DbColumn.AutoFill)
            {
                // AutoFill stamps the current time in UTC, as the row holds every time stamp.
                row[m_StartIndex] = DateTime.UtcNow;
            }
            else
            {
                row[m_StartIndex] = DateTime.FromFileTimeUtc(0);
            }
        }
    }//DbTypeTimeStamp



    public class DbTypeDateTime : DbTypeTimeStamp
    {
        static DateTime m_UnixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        public override void CheckType(DbDataTable table, DbColumn column)
        {
            if (column.Size != 4)
            {
                DbExc.Throw("Invalid date-time column {0}.{1} size {2}.", table.TableName, column.Name, column.Size);
            }
        }

        public DbTypeDateTime(DbDataTable table, DbColumn column)
            : base(table, column)
        {
        }


        public override void Deserialize(BinaryReader reader, DataRow row, int offset, bool map)
        {
            if (!map)
            {
                reader.BaseStream.Position = (long)(m_DbColumn.Offset + offset);
            }

            // The value is read unsigned, so every stored value maps to the epoch or later.
            row[m_StartIndex] = m_UnixEpoch + TimeSpan.FromSeconds(reader.ReadUInt32());
        }


        public override void Serialize(BinaryWriter writer, DataRow row, int offset, bool map)
        {
            TimeSpan unixEpochdifference = ((DateTime)row[m_StartIndex] - m_UnixEpoch);

            if (!map)
            {
                writer.BaseStream.Position = (long)(m_DbColumn.Offset + offset);
            }
            // The cast cuts TotalSeconds to whole seconds, so 90.7 seconds stores 90. The tick
            // part that the inherited ToString prints is lost on write.
            writer.Write((UInt32)unixEpochdifference.TotalSeconds);
        }

        public override void SetDefault(DataRow row)
        {
            if (m_DbColumn.AutoFill)
            {
                row[m_StartIndex] = DateTime.UtcNow;
            }
            else
            {
                // Without AutoFill the default is the epoch itself, which is stored as 0.
                row[m_StartIndex] = m_UnixEpoch;
            }
        }
    }//DbTypeDateTime


}//namespace Wrapper
