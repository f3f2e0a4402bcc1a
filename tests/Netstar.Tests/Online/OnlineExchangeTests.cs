using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AdminAPI.CC.Add;
using AdminAPI.CC.Routers;
using AdminAPI.CC.Routers.RouterSettings;
using AdminAPI.Misc.PbxDateTime;
using AdminAPI.Misc.TimeConditions;
using CommonUtils;
using Wrapper;
using Xunit;

namespace Netstar.Tests.Online
{
	/// <summary>
	/// What the exchange itself answers, as the program asks it: its date and time, its
	/// statistics, a restore of the local database.
	/// </summary>
	[Collection("Online")]
	public class OnlineExchangeTests : IDisposable
	{
		readonly OnlineFixture m_Fx;
		Form m_Form;

		public OnlineExchangeTests(OnlineFixture fx)
		{
			m_Fx = fx;
		}

		public void Dispose()
		{
			// The page form is disposed before the logout.
			if (m_Form != null) m_Form.Dispose();
			WrapperMain.LogoutForced();
		}

		static void SetWrapperMain(string field, object value)
		{
			typeof(WrapperMain).GetField(field, BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, value);
		}

		/// <summary>Opens the exchange's entry as the exchange list does (Online or Offline).</summary>
		void Start(string folder, bool online)
		{
			// Logs out first, so no session from an earlier step remains.
			WrapperMain.LogoutForced();
			Directory.CreateDirectory(Path.Combine(m_Fx.m_Dir, folder));
			SetWrapperMain("m_ActPbx", new Pbx { m_Name = "Exchange", m_Storage = Path.Combine(m_Fx.m_Dir, folder) });
			// The password is stored encrypted, in the form the saved exchange list uses.
			SetWrapperMain("m_ActCon", new PbxConnection { m_Name = "lan", m_Address = "127.0.0.1", m_Port = 5000,
				m_UsePassw = true, m_Username = "admin", m_Password = PbxStorage.EncryptString("netstar") });
			SetWrapperMain("m_ActOnline", online);
			// StartPbx is private and is invoked by reflection; the pump then gives the login time
			// to proceed.
			typeof(WrapperMain).GetMethod("StartPbx", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
			OnlinePagesTests.Pump(300);
		}

		T Open<T>() where T : DbBasicView, new()
		{
			// Only one page form is kept; opening another disposes the previous one.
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
		/// Connect of the tool bar; the synchronisation dialog is answered with the button named.
		/// Returns the texts of what was left open (the connecting dialog after an error).
		/// </summary>
		static string Connect(string choice)
		{
			Timer timer = new Timer { Interval = 50 };
			// After 20 seconds any modal dialog still open is collected and cancelled.
			DateTime end = DateTime.Now.AddSeconds(20);
			string left = "";
			bool connected = false;
			timer.Tick += delegate
			{
				// connected latches once the mode reaches OfflineConnected. A later return to
				// Offline means the link ended, so dialogs still open are recorded and closed.
				connected |= WrapperMain.Mode == DbMode.OfflineConnected;
				// Copied with ToArray, since dialogs open and close while the loop runs.
				foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
					if (f is DbChooseSyncType && f.Visible)
						f.Controls.OfType<Button>().First(b => b.Text == choice).PerformClick();
					else if (f.Modal && (DateTime.Now > end || connected && WrapperMain.Mode == DbMode.Offline))
					{
						left += Texts(f);
						f.DialogResult = DialogResult.Cancel;
					}
			};
			timer.Start();
			WrapperMain.Connect();
			// Waits at most 200 × 50 ms for the database to connect or the mode to fall back to
			// Offline.
			for (int i = 0; i < 200 && DbMain.m_State != DbState.Connected && WrapperMain.Mode != DbMode.Offline; i++)
				OnlinePagesTests.Pump(50);
			OnlinePagesTests.Pump(300);
			timer.Dispose();
			return left;
		}

		/// <summary>The texts of a dialog with its status list.</summary>
		static string Texts(Control c)
		{
			// Collects a control's text and any list box items, then its children's texts
			// recursively.
			string s = c.Text + " " + (c is ListBox ? string.Join("; ", ((ListBox)c).Items.Cast<object>()) : "");
			foreach (Control x in c.Controls)
				s += Texts(x);
			return s;
		}

		[Fact]
		public void DateAndTimeOfTheExchangeAreShownAndSet()
		{
			Start("pbx", true);
			GetDateTime page = Open<GetDateTime>();
			Label date = OnlinePagesTests.Field<Label>(page, "labelDateData"), zone = OnlinePagesTests.Field<Label>(page, "labelZoneData");
			// Waits at most 40 × 50 ms for the exchange's date to appear.
			for (int i = 0; i < 40 && date.Text == ""; i++)
				OnlinePagesTests.Pump(50);
			DateTime now = DateTime.Now;
			Assert.Equal(now.Year + "/" + now.Month + "/" + now.Day, date.Text);
			Assert.Equal(National.GetText("TZ_UTC"), zone.Text);

			// the set dialog: a day of 2030 in central Europe; the exchange's answer is shown
			string answer = null;
			Timer timer = new Timer { Interval = 50 };
			timer.Tick += delegate
			{
				foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
					if (f is SetDateTime && f.Visible)
					{
						SetDateTime set = (SetDateTime)f;
						set.datePicker.Value = new DateTime(2030, 1, 2);
						set.comboBoxZone.SelectedItem = set.comboBoxZone.Items.Cast<DbListEnumItem>().First(z => z.m_DbEnumItem.Name == "CENTRAL_EUROPE");
						f.DialogResult = DialogResult.OK;
					}
					else if (f is DbMessageBox && f.Visible)
					{
						answer = Texts(f);
						f.DialogResult = DialogResult.OK;
					}
			};
			timer.Start();
			OnlinePagesTests.Field<Button>(page, "buttonSetDateTime").PerformClick();
			// Waits for both the exchange's answer and the label showing the new 2030 date.
			for (int i = 0; i < 100 && (answer == null || !date.Text.StartsWith("2030")); i++)
				OnlinePagesTests.Pump(50);
			timer.Dispose();
			Assert.Contains(National.GetText("DATETIME_SET_OK"), answer);
			Assert.Equal("2030/1/2", date.Text);
			Assert.Equal(National.GetText("TZ_CENTRAL_EUROPE"), zone.Text);
		}

		/// <summary>The statistics viewer as View > Statistics shows it: its lines by name.</summary>
		static ListViewItem[] Statistics(StatViewer viewer)
		{
			Form form = new Form();
			viewer.Parent = form;
			form.Show();
			// Waits until at least four statistic lines are listed, or 40 pumps have passed.
			for (int i = 0; i < 40 && viewer.listView1.Items.Count < 4; i++)
				OnlinePagesTests.Pump(50);
			form.Hide();
			return viewer.listView1.Items.Cast<ListViewItem>().ToArray();
		}

		static int Count(ListViewItem[] lines, string name)
		{
			// The count is the third column of the line with that name.
			return int.Parse(lines.Single(l => l.Text == name).SubItems[2].Text);
		}

		[Fact]
		public void StatisticsShowTheExchangesOwnCounts()
		{
			Start("pbx", true);
			StatViewer viewer = new StatViewer { Dock = DockStyle.Fill };
			WrapperMain.StatViewer = viewer;
			try
			{
				ListViewItem[] lines = Statistics(viewer);
				Assert.Equal(1, Count(lines, "Cores"));
				int sent = Count(lines, "Messages sent");
				Assert.True(sent > 0);
				// Opening a page makes more traffic, so the count of messages sent must grow.
				Open<HolidayMain>();
				lines = Statistics(viewer);
				Assert.True(Count(lines, "Messages sent") > sent);
				// at least the exchange's Admin login
				Assert.True(Count(lines, "Records held") > 0);
			}
			finally
			{
				WrapperMain.StatViewer = null;
			}
		}

		[Fact]
		public void RestoreWritesTheLocalDatabaseToTheExchange()
		{
			// the local copy from a backup, then a holiday and a router record (a table with a
			// time condition) added offline
			Start("restore", false);
			// A backup fills the local copy from the exchange; the disconnect then leaves it
			// offline for editing.
			Connect("Backup");
			WrapperMain.Disconnect();
			Assert.Equal(DbMode.Offline, WrapperMain.Mode);
			HolidayMain holidays = Open<HolidayMain>();
			OnlinePagesTests.Click<DbStdName>(OnlinePagesTests.Field<HolidayList>(holidays, "holidayList1"), typeof(HolidayList), "ctxMenuAdd_Click",
				d => d.textBox1.Text = "Restored day");
			RoutersMain routers = Open<RoutersMain>();
			OnlinePagesTests.Click<AddNameType>(OnlinePagesTests.Field<RoutersList>(routers, "m_List"), typeof(RoutersList), "addToolStripMenuItem_Click", d =>
			{
				d.textBox1.Text = "Restored";
				d.comboBox1.SelectedIndex = 0;
			});
			NumberRouter recs = OnlinePagesTests.SelectRouter(routers, "Restored");
			// The record's add handler is private and is invoked by reflection; the first grid row
			// then gets prefix 421.
			typeof(RouterRecsView).GetMethod("addToolStripMenuItem_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(recs, new object[] { null, EventArgs.Empty });
			OnlinePagesTests.Pump(300);
			recs.m_Grid.m_Grid.GetRow(0)["Prefix"] = "421";

			// An empty result means no dialog was left open, so the restore ended without error.
			Assert.Equal("", Connect("Restore"));
			Assert.Equal(DbMode.OfflineConnected, WrapperMain.Mode);

			// Online in the "pbx" folder, the pages show what the exchange now holds, including
			// the restored records.
			Start("pbx", true);
			holidays = Open<HolidayMain>();
			ListBox list = OnlinePagesTests.Field<ListBox>(OnlinePagesTests.Field<HolidayList>(holidays, "holidayList1"), "listBox");
			Assert.Contains("Restored day", list.Items.Cast<object>().Select(o => o.ToString()));
			recs = OnlinePagesTests.SelectRouter(Open<RoutersMain>(), "Restored");
			Assert.Equal("421", recs.m_Grid.m_Grid.GetRow(0)["Prefix"]);
		}
	}
}
