// Stand-in for hh.exe, the HTML Help viewer of Windows, which the administrator's help
// (CommonUtils.HelpService) starts with "<help file>::/<topic>". Built as hh.exe beside the
// programs, where Mono finds it and runs it in its place. It shows the help file and the topic
// it was asked for.
using System;
using System.Windows.Forms;

namespace HtmlHelp
{
	static class Program
	{
		[STAThread]
		static void Main(string[] args)
		{
			string arg = string.Join(" ", args);
			int i = arg.IndexOf("::/");
			string file = i < 0 ? arg : arg.Substring(0, i);
			Form form = new Form();
			form.Text = "Help - " + file;
			Label label = new Label();
			label.Dock = DockStyle.Fill;
			label.Text = "File: " + file + Environment.NewLine + "Topic: " + (i < 0 ? "" : arg.Substring(i + 3));
			form.Controls.Add(label);
			Application.Run(form);
		}
	}
}
