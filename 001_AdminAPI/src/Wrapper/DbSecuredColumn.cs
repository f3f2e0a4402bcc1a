/*
 * Holds a column value that is compared through DbExternal rather than by inspecting its bytes
 * here. Strings are stored as UTF-8 with a trailing zero byte, and byte arrays are stored as
 * given. Every equality operator routes to Equals, which encodes the other operand the same way,
 * passes this object to DbExternal.SecColumnSet and then calls SecColumnIsEqual; those two calls
 * must stay in that order.
 */
using System;
using System.Collections.Generic;
using System.Text;


namespace Wrapper
{
    public class DbSecuredColumn
    {
        public UInt32 R = 0;
        public Boolean UseSharedKey = true;
        public Boolean IsString = true;
        public Byte[] Value;
        public Byte[] Hash = null;

        /// <summary>
        /// Example: "ab" becomes the bytes 61 62 00. The trailing zero matches the form Equals
        /// builds for comparison.
        /// </summary>
        public DbSecuredColumn(String s)
        {
            Byte[] bytes = System.Text.Encoding.UTF8.GetBytes(s);
            Value = new Byte[bytes.Length + 1];
            bytes.CopyTo(Value, 0);
            Value[Value.Length - 1] = 0;
        }

        public DbSecuredColumn(Byte[] b)
        {
            IsString = false;
            Value = b;
        }

        /// <summary>
        /// Creates a column of the given kind with no value yet.
        /// </summary>
        public DbSecuredColumn(Boolean is_string)
        {
            Value = null;
            IsString = is_string;
        }

        public static implicit operator DbSecuredColumn(string s)
        {
            return new DbSecuredColumn(s);
        }

        public static explicit operator DbSecuredColumn(byte[] b)
        {
            return new DbSecuredColumn(b);
        }

        /// <summary>
        /// The mirrored overloads let a string or byte array sit on either side with the same
        /// result.
        /// </summary>
        public static Boolean operator ==(DbSecuredColumn sc, string s)
        {
            return sc.Equals(s);
        }

        public static Boolean operator !=(DbSecuredColumn sc, string s)
        {
            return !sc.Equals(s);
        }

        public static Boolean operator ==(string s, DbSecuredColumn sc)
        {
            return sc.Equals(s);
        }

        public static Boolean operator !=(string s, DbSecuredColumn sc)
        {
            return !sc.Equals(s);
        }

        public static Boolean operator ==(DbSecuredColumn sc, byte[] b)
        {
            return sc.Equals(b);
        }

        public static Boolean operator !=(DbSecuredColumn sc, byte[] b)
        {
            return !sc.Equals(b);
        }

        public static Boolean operator ==(byte[] b, DbSecuredColumn sc)
        {
            return sc.Equals(b);
        }

        public static Boolean operator !=(byte[] b, DbSecuredColumn sc)
        {
            return !sc.Equals(b);
        }

        public override bool Equals(object obj)
        {
            Byte[] val = null;
            // A string is compared only against a string column and a byte array only against a
            // byte column. Any other pairing falls back to the base Equals.
            if (IsString && obj.GetType() == typeof(string))
            {
                byte[] bytes = System.Text.Encoding.UTF8.GetBytes(obj.ToString());
                val = new Byte[bytes.Length + 1];
                bytes.CopyTo(val, 0);
                val[val.Length - 1] = 0;
            }
            else if (!IsString && obj.GetType() == typeof(byte[]))
            {
                val = (byte[])obj;
            }
            if (val != null)
            {
                DbExternal.SecColumnSet(this);
                return DbExternal.SecColumnIsEqual(val);                 
            }
            return base.Equals(obj);
            
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override string ToString()
        {
            // Without a value, or with UseSharedKey false, no decoding is attempted.
            if (Value == null || !UseSharedKey)
                return "Cannot decode";
            // Drops the trailing zero added on construction; for example, 61 62 00 gives "ab".
            if(IsString && Value.Length > 0)
                return System.Text.UTF8Encoding.UTF8.GetString(Value, 0, Value.Length - 1);
            return Value.ToString();
        }

    }
}
