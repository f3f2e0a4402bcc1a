/*
 * Drives the users pages through their real forms on an offline database. The static constructor
 * prepares a scheme folder and starts the wrapper once per process; each test instance starts a
 * fresh database in its own folder. Restart saves and starts the database again, so later
 * assertions read reloaded data. Open hosts one page at a time in a shown form, and Insert writes
 * rows through the page's accessor. Click invokes a private menu handler while a timer answers
 * each modal dialog with the next queued step, and Field reads private fields by name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AdminAPI.CC.Add;
using AdminAPI.CC.Stations;
using AdminAPI.CC.StationTypes;
using AdminAPI.CC.Summary;
using AdminAPI.Misc.Security;
using AdminAPI.PB;
using AdminAPI.Bill;
using Wrapper;
using Xunit;

namespace Netstar.Tests.Pages.Users
{
	/// <summary>
	/// The users pages on an offline database that DbMain creates from the stand-in's scheme
	/// (all of stubs/scheme), saved to DB.XML and loaded again as after a restart.
	/// </summary>
	[Collection("OfflineDb")]
	public class UsersPagesTests : IDisposable
	{
		/// <summary>
		/// Set once by the static constructor and shared by every instance.
		/// </summary>
		static readonly string s_Exchange;
		/// <summary>
		/// This instance's storage folder, deleted with its contents in Dispose.
		/// </summary>
		readonly string m_Dir;
		/// <summary>
		/// Holds only the form opened last: Open disposes the previous one before making a new one,
		/// and Dispose closes the last.
		/// </summary>
		Form m_Form;

		/// <summary>
		/// The stand-in's folder with the whole scheme, named once: Main starts the wrapper, the
		/// stand-in then names this folder, and its ready event (ending in the login mode) passes
		/// before any database starts.
		/// </summary>
		static UsersPagesTests()
		{
			// A GUID in the folder name keeps each run's scheme copy apart from others.
			s_Exchange = Path.Combine(Path.GetTempPath(), "nsusersx" + Guid.NewGuid().ToString("N"));
			// Four levels up from the output folder is taken as the repository root; both
			// stubs/scheme and the language file are read from there.
			string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
			Directory.CreateDirectory(Path.Combine(s_Exchange, "scheme"));
			foreach (string f in Directory.GetFiles(Path.Combine(root, "stubs/scheme"), "*.txt"))
				File.Copy(f, Path.Combine(s_Exchange, "scheme", Path.GetFileName(f)));
			// Set before the shell and the wrapper are initialised, so whatever they start sees
			// this folder.
			Environment.SetEnvironmentVariable("NETSTAR_EXCHANGE", s_Exchange);
			Netstar.Tests.Shell.ShellSetup.Init();
			WrapperExternal.Init();
			// the mode is Login before the event too: its events are let through for a while
			for (int i = 0; i < 400 && (WrapperMain.Mode != DbMode.Login || i < 100); i++)
			{
				// The loop runs at least 100 rounds of 5 ms even if Mode is already Login, and
				// never more than 400. For example, Login seen at round 30 still waits until round
				// 100.
				Application.DoEvents();
				System.Threading.Thread.Sleep(5);
			}
			// English is chosen so that texts fetched through GetText in the tests match what the
			// dialogs show.
			global::CommonUtils.National.LoadLanguages(Path.Combine(root, "001_AdminAPI/src/VeldeNor/VeldeNorIni.txt"));
			global::CommonUtils.National.SwitchLanguage("En");
		}

		public UsersPagesTests()
		{
			m_Dir = Path.Combine(Path.GetTempPath(), "nsusers" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(m_Dir);
			// Set again for each instance, so this database uses the shared scheme folder even if
			// the process variable has changed since the static constructor ran.
			Environment.SetEnvironmentVariable("NETSTAR_EXCHANGE", s_Exchange);
			WrapperMain.MainForm = new Form();
			// the pages' own settings as the program keeps them (a test of another part clears them)
			DbBasicView.SetViewConfigs(AdminAPI.Main.m_ViewsPref.m_Configs);
			// These private fields point the active exchange at this instance's folder and mark it
			// offline before DbMain.Start runs.
			SetWrapperMain("m_ActPbx", new Pbx { m_Name = "Users", m_Storage = m_Dir });
			SetWrapperMain("m_ActCon", new PbxConnection { m_Name = "offline" });
			SetWrapperMain("m_ActOnline", false);
			DbMain.Start();
		}

		public void Dispose()
		{
			if (m_Form != null) m_Form.Dispose();
			// The database is stopped before its folder is deleted.
			DbMain.Stop();
			Directory.Delete(m_Dir, true);
		}

		/// <summary>
		/// Writes a private static field of WrapperMain; the name must exist, or GetField returns
		/// null and the call throws.
		/// </summary>
		static void SetWrapperMain(string field, object value)
		{
			typeof(WrapperMain).GetField(field, BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, value);
		}

		static void Restart()
		{
			// Save must succeed; starting again then reloads the stored data, so assertions made
			// after Restart see what came back from DB.XML.
			DbMain.m_SaveEnabled = true;
			Assert.True(DbMain.Save());
			DbMain.Start();
		}

		T Open<T>(object par) where T : DbBasicView, new()
		{
			// Only one page is alive at a time, because the previous form and its page are
			// disposed first.
			if (m_Form != null) m_Form.Dispose();
			T page = new T();
			page.Dock = DockStyle.Fill;
			m_Form = new Form { Width = 900, Height = 650 };
			m_Form.Controls.Add(page);
			m_Form.Show();
			// The parameter reaches the page as its start value, such as a station kind or a
			// phone-book type string.
			DbBasicView.InitView(page, par);
			// About 200 ms of message pumping lets the page's queued loading finish before the
			// test reads it.
			for (int i = 0; i < 20; i++)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(10);
			}
			return page;
		}

		static T Field<T>(object o, string name)
		{
			// Searches from the runtime type up through its base types; the name must exist
			// somewhere in that chain, because the loop has no other exit.
			for (Type t = o.GetType(); ; t = t.BaseType)
			{
				FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
				if (f != null)
					return (T)f.GetValue(o);
			}
		}

		static DataRow Insert(DbBasicView page, string table, params DbColFill[] fill)
		{
			// Begin and End bracket the change, and End's error is checked before the inserted row
			// is returned, so a refused insert fails the test here.
			page.m_Accessor.Begin();
			page.m_Accessor.Insert(table, "", fill);
			page.m_Accessor.End();
			Assert.Null(page.m_Accessor.m_LastError);
			return page.m_Accessor.m_LastInserted;
		}

		static void Pump(int ms)
		{
			// Pumps in 10 ms steps, so 25 gives two rounds and anything below 10 gives none.
			for (int i = 0; i < ms / 10; i++)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(10);
			}
		}

		/// <summary>
		/// Runs a menu handler of a page; the dialogs it opens are answered by the steps, one
		/// step per shown dialog (a dialog shown again takes the next step).
		/// </summary>
		static void Click(object target, string handler, params Action<Form>[] steps)
		{
			Queue<Action<Form>> queue = new Queue<Action<Form>>(steps);
			// Holds the dialog now being answered, so later ticks leave it alone until it is
			// hidden.
			Form handled = null;
			Timer answer = new Timer();
			answer.Interval = 30;
			// Each tick answers at most one visible modal form, and only while steps remain.
			answer.Tick += delegate {
				if (handled != null)
					return;
				foreach (Form f in Application.OpenForms)
					if (f.Modal && f.Visible && queue.Count > 0)
					{
						Form shown = handled = f;
						// Clears the marker only when that same dialog hides, so showing it again
						// counts as a new dialog and takes the next step.
						f.VisibleChanged += delegate { if (!shown.Visible && handled == shown) handled = null; };
						queue.Dequeue()(f);
						return;
					}
			};
			answer.Start();
			// The handler gets a null sender and empty arguments. Invoke blocks while its modal
			// dialogs run, and the timer still ticks inside their message loops.
			target.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)
				.Invoke(target, new object[] { null, EventArgs.Empty });
			// About 300 ms of pumping after the handler returns lets work it queued finish.
			Pump(300);
			answer.Dispose();
			// Every step must have been used; a dialog that never appeared fails the test here.
			Assert.Empty(queue);
		}

		/// <summary>
		/// A dialog step: types the name into the dialog's first text box and presses OK.
		/// </summary>
		static Action<Form> Name(string name)
		{
			// Expects a textBox1 and an AcceptButton; PerformClick runs the dialog's own OK
			// handling, including its checks on the name.
			return delegate(Form f) {
				Field<TextBox>(f, "textBox1").Text = name;
				((Button)f.AcceptButton).PerformClick();
			};
		}

		[Fact]
		public void StationTypeWithItsPropertiesIsListedAfterRestart()
		{
			StationTypesMain page = Open<StationTypesMain>(null);
			Insert(page, "CCT_STATION_TYPES", new DbColFill("Name", "Desk"));
			// its properties, made on the right
			Field<ListBox>(page, "listBox1").SelectedIndex = 0;
			Pump(200);
			// The predicate accepts anything, so Find returns the first PropertiesNone it meets.
			Click(Netstar.Tests.Shell.ShellSetup.Find<AdminAPI.CC.Properties.PropertiesNone>(page, p => true), "button1_Click");
			Restart();

			page = Open<StationTypesMain>(null);
			ListBox list = Field<ListBox>(page, "listBox1");
			Assert.Equal("Desk", Assert.Single(list.Items.Cast<object>()).ToString());
			// The single properties row must be the one the station type points to through
			// PropertiesId.
			Assert.Equal(Assert.Single(page.m_Accessor.GetTable("CCT_PROPERTIES").Select())["Id"],
				page.m_Accessor.GetTable("CCT_STATION_TYPES").Select()[0]["PropertiesId"]);
		}

		[Fact]
		public void GroupUserAndStationOfEachKindAreAddedThroughThePagesAndShownAfterRestart()
		{
			SummaryMain sum = Open<SummaryMain>(null);
			SummaryTree tree = Field<SummaryTree>(sum, "summaryTree1");
			// The new group is expected to be selected, so the user added next goes under it.
			Click(tree, "přidatSkupinuToolStripMenuItem_Click", Name("Sales"));
			Assert.Equal("Sales", tree.treeView1.SelectedNode.Text);
			Click(tree, "přidatUživateleToolStripMenuItem_Click", Name("Anna"));
			foreach (string kind in new[] { "NORMAL", "SIP", "EXTERNAL", "EMAIL" })
			{
				// Each kind is passed as the page parameter, and one station is added per kind.
				StationsMain page = Open<StationsMain>(kind);
				Click(Field<StationsList>(page, "stationsList1"), "addToolStripMenuItem_Click", Name("anna-" + kind));
			}
			Restart();

			sum = Open<SummaryMain>(null);
			TreeView tv = Field<SummaryTree>(sum, "summaryTree1").treeView1;
			TreeNode group = Assert.Single(tv.Nodes.Cast<TreeNode>());
			Assert.Equal("Sales", group.Text);
			TreeNode user = Assert.Single(group.Nodes.Cast<TreeNode>());
			Assert.Equal("Anna", ((SumNode)user).m_Name);
			// The user's node is expected to hold four children, one for each station kind.
			Assert.Equal(4, user.Nodes.Count);
			foreach (string kind in new[] { "NORMAL", "SIP", "EXTERNAL", "EMAIL" })
			{
				StationsMain page = Open<StationsMain>(kind);
				ListBox list = Field<ListBox>(Field<StationsList>(page, "stationsList1"), "listBox1");
				CCStationListBoxItem item = (CCStationListBoxItem)Assert.Single(list.Items.Cast<object>());
				Assert.StartsWith("anna-" + kind, item.ToString());
				Assert.Equal(kind, item.m_StationClass);
			}
		}

		[Fact]
		public void PropertiesMadeForTheSelectedGroupAreItsOwnAfterRestart()
		{
			SummaryMain sum = Open<SummaryMain>(null);
			SummaryTree tree = Field<SummaryTree>(sum, "summaryTree1");
			Click(tree, "přidatSkupinuToolStripMenuItem_Click", Name("Sales"));
			Pump(200);
			// The button belongs to the properties panel shown for the group just added and
			// selected.
			Click(Netstar.Tests.Shell.ShellSetup.Find<AdminAPI.CC.Properties.PropertiesNone>(sum, p => true), "button1_Click");
			Restart();

			sum = Open<SummaryMain>(null);
			DataRow props = Assert.Single(sum.m_Accessor.GetTable("CCT_PROPERTIES").Select());
			// The group must point through PropertiesId at the only properties row.
			Assert.Equal(props["Id"], Assert.Single(sum.m_Accessor.GetTable("CCT_GROUPS").Select())["PropertiesId"]);
		}

		[Fact]
		public void RenamedGroupRenamesItsPhoneBookEntry()
		{
			SummaryMain sum = Open<SummaryMain>(null);
			SummaryTree tree = Field<SummaryTree>(sum, "summaryTree1");
			Click(tree, "přidatSkupinuToolStripMenuItem_Click", Name("Sales"));
			// A phone-book entry with the group's name is linked to the group through
			// DATA_USER_TELS; renaming the group must carry over to it.
			DataRow tel = Insert(sum, "DATA_TELS", new DbColFill("Name", "Sales"), new DbColFill("Type", 1m));
			DataRow group = sum.m_Accessor.GetTable("CCT_GROUPS").Select()[0];
			Insert(sum, "DATA_USER_TELS", new DbColFill("GroupId", group["Id"]), new DbColFill("TelId", tel["Id"]));
			Click(tree, "přejmenovatToolStripMenuItem_Click", Name("Sales team"));
			Restart();

			sum = Open<SummaryMain>(null);
			Assert.Equal("Sales team", Assert.Single(sum.m_Accessor.GetTable("CCT_GROUPS").Select())["Name"]);
			Assert.Equal("Sales team", Assert.Single(sum.m_Accessor.GetTable("DATA_TELS").Select())["Name"]);
		}

		[Fact]
		public void GroupWithoutNameOrWithATakenNameIsRefusedWithTheDialogsMessage()
		{
			SummaryMain sum = Open<SummaryMain>(null);
			SummaryTree tree = Field<SummaryTree>(sum, "summaryTree1");
			Click(tree, "přidatSkupinuToolStripMenuItem_Click", Name("Sales"));
			bool emptyRefused = false;
			string exists = null;
			Click(tree, "přidatSkupinuToolStripMenuItem_Click",
				delegate(Form f) {
					Name("")(f);
					// If the dialog is still visible after OK, the empty name was refused; the
					// same step then enters the taken name.
					emptyRefused = f.Visible;
					Name("Sales")(f);
				},
				delegate(Form f) {
					// The dialog shown again for the taken name is the second step; it records the
					// message and cancels.
					exists = Field<Label>(f, "m_Exists").Text;
					f.DialogResult = DialogResult.Cancel;
				});
			Assert.True(emptyRefused);
			Assert.Equal(global::CommonUtils.National.GetText("COMMON_TITLE_EXIST"), exists);
			// Both refusals must leave only the first group.
			Assert.Single(sum.m_Accessor.GetTable("CCT_GROUPS").Select());
		}

		[Fact]
		public void PhoneBookEntryWithANumberIsShownAfterRestartAndATakenNumberIsRefused()
		{
			// The phone-book page is opened with the parameter "3".
			PbMain page = Open<PbMain>("3");
			Click(page, "addToolStripMenuItem_Click", Name("Taxi"));
			Field<ListBox>(page, "listBox1").SelectedIndex = 0;
			Click(page, "addNumToolStripMenuItem_Click", Name("123456"));
			string exists = null;
			// The second dialog is the refusal of the repeated number; it is cancelled, so the
			// number is not added twice.
			Click(page, "addNumToolStripMenuItem_Click", Name("123456"),
				delegate(Form f) {
					exists = Field<Label>(f, "m_Label").Text;
					f.DialogResult = DialogResult.Cancel;
				});
			Assert.Equal(global::CommonUtils.National.GetText("COMMON_TITLE_EXIST"), exists);
			Restart();

			page = Open<PbMain>("3");
			Assert.Equal("Taxi", Assert.Single(Field<ListBox>(page, "listBox1").Items.Cast<object>()).ToString());
			Assert.Equal("123456", Assert.Single(page.m_Accessor.GetTable("DATA_TELNUMS").Select())["Num"]);
			// The entry made under parameter 3 must not appear with Type 0 on the page opened with
			// "0".
			Assert.Empty(Open<PbMain>("0").m_Accessor.GetTable("DATA_TELS").Select("Type=0"));
		}

		[Fact]
		public void GeneratedNumbersOfTheSelectedGroupEntryAreListed()
		{
			PbMainGen page = Open<PbMainGen>("1");
			DataRow tel = Insert(page, "DATA_TELS", new DbColFill("Name", "Sales"), new DbColFill("Type", 1m));
			Insert(page, "DATA_TELS", new DbColFill("Name", "Anna"), new DbColFill("Type", 0m));
			// A generated number is tied to the group entry, while the Type 0 entry has none and
			// must stay out of the list.
			Insert(page, "DATA_TELNUMS_GEN", new DbColFill("TelId", tel["Id"]), new DbColFill("Name", "Sales"), new DbColFill("Num", "200"));
			Restart();

			page = Open<PbMainGen>("1");
			ListBox list = Field<ListBox>(page, "listBox1");
			Assert.Equal("Sales", Assert.Single(list.Items.Cast<object>()).ToString());
			list.SelectedIndex = 0;
			Pump(200);
			// The grid fills only once the list has a selected entry, so the test selects one and
			// pumps before reading it.
			Assert.Equal("200", Assert.Single(Field<global::CommonUtils.FastDataGrid>(page, "fastDataGrid1").GetRows())["Num"]);
		}

		[Fact]
		public void TariffNameWithACreditIsShownAfterRestart()
		{
			TarifNamesMain page = Open<TarifNamesMain>(null);
			Click(page, "add_Click", Name("Day"));
			Field<ListBox>(page, "listBox1").SelectedIndex = 0;
			Click(page, "addCredit_Click");
			// Two clicks make two credits, expected to be numbered 1 and 2.
			Click(page, "addCredit_Click");
			Restart();

			page = Open<TarifNamesMain>(null);
			Assert.Equal("Day", Assert.Single(Field<ListBox>(page, "listBox1").Items.Cast<object>()).ToString());
			// The rows are sorted by CreditId, so the order of the expected values matters.
			Assert.Equal(new[] { 1m, 2m }, page.m_Accessor.GetTable("AOCT_CREDIT_NAMES").Select("", "CreditId")
				.Select(r => (decimal)r["CreditId"]));
		}

		[Fact]
		public void LoginWithAPasswordIsAddedThroughTheRightsPageAndKeptAfterRestart()
		{
			UserRightsMain page = Open<UserRightsMain>(null);
			// the exchange's own login, without which the page lists nobody
			Assert.Equal(1m, Insert(page, "SEC_LOGINS", new DbColFill("UserName_Login", "Admin"), new DbColFill("Role", "ADMIN"))["Id"]);
			DataRow group = Insert(page, "CCT_GROUPS", new DbColFill("Name", "Sales"), new DbColFill("GroupId", -1m));
			Insert(page, "CCT_USERS", new DbColFill("Name", "Anna"), new DbColFill("GroupId", group["Id"]));
			Insert(page, "CCT_USERS", new DbColFill("Name", "Bob"), new DbColFill("GroupId", group["Id"]));
			// The page is opened again so its list includes the users inserted directly.
			page = Open<UserRightsMain>(null);
			UserRightsList users = Field<UserRightsList>(page, "userRightsList1");
			ListView list = Field<ListView>(users, "listView1");
			list.Items.Cast<ListViewItem>().First(i => i.Text.StartsWith("Anna")).Selected = true;
			// Sets a login name with a password for Anna; button1 confirms the dialog.
			Click(users, "změnitLoginToolStripMenuItem_Click", delegate(Form f) {
				Field<TextBox>(f, "textBox1").Text = "anna";
				Field<CheckBox>(f, "cbxPasswd").Checked = true;
				Field<TextBox>(f, "tbxPasswd").Text = "secret1";
				Field<Button>(f, "button1").PerformClick();
			});
			// a login name taken already is refused: the dialog comes again with its message
			list.Items.Cast<ListViewItem>().First(i => i.Text.StartsWith("Bob")).Selected = true;
			bool taken = false;
			Click(users, "změnitLoginToolStripMenuItem_Click",
				delegate(Form f) {
					Field<TextBox>(f, "textBox1").Text = "anna";
					Field<Button>(f, "button1").PerformClick();
				},
				delegate(Form f) {
					// label3 being visible shows the taken-name message; the dialog is then
					// cancelled, so Bob gets no login.
					taken = Field<Label>(f, "label3").Visible;
					f.DialogResult = DialogResult.Cancel;
				});
			Assert.True(taken);
			Restart();

			page = Open<UserRightsMain>(null);
			DataRow login = Assert.Single(page.m_Accessor.GetTable("SEC_LOGINS").Select("UserName_Login='anna'"));
			// Only Admin and anna are expected, which confirms that Bob's refused login was not
			// stored.
			Assert.Equal(2, page.m_Accessor.GetTable("SEC_LOGINS").Rows.Count);
			// The login made through the page is expected to get the role USER.
			Assert.Equal("USER", login["Role"]);
			// The password row is found through the login's PasswId.
			DataRow pw = Assert.Single(page.m_Accessor.GetTable("SEC_PASSWORDS").Select("Id=" + login["PasswId"]));
			DbSecuredColumn text = (DbSecuredColumn)pw["Text"];
			Assert.True(text == "secret1");
			Assert.False(text == "secret2");
		}

		[Fact]
		public void AssistantWriteRightIsStoredForAUserWithOnlyAReadRow()
		{
			UserRightsMain page = Open<UserRightsMain>(null);
			Insert(page, "SEC_LOGINS", new DbColFill("UserName_Login", "Admin"), new DbColFill("Role", "ADMIN"));
			DataRow group = Insert(page, "CCT_GROUPS", new DbColFill("Name", "Sales"), new DbColFill("GroupId", -1m));
			DataRow anna = Insert(page, "CCT_USERS", new DbColFill("Name", "Anna"), new DbColFill("GroupId", group["Id"]));
			Insert(page, "SEC_LOGINS", new DbColFill("UserName_Login", "anna"), new DbColFill("Role", "USER"),
				new DbColFill("ParentSid_Type", "USER"), new DbColFill("ParentSid_Id", anna["Id"]));
			// the read row alone: object 0 of the assistant's window groups, phone book allowed
			page.m_Accessor.Begin();
			page.m_Accessor.Insert("SEC_RIGHTS", "USER," + anna["Id"] + ",ASSWINGRP,0",
				new DbColFill("AccessMask_Allowed", 2m), new DbColFill("AccessMask_Denied", 4294967293m));
			page.m_Accessor.End();
			Assert.Null(page.m_Accessor.m_LastError);
			page = Open<UserRightsMain>(null);
			ListView list = Field<ListView>(Field<UserRightsList>(page, "userRightsList1"), "listView1");
			list.Items.Cast<ListViewItem>().First(i => i.Text.StartsWith("Anna")).Selected = true;
			Pump(200);
			DataGridView grid = Field<global::CommonUtils.DoubleHeaderDataGridView>(Field<UserRightsProp>(page, "userRightsProp1"), "gridRights").dataGridView2;
			// the user ticks "write" of the phone book
			grid.CurrentCell = grid.Rows[0].Cells["PB_WRITE"];
			grid.CurrentCell.Value = true;
			// what the grid's dirty-cell event runs
			object rightsAssign = Field<System.Collections.IList>(Field<UserRightsProp>(page, "userRightsProp1"), "m_Items")
				.Cast<object>().First(o => o is AssignAssistRights);
			// The handler is called by reflection with the grid as sender, the same arguments the
			// event would supply.
			rightsAssign.GetType().GetMethod("dataGridView2_CurrentCellDirtyStateChanged", BindingFlags.Instance | BindingFlags.NonPublic)
				.Invoke(rightsAssign, new object[] { grid, EventArgs.Empty });
			Pump(300);

			DataRow[] rights = page.m_Accessor.GetTable("SEC_RIGHTS").Select("AccessKey_Sid_Id=" + anna["Id"], "AccessKey_Oid_Id");
			// A second rights row is expected beside the read row, and both must carry the allowed
			// mask 2, sorted by object id.
			Assert.Equal(2, rights.Length);
			Assert.Equal(2m, rights[0]["AccessMask_Allowed"]);
			Assert.Equal(2m, rights[1]["AccessMask_Allowed"]);
		}

		[Fact]
		public void UserIsAddedWithTheStationTickedInItsDialog()
		{
			SummaryMain sum = Open<SummaryMain>(null);
			SummaryTree tree = Field<SummaryTree>(sum, "summaryTree1");
			Click(tree, "přidatSkupinuToolStripMenuItem_Click", Name("Sales"));
			Click(tree, "přidatUživateleToolStripMenuItem_Click", delegate(Form f) {
				AddUser add = (AddUser)f;
				// Ticking the station box and naming it makes the dialog also create a station for
				// the new user.
				add.checkBox2.Checked = true;
				add.textBox4.Text = "anna-desk";
				Name("Anna")(f);
				// If OK did not close the dialog, cancelling closes it, so the handler can return
				// and the assertions below can report what went wrong.
				if (f.DialogResult != DialogResult.OK)
					f.DialogResult = DialogResult.Cancel;
			});
			DataRow station = Assert.Single(sum.m_Accessor.GetTable("CCT_STATIONS").Select());
			Assert.Equal("anna-desk", station["Name"]);
			Assert.Equal(Assert.Single(sum.m_Accessor.GetTable("CCT_USERS").Select())["Id"], station["UserId"]);
			// The new station's Contact_Prefix is expected to be -1.
			Assert.Equal(-1m, station["Contact_Prefix"]);
		}

		[Fact]
		public void AddStationDialogIsInTheProgramsLanguage()
		{
			StationsMain page = Open<StationsMain>("NORMAL");
			string text = null;
			Click(Field<StationsList>(page, "stationsList1"), "addToolStripMenuItem_Click", delegate(Form f) {
				// The label sits inside the m_Prop control of the dialog, so it is reached in two
				// steps.
				text = Field<Label>(Field<StationAddProp>(f, "m_Prop"), "label3").Text;
				f.DialogResult = DialogResult.Cancel;
			});
			Assert.Equal(global::CommonUtils.National.GetText("STATIONS_CLASS"), text);
		}
	}
}
