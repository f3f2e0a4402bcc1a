/*
 * A named MIB node: an Oid that also carries an identifier and a type, and whose ToString returns
 * the identifier, the key of the Mib's name index.
 */
using System;

namespace CommonUtils
{
    public class MibObject : Oid
    {
        private MibObjectType m_Type;
        private String m_Identifier;

        public String Name
        {
            get
            {
                return m_Identifier + " (" + base.ToString() + ')';
            }
        }

        public MibObject(string name, Mib mib, MibObjectType type, Oid oid) : base(oid)
        {
            MibServer = mib;
            WildCardEnabled = false;
            m_Identifier = name;
            m_Type = type;
        }

        /// <summary>
        /// The OID string is parsed with mib as name server, so it may mix names and numbers.
        /// </summary>
        public MibObject(string name, Mib mib, MibObjectType type, string oid) : base(oid, mib, false)
        {
            m_Identifier = name;
            m_Type = type;
        }

        public MibObjectType Type
        {
            get
            {
                return m_Type;
            }
        }

        public override string ToString()
        {
            return m_Identifier;
        }
    }
}
