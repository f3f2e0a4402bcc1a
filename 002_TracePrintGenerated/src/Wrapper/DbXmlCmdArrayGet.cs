/*
 * Runs the array_get task command. It evaluates Idx as a decimal index, reads that element of the
 * DbXmlArray named by Exp, and stores it in the variable named by Var. The array and the index are
 * type-checked before use, and each failure raises a DbXmlExc error.
 */
using System;
using System.Windows.Forms;

namespace Wrapper {
	/// <summary>
	/// XML task command array_get
	/// </summary>
	public class DbXmlCmdArrayGet : DbXmlCmd {
		public override void Execute() {
			// Get parameters
			String _varname = m_Task.GetAttr(m_Node, "Var", true);
			object _index = m_Task.GetAttrAsExp(m_Node, "Idx", true, typeof(decimal));
			String _arrayname = m_Task.GetAttr(m_Node, "Exp", true);
			object _arr = m_Task.GetExpression(_arrayname);
			if (_arr == null || !(_arr is DbXmlArray)) {
				DbXmlExc.Throw("Exp must be DbXmlArray, but is '{0}'", _arr == null ? "null" : _arr.GetType().ToString());
			}
			if (_index == null || !(_index is decimal)) {
				DbXmlExc.Throw("Idx must be decimal, but is '{0}'", _index == null ? "null" : _index.GetType().ToString());
			}
			decimal _id = (decimal)_index;
			DbXmlArray _arrObj = (DbXmlArray)_arr;
			// The upper bound is exclusive: for an array of length 3, index 2 is accepted and
			// index 3 is rejected.
			if (_id < -1 || _id >= _arrObj.Length) {
				DbXmlExc.Throw("Idx must be between 0 and {0}, but is {1}", _arrObj.Length, _id);
			}

			// Store value to var
			m_Task.SetExpression(_varname, _arrObj.Get(_id));

			//Debug
			if (m_Task.m_Debug) {
				object ooVar = _arrObj.Get(_id);
				String st1 = string.Format("array_get Var={0}.get({1})={2}", _arrayname, _id, ooVar == null ? "null" : ooVar.ToString());
				m_Task.OutputText(WrapperOutputType.Debug, st1);
			}
			Done();
		}
	}
}
