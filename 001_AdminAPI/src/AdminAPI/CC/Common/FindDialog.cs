using System.Windows.Forms;
using CommonUtils;
using Wrapper;

namespace AdminAPI.CC.Common
{
	/// <summary>
	/// Asks for the text to find (textBox1) and how to compare it: case sensitive, whole word,
	/// national characters kept. FindString reads the three choices when OK closes the dialog.
	/// </summary>
	public class FindDialog : DbStdName
	{
		public bool m_CaseSensitive, m_WholeWord, m_LocalChars;
		private CheckBox checkCase, checkWhole, checkLocal;

		public FindDialog()
		{
			checkCase = AddCheck("COMMON_FIND_CASE");
			checkWhole = AddCheck("COMMON_FIND_WHOLE_WORD");
			checkLocal = AddCheck("COMMON_FIND_LOCAL_CHARS");
			ClientSize = new System.Drawing.Size(360, 150);
		}

		private CheckBox AddCheck(string tag)
		{
			CheckBox check = new CheckBox();
			check.Text = National.GetText(tag);
			check.Dock = DockStyle.Top;
			Controls.Add(check);
			check.BringToFront();
			return check;
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			m_CaseSensitive = checkCase.Checked;
			m_WholeWord = checkWhole.Checked;
			m_LocalChars = checkLocal.Checked;
			base.OnFormClosing(e);
		}
	}
}
