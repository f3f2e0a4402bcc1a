/*
 * Moves one schema column's value between a binary record, a text form and a DataRow. Create picks
 * a subclass from the column's type, format and Secured flag. Each subclass constructor sets
 * m_StartIndex and m_EndIndex to the DataColumn it adds, adds that column, then calls Init, which
 * appends the converter to the table's m_Types list. Serialize and Deserialize either seek to the
 * column's Offset plus the record offset, or in map mode work at the stream's current position.
 * DbTypeSecured keeps a DbSecuredColumn in the row and stores its encoded block apart from the
 * fixed record.
 */
using System;
using System.Data;
using System.Text;
using System.IO;

namespace Wrapper
{
    /// <summary>
    /// Base of every converter that Create returns. Used bare only through the two-argument
    /// constructor: that adds no DataColumn, so m_StartIndex stays -1, and its methods do nothing
    /// except skip m_DbColumn.Size bytes in map mode.
    /// </summary>
    public class DbBasicType
    {
        public int m_StartIndex;//first index in m_Types[table.Count]+table.Columns
        public int m_EndIndex;  //before last one (points after last one)
        public DbColumn m_DbColumn;//current db.Tables[TableNr].Columns[ColumnNr] definition
        public bool m_Present;
        public bool m_TmpFlag;

        /// <summary>
        /// For subclasses only. It stores the column and sets m_StartIndex to -1 but does not
        /// register. The subclass must set its indices, add its DataColumn and only then call Init.
        /// </summary>
        public DbBasicType(DbColumn column)
        {
            if (this.GetType() == typeof(DbBasicType))
            {
                throw new Exception("Do not use DbBasicType(DbColumn) constructor directly. Use DbBasicType(DbDataTable,DbColumn) instead.");
            }
            if (column == null)
            {
                throw new Exception("DbColumn in DbBasicType cannot be null.");
            }

            m_StartIndex = -1;
            m_DbColumn = column;
        }


        /// <summary>
        /// Builds and registers a bare DbBasicType at once. Subclasses are refused here because
        /// they must add their DataColumn before Init runs.
        /// </summary>
        public DbBasicType(DbDataTable table, DbColumn column)
        {
            if (this.GetType() != typeof(DbBasicType))
            {
                throw new Exception("Do not call DbBasicType(DbDataTable,DbColumn) constructor in childs. Use Init instead.");
            }
            m_StartIndex = -1;
            m_DbColumn = column;
            Init(table);
        }


        /// <summary>
        /// Rejects a null column before appending, so no half-built converter enters table.m_Types.
        /// Duplicates are not checked: calling Init twice registers the object twice.
        /// </summary>
        public void Init(DbDataTable table)
        {
            if (m_DbColumn == null)
            {
                throw new Exception("DbColumn in DbBasicType cannot be null.");
            }

            table.m_Types.Add(this);

        }


        //deserialize
        public virtual void Deserialize(BinaryReader reader, DataRow row, int offset, bool map)
        {
            // Values sit back to back in map mode, so the next converter expects the position to
            // be past this column's Size bytes. If the new position would reach or pass the
            // stream's end, the position is left where it is. In offset mode each converter seeks
            // for itself.
            if (map)
            {
                //deserialize anyway, to find what column is, but do not write value inside
                long offs = (long)reader.BaseStream.Position + m_DbColumn.Size;
                if (offs < reader.BaseStream.Length)
                {
                    reader.BaseStream.Position = offs;
                }
            }
        }

        //serialize
        public virtual void Serialize(BinaryWriter writer, DataRow row, int offset, bool map)
        {
            // As in Deserialize, map mode only skips Size bytes, leaving whatever bytes the stream
            // already holds there. A skip that would reach the stream's end is not made.
            if (map)
            {
                //serialize empty anyway, just advance pointer
                long offs = (long)writer.BaseStream.Position + m_DbColumn.Size;
                if (offs < writer.BaseStream.Length)
                {
                    writer.BaseStream.Position = offs;
                }
            }
        }

        /// <summary>
        /// The base converter accepts no text: Parse fails, ToString gives an empty string and
        /// SetDefault leaves the row unchanged.
        /// </summary>
        public virtual bool Parse(DataRow row, string s)
        {
            return false;
        }

        public virtual string ToString(DataRow row)
        {
            return "";
        }

        public virtual void SetDefault(DataRow row)
        {
        }

        /// <summary>
        /// Writes a string's UTF-8 bytes and then a zero byte, using at most max_len bytes
        /// including that zero. A max_len of 1, a null or DBNull value, or an empty string writes
        /// the zero byte alone. A max_len of 0 or below sets no limit, because after the decrement
        /// only a positive value triggers truncation.
        /// </summary>
        public void SerializeString(BinaryWriter writer, object obj, int max_len)
        {
            Encoding cp = Encoding.UTF8;
            max_len--;
            if (max_len == 0 || obj == null || obj.GetType() == typeof(System.DBNull))
            {
                writer.Write((byte)0);
                return;
            }

            string s = (string)obj;
            if (s.Length == 0)
            {
                writer.Write((byte)0);
                return;
            }

            int i = 0, n;
            byte[] bytes = cp.GetBytes(s);
            // Truncation keeps whole characters and adds each one while the byte sum fits.
            // Example: "aé" with max_len 3 leaves 2 bytes; 'a' takes 1 byte and 'é' needs 2 more,
            // so only 'a' is written before the zero byte.
            if (max_len > 0 && max_len < bytes.Length)
            {
                int len;
                char[] ch = new char[1];

                n = 0;
                for (i = 0; i < s.Length; i++)
                {
                    // A surrogate pair is measured together so that it is kept or cut as a whole.
                    int step = (char.IsHighSurrogate(s[i]) && i + 1 < s.Length && char.IsLowSurrogate(s[i + 1])) ? 2 : 1;
                    ch = s.ToCharArray(i, step);
                    len = cp.GetByteCount(ch);
                    if (n + len > max_len)
                    {
                        break;
                    }
                    n += len;
                    i += step - 1;
                }
                writer.Write(bytes, 0, n);
            }
            else
            {
                writer.Write(bytes);
            }
            writer.Write((byte)0);
        }

        /// <summary>
        /// Strings go in single quotes exactly as given; any other object goes through its
        /// ToString().
        /// </summary>
        public static void AppendSelect(StringBuilder str, Object obj)
        {
            if (obj.GetType() == typeof(string))
            {
                str.Append("'");
                str.Append((string)obj);
                str.Append("'");
            }
            else
            {
                str.Append(obj.ToString());
            }
        }

        /// <summary>
        /// Removes commas, backslashes and control characters below 32 from the text. ',' becomes
        /// \c, '\' becomes \\, and CR, LF and tab become \r, \n and \t. Other control characters
        /// become a backslash plus two decimal digits, so char 7 gives \07. A string with nothing
        /// to escape is returned as the same instance.
        /// </summary>
        public static string StringEncode(string s)
        {
            int len = s.Length;
            int i;
            char c;
            for (i = 0; i < len; i++)
            {
                if ((s[i] < (char)32) || (s[i] == ',') || (s[i] == '\\'))
                {
                    break;
                }
            }
            if (len == i)
            {
                return s;
            }

            StringBuilder newstr = new StringBuilder();
            newstr.Append(s.Substring(0, i));

            for (; i < len; i++)
            {
                if (s[i] < (char)32)
                {
                    switch (s[i])
                    {
                        case '\r':
                            newstr.Append("\\r");
                            break;
                        case '\n':
                            newstr.Append("\\n");
                            break;
                        case '\t':
                            newstr.Append("\\t");
                            break;
                        default:
                            newstr.Append(String.Format("\\{0:D2}", (int)s[i]));
                            break;
                    }
                    continue;
                }

                c = s[i];
                switch (c)
                {
                    case ',':
                        newstr.Append("\\c");
                        break;
                    case '\\':
                        newstr.Append("\\\\");
                        break;
                    default:
                        newstr.Append(s[i]);
                        break;
                }
            }
            return newstr.ToString();
        }//StringEncode

        /// <summary>
        /// Reverses StringEncode; a backslash with two digits gives that character code, so \07
        /// gives char 7. \s, any other unknown escape and a trailing lone backslash are dropped.
        /// After a backslash and one digit the next character is consumed as well, so \5x yields
        /// nothing for those three characters.
        /// </summary>
        public static string StringDecode(string s)
        {
            int len = s.Length;
            int i;
            char c;
            for (i = 0; i < len; i++)
            {
                if (s[i] == '\\') break;
            }
            if (len == i)
            {
                return s;
            }

            StringBuilder newstr = new StringBuilder();
            newstr.Append(s.Substring(0, i));

            for (; i < len; i++)
            {
                if (s[i] == '\\')
                {
                    i++;
                    if (i >= len) break;
                    if (char.IsDigit(s[i]))
                    {
                        i++;
                        if (i >= len) break;
                        if (char.IsDigit(s[i]))
                        {
                            int num = ((s[i - 1] - '0') * 10) + (s[i] - '0');
                            newstr.Append((char)num);
                        }
                        continue;
                    }
                    switch (s[i])
                    {
                        case '\\':
                            newstr.Append('\\');
                            break;
                        case 'c':
                            newstr.Append(',');
                            break;
                        case 'r':
                            newstr.Append('\r');
                            break;
                        case 'n':
                            newstr.Append('\n');
                            break;
                        case 't':
                            newstr.Append('\t');
                            break;
                        case 's':
                            //simply ignore this character.
                            break;
                        default:
                            break;
                    }
                    continue;
                }

                newstr.Append(s[i]);
            }
            return newstr.ToString();
        }//StringDecode


        /// <summary>
        /// Secured columns allow only PChar, held as a string, and Image, held as bytes. A Char
        /// column with Hex format gets DbTypeBArray. Integer columns need Size 1, 2, 4 or 8. An
        /// 8-byte Enum goes to DbTypeDecimal, since DbTypeEnum handles only 1, 2 and 4 bytes.
        /// </summary>
        public static DbBasicType Create(DbDataTable table, DbColumn column)
        {
            if (column.Secured)
            {
                switch (column.Type)
                {
                    case EDbExternalColumnType.PChar:
                        return new DbTypeSecured(table, column, true);

                    case EDbExternalColumnType.Image:
                        return new DbTypeSecured(table, column, false);
                    default:
                        DbExc.Throw("Secured column invalid type '{0}' in {1}[{2}]", column.Type, table.TableName, column.Name);
                        break;
                }
                return null;//never reach this point
            }

            switch (column.Type)
            {
                case EDbExternalColumnType.Char:
                    if (column.Format == EDbExternalColumnFormat.Hex)
                        return new DbTypeBArray(table, column);
                    else
                        return new DbTypeChar(table, column);
                case EDbExternalColumnType.PChar:
                    return new DbTypePChar(table, column);

                case EDbExternalColumnType.Image:
                    return new DbTypeImage(table, column);

                case EDbExternalColumnType.TimeStamp:
                    return new DbTypeTimeStamp(table, column);

                case EDbExternalColumnType.DateTime:
                    return new DbTypeDateTime(table, column);

                case EDbExternalColumnType.Uuid:
                    return new DbTypeUuid(table, column);

                case EDbExternalColumnType.Integer:
                    if (column.Size != 1 && column.Size != 2 && column.Size != 4 && column.Size != 8)
                    {
                        DbExc.Throw("Invalid integer size ({0}) in {1}[{2}]", column.Size, table.TableName, column.Name);
                        return null;
                    }

                    switch (column.Format)
                    {
                        case EDbExternalColumnFormat.Default:
                        case EDbExternalColumnFormat.Unsigned:
                        case EDbExternalColumnFormat.Bin:
                        case EDbExternalColumnFormat.Hex:
                        case EDbExternalColumnFormat.DateTime:
                            return new DbTypeDecimal(table, column);

                        case EDbExternalColumnFormat.Enum:
                            if (column.Size == 8)
                            {
                                return new DbTypeDecimal(table, column); //for register64
                            }
                            return new DbTypeEnum(table, column);

                        case EDbExternalColumnFormat.BitField:
                            return new DbTypeBitField(table, column);

                        case EDbExternalColumnFormat.Bool:
                            return new DbTypeBool(table, column);
                    }
                    // An Integer format not matched above leaves the switch and reaches the
                    // unknown-type error.
                    break;

                default:
                    break;
            }
            DbExc.Throw("Unknown column type '{0}' in {1}[{2}]", column.Type, table.TableName, column.Name);
            return null;
        }

    }//DbBasicType


    /// <summary>
    /// In offset mode the record holds a 4-byte pointer at the column's Offset, followed for byte
    /// columns by the value's length. The block from DbExternal.SecColumnEncode is appended at the
    /// stream's end. Map mode writes the block in place.
    /// </summary>
    public class DbTypeSecured : DbBasicType
    {
        bool m_IsString;
        public DbTypeSecured(DbDataTable table, DbColumn column, bool is_string)
            : base(column)
        {
            // Taking Columns.Count before the Add makes m_StartIndex the index of the new
            // DataColumn and m_EndIndex one past it.
            m_StartIndex = table.Columns.Count;
            m_EndIndex = m_StartIndex + 1;
            table.Columns.Add(new DbDataColumn(this, typeof(DbSecuredColumn)));

            m_IsString = is_string;
            Init(table);
        }

        public override void Deserialize(BinaryReader reader, DataRow row, int offset, bool map)
        {
            byte[] hash;
            int hash_size;

            // A zero pointer means no block is stored, and the row gets the default value.
            if (!map)
            {
                reader.BaseStream.Position = (long)(m_DbColumn.Offset + offset);
                UInt32 offs = reader.ReadUInt32();
                if (offs == 0)
                {
                    SetDefault(row);
                    return;
                }
                reader.BaseStream.Position = (long)offs;
            }

            // More than 13 bytes must remain: the 13-byte header plus some data.
            // SecColumnParseHeader reads the header and returns how many data bytes follow.
            if (reader.BaseStream.Length - reader.BaseStream.Position <= 13)
            {
                SetDefault(row);
                return;
            }
            hash = reader.ReadBytes(13);
            hash_size = DbExternal.SecColumnParseHeader(hash);

            // A block cut short by the stream's end also falls back to the default instead of
            // being read in part.
            if (reader.BaseStream.Length - reader.BaseStream.Position < hash_size)
            {
                SetDefault(row);
                return;
            }
            hash = reader.ReadBytes(hash_size);
            DbExternal.SecColumnParseData(hash);

            // SecColumnGet is passed no data, so it relies on the two parse calls before it; keep
            // the three calls in this order.
            row[m_StartIndex] = DbExternal.SecColumnGet(m_IsString);
        }

        public override void Serialize(BinaryWriter writer, DataRow row, int offset, bool map)
        {
            // An empty cell is first replaced by the default, so the cast below does not meet
            // DBNull.
            if (row[m_StartIndex] == null || row[m_StartIndex].GetType() == typeof(System.DBNull))
            {
                SetDefault(row);
            }

            byte[] hash;
            DbSecuredColumn col = (DbSecuredColumn)row[m_StartIndex];

            // SecColumnEncode takes no arguments and encodes what SecColumnSet just received, so
            // the two calls stay paired in this order.
            DbExternal.SecColumnSet(col);
            hash = DbExternal.SecColumnEncode();

            if (map)
            {
                writer.Write(hash);
            }
            else
            {
                // The pointer is the stream's length at this moment, which is where the block is
                // appended when the record already lies inside the stream. Example: in a 500-byte
                // stream the pointer is 500 and the block starts at byte 500.
                writer.BaseStream.Position = (long)(m_DbColumn.Offset + offset);
                writer.Write((Int32)writer.BaseStream.Length);
                if (!m_IsString)
                {
                    writer.Write(col.Value == null ? (Int32)0 : col.Value.Length);
                }
                writer.BaseStream.Position = writer.BaseStream.Length;
                writer.Write(hash);
            }
        }


        /// <summary>
        /// Reads the form ToString makes: StringDecode, Base64, WrapperExternal.DataDecode, then R,
        /// UseSharedKey and two length-prefixed byte arrays. An exception or a null from DataDecode
        /// returns false; the row is assigned only at the end, so it stays unchanged then.
        /// </summary>
        public override bool Parse(DataRow row, string s)
        {
            DbSecuredColumn col;
            BinaryReader breader;
            int num;
            byte[] data;
            try
            {
                data = Convert.FromBase64String(DbBasicType.StringDecode(s));
                data = WrapperExternal.DataDecode(data);
                if (data == null)
                {
                    return false;
                }
                MemoryStream memory = new MemoryStream(data);

                breader = new BinaryReader(memory);
                col = new DbSecuredColumn(m_IsString);
                col.R = breader.ReadUInt32();
                col.UseSharedKey = breader.ReadBoolean();
                num = breader.ReadInt32();
                // A length of zero or less gives null, so an empty array written by ToString comes
                // back as null.
                if (num > 0)
                {
                    col.Value = breader.ReadBytes(num);
                }
                else
                {
                    col.Value = null;
                }
                num = breader.ReadInt32();
                if (num > 0)
                {
                    col.Hash = breader.ReadBytes(num);
                }
                else
                {
                    col.Hash = null;
                }
                row[m_StartIndex] = col;
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Writes R, UseSharedKey, then Value and Hash, each as an Int32 length and its bytes, with
        /// 0 for null. The bytes then go through DataEncode, Base64 and StringEncode. The cell must
        /// already hold a DbSecuredColumn.
        /// </summary>
        public override string ToString(DataRow row)
        {
            DbSecuredColumn col;
            BinaryWriter bwriter;
            MemoryStream memory = new MemoryStream();
            bwriter = new BinaryWriter(memory);
            col = (DbSecuredColumn)row[m_StartIndex];
            bwriter.Write(col.R);
            bwriter.Write(col.UseSharedKey);
            if (col.Value == null)
            {
                bwriter.Write((Int32)0);
            }
            else
            {
                bwriter.Write((Int32)col.Value.Length);
                bwriter.Write(col.Value);
            }
            if (col.Hash == null)
            {
                bwriter.Write((Int32)0);
            }
            else
            {
                bwriter.Write((Int32)col.Hash.Length);
                bwriter.Write(col.Hash);
            }
            byte[] data = memory.ToArray();
            data = WrapperExternal.DataEncode(data);

            return DbBasicType.StringEncode(Convert.ToBase64String(data));
        }

        /// <summary>
        /// The default is an empty value of the column's kind: an empty string or a zero-length
        /// byte array.
        /// </summary>
        public override void SetDefault(DataRow row)
        {
            DbSecuredColumn col;
            if (m_IsString)
            {
                col = new DbSecuredColumn("");
            }
            else
            {
                col = new DbSecuredColumn(new byte[0]);
            }
            row[m_StartIndex] = col;
        }
    }//DbTypeSecured





}//namespace Wrapper
