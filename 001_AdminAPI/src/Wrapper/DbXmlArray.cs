/*
 * Stores arbitrary objects in a growable list exposed through IDbXmlArray with decimal indexes and
 * a decimal length. Get and Set reject indexes below zero or at or past the count through DbXmlExc
 * before truncating the index to int.
 */
using System;
using System.Collections.Generic;

namespace Wrapper
{
	////////////////////////////////////////////////////////////////////////////

	public class DbXmlArray : IDbXmlArray
	{
		private List<object> m_List;

		public DbXmlArray()
		{
			m_List = new List<object>();
		}

		public void Add(object val)
		{
			m_List.Add(val);
		}

		public object Get(decimal index)
		{
			if (index < 0 || index >= m_List.Count)
				DbXmlExc.Throw("Index out of bounds");
			return m_List[(int)index];	
		}

		public void Set(decimal index, object val)
		{
			if (index < 0 || index >= m_List.Count)
				DbXmlExc.Throw("Index out of bounds");
			m_List[(int)index] = val;
		}

		public void Clear()
		{
			m_List.Clear();
		}

		public decimal Length
		{
			get { return m_List.Count; }
		}
	}

	////////////////////////////////////////////////////////////////////////////
}
