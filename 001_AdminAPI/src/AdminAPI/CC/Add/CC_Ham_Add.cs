/*
 * Moves tabular data between a DataTable and named database XML functions run through
 * DbXmlExecutor. Column mappings pair each table column with a database column. Import turns each
 * row of a caller-supplied table into a DataTransferParam keyed by database column name. Export
 * builds an empty result table up front and fills it from the "exportdata" result when the call
 * completes. Both run through _ImpExp.Execute, whose completion lands in ExecuteDone. ExecuteDone
 * keeps the "controldata" result, sets Finished and invokes any registered callback.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Wrapper;

namespace AdminAPI.CC.Add
{
    /// <summary>
    /// The four-argument constructor marks a default as present, even when that default is null.
    /// The two-argument constructor clears m_HasDefault, so Import treats a missing table column as
    /// a schema error for that mapping.
    /// </summary>
    public class ColumnMapping
    {
        public string m_DbColumnName;
        public string m_FileColumnName;
        public object m_DefaultValue;
        public bool m_NoTransferBack;

        public enum CheckType
        {
            NOCHECK,
            DECIMAL
        }
        public bool m_HasDefault; 
	/// <summary>
	/// Neither constructor sets this, so it stays NOCHECK, the enum's first value, unless assigned
	/// afterwards.
	/// </summary>
	public ColumnMapping.CheckType m_CheckType;

        public ColumnMapping(string dbCol, string fileCol, object defaultVal, bool noTransferBack)
        {
            m_DbColumnName = dbCol;
            m_FileColumnName = fileCol;
            m_DefaultValue = defaultVal;
            m_NoTransferBack = noTransferBack;
            m_HasDefault = true;
        }

        public ColumnMapping(string dbCol, string fileCol) :
            this(dbCol, fileCol, null, false)
        {
            m_HasDefault = false;
        }
    }

    public class ColumnMappingCollection : System.Collections.CollectionBase
	{
		public int Add(ColumnMapping cm)
		{
			return List.Add(cm);
		}

		public ColumnMapping this[int index]
		{
			get { return((ColumnMapping) List[index]); }
		}

        /// <summary>
        /// Mappings keep argument order, which becomes the column order of Export's result table.
        /// </summary>
        public static ColumnMappingCollection Create(params ColumnMapping[] mappings)
		{
			ColumnMappingCollection cmc = new ColumnMappingCollection();
            foreach (ColumnMapping cp in mappings)
			{
                cmc.Add(cp);
			}

			return(cmc);
		}
	}
	
	/// <summary>
	/// Set changes only names that already exist and silently ignores any others. Add throws on a
	/// name that is already present, as Hashtable.Add does, so callers choose between them with
	/// Has.
	/// </summary>
	public class TransferParam : IDbXmlStruct
	{
        protected System.Collections.Hashtable m_Params;

		public TransferParam()
		{
			m_Params = new System.Collections.Hashtable();
		}
		
		public object Get(string member)
		{
			return(m_Params[member]);
		}
		
		public void Set(string member, object value)
		{
			if (m_Params.ContainsKey(member))
				m_Params[member] = value;
		}

        public bool Has(string member)
        {
            return m_Params.ContainsKey(member);
        }

        public void Add(string member, object value)
        {
            m_Params.Add(member, value);
        }
	}
	
	/// <summary>
	/// Pre-creates one entry per database column, holding the mapping's default (null when none),
	/// so Import's later Set calls always hit an existing key.
	/// </summary>
	public class DataTransferParam : TransferParam
	{
		public DataTransferParam(ColumnMappingCollection mappings) :
            base()
		{
			foreach (ColumnMapping mapping in mappings)
            {
				m_Params.Add(mapping.m_DbColumnName, mapping.m_DefaultValue);
            }
		}
	}
	
	public class DataTransferParams : IDbXmlArray
	{
        protected System.Collections.ArrayList m_List;
		protected ColumnMappingCollection m_ColumnMappingCollection;
		protected bool m_WithMapping;
		
		public DataTransferParams() : base()
		{
			m_List = new System.Collections.ArrayList();
		}

		public DataTransferParams(ColumnMappingCollection columnMapping) :
			base()
		{
			m_List = new System.Collections.ArrayList();
			m_ColumnMappingCollection = columnMapping;
			m_WithMapping = true;
		}

        public object this[int index]
        {
            get { return m_List[index]; }
            set { m_List[index] = value; }
        }

		/// <summary>
		/// An index at or past Count appends exactly one new entry and returns it: a fresh
		/// DataTransferParam when built with mappings, otherwise null. With 2 entries, Get(5) fills
		/// position 2, not 5; Set likewise appends instead of placing at the index.
		/// </summary>
		public object Get(decimal index)
		{
			if (index < m_List.Count)
            {
				return(m_List[decimal.ToInt32(index)]);
            }
			else
			{
				int id = m_List.Add(m_WithMapping ? new DataTransferParam(m_ColumnMappingCollection) : null);
				return(m_List[id]);
			}
		}
		
		public void Set(decimal index, object value)
		{
			if (index >= m_List.Count)
            {
				m_List.Add(value);
            }
			else
            {
				m_List[decimal.ToInt32(index)] = value;
            }
		}

		public decimal Length
		{
			get { return m_List.Count; }
		}
		
		internal void Add(object parRow)
		{
			m_List.Add(parRow);
		}
	}
	
	public abstract class _ImpExp
	{
		protected string m_XMLFuncName;
		
		public enum DbDirection {IMPORT, EXPORT};
        protected DbDirection m_Direction;

        protected ColumnMappingCollection m_ColumnMappings;

		protected bool m_IsReady = true;
		
		protected bool m_Finished;
		public bool Finished
		{
			get
			{
				return m_Finished;
			}
		}
		
		protected object m_ControlTransferParam;
		public object ControlTransferData
		{
			get
			{
				return m_ControlTransferParam;
			}
		}

		public _ImpExp(string xmlFuncName, DbDirection direction, ColumnMappingCollection columnMappings)
		{
			m_XMLFuncName = xmlFuncName;
			m_Direction = direction;
            m_ColumnMappings = columnMappings;
			m_ControlTransferParam = null;
		}
		
		public delegate void ActionDone(object outparams);
        protected ActionDone m_Action;

        public void CallAfterActionDone(ActionDone done)
        {
            m_Action = new ActionDone(done);
        }

		/// <summary>
		/// Data and control objects are built here, so control parameters added after this call do
		/// not travel with it.
		/// </summary>
		public bool Execute()
		{
			if (!m_IsReady) return false;

			// Execute the XML cmd
            DbXmlExecutor.Execute(m_XMLFuncName, new DbXmlTaskDone(ExecuteDone), CreateDataParams(), CreateControlParams());
			return true;
		}
		
		/// <summary>
		/// The returned "controldata" replaces the control parameters that were sent. Finished is
		/// set before the callback runs, so the callback sees it as true.
		/// </summary>
		public virtual void ExecuteDone(DbXmlTask taskDone)
		{
			m_ControlTransferParam = taskDone.GetVar("controldata", false);
			
			m_Finished = true;

			if (m_Action != null)
			{
				m_Action(m_ControlTransferParam);
			}
		}
		
		protected abstract object CreateDataParams();
				
		protected virtual object CreateControlParams()
		{
			return m_ControlTransferParam;
		}
		
		/// <summary>
		/// A control object that is not a TransferParam, such as an earlier run's "controldata", is
		/// replaced by an empty TransferParam before the name is updated or added.
		/// </summary>
		public virtual void AddControlParam(string name, object value)
		{
			if (m_ControlTransferParam == null || !(m_ControlTransferParam is TransferParam))
            {
				m_ControlTransferParam = new TransferParam();
            }
			
			if (((TransferParam)m_ControlTransferParam).Has(name))
            {
				((TransferParam)m_ControlTransferParam).Set(name, value);
            }
			else
            {
				((TransferParam)m_ControlTransferParam).Add(name, value);
            }
		}
	}

	public class Import : _ImpExp
	{
        protected System.Data.DataTable m_DataTable;

        public Import(string xmlFunc, ColumnMappingCollection cmc) :
            base(xmlFunc, DbDirection.IMPORT, cmc)
		{
			m_DataTable = null; 
		}
		
		/// <summary>
		/// A non-DataTable argument is ignored and leaves any previous table in place. A table must
		/// be set before Execute, because CreateDataParams reads its rows.
		/// </summary>
		public virtual void SetDataForImport(object data)
		{
			// Call by the caller
			if (data is System.Data.DataTable)
				m_DataTable = (System.Data.DataTable)data;
		}
		
		/// <summary>
		/// Column presence is checked on the table, so a mapping whose file column is missing and
		/// that has no default throws BADTABLESCHEMA on the first row, before anything is sent.
		/// </summary>
		protected override object CreateDataParams()
		{
			DataTransferParams parRows = new DataTransferParams(m_ColumnMappings);

			// Add the columns required on DB
			foreach (DataRow dataRow in m_DataTable.Rows)
			{
				DataTransferParam parRow = new DataTransferParam(m_ColumnMappings);
                foreach (ColumnMapping mapping in m_ColumnMappings)
                {
                    if (m_DataTable.Columns.Contains(mapping.m_FileColumnName))
                        parRow.Set(mapping.m_DbColumnName, CheckValueType(dataRow[mapping.m_FileColumnName], mapping));
                    else
                        if (mapping.m_HasDefault)
                        {
                            parRow.Set(mapping.m_DbColumnName, mapping.m_DefaultValue);
                        }
                        else
                            throw new ImportException(ImportException.ErrorCode.BADTABLESCHEMA);
                }
                parRows.Add(parRow);
			}

			return parRows;
		}

        /// <summary>
        /// DECIMAL parses the value's text with decimal.TryParse in the current culture: "12.5"
        /// gives 12.5m, and unparseable text gives the mapping's default. Other check types return
        /// the value unchanged.
        /// </summary>
        protected virtual object CheckValueType(object value, ColumnMapping mapping)
        {
            switch(mapping.m_CheckType)
            {
                case ColumnMapping.CheckType.DECIMAL:
                    decimal dValue;
                    if (decimal.TryParse(value.ToString(), out dValue))
                    {
                        return dValue;
                    }
                    else
                        return mapping.m_DefaultValue;
                default:
                    return value;
            }
        }
		
		/// <summary>
		/// Unlike the base class, sends an empty TransferParam instead of null when no control
		/// parameter was added.
		/// </summary>
		protected override object CreateControlParams()
		{
			if (m_ControlTransferParam == null)
            {
				return new TransferParam(); //Add nothing
            }
			else
            {
				return m_ControlTransferParam;
            }
		}
	}
	
	public class Export : _ImpExp
	{
        protected System.Data.DataTable m_ExportedData;

		public Export(string xmlFunc, ColumnMappingCollection cmc) : 
            base(xmlFunc, DbDirection.EXPORT, cmc)
		{
			Init();
		}
		
		/// <summary>
		/// Creates one object-typed column per mapping, named by file column, skipping
		/// NoTransferBack mappings. The table is named after the XML function.
		/// </summary>
		private void Init()
		{
			m_ExportedData = new System.Data.DataTable();
            foreach (ColumnMapping mapping in m_ColumnMappings)
                if (!mapping.m_NoTransferBack)
                    m_ExportedData.Columns.Add(mapping.m_FileColumnName, typeof(object));
			
			m_ExportedData.TableName = m_XMLFuncName;
		}
		
		public override void ExecuteDone(DbXmlTask taskDone)
		{
			if (taskDone != null)
			{
				// Each entry is either a DataTransferParam read by database column name, or a
				// string whose values are cut out with FindValue.
				DataTransferParams dts = (DataTransferParams)taskDone.GetVar("exportdata",true);

				for(int i=0; i<dts.Length; i++)
				{
					DataRow dataRow = m_ExportedData.NewRow();

					// Rows where every column is DBNull are dropped.
					bool bRowEmpty = true;
                    foreach(ColumnMapping mapping in m_ColumnMappings)
                    {
                        if (!mapping.m_NoTransferBack)
                        {
                            if (dts[i] is DataTransferParam)
                                dataRow[mapping.m_FileColumnName] = ((DataTransferParam)dts[i]).Get(mapping.m_DbColumnName);
                            else
                                dataRow[mapping.m_FileColumnName] = FindValue((string) dts[i],
                                    mapping.m_DbColumnName);

                            if (dataRow[mapping.m_FileColumnName] != System.DBNull.Value)
                                bRowEmpty = false;
                        }
                    }
		
					if (bRowEmpty == false)					
						m_ExportedData.Rows.Add(dataRow);
				}
			}
			
			// Runs after the table is filled, so the callback and Finished observers see the
			// complete export.
			base.ExecuteDone(taskDone);
		}
        /// <summary>
        /// Uses the first occurrence of key anywhere in source, skips the key plus two characters,
        /// and returns the text up to the next "]]". For "Id: 42]]" and key "Id", loc is 0+2+2=4,
        /// giving "42". An absent key gives null.
        /// </summary>
        protected string FindValue(string source, string key)
        {
            int idx = source.IndexOf(key);
            if (idx == -1) 
                return null;
            int loc = idx + key.Length + 2;
            string foo = source.Substring(loc, source.Length - loc);
            return foo.Substring(0, foo.IndexOf("]]"));
        }

		protected override object CreateDataParams()
		{
            return new DataTransferParams(m_ColumnMappings);
		}
	}
}
