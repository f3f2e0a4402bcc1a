/*
 * Script command that clones the first row of the Src data-row expression through the task's
 * CloneRow, omitting the columns listed in OmitCollumns. When the task reports completion, it
 * records the task's error if one was set. Otherwise it stores the inserted row in the optional
 * Var expression, or reports an internal error if no row was inserted.
 */
using System.Data;
using System.Windows.Forms;

namespace Wrapper
{
    /// <summary>
    /// Data-insert operator 
    /// </summary>
    public class DbXmlCmdCloneRow : DbXmlCmd
    {
        /// <summary>
        /// Kept in a field because OnCloneDone reads it outside Execute.
        /// </summary>
        string m_Var;
        public override void Execute()
        {
            // reading attributes                                               required var type
            DbXmlDataRow oda = (DbXmlDataRow)m_Task.GetAttrAsExp(m_Node, "Src", true , typeof(DbXmlDataRow)); // <- insert this row ...
            string sOC       =               m_Task.GetAttr      (m_Node, "OmitCollumns", true);
            m_Var            =               m_Task.GetAttr      (m_Node, "Var", false); // <- result row

            DataRow dr = oda.GetRow(0);
            if (dr == null)
            {
                DbXmlExc.Throw(m_Task, "Source row '{0}' is null", oda.ToString());
            }

            if (m_Task.m_Debug)
            {
                string text = string.Format("clone_row one row '{0}' copied ", dr.Table.ToString());
                m_Task.OutputText(WrapperOutputType.Debug, text);
            }
            // Registers OnCloneDone as the completion callback before CloneRow runs.
            m_Task.Begin(new WrapperVoidDel(OnCloneDone));
            m_Task.CloneRow(dr, sOC);
            m_Task.End();
        }

        private void OnCloneDone()
        {
            // A task error takes precedence; a missing inserted row without an error is reported
            // as an internal error.
            if (m_Task.m_LastError != null)
            {
                Error = m_Task.m_LastError;
            }
            else if (m_Task.m_LastInserted != null)
            {            
                if (m_Var != null)
                {
                    m_Task.SetExpression(m_Var, new DbXmlDataRow(m_Task.m_LastInserted));
                }
            }
            else
            {
                Error = "Internal error in insert";
            }
            // Done runs on every path, so the command always finishes, even after an error.
            Done();
        }
    }
}
