/*
 * Shows a small fixed-size dialog with the program's name and a version line. The version label
 * starts empty and is filled from WrapperExternal.GetVersion when the form is first shown; OK,
 * Enter and Esc all close the dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Wrapper;

namespace TraceViewAPI
{
	/// <summary>
	/// The program's name and the version of the client library.
	/// </summary>
	public class About : Form
	{
		private Label m_Name;
		private Label m_Version;
		private Button m_Ok;

		public About()
		{
			m_Name = new Label { Text = "Netstar trace view", AutoSize = true, Location = new Point(20, 20) };
			m_Name.Font = new Font(Font.FontFamily, 12, FontStyle.Bold);
			m_Version = new Label { AutoSize = true, Location = new Point(20, 55), Name = "Version" };
			m_Ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(195, 90) };
			Controls.AddRange(new Control[] { m_Name, m_Version, m_Ok });
			AcceptButton = m_Ok;
			CancelButton = m_Ok;
			Text = "About";
			ClientSize = new Size(290, 125);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			// Shown fires once, on first display, so the version call is made then rather than
			// while the form is being built.
			Shown += About_Shown;
		}

		private void About_Shown(object sender, EventArgs e)
		{
			m_Version.Text = String.Format("Version {0}", WrapperExternal.GetVersion());
		}
	}
}
