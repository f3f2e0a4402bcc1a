using System;
using System.Data;
using System.IO;
using System.Reflection;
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
	/// Main reads its settings once per process: here from a folder of the tests, with the
	/// program's language file.
	/// </summary>
	static class ShellSetup
	{
		static ShellSetup()
		{
			AdminAPI.AppConsts.IniDir = Path.Combine(Path.GetTempPath(), "NetstarShellTests");
			AdminAPI.AppConsts.IniName = "Admin.xml";
			AdminAPI.AppConsts.LangName = Path.Combine(Path.GetDirectoryName(typeof(ShellSetup).Assembly.Location), "VeldeNorIni.txt");
			AdminAPI.AppConsts.HixName = Path.Combine(Path.GetDirectoryName(typeof(ShellSetup).Assembly.Location), "VeldeNorHix.xml");
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Main).TypeHandle);
		}

		internal static void Init()
		{
		}

		internal static T Find<T>(Control c, Predicate<T> match) where T : Control
		{
			if (c is T && match((T)c))
				return (T)c;
			foreach (Control child in c.Controls)
			{
				T found = Find(child, match);
				if (found != null)
					return found;
			}
			return null;
		}
	}

	/// <summary>
	/// The administrator's shell: the page tree, page creation, settings, language and closing.
	/// Main starts the wrapper, whose stand-in reads its scheme once per process: these tests share
	/// the database tests' exchange folder.
	/// </summary>
	[Collection("Db")]
	public class ShellTests
	{
		Netstar.Tests.Db.OfflineDbFixture m_Fx;

		public ShellTests(Netstar.Tests.Db.OfflineDbFixture fx)
		{
			m_Fx = fx;
			ShellSetup.Init();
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
			return ShellSetup.Find<TreeView>(c, delegate(TreeView t) { return true; });
		}

		/// <summary>
		/// The shell in a shown window, as the program docks it (the tree selects only then).
		/// </summary>
		static mainForm Shown(DbMode mode)
		{
			Form host = new Form();
			mainForm m = new mainForm();
			m.Dock = DockStyle.Fill;
			m.Parent = host;
			m.SetBasicTree(Tree());
			Main.m_UserPref.m_StartView = null;
			m.SetMode(mode);
			host.Show();
			return m;
		}

		[Fact]
		public void TreeFollowsLevelsAndEnablesEntriesByMode()
		{
			mainForm m = Shown(DbMode.Offline);
			TreeView tree = FindTree(m);

			Assert.Single(tree.Nodes);
			TreeNode ports = tree.Nodes[0];
			Assert.Equal(National.GetText("TREE_PORTS"), ports.Text);
			Assert.Equal(3, ports.Nodes.Count);
			Assert.Single(ports.Nodes[2].Nodes);

			// The licence entry needs a connection: offline it cannot be chosen, online it can.
			tree.SelectedNode = ports.Nodes[1];
			Assert.NotSame(ports.Nodes[1], tree.SelectedNode);
			Assert.Null(m.ActView);
			m.SetMode(DbMode.Online);
			tree.SelectedNode = ports.Nodes[1];
			Assert.IsType<ShellTestPage>(m.ActView);
		}

		[Fact]
		public void ChosenEntryCreatesItsPageWithItsParameter()
		{
			mainForm m = Shown(DbMode.Offline);
			TreeView tree = FindTree(m);

			tree.SelectedNode = tree.Nodes[0].Nodes[0];

			Assert.IsType<ShellTestPage>(m.ActView);
			Assert.Equal("SIP", m.ActView.m_Parameter);
			Assert.Equal("TREE_SIP", Main.m_UserPref.m_StartView);
		}

		[Fact]
		public void NewLoginShowsTheRememberedPage()
		{
			mainForm m = Shown(DbMode.Offline);
			FindTree(m).SelectedNode = FindTree(m).Nodes[0].Nodes[0];
			m.SetMode(DbMode.Login);
			Assert.Null(m.ActView);

			m.SetMode(DbMode.Offline);
			Assert.IsType<ShellTestPage>(m.ActView);
		}

		/// <summary>
		/// The argument of the help viewer (hh.exe) that this process started, which is closed.
		/// </summary>
		static string HelpShown()
		{
			string self = System.Diagnostics.Process.GetCurrentProcess().Id.ToString();
			for (int i = 0; i < 250; i++)
			{
				foreach (string proc in Directory.GetDirectories("/proc"))
				{
					try
					{
						string[] cmd = File.ReadAllText(proc + "/cmdline").Split('\0');
						int at = Array.IndexOf(cmd, "hh.exe");
						if (at < 0 || File.ReadAllText(proc + "/stat").Split(' ')[3] != self)
							continue;
						System.Diagnostics.Process.GetProcessById(int.Parse(Path.GetFileName(proc))).Kill();
						return cmd[at + 1];
					}
					catch (IOException)
					{
					}
				}
				System.Threading.Thread.Sleep(20);
			}
			return null;
		}

		/// <summary>
		/// Help for this page (F1) shows the page's topic of the help file of the language, from the
		/// program's help index, in the help viewer beside the program.
		/// </summary>
		[Fact]
		public void HelpShowsTheTopicOfThePage()
		{
			string cwd = Environment.CurrentDirectory;
			Environment.CurrentDirectory = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../bin"));
			string help = "VeldeNorHelp" + Main.m_UserPref.m_Language + ".chm::/";
			try
			{
				Main.m_HelpPref.HelpHandler(new AdminAPI.PS.SIM.SimMngMain(), EventArgs.Empty);
				Assert.Equal(help + "SimMngMain.htm", HelpShown());
				Main.m_HelpPref.HelpHandler(new AdminAPI.Misc.TimeConditions.TcMain(), EventArgs.Empty);
				Assert.Equal(help + "TcMain.htm", HelpShown());
			}
			finally
			{
				Environment.CurrentDirectory = cwd;
			}
		}

		/// <summary>
		/// OK in the program's settings dialog writes Admin.xml; a new start reads it back.
		/// </summary>
		[Fact]
		public void SettingsSavedInTheDialogAreReadBackFromAdminXml()
		{
			new mainForm();
			Main.m_UserPref.m_GetDestBeforeDelete = true;
			using (VeldeNor.mainSettings dlg = new VeldeNor.mainSettings())
			{
				dlg.Show();
				Application.DoEvents();
				CheckBox box = ShellSetup.Find<CheckBox>(dlg, delegate(CheckBox c) { return (string)c.Tag == "SETTINGS_ADVANCED_GET_DESTS"; });
				Assert.True(box.Checked);
				box.Checked = false;
				ShellSetup.Find<Button>(dlg, delegate(Button b) { return (string)b.Tag == "COMMON_OK"; }).PerformClick();
			}

			Main.m_UserPref = null;
			Main.LoadSettings();

			Assert.False(Main.m_UserPref.m_GetDestBeforeDelete);
		}

		/// <summary>
		/// The file dialog's column widths are written as the program's close writes its custom
		/// settings, and read back at the next start.
		/// </summary>
		[Fact]
		public void CustomSettingsSavedOnExitAreReadBack()
		{
			string file = Path.Combine(m_Fx.m_Dir, "CustomConfigs.xml");
			ZenlavikFileDialog.ListViewColumnWidths widths = new ZenlavikFileDialog.ListViewColumnWidths();
			widths.m_Columns.Add(120);
			Main.SaveCustomConfigsSettings(new System.Collections.Generic.List<DbCustomItem> { widths }, file);

			DbSerializableCustomItems read = null;
			Main.LoadCustomConfigsSettings(ref read, file);
			Assert.Equal(120, ((ZenlavikFileDialog.ListViewColumnWidths)read.m_DbCustomItems[0]).m_Columns[0]);
		}

		[Fact]
		public void LanguageMenuRetextsTreeAndMenuAndIsKept()
		{
			mainForm m = new mainForm();
			m.SetBasicTree(Tree());
			TreeView tree = FindTree(m);
			MenuStrip menu = ShellSetup.Find<MenuStrip>(m, delegate(MenuStrip s) { return true; });
			ToolStripMenuItem tools = (ToolStripMenuItem)menu.Items[2];
			ToolStripMenuItem languages = (ToolStripMenuItem)tools.DropDownItems[1];
			try
			{
				languages.DropDownItems[1].PerformClick();
				Assert.Equal("Porty", tree.Nodes[0].Text);
				Assert.Equal(National.GetText("MAIN_MENU_TOOLS"), tools.Text);
				Assert.Equal("Cz", Main.m_UserPref.m_Language);
			}
			finally
			{
				National.SwitchLanguage("En");
			}
			Assert.Equal("Ports", tree.Nodes[0].Text);
		}

		static void SetWrapper(string field, object value)
		{
			typeof(WrapperMain).GetField(field, BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, value);
		}

		[Fact]
		public void CloseIsRefusedWhileChangesAreUnsaved()
		{
			VeldeNor.mainForm f = new VeldeNor.mainForm();
			Assert.StartsWith("Netstar Administrator ", f.Text);
			// The program starts into its exchange list once the wrapper reports it is ready.
			f.Show();
			System.Threading.Thread.Sleep(50);
			Application.DoEvents();
			Pbx pbx = new Pbx();
			pbx.m_Storage = Path.Combine(m_Fx.m_Dir, "close_" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(pbx.m_Storage);
			SetWrapper("m_ActPbx", pbx);
			SetWrapper("m_ActCon", new PbxConnection());
			SetWrapper("m_ActOnline", false);
			DbMain.Start();
			DbBasicView view = new DbBasicView();
			view.m_Accessor.Begin();
			view.m_Accessor.Insert("CCT_GROUPS", "", new DbColFill("Name", "Sales"));
			view.m_Accessor.End();
						bool closed = false;
			f.FormClosed += delegate { closed = true; };

			// The save question is answered with Cancel.
			bool asked = false;
			Timer answer = new Timer();
			answer.Interval = 50;
			answer.Tick += delegate {
				foreach (Form open in Application.OpenForms)
					asked |= open is DbSaveChanges;
				if (asked)
					Application.OpenForms[Application.OpenForms.Count - 1].DialogResult = DialogResult.Cancel;
			};
			answer.Start();
			try
			{
				f.Close();
			}
			finally
			{
				answer.Stop();
				f.Hide();
				DbMain.Stop();
			}

			Assert.True(asked);
			Assert.False(closed);
			Assert.False(f.IsDisposed);
		}
	}
}
