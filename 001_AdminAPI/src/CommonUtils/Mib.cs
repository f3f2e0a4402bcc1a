/*
 * Keeps an in-memory index of MIB objects, looked up both by identifier and by numeric OID,
 * together with the list of MIB files that fill it. InsertFile, RemoveFile and CompileFile find
 * files by exact path string. Compiling a MibFile creates modules whose objects register here
 * through AddObject, and removing or recompiling a file unregisters them through RemoveObject.
 * Only the file list is persisted: setting SerializedFileName reloads and recompiles every listed
 * file, and inserting or removing a file rewrites that XML file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace CommonUtils
{
    /// <summary>
    /// Stores all the Mib file modules and objectnames
    /// </summary>
	public class Mib
	{
		internal OidComparer m_OidComparer;
		private string m_SerializedFileName;
		/// <summary>
		/// Holds the file list that is written to and read from SerializedFileName; its MibFile
		/// entries carry the compile state.
		/// </summary>
		private MibSerializedData m_SerializedData;
		private List<MibModule> m_Modules;
		private MibCompiler m_Compiler;
		/// <summary>
		/// Index by identifier (MibObject.ToString); when two objects share a name, the first one
		/// added keeps the entry.
		/// </summary>
		private Dictionary<string, MibObject> m_ObjectNames;
		/// <summary>
		/// Index by OID, sorted with m_OidComparer. A MibObject is an Oid, so each object serves as
		/// its own key, and a later object with an equal OID does not replace the first.
		/// </summary>
		private SortedDictionary<Oid, MibObject> m_Objects;
        /// <summary>
        /// Scratch key reused by the prefix SearchObject overloads; each call overwrites it, so it
        /// is valid only for one lookup.
        /// </summary>
        private Oid m_SearchMaxDepthOid;

        public delegate void FileRemove(MibFile file);
        public FileRemove OnFileRemove;

        public delegate void FileInsert(MibFile file);
        public FileInsert OnFileInsert;

        public delegate void FileStateChange(MibFile file);
        public FileStateChange OnFileStateChange;

        /// <summary>
        /// Constructor, inits basic objects
        /// </summary>
		public Mib()
		{
			m_SerializedData = new MibSerializedData();
			m_Modules = new List<MibModule>(MibConstData.ModulesInitCount);
			m_OidComparer = new OidComparer();
			m_Compiler = new MibCompiler();
			m_ObjectNames = new Dictionary<string, MibObject>(MibConstData.ObjectsInitCount);
			m_Objects = new SortedDictionary<Oid, MibObject>(m_OidComparer);
			m_SearchMaxDepthOid = new Oid();
			// Seeds the standard top nodes so that names such as enterprises resolve in lookups
			// and in OID strings parsed later. Each string is parsed with this Mib as name server,
			// so these calls must run after the dictionaries above exist.
			CreateObject("iso", MibObjectType.OBJECT__IDENTIFIER, "1");
			CreateObject("org", MibObjectType.OBJECT__IDENTIFIER, "1.3");
			CreateObject("dod", MibObjectType.OBJECT__IDENTIFIER, "1.3.6");
			CreateObject("internet", MibObjectType.OBJECT__IDENTIFIER, "1.3.6.1");
			CreateObject("private", MibObjectType.OBJECT__IDENTIFIER, "1.3.6.1.4");
			CreateObject("enterprises", MibObjectType.OBJECT__IDENTIFIER, "1.3.6.1.4.1");
		}

		/// <summary>
		/// Enumerates the OID index, so items come out as key/value pairs in m_OidComparer order.
		/// </summary>
		public System.Collections.IEnumerable Objects
		{
			get
			{
				return m_Objects;
			}
		}

		public string SerializedFileName
		{
			get
			{
				return m_SerializedFileName;
			}
			// Assigning a path immediately loads that file and recompiles every MIB file listed in
			// it; a null path leaves the current list unchanged.
			set
			{
				m_SerializedFileName = value;
				SerializedDataLoad();
			}
		}

        /// <summary>
        /// Inserts MIBfile into mib
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
		public bool InsertFile(string path)
		{
			// Paths are compared as exact strings. An already listed path returns false without
			// recompiling.
			foreach (MibFile mibFile in m_SerializedData.m_Files)
			{
				if (mibFile.m_Name == path)
				{
					return false;
				}
			}
			// The file is kept and saved even if it cannot be found or compiled; its State and
			// Message report the outcome.
			MibFile fileNew = new MibFile(path);
			m_SerializedData.m_Files.Add(fileNew);
			fileNew.Insert(this);
			fileNew.Compile(m_Compiler);
			SerializedDataSave();
			return true;
		}

        /// <summary>
        /// removes mibfile from mib
        /// </summary>
        /// <param name="path"></param>
		public void RemoveFile(string path)
		{
			foreach (MibFile mibFile in m_SerializedData.m_Files)
			{
				if (mibFile.m_Name == path)
				{
                    // Remove clears the file's modules, which takes their objects out of both
                    // indexes, before the file leaves the list.
                    mibFile.Remove();
                    m_SerializedData.m_Files.Remove(mibFile);
					SerializedDataSave();
					// The loop must exit right after the list changes, because advancing a List
					// enumerator after Remove throws.
					break;
				}
			}
		}

        /// <summary>
        /// recompiles mibfile in mib
        /// </summary>
        /// <param name="path"></param>
		public void CompileFile(string path)
        {
            foreach (MibFile mibFile in m_SerializedData.m_Files)
            {
                if (mibFile.m_Name == path)
                {
                    mibFile.Compile(m_Compiler);
                    break;
                }
            }
		}

        /// <summary>
        /// Adds mibobject to mib
        /// </summary>
        /// <param name="mibObject"></param>
        public void AddObject(MibObject mibObject)
		{
			MibObject search;
			// Duplicates are skipped instead of throwing, as Dictionary.Add would on a repeated
			// key. The two checks are independent, so an object can end up in one index but not
			// the other.
			if (!m_ObjectNames.TryGetValue(mibObject.ToString(), out search))
			{
				m_ObjectNames.Add(mibObject.ToString(), mibObject);
			}
            if (!m_Objects.TryGetValue(mibObject, out search))
			{
				m_Objects.Add(mibObject, mibObject);
			}
		}


        /// <summary>
        /// Create and insert an object into Mib
        /// </summary>
        /// <param name="name"></param>
        /// <param name="type"></param>
        /// <param name="oid"></param>
        /// <returns></returns>
        public MibObject CreateObject(string name, MibObjectType type, string oid) 
        {
            MibObject mibObject = new MibObject(name, this, type, oid);
            AddObject(mibObject);
            return mibObject;
        }

        /// <summary>
        /// Sarch mibobject with name
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
		public MibObject SearchObject(string name)
		{
			MibObject mibObject;
			if (!m_ObjectNames.TryGetValue(name, out mibObject))
			{
				return null;
			}
			return mibObject;
		}

        /// <summary>
        /// Search mibObject with oid
        /// </summary>
        /// <param name="oid"></param>
        /// <returns></returns>
		public MibObject SearchObject(Oid oid)
		{
			MibObject mibObject;
			if (!m_Objects.TryGetValue(oid, out mibObject))
			{
				return null;
			}
			return mibObject;
		}

        /// <summary>
        /// Search mibobject with oid max level
        /// </summary>
        /// <param name="oid"></param>
        /// <param name="maxLevel"></param>
        /// <returns></returns>
		public MibObject SearchObject(Oid oid, int maxLevel)
		{
			m_SearchMaxDepthOid.Clear();
			for (int i = 0; (i < maxLevel) && (i < oid.Count); i++)
			{
				m_SearchMaxDepthOid.Add(oid[i]);
			}
			MibObject mibObject;
			if (!m_Objects.TryGetValue(m_SearchMaxDepthOid, out mibObject))
			{
				return null;
			}
			return mibObject;
		}

        /// <summary>
        /// Search mibobject with root+oid maxlevel
        /// </summary>
        /// <param name="root"></param>
        /// <param name="oid"></param>
        /// <param name="maxLevel"></param>
        /// <returns></returns>
		public MibObject SearchObject(Oid root, Oid oid, int maxLevel)
		{
			// The key is root followed by the first maxLevel components of oid: root 1.3.6.1.4.1,
			// oid 9.2 and maxLevel 1 give 1.3.6.1.4.1.9. The loop is not bounded by oid.Count, so
			// maxLevel must not exceed it.
			m_SearchMaxDepthOid.Clear();
			m_SearchMaxDepthOid.Set(root);
			for (int i = 0; (i < maxLevel); i++)
			{
				m_SearchMaxDepthOid.Add(oid[i]);
			}
			MibObject mibObject;
			if (!m_Objects.TryGetValue(m_SearchMaxDepthOid, out mibObject))
			{
				return null;
			}
			return mibObject;
		}

        /// <summary>
        /// Removes mibobject
        /// </summary>
        /// <param name="mibObject"></param>
        public void RemoveObject(MibObject mibObject) 
        {
            m_ObjectNames.Remove(mibObject.ToString());
            m_Objects.Remove(mibObject);
        }

        /// <summary>
        /// Load cache data from file
        /// </summary>
        private void SerializedDataLoad()
        {
            MibSerializedData serializedData;
            Stream stream = null;
            serializedData = null;
            if (m_SerializedFileName == null) return;
            try
            {
                // Only the public m_Name of each MibFile is part of the XML, so loaded entries
                // carry no modules or state.
                XmlSerializer serializer = new XmlSerializer(typeof(MibSerializedData));
                stream = new FileStream(m_SerializedFileName, FileMode.Open);
                // Any failure to open or deserialize lands in the empty catch; the finally block
                // then acts on whatever was obtained.
                serializedData = (MibSerializedData)(serializer.Deserialize(stream));
            }
            catch
            {
            }
            finally
            {
                if (serializedData != null)
                {
                    // Fresh MibFile objects are built from the stored paths so that each is
                    // attached to this Mib and compiled, just as InsertFile does.
                    m_SerializedData.m_Files.Clear();
                    foreach (MibFile inFile in serializedData.m_Files)
                    {
                        MibFile fileNew = new MibFile(inFile.m_Name);
                        m_SerializedData.m_Files.Add(fileNew);
                        fileNew.Insert(this);
                        fileNew.Compile(m_Compiler);
                    }
                }
                if (stream != null)
                {
                    stream.Close();
                    // A file that opened but did not deserialize is deleted; a file that could not
                    // be opened is left alone.
                    if (serializedData == null)
                    {
                        try
                        {
                            File.Delete(m_SerializedFileName);
                        }
                        catch
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Saves cache data to a file
        /// </summary>
        private void SerializedDataSave()
        {
            Stream stream = null;
            if (m_SerializedFileName == null) return;
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(MibSerializedData));
                // FileMode.Create replaces any existing file with the full current list. Write
                // errors are swallowed.
                stream = new FileStream(m_SerializedFileName, FileMode.Create);
                serializer.Serialize(stream, m_SerializedData);
            }
            catch
            {
            }
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                }
            }
        }

	}
}
