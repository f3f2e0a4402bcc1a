/*
 * Holds an object identifier as a list of int components and converts it to and from dotted
 * strings, with optional MIB names, and little-endian byte arrays. The component value -1 marks
 * either a wildcard or a segment that could not be resolved; it prints as * only when wildcards
 * are enabled. Names in Parse and GetPath are resolved through the attached Mib's SearchObject
 * overloads, and ordering and equality come from OidComparer. Each instance reuses one
 * StringBuilder for its text output.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace CommonUtils
{
    public class Oid : List<int>, IComparable<Oid>
    {
        private StringBuilder m_StringBuilder;
        private Mib m_MibServer;
        private bool m_WildCardEnabled;

        public Oid() : base(32)
        {
            m_StringBuilder = new StringBuilder();
        }

        public Oid(string oid, Mib mibServer, bool wildcard) : base(32)
        {
            m_StringBuilder = new StringBuilder();
            m_MibServer = mibServer;
            m_WildCardEnabled = wildcard;
            Parse(null, oid);
        }

        public Oid(byte[] oid, Mib mibServer, bool wildcard) : base(32)
        {
            m_StringBuilder = new StringBuilder();
            m_MibServer = mibServer;
            m_WildCardEnabled = wildcard;
            Set(oid);
        }

        public Oid(Oid oid) : base(32)
        {
            m_StringBuilder = new StringBuilder();
            m_MibServer = oid.m_MibServer;
            m_WildCardEnabled = oid.m_WildCardEnabled;
            Set(oid);
        }

        public Mib MibServer
        {
            get
            {
                return m_MibServer;
            }
            set
            {
                m_MibServer = value;
            }
        }

        public bool WildCardEnabled
        {
            get
            {
                return m_WildCardEnabled;
            }
            set
            {
                m_WildCardEnabled = value;
            }
        }

        /// <summary>
        /// Every 4 bytes form one component, least significant byte first, and trailing bytes
        /// beyond a multiple of 4 are ignored: 01 00 00 00 gives 1 and FF FF FF FF gives -1.
        /// </summary>
        public void Set(byte[] array)
        {
            Clear();
            int i;
            for (i = 0; i < array.Length / 4; i++)
            {
                int d;
                d = array[4 * i + 0];
                d += array[4 * i + 1] << 8;
                d += array[4 * i + 2] << 16;
                d += array[4 * i + 3] << 24;
                Add(d);
            }
        }

        public void Set(Oid oid)
        {
            Clear();
            foreach (int i in oid)
            {
                Add(i);
            }
        }

        public void Set(Oid root, Oid oid)
        {
            Clear();
            Set(root);
            foreach (int i in oid)
            {
                Add(i);
            }
        }

        public void SetNotMatch(Oid root, Oid oid)
        {
            bool match = true;
            Clear();
            for (int i = 0; i < oid.Count; i++)
            {
                if (match)
                {
                    if (i < root.Count)
                    {
                        if (root[i] != oid[i])
                        {
                            match = false;
                        }
                    }
                    else
                    {
                        match = false;
                    }
                }
                if (!match)
                {
                    Add(oid[i]);
                }
            }
        }

        public int SubtreeMatch(Oid root)
        {
            return OidComparer.SubtreeMatch(this, root);
        }

        public int CompareTo(Oid oid)
        {
            return OidComparer.CompareOids(this, oid);
        }

        public override bool Equals(object o)
        {
            if (!(o is Oid)) return false;
            if (CompareTo((Oid)o) != 0) return false;
            return true;
        }

        /// <summary>
        /// XOR of all components, so 1.3.6 gives 4. Component order does not affect the hash, so
        /// 1.3 and 3.1 hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            int i = 0;
            foreach (int v in this)
            {
                i ^= v;
            }
            return i;
        }

        /// <summary>
        /// Builds a dotted path in which each prefix that matches a known object shows that
        /// object's name. With only the seed objects, 1.3.6.1.2 becomes iso.org.dod.internet.2; a
        /// non-null root is prepended to every prefix before lookup.
        /// </summary>
        public string GetPath(Oid root)
        {
            int i;
            m_StringBuilder.Length = 0;
            for (i = 0; i < this.Count; i++)
            {
                if (i != 0) m_StringBuilder.Append('.');
                MibObject mibObject;
                int v = this[i];
                mibObject = null;
                if (m_MibServer != null)
                {
                    if (root != null)
                    {
                        mibObject = m_MibServer.SearchObject(root, this, i + 1);
                    }
                    else
                    {
                        mibObject = m_MibServer.SearchObject(this, i + 1);
                    }
                }
                if (mibObject != null)
                {
                    m_StringBuilder.Append(mibObject.ToString());
                }
                else
                {
                    if ((v == -1) && (m_WildCardEnabled))
                    {
                        m_StringBuilder.Append('*');
                    }
                    else
                    {
                        m_StringBuilder.Append(v);
                    }
                }
            }
            return m_StringBuilder.ToString();
        }

        public override string ToString()
        {
            int i;
            m_StringBuilder.Length = 0;
            for (i = 0; i < this.Count; i++)
            {
                if (i != 0) m_StringBuilder.Append('.');
                int v = this[i];
                if ((v == -1) && (m_WildCardEnabled))
                {
                    m_StringBuilder.Append('*');
                }
                else
                {
                    m_StringBuilder.Append(v);
                }
            }
            return m_StringBuilder.ToString();
        }

        /// <summary>
        /// Splits on dots. A segment that names a known object contributes that object's component
        /// at the segment's own position, counted after root, so with the seeded names
        /// iso.org.dod.internet gives 1.3.6.1. The root only sets that offset and is not copied
        /// into the result. Returns false when any non-wildcard segment resolves to -1.
        /// </summary>
        public bool Parse(Oid root, string oid)
        {
            int i, startValueIndex;
            MibObject mibObject;
            String value;
            int offset;
            bool exactMatch = true;
            int valueLength;
            bool wildcard = false;
            exactMatch = true;
            Clear();
            startValueIndex = 0;
            if (root != null)
            {
                startValueIndex = root.Count;
            }
            i = 0;
            while (i < oid.Length)
            {
                offset = oid.IndexOf('.', i);
                if (offset == -1)
                {
                    valueLength = oid.Length - i;
                }
                else
                {
                    valueLength = offset - i;
                }
                value = oid.Substring(i, valueLength);
                // A lone * counts as a wildcard only when wildcards are enabled; after the first
                // one, later segments skip name lookup and must be numbers.
                if ((m_WildCardEnabled) && (value.Length == 1) && (value[0] == '*'))
                {
                    Add(-1);
                    wildcard = true;
                }
                else
                {
                    mibObject = null;
                    if (!wildcard)
                    {
                        if (m_MibServer != null)
                        {
                            mibObject = m_MibServer.SearchObject(value);
                        }
                    }
                    if (mibObject != null)
                    {
                        // With root 1.3.6.1.4.1, a name whose OID is 1.3.6.1.4.1.9 yields 9 for
                        // the first segment; a name whose OID has no component at that position
                        // yields -1.
                        if (mibObject.Count > startValueIndex)
                        {
                            Add(mibObject[startValueIndex]);
                        }
                        else
                        {
                            Add(-1);
                            exactMatch = false;
                        }
                    }
                    else
                    {
                        int index;
                        // Segments that are not known names are tried as integers; an empty
                        // segment, as produced by a doubled dot, fails here and becomes -1.
                        if (Int32.TryParse(value, out index))
                        {
                            Add(index);
                        }
                        else
                        {
                            Add(-1);
                            exactMatch = false;
                        }
                    }
                }
                if (offset == -1)
                {
                    break;
                }
                i = offset + 1;
                startValueIndex++;
            }
            return exactMatch;
        }

        /// <summary>
        /// int returns the components as int[]. byte writes 4 little-endian bytes per component,
        /// the inverse of Set(byte[]), so 1.3 becomes 01 00 00 00 03 00 00 00. Any other type
        /// returns null.
        /// </summary>
        public Array ToArray(Type type)
        {
            if (type == typeof(int))
            {
                return base.ToArray();
            }
            else if (type == typeof(byte))
            {
                byte[] array = new byte[this.Count * 4];
                int i;
                for (i = 0; i < this.Count; i++)
                {
                    array[4 * i + 0] = (byte)(this[i] & 0xFF);
                    array[4 * i + 1] = (byte)((this[i] >> 8) & 0xFF);
                    array[4 * i + 2] = (byte)((this[i] >> 16) & 0xFF);
                    array[4 * i + 3] = (byte)((this[i] >> 24) & 0xFF);
                }
                return array;
            }
            return null;
        }

        public static Array ToArray(Type type, string str, bool wildcard)
        {
            // No Mib is passed, so names cannot resolve, and any non-numeric segment other than an
            // enabled * becomes -1.
            Oid oid = new Oid(str, null, wildcard);
            return oid.ToArray(type);
        }
    }
}
