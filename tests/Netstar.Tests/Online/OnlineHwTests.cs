using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AdminAPI.CC.Common;
using CommonUtils;
using Wrapper;
using Xunit;

namespace Netstar.Tests.Online
{
	/// <summary>A stand-in exchange of its own: the hardware and storage pages change its hardware and files.</summary>
	[CollectionDefinition("OnlineHw")]
	public class OnlineHwCollection : ICollectionFixture<OnlineFixture> { }

	/// <summary>
	/// The hardware pages online, on the hardware the stand-in detects (its exchange.ini): the
	/// hardware wizard after the login takes the rack, the boards page adds a board and its ports.
	/// </summary>
	[Collection("OnlineHw")]
	public class OnlineHwTests : IDisposable
	{
		readonly OnlineFixture m_Fx;
		Form m_Form;
		static int s_Cancelled;

		public OnlineHwTests(OnlineFixture fx)
		{
			m_Fx = fx;
			// the exchange's own hooks (port names, network interfaces), as VeldeNor's main window sets them
			BraviLor.NsMain.Init();
			Login();
		}

		public void Dispose()
		{
			if (m_Form != null) m_Form.Dispose();
			WrapperMain.LogoutForced();
		}

		static void SetWrapperMain(string field, object value)
		{
			typeof(WrapperMain).GetField(field, BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, value);
		}

		void Login()
		{
			WrapperMain.LogoutForced();
			SetWrapperMain("m_ActPbx", new Pbx { m_Name = "Online", m_Storage = Path.Combine(m_Fx.m_Dir, "pbx") });
			SetWrapperMain("m_ActCon", new PbxConnection { m_Name = "lan", m_Address = "127.0.0.1", m_Port = 5000,
				m_UsePassw = true, m_Username = "admin", m_Password = PbxStorage.EncryptString("netstar") });
			SetWrapperMain("m_ActOnline", true);
			typeof(WrapperMain).GetMethod("StartPbx", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
			Assert.Equal(DbMode.Online, WrapperMain.Mode);
		}

		static void Pump(Func<bool> until)
		{
			for (int i = 0; i < 300 && !until(); i++)
				OnlinePagesTests.Pump(10);
		}

		static T Field<T>(object o, string name)
		{
			return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
		}

		/// <summary>
		/// Answers the modal dialogs that open: Finish on the hardware wizard, Cancel on any other.
		/// </summary>
		static Timer AnswerDialogs()
		{
			Timer t = new Timer { Interval = 50 };
			t.Tick += delegate
			{
				foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
					if (f.Modal && f.Visible)
						foreach (Control c in f.Controls)
							if (c is Button && c.Visible && c.Text == National.GetText(f is BraviLor.WizardFirst ? "COMMON_FINISH" : "COMMON_CANCEL"))
							{
								if (!(f is BraviLor.WizardFirst)) s_Cancelled++;
								((Button)c).PerformClick();
							}
			};
			t.Start();
			return t;
		}

		T Open<T>() where T : DbBasicView, new()
		{
			if (m_Form != null) m_Form.Dispose();
			T page = new T { Dock = DockStyle.Fill };
			m_Form = new Form { Width = 1000, Height = 700 };
			m_Form.Controls.Add(page);
			m_Form.Show();
			DbBasicView.InitView(page, null);
			OnlinePagesTests.Pump(300);
			return page;
		}

		/// <summary>
		/// The boards page after the hardware wizard, run as after the login, has taken the detected
		/// rack (the set-up wizard that follows is cancelled).
		/// </summary>
		BraviLor.Boards OpenBoards()
		{
			int cancelled = s_Cancelled;
			using (AnswerDialogs())
			{
				BraviLor.NsMain.CheckHwWizard();
				Pump(() => s_Cancelled > cancelled);
			}
			Assert.Equal(1, DbMain.m_ActDb.Tables["NS_RACK_CFG"].Rows.Count);
			return Field<BraviLor.Boards>(Open<BraviLor.BoardsTab>(), "boards1");
		}

		/// <summary>Right click at x pixels into the main case and a click on the item of its menu.</summary>
		static void Menu(BraviLor.Boards boards, int x, string item)
		{
			typeof(Control).GetMethod("OnMouseClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(boards,
				new object[] { new MouseEventArgs(MouseButtons.Right, 1, Field<int>(boards, "c_CfgPosX") + 20 + x, Field<int>(boards, "c_CfgPosY") + 100, 0) });
			ContextMenuStrip menu = Field<ContextMenuStrip>(boards, "contextMenuStrip1");
			Assert.True(menu.Visible);
			Field<ToolStripMenuItem>(boards, item).PerformClick();
			menu.Close();
		}

		/// <summary>
		/// On the boards page a right click on a slot and Add board, Detected puts the detected
		/// board there with a port for each unit; after saving and a new login the physical ports
		/// page lists them.
		/// </summary>
		[Fact]
		public void BoardAddedGetsItsPortsListedAfterRestart()
		{
			// slot 5 of the main case: after the CPU (42 pixels) and four slots of 36
			Menu(OpenBoards(), 42 + 4 * 36 + 30, "detectedToolStripMenuItem");
			Pump(() => DbMain.m_ActDb.Tables["CCT_PORTS"].Rows.Count == 8);
			Assert.True(DbMain.Save());
			Login();

			FastDataGrid grid = Field<FastDataGrid>(Open<BraviLor.PhPortsList>(), "fastDataGrid1");
			Pump(() => grid.GetRowsCount() > 7);
			Assert.Equal(8, grid.GetRowsCount());
			for (int i = 0; i < 8; i++)
			{
				DataRow row = grid.GetRow(i);
				Assert.Equal(StackType.Avl, (StackType)row["Stack"]);
				Assert.Equal(5m, row["Board"]);
			}
			// with the serial number the exchange detected on the board
			Assert.Contains("NS0105", Enumerable.Range(0, 8).Select(i => grid.GetRow(i)["Serial"].ToString()));
		}

		/// <summary>The CPU board added on the boards page gives the LAN interface that Network, Interfaces lists.</summary>
		[Fact]
		public void CpuAddedGivesTheLanInterface()
		{
			Menu(OpenBoards(), 20, "addCPUToolStripMenuItem");
			Pump(() => DbMain.m_ActDb.Tables["NET_INTERFACES"].Rows.Count > 0);
			ListBox list = Field<ListBox>(Field<AdminAPI.Net.NetItfList>(Open<AdminAPI.Net.NetItfMain>(), "netItfList"), "listBox");
			Assert.Equal(new[] { "LAN" }, list.Items.Cast<object>().Select(i => i.ToString()));
		}
	}
}
