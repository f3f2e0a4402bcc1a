using System.Windows.Forms;
using AdminAPI.CC.Add;

namespace AdminAPI.PS.DSS1
{
	/// <summary>
	/// Name and MSN of a DSS1 terminal; OK needs a name and an MSN of digits.
	/// </summary>
	public class DSS1TerminalsInput : AddDialogBase
	{
		public TextBox tbName;
		public CommonUtils.RegexpTextBox tbMsn;

		public DSS1TerminalsInput()
			: base("DSS1_CONFIG_TERMINAL_ADD_CAPTION", "COMMON_NAME")
		{
			tbName = textBox1;
			tbMsn = new CommonUtils.RegexpTextBox();
			tbMsn.Regexp = "^[0-9]+$";
			AddRow("DSS1_CONFIG_MSN", tbMsn);
		}

		protected override bool CheckInput()
		{
			return base.CheckInput() && tbMsn.IsValid();
		}
	}
}
