using System;
using System.Windows.Forms;

namespace Wrapper
{
    /// <summary>
    /// Dialog with Yes and No buttons, yes when true no when false
    /// </summary>
    /// <remarks>
    /// Notes:
    /// - Compilator "Attribute 'Var' not found" if "Var" not exists
    /// </remarks>
    internal class DbXmlCmdQuestion : DbXmlCmd
    {
        /// <summary>
        /// Shows a modal yes/no dialog and stores true for Yes in the variable.
        /// </summary>
        public override void Execute()
        {
            string sVar   = m_Task.GetAttr(m_Node, "Var",   true);
            string sText  = m_Task.GetAttr(m_Node, "Text",  true);
            string sTitle = m_Task.GetAttr(m_Node, "Title", true);

            // Text and title are evaluated as expressions; a non-string result becomes null.
            string sTextEx  = m_Task.GetExpression(sText)  as string;
            string sTitleEx = m_Task.GetExpression(sTitle) as string;

            DialogResult result = new DbYesNoForm(sTitleEx, sTextEx, false, DbYesNoFormImage.None).ShowDialog();
            // Any result other than Yes, including closing the dialog, stores false.
            m_Task.SetExpression(sVar, result == DialogResult.Yes);

            if (m_Task.m_Debug)
            {
                string text = string.Format("question \"{0}\", user replied \"{1}\"", sTextEx, (result == DialogResult.Yes) ? "yes" : "no");
                m_Task.OutputText(WrapperOutputType.Debug, text);
            }

            Done();
        }
    }
}
