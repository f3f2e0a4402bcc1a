/*
 * Implements the script commands that DbXmlTask runs. Each command reads attributes of its
 * DbXmlNode through the task, evaluates them as expressions, writes results back through
 * SetExpression or SetVar, and reports completion through Done. The flow commands (if, while,
 * foreach and switch) hand child nodes to the task's ProcessCode, and the loops ask the task to
 * return one node so the loop command runs again after its body. Debug output is written only
 * while the task's m_Debug flag is set, and type mismatches are raised through DbXmlExc.Throw with
 * the task attached.
 */
using System;
using System.Windows.Forms;

namespace Wrapper
{
	////////////////////////////////////////////////////////////////////////////
	// DbXmlCmd

	public abstract class DbXmlCmd
	{
		protected DbXmlTask m_Task;
		protected DbXmlNode m_Node;
		private bool m_InExecute;
		private bool m_Finished = false;
		private string m_Error = null;

		public abstract void Execute();

		public bool InExecute
		{
			set { m_InExecute = value; }
		}

		public bool Finished
		{
			get { return m_Finished; }
		}

		public string Error
		{
			get { return m_Error; }
			set { m_Error = value; }
		}

		public virtual int MaxDebugLevel
		{
			get { return 0; }
		}

		/// <summary>
		/// Init must run before Execute, because every command reads m_Task and m_Node.
		/// </summary>
		public virtual void Init(DbXmlTask task, DbXmlNode node)
		{
			m_Task = task;
			m_Node = node;
			m_InExecute = false;
		}

		/// <summary>
		/// While InExecute is true, Done only records Finished. Otherwise it passes Error to the
		/// task through CommandDone, and every Execute below ends by calling it.
		/// </summary>
		public void Done()
		{
			if (m_InExecute)
			{
				m_Finished = true;
				return;
			}

			m_Task.CommandDone(Error);
		}
	}

	////////////////////////////////////////////////////////////////////////////
	// DbXmlCmdOutput

	class DbXmlCmdOutput : DbXmlCmd
	{
		/// <summary>
		/// Outside debug mode this writes nothing. Otherwise it joins Text with the string form of
		/// Exp, and appends the runtime type name only when Type is exactly "true". For example,
		/// Text "n=" with Exp giving decimal 5 and Type "true" writes "n=5 Type=System.Decimal".
		/// </summary>
		public override void Execute()
		{
			if (m_Task.m_Debug == false)
			{
				Done();
				return;
			}

			string final_text;

			string text = m_Task.GetAttr(m_Node, "Text");
			string exp = m_Task.GetAttr(m_Node, "Exp");
			string type = m_Task.GetAttr(m_Node, "Type");
			final_text = "";
			if (text != null)
				final_text += text;
			if (exp != null)
			{
				object val = m_Task.GetExpression(exp);
				final_text += val.ToString();
				if ((type != null) && (type == "true"))
				{
					final_text += " Type=";
					final_text += val.GetType().ToString();
				}
			}
			m_Task.OutputText(WrapperOutputType.Debug, final_text);

			Done();
		}
	}

	////////////////////////////////////////////////////////////////////////////
	// DbXmlCmdSet

	class DbXmlCmdSet : DbXmlCmd
	{
		/// <summary>
		/// Both attributes are required: Exp is evaluated and its value is assigned to the Var
		/// target.
		/// </summary>
		public override void Execute()
		{
			object val;

			string var = m_Task.GetAttr(m_Node, "Var", true);
			string exp = m_Task.GetAttr(m_Node, "Exp", true);

			val = m_Task.GetExpression(exp);
			m_Task.SetExpression(var, val);

			if (m_Task.m_Debug)
			{
				string s = String.Format("{0}={1}", var, m_Task.FormatObject(val));
				m_Task.OutputText(WrapperOutputType.Debug, s);
			}

			Done();
		}
	}

	////////////////////////////////////////////////////////////////////////////
	// DbXmlCmdCmpBytes

	class DbXmlCmdCmpBytes : DbXmlCmd
	{
		/// <summary>
		/// Compares the last Length bytes of both arrays, walking backward from each end, so arrays
		/// of different sizes line up at their tails. For example, {1,2,3} and {9,2,3} with Length
		/// 2 compare 3 with 3 and then 2 with 2, and store true. Length 0 stores true.
		/// </summary>
		public override void Execute()
		{
			decimal length;
			byte[] array1, array2;
			int i;
			bool res;

			string res_var = m_Task.GetAttr(m_Node, "Var", true);

			array1 = (byte[])m_Task.GetAttrAsExp(m_Node, "Array1", true, typeof(byte[]));
			array2 = (byte[])m_Task.GetAttrAsExp(m_Node, "Array2", true, typeof(byte[]));
			length = (decimal)m_Task.GetAttrAsExp(m_Node, "Length", true, typeof(decimal));

			// Both length checks run before the loop, so indexing backward never passes the start
			// of either array.
			if (array1.Length < length)
				DbXmlExc.Throw(m_Task, "Byte array '{0}' is shorter than '{1}'",
					m_Task.GetAttr(m_Node, "Array1", true), length);

			if (array2.Length < length)
				DbXmlExc.Throw(m_Task, "Byte array '{0}' is shorter than '{1}'",
					m_Task.GetAttr(m_Node, "Array2", true), length);

			res = true;
			int index1 = array1.Length - 1;
			int index2 = array2.Length - 1;
			for (i = 0; i < length; i++)
			{
				if (array1[index1--] != array2[index2--])
				{
					res = false;
					break;
				}
			}

			m_Task.SetExpression(res_var, res);

			if (m_Task.m_Debug)
			{
				string s = String.Format("{0}={1}", res_var, m_Task.FormatObject(res));
				m_Task.OutputText(WrapperOutputType.Debug, s);
			}

			Done();
		}
	}

	////////////////////////////////////////////////////////////////////////////
	// DbXmlCmdInc

	class DbXmlCmdInc : DbXmlCmd
	{
		/// <summary>
		/// Step added to the variable: 1 here, and -1 when set by DbXmlCmdDec.
		/// </summary>
		protected decimal m_Inc;

		public DbXmlCmdInc()
		{
			m_Inc = 1;
		}

		/// <summary>
		/// Var must already hold a decimal; m_Inc is added to it and the result is written back.
		/// </summary>
		public override void Execute()
		{
			string attr_var = m_Task.GetAttr(m_Node, "Var", true);

			object var = m_Task.GetExpression(attr_var);
			if (!(var is decimal))
				DbXmlExc.Throw(m_Task, "'{0}' is not 'decimal', but '{1}'", attr_var, var.GetType());
			decimal res = (decimal)var + m_Inc;

			m_Task.SetExpression(attr_var, res);

			if (m_Task.m_Debug)
			{
				string s = String.Format("{0}={1}", attr_var, m_Task.FormatObject(res));
				m_Task.OutputText(WrapperOutputType.Debug, s);
			}

			Done();
		}
	}

	////////////////////////////////////////////////////////////////////////////
	// DbXmlCmdDec

	class DbXmlCmdDec : DbXmlCmdInc
	{
		public DbXmlCmdDec()
		{
			m_Inc = -1;
		}
	}

	////////////////////////////////////////////////////////////////////////////
	// DbXmlCmdAdd

	class DbXmlCmdAdd : DbXmlCmd
	{
		/// <summary>
		/// When true the command subtracts Exp from Var instead of adding it; only DbXmlCmdSub sets
		/// it.
		/// </summary>
		protected bool m_Sub;

		public override void Execute()
		{
			decimal val1;
			object val2;

			string attr_var1 = m_Task.GetAttr(m_Node, "Var", true);

			object var = m_Task.GetExpression(attr_var1);
			// Both the variable and Exp must be decimals before the arithmetic, so no numeric
			// conversion happens here.
			if (!(var is decimal))
				DbXmlExc.Throw(m_Task, "'{0}' is not 'decimal', but '{1}'", attr_var1, var.GetType());
			val2 = m_Task.GetExpression(m_Task.GetAttr(m_Node, "Exp", true));
			if (!(val2 is decimal))
				DbXmlExc.Throw(m_Task, "'{0}' is not 'decimal', but '{1}'", attr_var1, val2.GetType());

			val1 = (decimal)var;
			if (m_Sub)
				val1 -= (decimal)val2;
			else
				val1 += (decimal)val2;

			m_Task.SetExpression(attr_var1, val1);

			if (m_Task.m_Debug)
			{
				string s = String.Format("{0}={1}", attr_var1, m_Task.FormatObject(val1));
				m_Task.OutputText(WrapperOutputType.Debug, s);
			}

			Done();
		}
	}

	////////////////////////////////////////////////////////////////////////////
	// DbXmlCmdSub

	class DbXmlCmdSub : DbXmlCmdAdd
	{
		public DbXmlCmdSub()
		{
			m_Sub = true;
		}
	}

	////////////////////////////////////////////////////////////////////////////
	// DbXmlCmdNational

	class DbXmlCmdNational : DbXmlCmd
	{
		/// <summary>
		/// Exp must evaluate to a string key, and Var receives the text from
		/// CommonUtils.National.GetText. In debug mode a missing key is reported as a warning but
		/// is still looked up.
		/// </summary>
		public override void Execute()
		{
			object exp;

			string res_var_attr = m_Task.GetAttr(m_Node, "Var", true);
			string exp_attr = m_Task.GetAttr(m_Node, "Exp", true);

			exp = m_Task.GetExpression(exp_attr);
			if (!(exp is string))
				DbXmlExc.Throw(m_Task, "Exp is not 'string', but '{0}'", exp.GetType());

			if (m_Task.m_Debug && !CommonUtils.National.TextExists(exp.ToString()))
				m_Task.OutputText(WrapperOutputType.Warning, string.Format("National text '{0}' does not exist", exp.ToString()));
	
			m_Task.SetExpression(res_var_attr, CommonUtils.National.GetText(exp.ToString()));

			Done();
		}
	}

	////////////////////////////////////////////////////////////////////////////
	// DbXmlCmdIf

	class DbXmlCmdIf : DbXmlCmd
	{
		public override void Execute()
		{
			DbXmlNode else_node;
			object exp;

			string exp_attr = m_Task.GetAttr(m_Node, "Exp", true);

			exp = m_Task.GetExpression(exp_attr);
			if (!(exp is bool))
				DbXmlExc.Throw(m_Task, "'{0}' is not 'bool', but '{1}'", exp_attr, exp.GetType());

			// An else node directly after the if is consumed here, so the task does not later run
			// it as a command of its own. Any other next node is left in place.
			else_node = m_Task.GetNextNode();
			if ((else_node != null) && (else_node.m_Name == "else"))
				m_Task.SkipNextNode();
			else
				else_node = null;

			if (m_Task.m_Debug)
				m_Task.OutputText(WrapperOutputType.Debug, string.Format("Exp={0}", exp));

			// Only the chosen branch's children go to ProcessCode; a false condition with no else
			// runs nothing.
			if ((bool)exp)
				m_Task.ProcessCode(m_Node.m_Nodes);
			else if (else_node != null)
				m_Task.ProcessCode(else_node.m_Nodes);

			Done();
		}
	}

	////////////////////////////////////////////////////////////////////////////
	// DbXmlCmdWhile

	class DbXmlCmdWhile : DbXmlCmd
	{
		public override void Execute()
		{
			object exp;

			string exp_attr = m_Task.GetAttr(m_Node, "Exp", true);

			exp = m_Task.GetExpression(exp_attr);
			if (!(exp is bool))
				DbXmlExc.Throw(m_Task, "'{0}' is not 'bool', but '{1}'", exp_attr, exp.GetType());

			if (m_Task.m_Debug)
				m_Task.OutputText(WrapperOutputType.Debug, string.Format("Exp={0}", exp));

			// The condition is tested once per execution. Returning one node before queuing the
			// body is what lets this command run again and re-test Exp afterwards, and a false Exp
			// simply finishes.
			if ((bool)exp)
			{
				m_Task.ReturnOneNode();
				m_Task.ProcessCode(m_Node.m_Nodes);
			}

			Done();
		}
	}

	////////////////////////////////////////////////////////////////////////////
	// DbXmlCmdForEach

	class DbXmlCmdForEach : DbXmlCmd
	{
		/// <summary>
		/// Keeps the loop position in a hidden variable named "&amp;" plus Var, which is absent
		/// before the first pass. It becomes 0 on the first pass and grows by one each time the
		/// command runs again. For a two-item array the body runs at positions 0 and 1; at 2 both
		/// variables are removed and the loop ends. An empty array removes them at once and never
		/// runs the body.
		/// </summary>
		public override void Execute()
		{
			decimal? index;

			string var_attr = m_Task.GetAttr(m_Node, "Var", true);
			string var_index;
			string in_attr = m_Task.GetAttr(m_Node, "In", true);
			IDbXmlArray array;

			// Var must pass CheckSingleVar, since it and the derived position name are stored and
			// removed directly with SetVar and RemoveVar.
			if (!m_Task.CheckSingleVar(var_attr))
				DbXmlExc.Throw(m_Task, "Attr Var '{0} is not single variable", var_attr);

			array = m_Task.GetExpression(in_attr) as IDbXmlArray;
			if (array == null)
				DbXmlExc.Throw(m_Task, "Attr In '{0}' must be 'IDbXmlArray', but is '{1}'",
					in_attr, m_Task.GetExpression(in_attr).GetType());

			var_index = "&" + var_attr;
			index = m_Task.GetVar(var_index) as decimal?;

			if (index == null)
				index = 0;
			else
				index = index + 1;

			if (m_Task.m_Debug)
				m_Task.OutputText(WrapperOutputType.Debug, string.Format("Position={0}", index));

			m_Task.SetVar(var_index, index);

			if (index >= array.Length)
			{
				m_Task.RemoveVar(var_index);
				m_Task.RemoveVar(var_attr);
			}
			else
			{
				m_Task.SetVar(var_attr, array.Get(index.Value));
				m_Task.ReturnOneNode();
				m_Task.ProcessCode(m_Node.m_Nodes);
			}

			Done();
		}
	}

	////////////////////////////////////////////////////////////////////////////
	// DbXmlCmdSwitch

	class DbXmlCmdSwitch : DbXmlCmd
	{
		public override void Execute()
		{
			DbXmlNode sel_node;
			int i;

			string exp_attr = m_Task.GetAttr(m_Node, "Exp", true);

			object exp = m_Task.GetExpression(exp_attr);

			if (m_Task.m_Debug)
				m_Task.OutputText(WrapperOutputType.Debug, string.Format("Exp={0}", m_Task.FormatObject(exp)));

			// Children are checked in order, and the first equal case runs and stops the scan.
			// Every case value reached must have exactly the runtime type of Exp, even when it
			// would not match, so a decimal switch with a string case throws when that case is
			// reached.
			for (i = 0; i < m_Node.m_Nodes.Count; i++)
			{
				sel_node = m_Node.m_Nodes[i];
				if (sel_node.m_Name == "case")
				{
					object val = m_Task.GetExpression(m_Task.GetAttr(sel_node, "Val", true));
					if (exp.GetType() != val.GetType())
					{
						if (m_Task.m_Debug)
							m_Task.OutputNode(sel_node, 0);
						DbXmlExc.Throw(m_Task, "Different types in switch and case. '{0}' and '{1}'", exp, val);
					}
					if (exp.Equals(val))
					{
						if (m_Task.m_Debug)
							m_Task.OutputNode(sel_node, 0);
						m_Task.ProcessCode(sel_node.m_Nodes);
						break;
					}
				}
				else if (sel_node.m_Name == "default")
				{
					// A default runs whenever the scan reaches it, which happens only if no
					// earlier case matched, and it must be the last child.
					if (m_Task.m_Debug)
						m_Task.OutputNode(sel_node, 0);
					if (i != m_Node.m_Nodes.Count - 1)
						DbXmlExc.Throw(m_Task, "Default element must be the last one");
					m_Task.ProcessCode(sel_node.m_Nodes);
				}
				else
					DbXmlExc.Throw(m_Task, "Unknown element in switch command '{0}'", sel_node.m_Name);
			}

			Done();
		}
	}

	////////////////////////////////////////////////////////////////////////////
	// DbXmlCmdError

	class DbXmlCmdError : DbXmlCmd
	{
		public override void Execute()
		{
			// Raises Msg as an error unless Exp is given and evaluates to true. With Exp the
			// command acts as an assertion that fires when the condition is false.
			string message_attr = m_Task.GetAttr(m_Node, "Msg", true);
			object message = m_Task.GetExpression(message_attr);

			string cond_attr = m_Task.GetAttr(m_Node, "Exp", false);
			bool throw_exc = true;
			if (cond_attr != null)
			{
				object cond = m_Task.GetExpression(cond_attr);
				if (!(cond is bool))
					DbXmlExc.Throw(m_Task, "Exp must be bool, but is '{0}'", cond.GetType());
				if ((bool)cond == true) throw_exc = false;
			}

			if (throw_exc == true)
				DbXmlExc.Throw(m_Task, message.ToString());

			Done();
		}
	}

	////////////////////////////////////////////////////////////////////////////
	// DbXmlProgressInit

	class DbXmlProgressInit : DbXmlCmd
	{
		/// <summary>
		/// Max is required and is truncated to int for the progress bar. Auto defaults to false,
		/// and when true it sets the task's m_AutoProgress, which this command never clears.
		/// </summary>
		public override void Execute()
		{
			bool auto;

			decimal max = (decimal)m_Task.GetAttrAsExp(m_Node, "Max", true, typeof(decimal));
			auto = (bool)m_Task.GetAttrAsExpDefault(m_Node, "Auto", false, typeof(bool));

			WrapperMain.InitProgress((int)max);
			if (auto)
				m_Task.m_AutoProgress = true;

			if (m_Task.m_Debug)
			{
				string s = string.Format("progress_init Max={0} Auto={1}", max, auto);
				m_Task.OutputText(WrapperOutputType.Debug, s);
			}

			Done();
		}
	}

	////////////////////////////////////////////////////////////////////////////
	// DbXmlProgress

	class DbXmlProgress : DbXmlCmd
	{
		public override void Execute()
		{
			// Advances the progress bar by Add, which defaults to 1 and is truncated to int.
			decimal add = (decimal)m_Task.GetAttrAsExpDefault(m_Node, "Add", (decimal)1, typeof(decimal));

			WrapperMain.AddProgress((int)add);

			if (m_Task.m_Debug)
			{
				string s = string.Format("progress Add={0}", add);
				m_Task.OutputText(WrapperOutputType.Debug, s);
			}

			Done();
		}
	}

	////////////////////////////////////////////////////////////////////////////
	// DbXmlCmdGetMode

	class DbXmlCmdGetMode : DbXmlCmd
	{
		/// <summary>
		/// Stores the current WrapperMain.Mode in Var as an upper-case name; any mode not listed
		/// yields "__invalid".
		/// </summary>
		public override void Execute()
		{
			string res;

			string res_var = m_Task.GetAttr(m_Node, "Var", true);

			res = "__invalid";
			switch (WrapperMain.Mode)
			{
				case DbMode.Login:
					res = "LOGIN";
					break;

				case DbMode.Online:
					res = "ONLINE";
					break;

				case DbMode.Offline:
					res = "OFFLINE";
					break;

				case DbMode.OfflineConnected:
					res = "OFFLINE_CONNECTED";
					break;

				case DbMode.OfflineTrace:
					res = "OFFLINE_TRACE";
					break;

				default:
					res = "__invalid";
					break;
			}

			m_Task.SetExpression(res_var, res);

			if (m_Task.m_Debug)
			{
				string s = String.Format("getmode Var={0}", res);
				m_Task.OutputText(WrapperOutputType.Debug, s);
			}

			Done();
		}
	}
}
