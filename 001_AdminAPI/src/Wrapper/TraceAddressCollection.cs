/*
 * Registers trace addresses in one list where each address's Id equals its position, and indexes
 * those Ids by runtime type so type lookups scan only that type's entries. Add stamps the Id and
 * the manager's ActFile on each address before storing it. Flush clears both structures together
 * so the type index never points past the list. Lookups return null instead of throwing for an id
 * past the end or a type with no entries.
 */
using System;
using System.Collections.Generic;

namespace Wrapper
{
    internal class TraceAddressCollection
    {
        private TraceAnalyzerManager m_Tm;

        /// <summary>
        /// Maps each concrete address type to the Ids (list positions) of its addresses, in
        /// insertion order.
        /// </summary>
        private Dictionary<Type, List<int>> m_LinkToAddressByTypes;
        public List<TraceAddress> m_AllTraceAddress = new List<TraceAddress>();

        public TraceAddressCollection(TraceAnalyzerManager manager)
        {
            m_AllTraceAddress = new List<TraceAddress>();
            m_LinkToAddressByTypes = new Dictionary<Type, List<int>>();
            this.m_Tm = manager;
        }

        /// <summary>
        /// Requires the same runtime type and element-wise Equals on Value; it walks x's length, so
        /// y must hold at least as many values.
        /// </summary>
        private bool CompareAddress(TraceAddress x, TraceAddress y)
        {
            if (x.GetType() == y.GetType())
            {
                for (int i = 0; i < x.Value.Length; ++i)
                {
                    if (!x.Value[i].Equals(y.Value[i]))
                        return false;
                }
                return true;
            }
            else
                return false;
        }
        public void Flush()
        {
            m_AllTraceAddress.Clear();
            m_LinkToAddressByTypes.Clear();
        }
        public TraceAddress Add(TraceAddress address)
        {
            // Id is the position the address is about to take, e.g. the fourth address added after
            // a Flush gets Id 3, so m_AllTraceAddress[Id] points back at it.
            address.Id = m_AllTraceAddress.Count;
            address.FileName = this.m_Tm.ActFile;

            m_AllTraceAddress.Add(address);
            List<int> arr = null;
            if (m_LinkToAddressByTypes.TryGetValue(address.GetType(), out arr) == true)
            {
                arr.Add(address.Id);
            }
            else
            {
                arr = new List<int> ();
                arr.Add(address.Id);
                m_LinkToAddressByTypes.Add(address.GetType(), arr);
            }

            return address;
        }

        public TraceAddress this[int idx]
        {
            get
            {
                // Only the upper bound is checked; an index past the end gives null on get and is
                // ignored on set.
                if (idx < this.m_AllTraceAddress.Count)
                    return m_AllTraceAddress[idx];

                return null;
            }
            set
            {
                if (idx < this.m_AllTraceAddress.Count)
                    m_AllTraceAddress[idx] = value;
            }
        }


        public TraceAddress Find(int m_Id)
        {
            // The id goes through static TraceAddressFind.m_Id because the predicate passed to
            // List.Find receives only the element.
            TraceAddressFind.m_Id = m_Id;
            return (m_AllTraceAddress.Find(TraceAddressFind.Find));
        }

        public TraceAddress GetAddressByTypeAndValue(Type type, ITraceAddressComparer comparer, object[] value)
        {
            TraceAddress actAdd;
            int i;
            bool compareRes;
            List<int> addressIds = GetAddressIdsByType(type);

            if (addressIds == null)
            {
                return null;
            }

            // Returns the first address of the type, in insertion order, whose Value has the same
            // length as value and matches element by element with Equals; a non-null comparer must
            // also accept it, otherwise the search moves on.
            foreach (int addressId in addressIds)
            {
                actAdd = m_AllTraceAddress[addressId];
                if (actAdd.Value.Length == value.Length)
                {
                    compareRes = true;
                    for (i = 0; i < actAdd.Value.Length; i++)
                    {
                        if (actAdd.Value[i].Equals(value[i]) == false)
                        {
                            compareRes = false;
                            break;
                        }
                    }
                    if (compareRes == true)
                    {
                        if (comparer == null)
                        {
                            return actAdd;
                        }
                        else if (comparer.Compare(actAdd))
                        {
                            return actAdd;
                        }
                    }
                }
            }
            return null;
        }

        public TraceAddress GetAddressById(int id)
        {
            if (id < m_AllTraceAddress.Count)
                return m_AllTraceAddress[id];

            return null;
        }
        public TraceAddress GetAddressById(int id, bool OnlyModified)
        {
            if (id >= m_AllTraceAddress.Count)
                return null;
            return m_AllTraceAddress[id];
        }

        public List<int> GetAddressIdsByType(Type type)
        {
            List<int> res = null;

            if (m_LinkToAddressByTypes.TryGetValue(type, out res) == false)
                return null;
            else
                return res;
        }

        public List<int> GetAddressIdsByType(Type type, bool OnlyModified)
        {
            List<int> res = null;
            List<int> onlyModifiedRes;
            onlyModifiedRes = new List<int>();

            // With OnlyModified false, the index's own list is returned (null for an unknown
            // type), so changes to it alter the collection.
            m_LinkToAddressByTypes.TryGetValue(type, out res);
            if (OnlyModified == false)
                return res;

            if (res == null)
                return null;

            foreach (int adId in res)
            {
                if (m_AllTraceAddress[adId].Modified == true)
                    onlyModifiedRes.Add(adId);
            }

            // An empty filtered result becomes null, so callers get null both for an unknown type
            // and for a type with no modified addresses.
            if (onlyModifiedRes.Count != 0)
                return onlyModifiedRes;
            return null;
        }

    }
}
