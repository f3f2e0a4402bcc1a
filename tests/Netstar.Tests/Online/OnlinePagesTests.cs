using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AdminAPI.CC.Add;
using AdminAPI.CC.Ports;
using AdminAPI.CC.Routers;
using AdminAPI.CC.Routers.RouterSettings;
using AdminAPI.CC.Summary;
using AdminAPI.Misc.TimeConditions;
using AdminAPI.Net;
using Netstar.Tests.Shell;
using Wrapper;
using Xunit;

namespace Netstar.Tests.Online
{
	/// <summary>
	/// A stand-in exchange folder with the whole shipped scheme and accounts, named to the client
	/// library; the program's texts.
	/// </summary>
	public class OnlineFixture : IDisposable
	{
		public string m_Dir;

		public OnlineFixture()
		{
			ShellSetup.Init();
			// the pages' own settings as the program keeps them (a test of another part clears them)
			DbBasicView.SetViewConfigs(AdminAPI.Main.m_ViewsPref.m_Configs);
			if (WrapperMain.MainForm == null)
				WrapperMain.MainForm = new Form();
			string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
			m_Dir = Path.Combine(Path.GetTempPath(), "nsonline" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Path.Combine(m_Dir, "scheme"));
			Directory.CreateDirectory(Path.Combine(m_Dir, "pbx"));
			File.Copy(Path.Combine(root, "stubs/wrapper/exchange.ini"), Path.Combine(m_Dir, "exchange.ini"));
			foreach (string f in Directory.GetFiles(Path.Combine(root, "stubs/scheme"), "*.txt"))
				File.Copy(f, Path.Combine(m_Dir, "scheme", Path.GetFileName(f)));
			Environment.SetEnvironmentVariable("NETSTAR_EXCHANGE", m_Dir);
			WrapperExternal.m_Exited = false;
			WrapperExternal.Init();
			global::CommonUtils.National.LoadLanguages(Path.Combine(root, "001_AdminAPI/src/VeldeNor/VeldeNorIni.txt"));
			global::CommonUtils.National.SwitchLanguage("En");
			OnlinePagesTests.Pump(100);
		}

		public void Dispose()
		{
			WrapperMain.LogoutForced();
			try { Directory.Delete(m_Dir, true); } catch { }
		}
	}

	[CollectionDefinition("Online")]
	public class OnlineCollection : ICollectionFixture<OnlineFixture> { }

	/// <summary>
	/// The pages online: the program logs in to the stand-in with the stored account, a page's
	/// own code makes an edit, the program saves it to the exchange, and after a new login the
	/// page shows it from the exchange's records.
	/// </summary>
	[Collection("Online")]
	public class OnlinePagesTests : IDisposable
	{
		readonly OnlineFixture m_Fx;
		Form m_Form;

		public OnlinePagesTests(OnlineFixture fx)
		{
			m_Fx = fx;
			Login();
		}

		public void Dispose()
		{
			if (m_Form != null) m_Form.Dispose();
			WrapperMain.LogoutForced();
		}

		internal static void Pump(int ms)
		{
			for (int i = 0; i < ms / 5; i++)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(5);
			}
		}

		static void SetWrapperMain(string field, object value)
		{
			typeof(WrapperMain).GetField(field, BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, value);
		}

		/// <summary>
		/// Runs action while a timer closes, after some seconds, what is still modal (a dialog
		/// waiting for an answer that never comes would stop the run).
		/// </summary>
		static void Guarded(Action action)
		{
			DateTime end = DateTime.Now.AddSeconds(20);
			Timer t = new Timer { Interval = 100 };
			t.Tick += delegate
			{
				if (DateTime.Now < end) return;
				foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
					if (f.Modal) f.DialogResult = DialogResult.Cancel;
			};
			t.Start();
			try { action(); }
			finally { t.Dispose(); }
		}

		/// <summary>
		/// Logs in as the exchange list does with a connection's Online entry and stored account
		/// (from the login mode, as after a log out).
		/// </summary>
		void Login()
		{
			WrapperMain.LogoutForced();
			SetWrapperMain("m_ActPbx", new Pbx { m_Name = "Online", m_Storage = Path.Combine(m_Fx.m_Dir, "pbx") });
			SetWrapperMain("m_ActCon", new PbxConnection { m_Name = "lan", m_Address = "127.0.0.1", m_Port = 5000,
				m_UsePassw = true, m_Username = "admin", m_Password = PbxStorage.EncryptString("netstar") });
			SetWrapperMain("m_ActOnline", true);
			Guarded(() => typeof(WrapperMain).GetMethod("StartPbx", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null));
			Assert.Equal(DbMode.Online, WrapperMain.Mode);
			Assert.NotNull(DbMain.m_ActDb);
		}

		/// <summary>
		/// Saves to the exchange as the main window's save does, then logs in again.
		/// </summary>
		void SaveAndReconnect()
		{
			bool saved = false;
			Guarded(() => saved = DbMain.Save());
			Assert.True(saved);
			Login();
		}

		T Open<T>(object par) where T : DbBasicView, new()
		{
			if (m_Form != null) m_Form.Dispose();
			T page = new T();
			page.Dock = DockStyle.Fill;
			m_Form = new Form { Width = 1000, Height = 700 };
			m_Form.Controls.Add(page);
			m_Form.Show();
			DbBasicView.InitView(page, par);
			Pump(300);
			return page;
		}

		internal static T Field<T>(object o, string name)
		{
			for (Type t = o.GetType(); t != null; t = t.BaseType)
			{
				FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
				if (f != null)
					return (T)f.GetValue(o);
			}
			throw new MissingFieldException(o.GetType().Name, name);
		}

		/// <summary>
		/// Calls a menu handler of the page; fill answers the dialog of type D it opens.
		/// </summary>
		internal static void Click<D>(object o, Type t, string method, Action<D> fill) where D : Form
		{
			Timer timer = new Timer { Interval = 50 };
			timer.Tick += delegate
			{
				foreach (Form f in Application.OpenForms)
					if (f is D && f.Visible)
					{
						timer.Stop();
						fill((D)f);
						f.DialogResult = DialogResult.OK;
						return;
					}
			};
			timer.Start();
			Guarded(() => t.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, new object[] { null, EventArgs.Empty }));
			timer.Dispose();
			Pump(300);
		}

		/// <summary>Selects the router (the one named) in the page's tree; its records view comes up on the right.</summary>
		internal static NumberRouter SelectRouter(RoutersMain page, string name = null)
		{
			RoutersList list = Field<RoutersList>(page, "m_List");
			TreeView tree = Field<TreeView>(list, "treeView1");
			RouterNode node = (RouterNode)(name == null ? Assert.Single(tree.Nodes.Cast<TreeNode>()) : tree.Nodes.Cast<TreeNode>().Single(n => n.Text == name));
			list.SelectRouter((decimal)node.m_Row["Id"], tree.Nodes);
			Pump(300);
			return ShellSetup.Find<NumberRouter>(page, v => true);
		}

		[Fact]
		public void RouterWithPrefixAddedOnlineReachesTheExchange()
		{
			RoutersMain page = Open<RoutersMain>(null);
			Click<AddNameType>(Field<RoutersList>(page, "m_List"), typeof(RoutersList), "addToolStripMenuItem_Click", d =>
			{
				d.textBox1.Text = "Main";
				d.comboBox1.SelectedIndex = 0;
			});
			NumberRouter recs = SelectRouter(page);
			typeof(RouterRecsView).GetMethod("addToolStripMenuItem_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(recs, new object[] { null, EventArgs.Empty });
			Pump(300);
			recs.m_Grid.m_Grid.GetRow(0)["Prefix"] = "420";
			SaveAndReconnect();

			page = Open<RoutersMain>(null);
			recs = SelectRouter(page);
			Assert.Equal("Main", Field<TreeView>(Field<RoutersList>(page, "m_List"), "treeView1").Nodes[0].Text);
			Assert.Equal("420", recs.m_Grid.m_Grid.GetRow(0)["Prefix"]);
		}

		/// <summary>The first record of a table as the exchange gave it to the page after a new login.</summary>
		static DataRow Record(string table)
		{
			return DbMain.m_ActDb.Tables[table].Rows.Cast<DataRow>().First();
		}

		static TreeNode FindNode(TreeNodeCollection nodes, Predicate<TreeNode> match)
		{
			foreach (TreeNode n in nodes)
			{
				if (match(n))
					return n;
				TreeNode found = FindNode(n.Nodes, match);
				if (found != null)
					return found;
			}
			return null;
		}

		[Fact]
		public void PortRenamedOnlineReachesTheExchange()
		{
			// a port of the exchange's hardware with its type, as the boards' setup leaves it
			PortsMain page = Open<PortsMain>(null);
			page.m_Accessor.Begin(null);
			page.m_Accessor.Insert("CCT_PORT_TYPES", "1", new DbColFill("Name", "Analog"));
			page.m_Accessor.Insert("CCT_PORTS", "1", new DbColFill("Name", "P1"), new DbColFill("PortTypeId", (decimal)1), new DbColFill("StackId", "ASL"));
			page.m_Accessor.End();
			Pump(300);
			Assert.Null(page.m_Accessor.m_LastError);
			SaveAndReconnect();

			page = Open<PortsMain>(null);
			PortsTree tree = Field<PortsTree>(page, "portsTree1");
			TreeView view = Field<TreeView>(tree, "treeView1");
			view.SelectedNode = FindNode(view.Nodes, n => n is PortTreeItem && ((PortTreeItem)n).m_Type == PortTreeType.Port);
			Click<DbStdName>(tree, typeof(PortsTree), "renameToolStripMenuItem_Click", d => d.textBox1.Text = "Trunk");
			SaveAndReconnect();

			Open<PortsMain>(null);
			Assert.Equal("Trunk", Record("CCT_PORTS")["Name"]);
		}

		[Fact]
		public void NtpServerSetOnlineReachesTheExchange()
		{
			NetSvcNtp page = Open<NetSvcNtp>(null);
			Field<CheckBox>(page, "checkBoxEnable").Checked = true;
			Field<TextBox>(page, "textServer").Text = "127.0.0.1";
			Pump(100);
			SaveAndReconnect();

			page = Open<NetSvcNtp>(null);
			Assert.Equal("127.0.0.1", Field<TextBox>(page, "textServer").Text);
			Assert.True(Field<CheckBox>(page, "checkBoxEnable").Checked);
		}

		[Fact]
		public void HolidayAddedOnlineReachesTheExchange()
		{
			HolidayMain page = Open<HolidayMain>(null);
			Click<DbStdName>(Field<HolidayList>(page, "holidayList1"), typeof(HolidayList), "ctxMenuAdd_Click", d => d.textBox1.Text = "New Year");
			SaveAndReconnect();

			page = Open<HolidayMain>(null);
			ListBox list = Field<ListBox>(Field<HolidayList>(page, "holidayList1"), "listBox");
			Assert.Equal("New Year", Assert.Single(list.Items.Cast<object>()).ToString());
			Assert.Equal(1m, Record("DB_HOLIDAYS")["Time_Month"]);
		}

		[Fact]
		public void TimeConditionWithIntervalAddedOnlineReachesTheExchange()
		{
			TcMain page = Open<TcMain>(null);
			Click<DbStdName>(Field<TcList>(page, "tcList1"), typeof(TcList), "ctxMenuAdd_Click", d => d.textBox1.Text = "Office hours");
			TcIntervals intervals = Field<TcIntervals>(page, "vwTcIntervals1");
			typeof(TcIntervals).GetMethod("ctxMenuAdd_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(intervals, new object[] { null, EventArgs.Empty });
			Pump(300);
			SaveAndReconnect();

			page = Open<TcMain>(null);
			ListBox list = Field<ListBox>(Field<TcList>(page, "tcList1"), "listBox");
			Assert.Equal("Office hours", Assert.Single(list.Items.Cast<object>()).ToString());
			list.SelectedIndex = 0;
			Pump(300);
			Assert.Equal(Record("DB_TIME_CONDITIONS")["Id"], Record("DB_TIME_INTERVALS")["CondId"]);
		}

		[Fact]
		public void UserGroupAddedOnlineReachesTheExchange()
		{
			SummaryMain page = Open<SummaryMain>(null);
			SummaryTree tree = Field<SummaryTree>(page, "summaryTree1");
			Click<StdRegexpName>(tree, typeof(SummaryTree), "přidatSkupinuToolStripMenuItem_Click", d => d.textBox1.Text = "Sales");
			SaveAndReconnect();

			page = Open<SummaryMain>(null);
			tree = Field<SummaryTree>(page, "summaryTree1");
			Assert.NotNull(FindNode(tree.treeView1.Nodes, n => n.Text == "Sales"));
			Assert.Equal(-1m, Record("CCT_GROUPS")["GroupId"]);
		}

		/// <summary>
		/// A connection with automatic login connects when the wrapper is ready: its connecting
		/// dialog is opened from the polling timer's tick, and the polling must go on under it.
		/// </summary>
		[Fact]
		public void AutomaticLoginConnectsWhenTheWrapperIsReady()
		{
			WrapperMain.LogoutForced();
			Pbx pbx = new Pbx { m_Name = "Auto", m_Storage = Path.Combine(m_Fx.m_Dir, "pbx") };
			pbx.m_Connections.Add(new PbxConnection { m_Name = "lan", m_Address = "127.0.0.1", m_Port = 5000, m_AutoLogin = DbMode.Online,
				m_UsePassw = true, m_Username = "admin", m_Password = PbxStorage.EncryptString("netstar") });
			PbxStorage.m_MainPbxGroup = new PbxGroup();
			PbxStorage.m_MainPbxGroup.m_Pbxs.Add(pbx);
			try
			{
				Guarded(() =>
				{
					WrapperExternal.InitDone();
					for (int i = 0; i < 100 && WrapperMain.Mode != DbMode.Online; i++)
						Pump(50);
				});
			}
			finally
			{
				PbxStorage.m_MainPbxGroup = new PbxGroup();
			}
			Assert.Equal(DbMode.Online, WrapperMain.Mode);
			Assert.Same(pbx, WrapperMain.GetActPbx());
		}
	}
}
