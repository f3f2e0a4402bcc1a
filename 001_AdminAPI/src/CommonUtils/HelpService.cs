/*
 * Opens compiled HTML help pages by starting hh.exe. ActHelp finds a matching HelpConfig by window
 * name, stores the help file path in the shared static field, and opens that config's topic.
 * ShowHelp(string) opens a file relative to the entry assembly's folder. Any failure to start the
 * process is ignored.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics; 
using System.Xml.Serialization;
using System.IO;
using System.Reflection;
using System.Xml;

namespace CommonUtils
{
	[Serializable]
	public class HelpConfig
	{
		[XmlAttribute]
		public string m_Name;
		[XmlAttribute]
		public string m_Topic;
		[XmlAttribute]
		public string m_BookMark;
		[XmlAttribute]
		public string m_Caption;
		public HelpConfig()
		{
		}
	}

	public static class HelpService
	{
		public static string m_HelpFileName;
		
		private static void ShowHelp( HelpConfig config )
		{
			if (!File.Exists(m_HelpFileName))
			{
				return;
			}
			try
			{
				Process process = new Process();
				process.StartInfo.FileName = "hh.exe";
				process.StartInfo.Arguments = m_HelpFileName + "::/" + config.m_Topic + config.m_BookMark;
				process.Start();
			}
			catch
			{
			}
		}

		public static void ActHelp(List<HelpConfig> help_configs, string name, string help_file)
		{
			// search for active window name
			foreach (HelpConfig help_config in help_configs)
			{
				string[] Namesplited = name.Split('.');
				// The match is case-insensitive on the last dot-separated part of the name. For
				// example, "App.Forms.MainForm" matches a config named "MainFormHelp". Only the
				// first matching config is opened.
				if (help_config.m_Name.ToLower().IndexOf(Namesplited[Namesplited.Length-1].ToLower())>-1)
				{
					m_HelpFileName = help_file;
					ShowHelp(help_config);
					break;
				}
			}
		}

		public static void ShowHelp(string help)
		{
			try
			{
				Process process = new Process();
				process.StartInfo.FileName = "hh.exe";
				string Path;
				Assembly ass = Assembly.GetEntryAssembly();
				// The path comes from the entry assembly's location, so this relies on a managed
				// entry assembly being present.
				Path = System.IO.Path.GetDirectoryName(ass.Location);
				process.StartInfo.Arguments = Path + @"\" + @help;
				process.Start();
			}
			catch
			{
			}
		}
	}
}
