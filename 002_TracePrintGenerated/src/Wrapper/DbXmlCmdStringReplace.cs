/*
 * Script command that reads the variable named by Var and replaces every occurrence of the literal
 * Old attribute text with New. It writes the result back to Var and logs the before and after
 * values in debug mode.
 */
using System;
using System.Windows.Forms;

namespace Wrapper
{
    /// <summary>
    /// Replaces substring in the string represented by a std. variable
    /// </summary>
    internal class DbXmlCmdStringReplace : DbXmlCmd
    {
        public override void Execute()
        {
            string sVar = m_Task.GetAttr(m_Node, "Var", true);
            string sOld = m_Task.GetAttr(m_Node, "Old", true);
            string sNew = m_Task.GetAttr(m_Node, "New", true);

            string str = m_Task.GetExpression(sVar) as string;
            string res = str;
            // A null or non-string value leaves res null, and that null is stored back into Var.
            if (str != null)
                res = str.Replace(sOld, sNew);

            m_Task.SetExpression(sVar, res);

            if (m_Task.m_Debug)
            {
                string text = string.Format("{0}->{1}", str, res);
                m_Task.OutputText(WrapperOutputType.Debug, text);
            }

            Done();
        }
    }
}
