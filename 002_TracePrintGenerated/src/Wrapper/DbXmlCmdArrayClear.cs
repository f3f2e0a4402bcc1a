/*
 * Runs the array_clear task command. It empties the DbXmlArray held in the variable named by Var,
 * raising a DbXmlExc error if the variable is null or of another type, and logs the call in debug
 * mode.
 */
using System;
using System.Windows.Forms;

namespace Wrapper {
	/// <summary>
	/// XML task command array_clear
	/// </summary>
	public class DbXmlCmdArrayClear : DbXmlCmd {
		public override void Execute() {
			String _varname = m_Task.GetAttr(m_Node, "Var", true);
			object osVariable = m_Task.GetExpression(_varname);
			if (osVariable == null || !(osVariable is DbXmlArray)) {
				DbXmlExc.Throw("Var must be DbXmlArray, but is '{0}'", osVariable == null ? "null" : osVariable.GetType().ToString());
			}
			((DbXmlArray)osVariable).Clear();

			//Debug
			if (m_Task.m_Debug) {
				String st1 = string.Format("array_clear {0}.clear()", _varname);
				m_Task.OutputText(WrapperOutputType.Debug, st1);
			}
			Done();
		}
	}
}
