using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AdminAPI.CC.Common;
using AdminAPI.CC.Ports;
using CommonUtils;
using Wrapper;
using Xunit;

namespace Netstar.Tests.Pages.Hw
{
	/// <summary>
	/// The hardware, ports and SIM pages on an offline database that DbMain creates from the
	/// stand-in's scheme, saved to DB.XML and loaded again as after a restart.
	/// </summary>
	[Collection("OfflineDb")]
	public class HwPagesTests : IDisposable
	{
		readonly string m_Dir;
		Form m_Form;
		// the exchange's own hooks (port names, network interfaces), set once as VeldeNor's main window does
		static bool s_NsInited;

		public HwPagesTests()
		{
			m_Dir = Path.Combine(Path.GetTempPath(), "nshw" + Guid.NewGuid().ToString("N"));
			string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
			Directory.CreateDirectory(Path.Combine(m_Dir, "scheme"));
			Directory.CreateDirectory(Path.Combine(m_Dir, "db"));
			foreach (string f in Directory.GetFiles(Path.Combine(root, "stubs/scheme"), "*.txt"))
				File.Copy(f, Path.Combine(m_Dir, "scheme", Path.GetFileName(f)));
			Environment.SetEnvironmentVariable("NETSTAR_EXCHANGE", m_Dir);
			// as the program starts: Main (its settings, the XML scripts it registers, the wrapper),
			// whose ready event, ending in the login mode, passes before the database starts
			Netstar.Tests.Shell.ShellSetup.Init();
			if (!s_NsInited)
				BraviLor.NsMain.Init();
			s_NsInited = true;
			WrapperExternal.Init();
			for (int i = 0; i < 40; i++)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(5);
			}
			if (global::CommonUtils.National.m_Langs.Count == 0)
			{
				global::CommonUtils.National.LoadLanguages(Path.Combine(root, "001_AdminAPI/src/VeldeNor/VeldeNorIni.txt"));
				global::CommonUtils.National.SwitchLanguage("En");
			}
			WrapperMain.MainForm = new Form();
			// as the main window does at start: the views keep their settings (the ports tree its selection)
			DbBasicView.SetViewConfigs(new System.Collections.Generic.List<DbSerializableConfig>());
			SetWrapperMain("m_ActPbx", new Pbx { m_Name = "Hw", m_Storage = Path.Combine(m_Dir, "db") });
			SetWrapperMain("m_ActCon", new PbxConnection { m_Name = "offline" });
			SetWrapperMain("m_ActOnline", false);
			DbMain.Start();
		}

		public void Dispose()
		{
			if (m_Form != null) m_Form.Dispose();
			DbBasicView.SetViewConfigs(null);
			DbMain.Stop();
			Directory.Delete(m_Dir, true);
		}

		static void SetWrapperMain(string field, object value)
		{
			typeof(WrapperMain).GetField(field, BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, value);
		}

		static void Restart()
		{
			DbMain.m_SaveEnabled = true;
			Assert.True(DbMain.Save());
			DbMain.Start();
		}

		DbBasicView Open(Type type, object par)
		{
			if (m_Form != null) m_Form.Dispose();
			DbBasicView page = (DbBasicView)Activator.CreateInstance(type);
			page.Dock = DockStyle.Fill;
			m_Form = new Form { Width = 1000, Height = 700 };
			m_Form.Controls.Add(page);
			m_Form.Show();
			DbBasicView.InitView(page, par);
			Application.DoEvents();
			return page;
		}

		static T Field<T>(object o, string name)
		{
			return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
		}

		/// <summary>
		/// Acts on the modal dialogs of type T that the page's code opens, one step a tick, while that
		/// code waits in ShowDialog; a step whose OK the dialog refuses leaves it open for the next.
		/// One more than the steps foresee is cancelled, so that a test never hangs on it.
		/// </summary>
		static Timer OnDialog<T>(params Action<T>[] steps) where T : Form
		{
			int n = 0;
			Timer t = new Timer { Interval = 50 };
			t.Tick += delegate
			{
				foreach (Form f in Application.OpenForms)
					if (f is T && f.Visible)
					{
						if (n < steps.Length)
							steps[n++]((T)f);
						else
							f.DialogResult = DialogResult.Cancel;
						return;
					}
			};
			t.Start();
			return t;
		}

		static void Pump(Func<bool> until)
		{
			for (int i = 0; i < 300 && !until(); i++)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(10);
			}
		}

		static PortTreeItem FindPort(TreeView tree, string name)
		{
			foreach (TreeNode type in tree.Nodes)
				foreach (PortTreeItem port in type.Nodes)
					if (port.m_Type == PortTreeType.Port && port.m_Row["VirtName"].ToString() == name)
						return port;
			return null;
		}

		/// <summary>
		/// A port added from the DSS1 page's tree (the add dialog refuses an empty and a used name)
		/// is a PRI port under the first port type; renamed from the tree, its new name shows after
		/// a restart.
		/// </summary>
		[Fact]
		public void PortAddedAndRenamedFromTheTreeShowsAfterRestart()
		{
			PortsMain page = (PortsMain)Open(typeof(PortsMain), "DSS1");
			PortsTree tree = Field<PortsTree>(page, "portsTree1");
			TreeView view = Field<TreeView>(tree, "treeView1");
			bool refusedEmpty = false;
			string exists = null;
			using (OnDialog<AdminAPI.CC.Add.AddNameType>(
				d => { d.AcceptButton.PerformClick(); refusedEmpty = d.DialogResult == DialogResult.None; },
				d => { d.textBox1.Text = "Trunk 1"; d.comboBox1.SelectedIndex = 0; d.AcceptButton.PerformClick(); },
				d => { d.textBox1.Text = "Trunk 1"; d.comboBox1.SelectedIndex = 0; d.AcceptButton.PerformClick(); },
				d => { exists = Field<Label>(d, "m_Exists").Text; d.textBox1.Text = "Trunk 2"; d.comboBox1.SelectedIndex = 1; d.AcceptButton.PerformClick(); }))
			{
				tree.AddPort(StackType.Bri);
				Pump(() => FindPort(view, "Trunk 1") != null);
				tree.AddPort(StackType.Bri);
				Pump(() => FindPort(view, "Trunk 2") != null);
			}
			Assert.True(refusedEmpty);
			Assert.Equal(global::CommonUtils.National.GetText("COMMON_TITLE_EXIST"), exists);
			PortTreeItem pri = FindPort(view, "Trunk 1"), bri = FindPort(view, "Trunk 2");
			Assert.Equal(StackType.Pri, (StackType)pri.m_Row["Stack"]);
			Assert.Equal(StackType.Bri, (StackType)bri.m_Row["Stack"]);
			Assert.Equal("Default IN", pri.Parent.Text);

			view.SelectedNode = pri;
			using (OnDialog<DbStdName>(d => { d.textBox1.Text = "Trunk 2"; d.AcceptButton.PerformClick(); },
				d => { exists = Field<Label>(d, "m_Label").Text; d.textBox1.Text = "Prague"; d.AcceptButton.PerformClick(); }))
				tree.Rename(PortsTree.EnabledPortMenu.Both);
			Assert.Equal(global::CommonUtils.National.GetText("COMMON_TITLE_EXIST"), exists);
			Restart();

			page = (PortsMain)Open(typeof(PortsMain), "DSS1");
			view = Field<TreeView>(Field<PortsTree>(page, "portsTree1"), "treeView1");
			Assert.NotNull(FindPort(view, "Prague"));
			Assert.Null(FindPort(view, "Trunk 1"));
			Assert.NotNull(FindPort(view, "Trunk 2"));
			// the stack filter: the SIP page lists the port types, not the DSS1 ports
			view = Field<TreeView>(Field<PortsTree>(Open(typeof(PortsMain), "SIP"), "portsTree1"), "treeView1");
			Pump(() => view.Nodes.Count > 0);
			Assert.Equal(1, view.Nodes.Count);
			Assert.Null(FindPort(view, "Prague"));
		}

		static T Find<T>(Control root, string name) where T : Control
		{
			Control[] found = root.Controls.Find(name, true);
			return found.Length > 0 ? (T)found[0] : null;
		}

		static void Click(object view, string handler)
		{
			view.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { null, EventArgs.Empty });
		}

		/// <summary>A control of the stack settings of the port chosen in the tree of a stack's page.</summary>
		T OpenStack<T>(string stack, string port, string control) where T : Control
		{
			PortsMain page = (PortsMain)Open(typeof(PortsMain), stack);
			TreeView view = Field<TreeView>(Field<PortsTree>(page, "portsTree1"), "treeView1");
			Pump(() => FindPort(view, port) != null);
			view.SelectedNode = FindPort(view, port);
			Control tab = null;
			Pump(() => (tab = Find<Control>(page, "portsStack1")) != null);
			((TabControl)tab.Parent.Parent).SelectedTab = (TabPage)tab.Parent;
			T found = null;
			Pump(() => (found = Find<T>(page, control)) != null);
			Assert.NotNull(found);
			return found;
		}

		decimal AddPort(string stack, string name, StackType type)
		{
			decimal virt = -1;
			new AdminAPI.CC.Add.CCAddDbPort(Open(typeof(PortsMain), stack).m_Accessor).InsertPort(name, "", type, null, v => virt = v);
			Pump(() => virt >= 0);
			Assert.NotEqual(-1m, virt);
			return virt;
		}

		/// <summary>
		/// A DSS1 port's layer 3 setting and a terminal added on its page (the terminal dialog refuses
		/// an MSN that is not a number; a used MSN is refused with its message) show after a restart.
		/// </summary>
		[Fact]
		public void Dss1SettingAndTerminalShowAfterRestart()
		{
			AddPort("DSS1", "Trunk", StackType.Pri);
			AdminAPI.PS.DSS1.DSS1Config cfg = OpenStack<AdminAPI.PS.DSS1.DSS1Config>("DSS1", "Trunk", "Dss1Config");
			Field<CheckBox>(cfg, "cbL3IETimeOff").Checked = true;

			bool refused = false;
			using (OnDialog<AdminAPI.PS.DSS1.DSS1TerminalsInput>(
				d => { d.tbName.Text = "Desk"; d.tbMsn.Text = "12a"; d.AcceptButton.PerformClick(); refused = d.DialogResult == DialogResult.None; },
				d => { d.tbMsn.Text = "123"; d.AcceptButton.PerformClick(); },
				d => { d.tbName.Text = "Desk 2"; d.tbMsn.Text = "123"; d.AcceptButton.PerformClick(); }))
			{
				Click(cfg, "addToolStripMenuItem_Click");
				string message = null;
				using (OnDialog<DbMessageBox>(d => { message = Field<Label>(d, "m_Label").Text; d.AcceptButton.PerformClick(); }))
					Click(cfg, "addToolStripMenuItem_Click");
				Assert.Equal(global::CommonUtils.National.GetText("DSS1_CONFIG_TERMINAL_EXISTS"), message);
			}
			Assert.True(refused);
			Restart();

			cfg = OpenStack<AdminAPI.PS.DSS1.DSS1Config>("DSS1", "Trunk", "Dss1Config");
			Assert.True(Field<CheckBox>(cfg, "cbL3IETimeOff").Checked);
			Assert.Equal("E1", Field<Label>(cfg, "lbItf").Text);
			FastDataGrid grid = Field<FastDataGrid>(cfg, "fastDataGrid1");
			Assert.Equal(1, grid.GetRowsCount());
		}

		static void Insert(DbBasicView page, string table, string keys, params DbColFill[] fill)
		{
			page.m_Accessor.Begin();
			page.m_Accessor.Insert(table, keys, fill);
			page.m_Accessor.End();
			Assert.Null(page.m_Accessor.m_LastError);
		}

		/// <summary>
		/// A SIM card added on the SIM page is listed after a restart; a second one of the same name
		/// is refused with its message.
		/// </summary>
		[Fact]
		public void SimAddedShowsAfterRestartAndAUsedNameIsRefused()
		{
			DbBasicView page = Open(typeof(AdminAPI.PS.SIM.SimMngMain), null);
			string message = null;
			using (OnDialog<DbStdName>(d => { d.textBox1.Text = "Office"; d.AcceptButton.PerformClick(); },
				d => { d.textBox1.Text = "Office"; d.AcceptButton.PerformClick(); }))
			using (OnDialog<DbMessageBox>(d => { message = Field<Label>(d, "m_Label").Text; d.AcceptButton.PerformClick(); }))
			{
				Click(page, "addToolStripMenuItem_Click");
				Click(page, "addToolStripMenuItem_Click");
			}
			Assert.Equal(National.GetText("COMMON_TITLE_EXIST"), message);
			Restart();

			FastDataGrid grid = Field<FastDataGrid>(Open(typeof(AdminAPI.PS.SIM.SimMngMain), null), "fastDataGrid1");
			Pump(() => grid.GetRowsCount() > 0);
			Assert.Equal(1, grid.GetRowsCount());
			Assert.Equal("Office", grid.DataView[0]["Name"]);
		}

		/// <summary>
		/// A SIM number typed into its cell and stored with Return stays in the row (the page reloads
		/// itself on it inside the store).
		/// </summary>
		[Fact]
		public void SimNumberTypedIntoItsCellIsStored()
		{
			DbBasicView page = Open(typeof(AdminAPI.PS.SIM.SimMngMain), null);
			using (OnDialog<DbStdName>(d => { d.textBox1.Text = "Office"; d.AcceptButton.PerformClick(); }))
				Click(page, "addToolStripMenuItem_Click");
			FastDataGrid grid = Field<FastDataGrid>(page, "fastDataGrid1");
			grid.SelectedRow = 0;
			grid.SelectedColumn = 1;
			Click(grid, "FastDataGrid_DoubleClick");
			TextBox box = Field<TextBox>(grid, "textBox1");
			box.Text = "12345";
			grid.GetType().GetMethod("textBox1_KeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { box, new KeyEventArgs(Keys.Enter) });

			Assert.Equal("12345", grid.DataView[0]["SimNum"]);
			Assert.False(box.Visible);
		}

		/// <summary>
		/// An extension case of an exchange with an ECPU main board, switched off on the hardware
		/// page, stays off after a restart.
		/// </summary>
		[Fact]
		public void CaseSwitchedOffShowsAfterRestart()
		{
			DbBasicView page = Open(typeof(BraviLor.Basic), null);
			Insert(page, "NS_RACK_CFG", "0");
			Insert(page, "NS_CASE_CFG", "0;0");
			Insert(page, "NS_CASE_CFG", "0;1", new DbColFill("Cfg_Type", "EXT"));
			Insert(page, "NS_BOARD_CFG", "1", new DbColFill("Key_Rack", 0m), new DbColFill("Key_Case", 1m),
				new DbColFill("Key_Board", 0m), new DbColFill("Type", "ECPU"));
			CheckBox enabled = OpenCase(1);
			Assert.True(enabled.Visible && enabled.Checked);
			enabled.Checked = false;
			Restart();

			enabled = OpenCase(1);
			Assert.True(enabled.Visible);
			Assert.False(enabled.Checked);
		}

		CheckBox OpenCase(int row)
		{
			DbBasicView page = Open(typeof(BraviLor.Basic), null);
			FastDataGrid grid = Field<FastDataGrid>(page, "fastDataGrid1");
			Pump(() => grid.GetRowsCount() > row);
			grid.SelectedRow = row;
			Pump(() => false);
			return Field<CheckBox>(page, "checkBoxEnabled");
		}

		/// <summary>
		/// A SIP gateway's peer host set on its page (an empty one is marked as missing) is kept
		/// with the gateway's own alias after a restart; registering drops the alias.
		/// </summary>
		[Fact]
		public void SipGatewayHostAndItsAliasShowAfterRestart()
		{
			decimal virt = AddPort("SIP", "Provider", StackType.SipGateway);
			TextBox host = OpenStack<TextBox>("SIP", "Provider", "textPeerGwHost");
			Control page = host.FindForm();
			Assert.True(Find<Label>(page, "lbPeerGwHostCant").Visible);
			host.Text = "sip.example.net";
			Pump(() => false);
			Assert.False(Find<Label>(page, "lbPeerGwHostCant").Visible);
			Restart();

			host = OpenStack<TextBox>("SIP", "Provider", "textPeerGwHost");
			Assert.Equal("sip.example.net", host.Text);
			DataTable aliases = ((DbBasicView)host.FindForm().Controls[0]).m_Accessor.GetTable("SIP_ALIASES");
			Assert.Equal("sip.example.net", aliases.Select("VirtAddr=" + virt + " AND IsDefault=true")[0]["Alias"]);
			Find<CheckBox>(host.FindForm(), "cbRegister").Checked = true;
			Pump(() => false);
			Assert.Empty(aliases.Select("VirtAddr=" + virt));
		}

		/// <summary>
		/// On a SIP port's stack page G711A added from the supported codecs gets its static payload
		/// type, DTMF switched on a dynamic one; after a restart the page shows both.
		/// </summary>
		[Fact]
		public void SipCodecAddedShowsAfterRestart()
		{
			decimal virt = AddPort("SIP", "Proxy", StackType.SipProxy);
			ListBox supported = OpenStack<ListBox>("SIP", "Proxy", "lbSupported");
			Control page = supported.FindForm();
			supported.SelectedItem = "G711A";
			Find<Button>(page, "btAdd").PerformClick();
			Find<CheckBox>(page, "cbDtmf").Checked = true;
			DataTable codecs = ((DbBasicView)page.Controls[0]).m_Accessor.GetTable("NET_RTP_CODEC");
			Assert.Equal(8m, codecs.Select("VirtAddr=" + virt + " AND Codec='G711A'")[0]["PayloadType"]);
			Assert.Equal(96m, codecs.Select("VirtAddr=" + virt + " AND Codec='DTMF'")[0]["PayloadType"]);
			Restart();

			ListBox selected = OpenStack<ListBox>("SIP", "Proxy", "lbSelected");
			Pump(() => selected.Items.Count > 0);
			Assert.Equal(new[] { "G711A" }, selected.Items.Cast<object>().Select(i => i.ToString()));
			Assert.True(Find<CheckBox>(selected.FindForm(), "cbDtmf").Checked);
		}

		/// <summary>
		/// Synchronisation sources added on the synchronisation page keep the order set there after
		/// a restart; the first one cannot move up.
		/// </summary>
		[Fact]
		public void SynchronisationOrderShowsAfterRestart()
		{
			decimal first = AddPort("DSS1", "Trunk 1", StackType.Pri), second = AddPort("DSS1", "Trunk 2", StackType.Pri);
			DbBasicView page = Open(typeof(AdminAPI.Sw.SwSynchronization), null);
			FastDataGrid grid = Field<FastDataGrid>(page, "fastDataGrid1");
			foreach (decimal port in new[] { first, second })
			{
				int n = grid.GetRowsCount();
				Click(page, "addToolStripMenuItem_Click");
				Pump(() => grid.GetRowsCount() > n);
				grid.GetRow(n)["PortId"] = port;
			}
			grid.SelectedRow = 0;
			Click(page, "upToolStripMenuItem_Click");
			Assert.Equal(first, grid.GetRow(0)["PortId"]);
			grid.SelectedRow = 1;
			Click(page, "upToolStripMenuItem_Click");
			Pump(() => false);
			Restart();

			grid = Field<FastDataGrid>(Open(typeof(AdminAPI.Sw.SwSynchronization), null), "fastDataGrid1");
			Pump(() => grid.GetRowsCount() > 1);
			Assert.Equal(second, grid.GetRow(0)["PortId"]);
			Assert.Equal(first, grid.GetRow(1)["PortId"]);
		}

		/// <summary>
		/// A port copied in the tree (a used name refused with its message) is a port of the same
		/// type and stack with the source's settings; so is a copied port type. Deleted, it goes; a
		/// port type only when no port is of that type.
		/// </summary>
		[Fact]
		public void PortCopiedTakesTheSettingsOfItsSource()
		{
			decimal source = AddPort("DSS1", "Trunk", StackType.Pri);
			PortsMain page = (PortsMain)Open(typeof(PortsMain), "DSS1");
			DataTable cfg = page.m_Accessor.GetTable("DSS1T_CFG");
			cfg.Select("Port=" + source)[0]["Dss1Cfg_Flags_IE_TIME_OFF"] = true;
			PortsTree tree = Field<PortsTree>(page, "portsTree1");
			TreeView view = Field<TreeView>(tree, "treeView1");
			Pump(() => FindPort(view, "Trunk") != null);
			view.SelectedNode = FindPort(view, "Trunk");
			string exists = null;
			using (OnDialog<DbStdName>(d => { d.textBox1.Text = "Trunk"; d.AcceptButton.PerformClick(); },
				d => { exists = Field<Label>(d, "m_Label").Text; d.textBox1.Text = "Trunk copy"; d.AcceptButton.PerformClick(); }))
			{
				tree.Copy();
				Pump(() => FindPort(view, "Trunk copy") != null);
			}
			Assert.Equal(National.GetText("COMMON_TITLE_EXIST"), exists);
			PortTreeItem copy = FindPort(view, "Trunk copy");
			Assert.Equal(StackType.Pri, (StackType)copy.m_Row["Stack"]);
			Pump(() => (bool)cfg.Select("Port=" + copy.m_Id)[0]["Dss1Cfg_Flags_IE_TIME_OFF"]);
			Assert.True((bool)cfg.Select("Port=" + copy.m_Id)[0]["Dss1Cfg_Flags_IE_TIME_OFF"]);

			DataTable types = page.m_Accessor.GetTable("CCT_PORT_TYPES");
			types.Rows[0]["Pars_FirstDigitTout"] = 7000m;
			view.SelectedNode = copy.Parent;
			using (OnDialog<DbStdName>(d => { d.textBox1.Text = "Trunks"; d.AcceptButton.PerformClick(); }))
			{
				tree.Copy();
				Pump(() => types.Select("Name='Trunks'").Length > 0);
			}
			Assert.Equal(7000m, types.Select("Name='Trunks'")[0]["Pars_FirstDigitTout"]);

			// deleted from the tree, the copy goes with its DSS1 settings
			view.SelectedNode = FindPort(view, "Trunk copy");
			tree.Delete(PortsTree.EnabledPortMenu.Port);
			Pump(() => FindPort(view, "Trunk copy") == null);
			Assert.Null(FindPort(view, "Trunk copy"));
			Assert.Empty(cfg.Select("Port=" + copy.m_Id));

			// a port type goes only when no port is of that type
			foreach (string name in new[] { "Default IN", "Trunks" })
				foreach (TreeNode type in view.Nodes)
					if (type.Text == name)
					{
						view.SelectedNode = type;
						tree.Delete(PortsTree.EnabledPortMenu.PortType);
						Pump(() => false);
						break;
					}
			Assert.Equal(new[] { "Default IN" }, Array.ConvertAll(types.Select(), r => (string)r["Name"]));
		}
	}
}
