using System;
using System.Windows.Forms;

namespace Wrapper {
	/// <summary>
	/// XML task command array_new (see: tasks.array_new.html) 
	/// </summary>
	public class DbXmlCmdArrayNew : DbXmlCmd {
		/// <summary>
		/// Stores a new empty DbXmlArray in the variable named by Var.
		/// </summary>
		public override void Execute() {
			String _varname = m_Task.GetAttr(m_Node, "Var", true);

			// Set variable
			m_Task.SetExpression(_varname, new DbXmlArray());

			//Debug
			if (m_Task.m_Debug) {
				String st1 = string.Format("array_new Var=new DbXmlArray()");
				m_Task.OutputText(WrapperOutputType.Debug, st1);
			}
			Done();
		}
	}
}
