/*
 * Groups the MIB objects defined under one module name so they can be registered with, and later
 * removed from, the shared Mib together.
 */
using System;
using System.Collections.Generic;

namespace CommonUtils
{
	class MibModule
	{
		private String m_Name;
		private Mib m_Mib;
		private List<MibObject> m_Objects;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="name"></param>
        /// <param name="mib"></param>
        public MibModule(string name, Mib mib)
		{
			m_Mib = mib;
			m_Name = name;
			m_Objects = new List<MibObject>(MibConstData.ObjectsInitCount);
		}

        /// <summary>
        /// Create and insert object in module
        /// </summary>
        /// <param name="name"></param>
        /// <param name="type"></param>
        /// <param name="oid"></param>
        /// <returns></returns>
        public MibObject CreateObject(string name, MibObjectType type, Oid oid)
        {
            // Each object goes into the Mib's indexes and into this module's list;
            // DeleteAllObjects uses that list to take them out again.
            MibObject mibObject = new MibObject(name, m_Mib, type, oid);
            m_Mib.AddObject(mibObject);
            m_Objects.Add(mibObject);
            return mibObject;
        }

        public void DeleteAllObjects()
        {
            foreach (MibObject mibObject in m_Objects)
            {
                m_Mib.RemoveObject(mibObject);
            }
            m_Objects.Clear();
        }

		public override String ToString()
		{
			return m_Name;
		}
	}
}
