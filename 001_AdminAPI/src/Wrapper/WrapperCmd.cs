/*
 * Implements three script commands over in-memory xml tables found by name through
 * DbXmlExecutor.GetTable. xml_select stores the rows matching an optional Where expression in a
 * variable as a DbXmlDataRow. xml_insert builds one row from the attributes of its col children
 * plus the table defaults, and can store that row. xml_delete deletes every row held in a
 * DbXmlDataRow variable. Insert and delete both refuse read-only tables, and debug mode echoes
 * each command as text.
 */
namespace Wrapper
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Data.SqlClient;
	using System.Text;
	using System.Xml;

	public class  DbXmlCmdXmlSelect :  DbXmlCmd
	{
		public override  void Execute()
		{
			string table = (string) m_Task.GetAttrAsExp(m_Node, "Table", true, typeof(string));
			DbXmlTable dbtab = DbXmlExecutor.GetTable(table);
			if(dbtab == null)
				DbXmlExc.Throw(m_Task, "Xml table '{0}' not found", table);

			string where = m_Task.GetAttr(m_Node, "Where", false);
			// Expressions inside the Where text are expanded before it reaches DataTable.Select;
			// with no Where, Select gets null and returns all rows.
			if(where != null)
				where = m_Task.FormatExpressions(where);
			
			string var = m_Task.GetAttr(m_Node, "Var", true);
			
			if(m_Task.m_Debug)
			{
				StringBuilder sb = new StringBuilder();
				sb.Append(var);
				sb.Append("=xml_select from '");
				sb.Append(table);
				sb.Append("' ");
				if(where != null)
				{
					sb.Append("where '");
					sb.Append(where);
					sb.Append("'");
				}
				m_Task.OutputText(WrapperOutputType.Debug, sb.ToString());
			}
			
			DataRow[] dr;
			try
			{
				dr = dbtab.Select(where);
			}
			catch(SystemException e)
			{
				WrapperMain.OutDebug(WrapperOutputType.Error,
					string.Format("ADO.NET select(\"{0}\") {1}", where, e.Message));
				dr = null;
			}
			
			m_Task.SetExpression(var, new DbXmlDataRow(dbtab, dr));
				
			Done();
		}
	}

	public class  DbXmlCmdXmlInsert :  DbXmlCmd
	{
		public override  void Execute()
		{
			string table = (string) m_Task.GetAttrAsExp(m_Node, "Table", true, typeof(string));
			DbXmlTable dbtab = DbXmlExecutor.GetTable(table);
			if(dbtab == null)
				DbXmlExc.Throw(m_Task, "Xml table '{0}' not found", table);
			
			if(dbtab.m_ReadOnly)
				DbXmlExc.Throw(m_Task, "Cannot insert into '{0}'. Xml table is read only", table);

			string var = m_Task.GetAttr(m_Node, "Var", false);
			List<DbColFill> cf = new List<DbColFill>();
			
			if(m_Node.m_Nodes != null)
			{
				foreach(DbXmlNode nd in m_Node.m_Nodes)
				{
					if(nd.m_Name != "col")
						DbXmlExc.Throw(m_Task, "Unknown element name '{0}'. Only 'col' permitted", nd.m_Name);
					
					if(nd.m_Attrs != null)
					{
						// Each attribute maps a column name to a value expression. Unknown columns
						// and values whose runtime type differs from the column type are skipped,
						// with a warning only in debug mode.
						foreach(KeyValuePair<string,string> kvp in nd.m_Attrs)
						{
							int k = dbtab.Columns.IndexOf(kvp.Key);
							if(k < 0)
							{
								if(m_Task.m_Debug)
									m_Task.OutputText(WrapperOutputType.Warning,
										string.Format("Column '{0}' not found in table '{1}'",
											kvp.Key, table));
							}
							else
							{
								object o = m_Task.GetExpression(kvp.Value);
								if(o.GetType() != dbtab.Columns[k].DataType)
								{
									if(m_Task.m_Debug)
										m_Task.OutputText(WrapperOutputType.Warning,
											string.Format("Differnt types in column '{0}'. Column is '{1}' and value is '{2}'",
												kvp.Key, dbtab.Columns[k].DataType, o.GetType()));
								}
								else
								{
									DbColFill df = new DbColFill(kvp.Key, m_Task.GetExpression(kvp.Value));
									cf.Add(df);
								}
							}
						}
					}
				}
			}
			
			DataRow row = dbtab.NewRow();
			{
				// Repeating the same column in attributes can make the list longer than the column
				// count.
				if(cf.Count > dbtab.Columns.Count)
					DbXmlExc.Throw(m_Task, "Too many initializers provided");
				
				for(int i = 0; i < cf.Count; i++)
				{
					if(cf[i].m_Value.GetType() != dbtab.Columns[cf[i].m_Column].DataType)
						DbXmlExc.Throw(m_Task,
							"Different types in field '{0}' definition. Field is '{1}' and value '{2}'",
								dbtab.Columns[cf[i].m_Column].ColumnName,
								dbtab.Columns[cf[i].m_Column].DataType,
								cf[i].m_Value.GetType());

					row[cf[i].m_Column] = cf[i].m_Value;
				}
				
				// Defaults are positional: with three defaults and column 1 left unset, row[1] is
				// still DBNull and takes m_Default.Get(1).
				for(int x = 0; x < dbtab.m_Default.Length; x++)
				{
					if(row[x].GetType() == typeof(DBNull))
					{
						row[x] = dbtab.m_Default.Get(x);
					}
				}
				
				dbtab.Rows.Add(row);
				
				if(m_Task.m_Debug)
				{
					StringBuilder msg = new StringBuilder();

					if(var != null)
					{
						msg.Append(var);
						msg.Append('=');
					}
					msg.Append("xml_insert '");
					msg.Append(dbtab.TableName);
					msg.Append('\'');
					
					for(int i = 0; i < cf.Count; i++)
					{
						msg.Append(' ');
						msg.Append(cf[i].m_Column);
						msg.Append('=');
						msg.Append(m_Task.FormatObject(cf[i].m_Value));
					}
					
					m_Task.OutputText(WrapperOutputType.Debug, msg.ToString());
				}

				// Rows.Add appends, so the last row is the one just inserted.
				if(var != null)
					m_Task.SetExpression(var,
						new DbXmlDataRow(dbtab.Rows[dbtab.Rows.Count - 1]));

				Done();
			}
		}
	}
	
	public class  DbXmlCmdXmlDelete :  DbXmlCmd
	{
		public override  void Execute()
		{
			object o = m_Task.GetExpression(m_Task.GetAttr(m_Node, "Var", true));
			DbXmlDataRow ro = o as DbXmlDataRow;
			if(ro == null)
				DbXmlExc.Throw(m_Task, "Var in delete must be of type 'DbXmlDataRow', but is '{0}'",
					o.GetType());
			
			// The wrapper's text form must contain XML(, which marks rows taken from an xml table.
			if(ro.ToString().IndexOf("XML(") < 0)
				DbXmlExc.Throw(m_Task, "xml_delete can delete only from Xml table");

			for(int i = 0; i < ro.Length; i++)
			{
				DataRow dr = ro.GetRow(i);
				DbXmlTable dt = dr.Table as DbXmlTable;
				if(dt.m_ReadOnly)
					DbXmlExc.Throw(m_Task, "Cannot delete from '{0}'. Xml table is read only", dt);
				// DataRow.Delete removes outright a row added since the last AcceptChanges and
				// only marks the others as deleted. Either way, Select and CurrentRows views no
				// longer return it.
				dr.Delete();
			}
			
			if(m_Task.m_Debug)
				m_Task.OutputText(WrapperOutputType.Debug, ro.Length.ToString() + " row(s) deleted");
			Done();
		}
	}
}
