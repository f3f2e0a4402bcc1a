/*
 * Represents one MIB source file by path, together with its last compile outcome and the modules
 * its compilation produced. Mib calls Insert to attach the file and raise OnFileInsert, then calls
 * Compile. Compile opens the path as text, hands the file to a MibCompiler, and turns the
 * compiler's result into State and Message; each state change is reported through the owning Mib's
 * OnFileStateChange. Recompiling or removing first deletes all modules, which unregisters their
 * objects from the Mib.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace CommonUtils
{
    [Serializable]
    public class MibFile
    {
        public string m_Name;
        [NonSerialized]
        private List<MibModule> m_Modules;
        [NonSerialized]
        private FileInfo m_FileInfo;
        [NonSerialized]
        private MibFileState m_State;
        [NonSerialized]
        private MibCompilerResult m_Result;
        [NonSerialized]
        private int m_LineNumber;
        [NonSerialized]
        private String m_Message;
        [NonSerialized]
        internal Mib m_Mib;
        [NonSerialized]
        internal StreamReader m_StreamReader;

        /// <summary>
        /// XmlSerializer builds entries through this parameterless constructor when the file list
        /// is loaded.
        /// </summary>
        public MibFile()
        {
            m_State = MibFileState.NotFound;
            m_Modules = new List<MibModule>(MibConstData.ModulesInitCount);
        }

        public MibFile(string name)
        {
            m_Name = name;
            m_State = MibFileState.NotFound;
            m_Modules = new List<MibModule>(MibConstData.ModulesInitCount);
        }

        public MibFileState State
        {
            get
            {
                return m_State;
            }
            set
            {
                // Setting the same state again raises nothing, and a file not yet attached to a
                // Mib changes state silently.
                if (m_State == value) return;
                m_State = value;
                if (m_Mib == null) return;
                if (m_Mib.OnFileStateChange == null) return;
                m_Mib.OnFileStateChange(this);
            }
        }

        public String Message
        {
            get
            {
                return m_Message;
            }
        }

        public String Name
        {
            get
            {
                return m_Name;
            }
        }

        public FileInfo FileInfo
        {
            get
            {
                return m_FileInfo;
            }
        }

        /// <summary>
        /// Insert the file
        /// </summary>
        /// <param name="mib"></param>
        internal void Insert(Mib mib)
        {
            m_Mib = mib;
            m_Message = null;
            try
            {
                // FileInfo does not require the file to exist; only a malformed path throws here,
                // and the exception text becomes Message.
                m_FileInfo = new FileInfo(m_Name);
            }
            catch (Exception ex)
            {
                m_Message = ex.Message;
            }
            finally
            {
                if (m_Mib.OnFileInsert != null)
                {
                    m_Mib.OnFileInsert(this);
                }
                if (m_FileInfo == null)
                {
                    State = MibFileState.NotFound;
                }
            }
        }

        /// <summary>
        /// Removes the file
        /// </summary>
        internal void Remove()
        {
            DeleteAllModules();
            if (m_Mib.OnFileRemove != null)
            {
                m_Mib.OnFileRemove(this);
            }
        }

        /// <summary>
        /// Compile the file
        /// </summary>
        /// <param name="compiler"></param>
        internal void Compile(MibCompiler compiler)
        {
            try
            {
                DeleteAllModules();
                m_Message = null;
                // Clearing the reader first means that, if OpenText throws, the finally block sees
                // null rather than a reader from an earlier compile.
                m_StreamReader = null;
                m_StreamReader = File.OpenText(m_Name);
                // The compiler receives this file while m_StreamReader is open.
                compiler.Compile(this);
            }
            catch (Exception ex)
            {
                m_Message = ex.Message;
            }
            finally
            {
                // A null reader means the file could not be opened; in that case Message keeps the
                // exception text.
                if (m_StreamReader != null)
                {
                    m_Result = compiler.Result;
                    m_LineNumber = compiler.LineNumber;
                    if (m_Result == MibCompilerResult.Ok)
                    {
                        State = MibFileState.Compiled;
                    }
                    else
                    {
                        m_Message = "Line= " + m_LineNumber.ToString() + "; " + m_Result.ToString();
                        State = MibFileState.NotCompiled;
                    }
                    m_StreamReader.Close();
                    m_StreamReader = null;
                }
                else
                {
                    State = MibFileState.NotFound;
                }
            }
        }

        /// <summary>
        /// Modules are recorded here so that DeleteAllModules can later unregister their objects
        /// from the same Mib.
        /// </summary>
        internal MibModule CreateModule(string moduleName)
        {
            MibModule mibModule = new MibModule(moduleName, m_Mib);
            m_Modules.Add(mibModule);
            return mibModule;
        }

        private void DeleteAllModules()
        {
            foreach (MibModule mibModule in m_Modules)
            {
                mibModule.DeleteAllObjects();
            }
            m_Modules.Clear();
        }
    }
}
