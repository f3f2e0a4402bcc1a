/*
 * Drives the assistant, progress-tone, cause-map, session and file-storage pages the way a user
 * would, reaching their private fields and event handlers through reflection. Each offline test
 * builds a fresh database from the copied scheme files in its own temporary folder. It opens a
 * page in a new form, writes through the page's accessor or its menu handlers, then calls Restart
 * to save and reload the database. It then opens the page again and checks what it shows. The
 * online class instead logs in through WrapperMain's private start method, saves, and logs in
 * again before checking. Application.DoEvents or Pump runs after each step so that queued UI work
 * finishes before anything is asserted.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using AdminAPI.Assist.Global;
using AdminAPI.Assist.Sessions;
using AdminAPI.CC.Causes;
using AdminAPI.Fs;
using AdminAPI.Sw;
using CommonUtils;
using Wrapper;
using Xunit;

namespace Netstar.Tests.Pages.Global
{
	/// <summary>
	/// Progress tones, cause maps, the assistant and file storages on an offline database that
	/// DbMain creates from the whole shipped scheme, saved to DB.XML and loaded again as after a
	/// restart.
	/// </summary>
	[Collection("OfflineDb")]
	public class AssistStoragePagesTests : IDisposable
	{
		/// <summary>
		/// Temporary folder unique to this test instance, holding the copied scheme and the
		/// database storage; Dispose deletes it with everything in it.
		/// </summary>
		readonly string m_Dir;
		/// <summary>
		/// Form hosting the page that is open now; Open disposes the previous one before creating
		/// another, so at most one is alive.
		/// </summary>
		Form m_Form;

		public AssistStoragePagesTests()
		{
			// The GUID in "N" form keeps runs from sharing a folder.
			m_Dir = Path.Combine(Path.GetTempPath(), "nsassist" + Guid.NewGuid().ToString("N"));
			// Four levels above the output directory is taken as the root from which the stub
			// scheme and the language file are resolved.
			string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
			Directory.CreateDirectory(Path.Combine(m_Dir, "scheme"));
			Directory.CreateDirectory(Path.Combine(m_Dir, "db"));
			// Only the .txt scheme files are copied, and this happens before NameExchange runs on
			// the folder.
			foreach (string f in Directory.GetFiles(Path.Combine(root, "stubs/scheme"), "*.txt"))
				File.Copy(f, Path.Combine(m_Dir, "scheme", Path.GetFileName(f)));
			Xml.ShippedSchemeFixture.NameExchange(m_Dir);
			// Languages are loaded and English chosen before any page is built, so texts read
			// through National.GetText match what the pages show.
			National.LoadLanguages(Path.Combine(root, "001_AdminAPI/src/VeldeNor/VeldeNorIni.txt"));
			National.SwitchLanguage("En");
			WrapperMain.MainForm = new Form();
			// WrapperMain keeps the active exchange, connection and online flag in private static
			// fields, so they are set by reflection; the exchange's storage points at the db
			// folder, where Save writes and Start reads.
			SetWrapperMain("m_ActPbx", new Pbx { m_Name = "Assist", m_Storage = Path.Combine(m_Dir, "db") });
			SetWrapperMain("m_ActCon", new PbxConnection { m_Name = "offline" });
			SetWrapperMain("m_ActOnline", false);
			// Start has to come after the three fields are set, since it opens the offline
			// database they describe.
			DbMain.Start();
		}

		public void Dispose()
		{
			// The form goes first, then the database is stopped, then the folder with the files
			// Save wrote is deleted.
			if (m_Form != null) m_Form.Dispose();
			DbMain.Stop();
			Directory.Delete(m_Dir, true);
		}

		/// <summary>
		/// A wrong field name makes GetField return null, and SetValue then throws.
		/// </summary>
		static void SetWrapperMain(string field, object value)
		{
			typeof(WrapperMain).GetField(field, BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, value);
		}

		/// <summary>
		/// Save must report success; Start afterwards loads the database again from the saved file,
		/// so later checks see only what was persisted.
		/// </summary>
		static void Restart()
		{
			// m_SaveEnabled is set before Save is called.
			DbMain.m_SaveEnabled = true;
			Assert.True(DbMain.Save());
			DbMain.Start();
		}

		/// <summary>
		/// The page is docked into a form that is already shown before InitView runs with a null
		/// argument; DoEvents then lets the resulting UI work finish.
		/// </summary>
		T Open<T>() where T : DbBasicView, new()
		{
			if (m_Form != null) m_Form.Dispose();
			T page = new T();
			page.Dock = DockStyle.Fill;
			m_Form = new Form { Width = 900, Height = 650 };
			m_Form.Controls.Add(page);
			m_Form.Show();
			DbBasicView.InitView(page, null);
			Application.DoEvents();
			return page;
		}

		/// <summary>
		/// Finds public and non-public instance fields visible on the runtime type, but not private
		/// fields declared in a base class; for a missing name GetValue is called on null and
		/// throws.
		/// </summary>
		static T Field<T>(object o, string name)
		{
			return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
		}

		static void Call(object o, string method)
		{
			// Only non-public instance methods are found; the handler gets a null sender and
			// EventArgs.Empty, as a menu click would pass.
			o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, new object[] { null, EventArgs.Empty });
			Application.DoEvents();
		}

		/// <summary>
		/// Depth-first search that checks the control itself before its children, so it returns the
		/// first match in tree order, or null when none matches.
		/// </summary>
		static T Find<T>(Control c) where T : Control
		{
			if (c is T)
				return (T)c;
			foreach (Control x in c.Controls)
			{
				T t = Find<T>(x);
				if (t != null)
					return t;
			}
			return null;
		}

		/// <summary>
		/// Inserts with an empty key inside one Begin/End pair and fails the test at once if the
		/// accessor recorded an error.
		/// </summary>
		static void Insert(DbBasicView view, string table, params DbColFill[] cols)
		{
			view.m_Accessor.Begin(null);
			view.m_Accessor.Insert(table, "", cols);
			view.m_Accessor.End();
			Assert.Null(view.m_Accessor.m_LastError);
			Application.DoEvents();
		}

		// a script resource of AdminAPI, as Main registers it
		static void Register(string name)
		{
			// AddResource returning -1 fails the test.
			Assert.NotEqual(-1, DbXmlExecutor.AddResource(name, new System.Resources.ResourceManager("AdminAPI.Properties.Resources",
				typeof(AdminAPI.Main).Assembly).GetString(name)));
		}

		static void Select(Control list, string name)
		{
			// FindStringExact gives -1 when the name is absent, which clears the selection rather
			// than throwing.
			ListBox box = Find<ListBox>(list);
			box.SelectedIndex = box.FindStringExact(name);
			Application.DoEvents();
		}

		// types the text into the cell of the grid's item for the column, as the grid's editor does
		static void Edit(DbAssignFastDataGrid grid, string column, int row, string text)
		{
			// The text goes into the grid's text box and EndEdit is called for the row, so the
			// item's own conversion and checks decide what is stored; a column with no item fails
			// the test with the column name.
			foreach (FastDataGridItem item in grid.m_Grid.Items)
				if (item.ColumnName == column)
				{
					grid.m_Grid.GetTextBox().Text = text;
					item.EndEdit(grid.m_Grid.GetRow(row));
					Application.DoEvents();
					return;
				}
			Assert.True(false, column);
		}

		[Fact]
		public void SequenceWithACommandShowsAgainAfterRestart()
		{
			// Adds a sequence named Dial, selects it and adds one command from the property pane's
			// menu; after restart the command must still be there, with PLAY_SOUND as its action.
			SwProgressMain page = Open<SwProgressMain>();
			Insert(page, "SW_PROGRESS", new DbColFill("Name", "Dial"));
			Select(Field<SwProgressSeqList>(page, "seqList"), "Dial");
			SwProgressSeqProp prop = Field<SwProgressSeqProp>(page, "seqProp");
			Call(prop, "addToolStripMenuItem1_Click");
			Assert.Equal(1, Field<FastDataGrid>(prop, "fastDataGrid1").GetRows().Length);
			Restart();

			page = Open<SwProgressMain>();
			Select(Field<SwProgressSeqList>(page, "seqList"), "Dial");
			DataRow[] rows = Field<FastDataGrid>(Field<SwProgressSeqProp>(page, "seqProp"), "fastDataGrid1").GetRows();
			Assert.Single(rows);
			Assert.Equal("PLAY_SOUND", rows[0]["Action"]);

			// "Remove all" of the list runs the SwProgress script
			if (DbXmlExecutor.GetFunc("SwRemoveAllProgress") == null)
				Register("SwProgress");
			// After Remove all, the list box must be empty.
			Call(Field<SwProgressSeqList>(page, "seqList"), "removeAllToolStripMenuItem_Click");
			Assert.Equal(0, Find<ListBox>(Field<SwProgressSeqList>(page, "seqList")).Items.Count);
		}

		[Fact]
		public void FileOfAFileSourceShowsAgainAfterRestart()
		{
			// Creates a FILE source named Music and an FS_FILE record under the PROGRESS service,
			// then assigns the file to the source directly, as Add existing does.
			SwProgressMain page = Open<SwProgressMain>();
			Insert(page, "SW_PROGRESS_SOURCE", new DbColFill("Name", "Music"), new DbColFill("Source", "FILE"));
			Insert(page, "FS_FILE", new DbColFill("Key_Service", "PROGRESS"), new DbColFill("Key_FullName", "moh.wav"));
			// Tab index 2 is selected before the file list is used.
			Find<TabControl>(page).SelectedIndex = 2;
			Application.DoEvents();
			Select(Field<SwProgressFileList>(page, "fileList"), "Music");
			// what "Add existing" does with the file chosen in the storage dialog
			Field<SwProgressFileAssign>(Field<SwProgressFileProp>(page, "fileProp"), "m_FilePropAssign").AddProgressFile("PROGRESS", "moh.wav");
			Restart();

			page = Open<SwProgressMain>();
			Find<TabControl>(page).SelectedIndex = 2;
			Application.DoEvents();
			Select(Field<SwProgressFileList>(page, "fileList"), "Music");
			DataRow[] rows = Field<FastDataGrid>(Field<SwProgressFileProp>(page, "fileProp"), "fastDataGrid1").GetRows();
			Assert.Single(rows);
			// Besides the one grid row, the stored file must have Flags_ETERNAL set to true.
			Assert.Equal(true, page.m_Accessor.GetTable("FS_FILE").Select("Key_FullName='moh.wav'")[0]["Flags_ETERNAL"]);
		}

		[Fact]
		public void CauseMapItemIsSavedAndAnOutOfRangeCauseRefused()
		{
			// Trace: 17 is accepted; 300 is refused, so 17 stays; SipCode 200 is refused too, so
			// the new item's 480 stays. After restart the item reads NORMAL_CALL_CLEARING, 17 and
			// 480, held as decimals.
			CausesMapMain page = Open<CausesMapMain>();
			Insert(page, "CPT_CAUSE_MAP", new DbColFill("Name", "Out"));
			Select(Find<CausesMapList>(page), "Out");
			CausesMapProp prop = Find<CausesMapProp>(page);
			Call(prop, "addToolStripMenuItem_Click");
			Edit(Field<DbAssignFastDataGrid>(prop, "m_Grid"), "Q850Cause", 0, "17");
			Edit(Field<DbAssignFastDataGrid>(prop, "m_Grid"), "Q850Cause", 0, "300");
			Edit(Field<DbAssignFastDataGrid>(prop, "m_Grid"), "SipCode", 0, "200");
			Restart();

			page = Open<CausesMapMain>();
			Select(Find<CausesMapList>(page), "Out");
			DataRow item = Field<DbAssignFastDataGrid>(Find<CausesMapProp>(page), "m_Grid").m_Grid.GetRow(0);
			Assert.Equal(new object[] { "NORMAL_CALL_CLEARING", 17m, 480m }, new[] { item["CauseValue"], item["Q850Cause"], item["SipCode"] });
		}

		[Fact]
		public void AssistantSettingsAreMadeEditedAndShownAfterRestart()
		{
			// Create is visible only while the assistant record is missing; clicking it must hide
			// the button, and setting the timeout control alone must reach the database.
			GlobalMain page = Open<GlobalMain>();
			Button create = Field<Button>(Find<GlobalData>(page), "buttonCreate");
			Assert.True(create.Visible);
			create.PerformClick();
			Application.DoEvents();
			Assert.False(create.Visible);
			Field<NumericUpDown>(Find<GlobalData>(page), "numericTimeout").Value = 45;
			Restart();

			page = Open<GlobalMain>();
			Assert.Equal(45m, Field<NumericUpDown>(Find<GlobalData>(page), "numericTimeout").Value);
		}

		[Fact]
		public void SessionIdleLimitIsSavedAndZeroRefused()
		{
			SessionsMain page = Open<SessionsMain>();
			Insert(page, "ASSIST_SESSION", new DbColFill("UserName", "anna"), new DbColFill("Address", "127.0.0.1"));
			Edit(Field<DbAssignFastDataGrid>(page, "m_Grid"), "Timeout", 0, "10");
			Edit(Field<DbAssignFastDataGrid>(page, "m_Grid"), "Timeout", 0, "0");
			Restart();

			page = Open<SessionsMain>();
			DataRow row = Field<DbAssignFastDataGrid>(page, "m_Grid").m_Grid.GetRow(0);
			Assert.Equal(new object[] { "anna", 10m }, new[] { row["UserName"], row["Timeout"] });
		}

		[Fact]
		public void DefaultStorageMappedToVoicemailShowsAgainAfterRestart()
		{
			if (DbXmlExecutor.GetTable("FS_PHYSICAL_STORAGE_DEFAULTS") == null)
				Register("FsStorageDefaults");
			BraviLor.NsFsStorage page = Open<BraviLor.NsFsStorage>();
			// the physical storages' tab
			Find<TabControl>(page).SelectedIndex = 1;
			Application.DoEvents();
			// The Defaults menu must create exactly four physical storages.
			Call(Find<FsStoragePhysical>(page), "defaultsToolStripMenuItem_Click");
			Assert.Equal(4, Field<FastDataGrid>(Find<FsStoragePhysical>(page), "fastDataGrid1").GetRows().Length);
			Find<TabControl>(page).SelectedIndex = 0;
			FsStorageLogicalTree tree = Find<FsStorageLogicalTree>(page);
			// AddStorage is called by reflection on the runtime type of m_TreeAssign, so only a
			// public instance method of that name is found.
			object assign = Field<object>(tree, "m_TreeAssign");
			assign.GetType().GetMethod("AddStorage").Invoke(assign, new object[] { "VOICEMAIL" });
			Application.DoEvents();
			TreeView view = Find<TreeView>(tree);
			// The Voicemail node is selected first, so the Memory card entry of Add map maps that
			// storage; every drop-down item with that text is clicked.
			view.SelectedNode = view.Nodes[0];
			ToolStripMenuItem addMap = Field<ToolStripMenuItem>(tree, "addMapToolStripMenuItem");
			foreach (ToolStripItem item in addMap.DropDownItems)
				if (item.Text == "Memory card")
					item.PerformClick();
			Application.DoEvents();
			Restart();

			page = Open<BraviLor.NsFsStorage>();
			view = Find<TreeView>(Find<FsStorageLogicalTree>(page));
			Assert.Equal("Voicemail", view.Nodes[0].Text);
			Assert.Equal("Memory card", view.Nodes[0].Nodes[0].Text);
		}

		/// <summary>
		/// Returns the displayed text only for a column item whose type name starts with
		/// SwProgressDataGridItemNumber; it returns null otherwise, which would make the
		/// comparisons fail.
		/// </summary>
		static string Shown(DbAssignFastDataGrid grid, string column, DataRow row)
		{
			foreach (FastDataGridItem item in grid.m_Grid.Items)
				if (item.ColumnName == column && item.GetType().Name.StartsWith("SwProgressDataGridItemNumber"))
					return item.Get(row, false);
			return null;
		}

		[Fact]
		public void CommandOffersRepeatAndDurationOnlyForActionsThatUseThem()
		{
			SwProgressMain page = Open<SwProgressMain>();
			Insert(page, "SW_PROGRESS", new DbColFill("Name", "Busy"));
			Select(Field<SwProgressSeqList>(page, "seqList"), "Busy");
			SwProgressSeqProp prop = Field<SwProgressSeqProp>(page, "seqProp");
			Call(prop, "addToolStripMenuItem1_Click");
			DbAssignFastDataGrid grid = Field<DbAssignFastDataGrid>(prop, "m_DataGrid");
			DataRow row = grid.m_Grid.GetRow(0);
			Assert.Equal(new[] { "-1", "-1" }, new[] { Shown(grid, "Repeat", row), Shown(grid, "Duration", row) });
			row["Action"] = "PAUSE";
			Assert.Equal(new[] { "", "-1" }, new[] { Shown(grid, "Repeat", row), Shown(grid, "Duration", row) });
			row["Action"] = "REPEAT";
			Assert.Equal(new[] { "-1", "" }, new[] { Shown(grid, "Repeat", row), Shown(grid, "Duration", row) });
		}

		[Fact]
		public void MapsUsingMoreThanTheStorageQuotaAreWarned()
		{
			BraviLor.NsFsStorage page = Open<BraviLor.NsFsStorage>();
			Find<TabControl>(page).SelectedIndex = 1;
			Application.DoEvents();
			FsStoragePhysical physical = Find<FsStoragePhysical>(page);
			Insert(physical, "FS_PHYSICAL_STORAGE", new DbColFill("Name", "Card"), new DbColFill("UseQuota", 90));
			// The physical storage's key is read from PhysicalKey_Id, while the logical storage's
			// is read from Id.
			decimal card = (decimal)physical.m_Accessor.m_LastInserted["PhysicalKey_Id"];
			Insert(physical, "FS_LOGICAL_STORAGE", new DbColFill("Service", "VOICEMAIL"));
			string voicemail = physical.m_Accessor.m_LastInserted["Id"].ToString();
			physical.m_Accessor.Begin(null);
			// Both maps are inserted under the logical storage's id as key, inside one Begin/End
			// pair.
			physical.m_Accessor.Insert("FS_LOGICAL_STORAGE_MAP", voicemail, new DbColFill("PhysicalStorageId", card), new DbColFill("UseQuota", 40));
			physical.m_Accessor.Insert("FS_LOGICAL_STORAGE_MAP", voicemail, new DbColFill("PhysicalStorageId", card), new DbColFill("UseQuota", 50));
			physical.m_Accessor.End();
			Application.DoEvents();

			// The usage item is built directly over the page's grid, with the value of its
			// m_LogicalStorageMaps field.
			FsStoragePhysicalMapUsageGridItem usage = new FsStoragePhysicalMapUsageGridItem(Field<DbAssignFastDataGrid>(physical, "m_DataGrid"),
				Field<int>(physical, "m_LogicalStorageMaps"));
			DataRow row = Field<FastDataGrid>(physical, "fastDataGrid1").GetRows()[0];
			Assert.Equal("90", usage.Get(row, false));
			row["UseQuota"] = 80m;
			Assert.Equal("90 " + National.GetText("FS_STORAGE_EXCESS_WARNING"), usage.Get(row, false));
		}
	}
}

namespace Netstar.Tests.Pages.Global
{
	/// <summary>
	/// The same pages online: an edit made by the page is saved to the stand-in exchange and
	/// shown from its records after a new login.
	/// </summary>
	[Collection("Online")]
	public class AssistStorageOnlineTests : IDisposable
	{
		/// <summary>
		/// Fixture shared by the Online collection; its m_Dir holds the exchange's local storage.
		/// </summary>
		readonly Online.OnlineFixture m_Fx;
		Form m_Form;

		/// <summary>
		/// Every test starts from a fresh login.
		/// </summary>
		public AssistStorageOnlineTests(Online.OnlineFixture fx)
		{
			m_Fx = fx;
			Login();
		}

		public void Dispose()
		{
			if (m_Form != null) m_Form.Dispose();
			// The forced logout undoes Login, so the next test's constructor starts from
			// logged-out state.
			WrapperMain.LogoutForced();
		}

		static void SetWrapperMain(string field, object value)
		{
			typeof(WrapperMain).GetField(field, BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, value);
		}

		// as the exchange list logs in with the connection's Online entry and stored account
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

		/// <summary>
		/// Same as the offline Open, except that messages are pumped with
		/// OnlinePagesTests.Pump(300) instead of a single DoEvents.
		/// </summary>
		T Open<T>() where T : DbBasicView, new()
		{
			if (m_Form != null) m_Form.Dispose();
			T page = new T();
			page.Dock = DockStyle.Fill;
			m_Form = new Form { Width = 900, Height = 650 };
			m_Form.Controls.Add(page);
			m_Form.Show();
			DbBasicView.InitView(page, null);
			Online.OnlinePagesTests.Pump(300);
			return page;
		}

		[Fact]
		public void CauseMapItemAddedOnlineReachesTheExchange()
		{
			// The map is inserted and an item is added through the menu handler; Save must
			// succeed, and after a new login the first CPT_CAUSE_MAP_ITEM row of the active
			// database must hold NORMAL_CALL_CLEARING.
			CausesMapMain page = Open<CausesMapMain>();
			page.m_Accessor.Begin(null);
			page.m_Accessor.Insert("CPT_CAUSE_MAP", "", new DbColFill("Name", "Out"));
			page.m_Accessor.End();
			Assert.Null(page.m_Accessor.m_LastError);
			Online.OnlinePagesTests.Pump(300);
			CausesMapProp prop = SelectMap(page, "Out");
			typeof(CausesMapProp).GetMethod("addToolStripMenuItem_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(prop, new object[] { null, EventArgs.Empty });
			Online.OnlinePagesTests.Pump(300);
			Assert.True(DbMain.Save());
			Login();

			SelectMap(Open<CausesMapMain>(), "Out");
			Assert.Equal("NORMAL_CALL_CLEARING", DbMain.m_ActDb.Tables["CPT_CAUSE_MAP_ITEM"].Rows[0]["CauseValue"]);
		}

		/// <summary>
		/// ShellSetup.Find is given an always-true predicate, so it takes the first control of each
		/// type; listBox1 is read by reflection, the map is selected by exact text, and the
		/// property pane is returned after pumping.
		/// </summary>
		static CausesMapProp SelectMap(CausesMapMain page, string name)
		{
			ListBox list = (ListBox)typeof(CausesMapList).GetField("listBox1", BindingFlags.Instance | BindingFlags.NonPublic)
				.GetValue(Netstar.Tests.Shell.ShellSetup.Find<CausesMapList>(page, v => true));
			list.SelectedIndex = list.FindStringExact(name);
			Online.OnlinePagesTests.Pump(300);
			return Netstar.Tests.Shell.ShellSetup.Find<CausesMapProp>(page, v => true);
		}
	}
}
