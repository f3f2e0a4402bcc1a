/*
 * Runs the array_addrange task command. It appends each element of the IDbXmlArray from the Exp
 * attribute, in index order, to the DbXmlArray in Var. Both values are checked first, and a
 * DbXmlExc error is raised if either has the wrong type.
 */
using System;
using System.Windows.Forms;

namespace Wrapper {
	/// <summary>
	/// XML task command array_addrange
	/// </summary>
	public class DbXmlCmdArrayAddRange : DbXmlCmd {
		public override void Execute() {
			String _varname = m_Task.GetAttr(m_Node, "Var", true);
			String _index = m_Task.GetAttr(m_Node, "Exp", true);

			object _sourceArray = m_Task.GetExpression(_index);

			object _destArrayObj = m_Task.GetExpression(_varname);
			if (_destArrayObj == null || !(_destArrayObj is DbXmlArray)) {
				DbXmlExc.Throw("Var must be DbXmlArray, but is '{0}'", _destArrayObj == null ? "null" : _destArrayObj.GetType().ToString());
			}
			if (_sourceArray == null || !(_sourceArray is IDbXmlArray)) {
				DbXmlExc.Throw("Exp must be IDbXmlArray, but is '{0}'", _sourceArray == null ? "null" : _sourceArray.GetType().ToString());
			}
			IDbXmlArray _src = _sourceArray as IDbXmlArray;
			DbXmlArray _dest = _destArrayObj as DbXmlArray;
			// The source length is read once before the loop, so elements appended during the loop
			// are not read again.
			var _srcLength = _src.Length;
			for (decimal i = 0; i < _srcLength; i++) {
				_dest.Add(_src.Get(i));
			}

			//Debug
			if (m_Task.m_Debug) {
				String st1 = string.Format("array_addrange {0}.AddRange({1}, {0}.NewLength={2}, {1}.Length={3})",
					_varname, _index, _dest.Length, _src.Length);
				m_Task.OutputText(WrapperOutputType.Debug, st1);
			}
			Done();
		}
	}
}
