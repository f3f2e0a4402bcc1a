using System;
using System.IO;
using System.Windows.Forms;
using AdminAPI;
using CommonUtils;
using Wrapper;
using Xunit;

namespace Netstar.Tests.Shell
{
	/// <summary>
	/// A page for the tests: it records the parameter the shell hands it.
	/// </summary>
	public class ShellTestPage : DbBasicView
	{
	}

	/// <summary>
	/// The administrator's shell: the page tree, page creation, settings and language. Main and
	/// National are static, so these tests share one collection with the localisation tests.
	/// </summary>
	[Collection("National")]
	public class ShellTests
	{
		static ShellTests()
		{
			AdminAPI.AppConsts.IniDir = "NetstarShellTests";
			AdminAPI.AppConsts.IniName = "Admin.xml";
			AdminAPI.AppConsts.LangName = Path.Combine(Path.GetDirectoryName(typeof(ShellTests).Assembly.Location), "VeldeNorIni.txt");
		}

		public ShellTests()
		{
			// The localisation tests load their own file; these read the program's.
			National.LoadLanguages(AdminAPI.AppConsts.LangName);
			National.SwitchLanguage("En");
		}

		static AdminTreeDef[] Tree()
		{
			return new AdminTreeDef[] {
				new AdminTreeDef(0, "TREE_PORTS"),
				new AdminTreeDef(1, "TREE_SIP", typeof(ShellTestPage), "SIP"),
				new AdminTreeDef(1, "TREE_LICENCE", typeof(ShellTestPage), AdminMode.Connected),
				new AdminTreeDef(1, "TREE_NET_SERVICES"),
				new AdminTreeDef(2, "TREE_NET_SVC_NTP", typeof(ShellTestPage)),
			};
		}

		static TreeView FindTree(Control c)
		{
			if (c is TreeView)
				return (TreeView)c;
			foreach (Control child in c.Controls)
			{
				TreeView t = FindTree(child);
				if (t != null)
					return t;
			}
			return null;
		}

		[Fact]
		public void TreeFollowsLevelsAndEnablesEntriesByMode()
		{
			mainForm m = new mainForm();
			m.SetBasicTree(Tree());
			m.SetMode(DbMode.Offline);
			TreeView tree = FindTree(m);

			Assert.Single(tree.Nodes);
			TreeNode ports = tree.Nodes[0];
			Assert.Equal(National.GetText("TREE_PORTS"), ports.Text);
			Assert.Equal(3, ports.Nodes.Count);
			Assert.Single(ports.Nodes[2].Nodes);

			// The licence entry needs a connection: offline it cannot be chosen.
			tree.SelectedNode = ports.Nodes[1];
			Assert.NotSame(ports.Nodes[1], tree.SelectedNode);
			Assert.Null(m.ActView);
		}

		[Fact]
		public void ChosenEntryCreatesItsPageWithItsParameter()
		{
			mainForm m = new mainForm();
			m.SetBasicTree(Tree());
			m.SetMode(DbMode.Offline);
			TreeView tree = FindTree(m);

			tree.SelectedNode = tree.Nodes[0].Nodes[0];

			Assert.IsType<ShellTestPage>(m.ActView);
			Assert.Equal("SIP", m.ActView.m_Parameter);
			Assert.Equal("TREE_SIP", Main.m_UserPref.m_StartView);
		}

		[Fact]
		public void SettingsSavedAreReadBackFromAdminXml()
		{
			AdvancedSettings page = new AdvancedSettings();
			Main.m_UserPref.m_GetDestBeforeDelete = true;
			page.Init();
			((CheckBox)page.Controls[0]).Checked = false;
			page.SaveSettings();
			Main.SaveSettings();

			Main.m_UserPref = null;
			Main.LoadSettings();

			Assert.False(Main.m_UserPref.m_GetDestBeforeDelete);
		}

		[Fact]
		public void LanguageSwitchRetextsTreeAndIsKept()
		{
			mainForm m = new mainForm();
			m.SetBasicTree(Tree());
			TreeView tree = FindTree(m);
			try
			{
				National.SwitchLanguage("Cz");
				Assert.Equal("Porty", tree.Nodes[0].Text);
				Assert.Equal("Cz", Main.m_UserPref.m_Language);
			}
			finally
			{
				National.SwitchLanguage("En");
			}
			Assert.Equal("Ports", tree.Nodes[0].Text);
		}
	}
}
