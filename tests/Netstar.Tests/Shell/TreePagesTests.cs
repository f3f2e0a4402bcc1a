using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Netstar.Tests.Db;
using Wrapper;
using Xunit;

namespace Netstar.Tests.Shell
{
	/// <summary>
	/// The program's own window and page tree, offline on a database that DbMain creates from the
	/// stand-in's whole scheme: every entry that offline work offers opens its page.
	/// </summary>
	[Collection("Db")]
	public class TreePagesTests : IDisposable
	{
		readonly OfflineDbFixture m_Fx;
		readonly string m_Dir;

		public TreePagesTests(OfflineDbFixture fx)
		{
			m_Fx = fx;
			ShellSetup.Init();
			// the wrapper that Main starts answers its start at its first ticks (login mode: the
			// database stops); that is over before the test's database starts
			for (int i = 0; i < 20; i++)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(10);
			}
			m_Dir = Path.Combine(Path.GetTempPath(), "nstree" + Guid.NewGuid().ToString("N"));
			string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
			Directory.CreateDirectory(Path.Combine(m_Dir, "scheme"));
			Directory.CreateDirectory(Path.Combine(m_Dir, "db"));
			foreach (string f in Directory.GetFiles(Path.Combine(root, "stubs/scheme"), "*.txt"))
				File.Copy(f, Path.Combine(m_Dir, "scheme", Path.GetFileName(f)));
			Environment.SetEnvironmentVariable("NETSTAR_EXCHANGE", m_Dir);
			WrapperExternal.Init();
			SetWrapperMain("m_ActPbx", new Pbx { m_Name = "Tree", m_Storage = Path.Combine(m_Dir, "db") });
			SetWrapperMain("m_ActCon", new PbxConnection { m_Name = "offline" });
			SetWrapperMain("m_ActOnline", false);
			DbMain.Start();
		}

		public void Dispose()
		{
			DbMain.Stop();
			Environment.SetEnvironmentVariable("NETSTAR_EXCHANGE", Path.Combine(m_Fx.m_Dir, "exchange"));
			WrapperExternal.Init();
			Directory.Delete(m_Dir, true);
		}

		static void SetWrapperMain(string field, object value)
		{
			typeof(WrapperMain).GetField(field, BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, value);
		}

		[Fact]
		public void EveryOfflineEntryOpensItsPage()
		{
			VeldeNor.mainForm form = new VeldeNor.mainForm();
			// the localisation page opens the setup wizard over a database without global data
			Timer closer = new Timer { Interval = 200 };
			closer.Tick += delegate
			{
				foreach (Form f in Application.OpenForms)
					if (f.GetType().Name == "TWizard")
					{
						f.Close();
						break;
					}
			};
			closer.Start();
			try
			{
				AdminAPI.mainForm m = ShellSetup.Find<AdminAPI.mainForm>(form, delegate(AdminAPI.mainForm f) { return true; });
				form.Show();
				Application.DoEvents();
				m.SetMode(DbMode.Offline);
				TreeView tree = ShellSetup.Find<TreeView>(m, delegate(TreeView t) { return t.Nodes.Count > 0 && t.Nodes[0].Tag is AdminAPI.AdminTreeDef; });
				string errs = "";
				int opened = 0;
				foreach (AdminAPI.AdminTreeDef def in form.NsWins)
				{
					if (def.m_Type == null || (def.m_Mode & AdminAPI.AdminMode.Offline) == 0)
						continue;
					TreeNode node = FindNode(tree.Nodes, def);
					try
					{
						tree.SelectedNode = node;
						Application.DoEvents();
						if (m.ActView == null || m.ActView.GetType() != def.m_Type)
							errs += def.m_Text + ": no page\n";
						else
							opened++;
					}
					catch (Exception e)
					{
						errs += def.m_Text + ": " + e + "\n";
					}
				}
				Assert.Equal("", errs);
				Assert.True(opened > 40, opened + " pages");
			}
			finally
			{
				closer.Dispose();
				form.Dispose();
			}
		}

		static TreeNode FindNode(TreeNodeCollection nodes, AdminAPI.AdminTreeDef def)
		{
			foreach (TreeNode n in nodes)
			{
				if (n.Tag == def)
					return n;
				TreeNode found = FindNode(n.Nodes, def);
				if (found != null)
					return found;
			}
			return null;
		}
	}
}
