/*
 * Runs the array_add task command. It evaluates the Exp attribute and appends the result to the
 * DbXmlArray held in the variable named by Var, raising a DbXmlExc error for any other variable
 * value. In debug mode it logs the expression text and the new length.
 */
using System;
using System.Windows.Forms;

namespace Wrapper {
	/// <summary>
	/// XML task command array_add
	/// </summary>
	public class DbXmlCmdArrayAdd : DbXmlCmd {
		public override void Execute() {
			String _varname = m_Task.GetAttr(m_Node, "Var", true);
			String _index = m_Task.GetAttr(m_Node, "Exp", true);

			object _value = m_Task.GetExpression(_index);

			object osVariable = m_Task.GetExpression(_varname);
			if (osVariable is DbXmlArray) {
				(osVariable as DbXmlArray).Add(_value);
			} else {
				DbXmlExc.Throw("Var must be DbXmlArray, but is '{0}'", osVariable == null ? "null" : osVariable.GetType().ToString());
			}


			//Debug
			if (m_Task.m_Debug) {
				String st1 = string.Format("array_add {0}.Add({1}), {0}.NewLength={2}", _varname, _index, (osVariable as DbXmlArray).Length);
				m_Task.OutputText(WrapperOutputType.Debug, st1);
			}
			Done();
		}
	}
}
