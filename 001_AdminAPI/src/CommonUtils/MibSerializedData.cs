/*
 * Root object of the saved MIB cache, holding only the list of MIB file paths.
 */
using System;
using System.Collections.Generic;


namespace CommonUtils
{
	[Serializable]
	public class MibSerializedData
	{
		public List<MibFile> m_Files;

		/// <summary>
		/// Constructor
		/// </summary>
		public MibSerializedData()
		{
			m_Files = new List<MibFile>(MibConstData.FileInitCount);
		}

	}
}
