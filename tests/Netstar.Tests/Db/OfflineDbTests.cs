/*
 * Drives the offline database along the path the login takes. A fixture writes a small exchange
 * scheme (two tables, a relation, two enums and a bit field) and the needed message texts. Each
 * test then points WrapperMain at a fresh storage folder by reflection and calls DbMain.Start.
 * Rows go in through a DbBasicView's accessor between Begin and End; DbMain.Save writes the
 * database file, and Stop followed by another start reads it back. The tests cover creation, a
 * save and restart round trip, keys, undo, needed parameters, enum and bit-field packing, and a
 * file cut short.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using CommonUtils;
using Wrapper;
using Xunit;

namespace Netstar.Tests.Db
{
	/// <summary>
	/// One exchange folder for the stand-in (its scheme is read once per process) and one
	/// exchange entry whose folder holds DB.XML; the program's texts the messages are built from.
	/// </summary>
	public class OfflineDbFixture : IDisposable
	{
		/// <summary>
		/// Root temp folder shared by every test of the Db collection; removed in Dispose.
		/// </summary>
		public string m_Dir;

		public OfflineDbFixture()
		{
			m_Dir = Path.Combine(Path.GetTempPath(), "OfflineDbTests_" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Path.Combine(m_Dir, "exchange", "scheme"));
			// A table line gives id, name and record size; a column line gives offset and length
			// in bytes. CCT_USERS is 44 bytes: Id 0–3, Name 4–35, GroupId 36–39, Kind 40–41, Flags
			// 42–43. In bit field 20, Active is bit 0 (width 1), Level starts at bit 1 (width 2)
			// and takes names from enum 11, and Slot starts at bit 3 (width 4).
			File.WriteAllText(Path.Combine(m_Dir, "exchange", "scheme", "test.txt"),
				"table 100 CCT_GROUPS 36 Cfg\n" +
				"column CCT_GROUPS Id 0 4 Integer Default pk autofill\n" +
				"column CCT_GROUPS Name 4 32 Char Default\n" +
				"table 101 CCT_USERS 44 Cfg\n" +
				"column CCT_USERS Id 0 4 Integer Default pk autofill\n" +
				"column CCT_USERS Name 4 32 Char Default\n" +
				"column CCT_USERS GroupId 36 4 Integer Default\n" +
				"column CCT_USERS Kind 40 2 Integer Enum param=10\n" +
				"column CCT_USERS Flags 42 2 Integer BitField param=20\n" +
				"relation CCT_USERS GroupId CCT_GROUPS\n" +
				"enum 10 USER_KIND\n" +
				"item 10 0 KIND_NORMAL\n" +
				"item 10 3 KIND_OPERATOR\n" +
				"enum 11 USER_LEVEL\n" +
				"item 11 0 LEVEL_LOW\n" +
				"item 11 2 LEVEL_HIGH\n" +
				"bitfield 20 USER_FLAGS\n" +
				"bits 20 Active 0 1\n" +
				"bits 20 Level 1 2 enum=11\n" +
				"bits 20 Slot 3 4\n");
			// Set before WrapperExternal.Init further down, so the wrapper finds this folder.
			Environment.SetEnvironmentVariable("NETSTAR_EXCHANGE", Path.Combine(m_Dir, "exchange"));

			string lang = Path.Combine(m_Dir, "texts.txt");
			// Only the three WRAPPER messages are defined; the broken-file test compares the shown
			// text against the En READ message built from them.
			File.WriteAllText(lang, "[En|English|en-GB]\nWRAPPER_CANNOT_READ_DB=Cannot read {0}: {1}\nWRAPPER_CANNOT_CREATE_DB=Cannot create: {0}\nWRAPPER_CANNOT_SAVE_DB=Cannot save {0}: {1}\n", new UTF8Encoding(false));
			National.LoadLanguages(lang);
			National.SwitchLanguage("En");
			// the main window the program hands to the wrapper, over which progress is shown
			WrapperMain.MainForm = new Form();
			// the client library looks up its exchange folder when the wrapper starts
			WrapperExternal.Init();
		}

		public void Dispose()
		{
			// Stops any database a test left running; a failing delete of the temp folder is
			// ignored.
			DbMain.Stop();
			try { Directory.Delete(m_Dir, true); } catch { }
		}
	}

	[CollectionDefinition("Db")]
	public class DbCollection : ICollectionFixture<OfflineDbFixture> { }

	/// <summary>
	/// The offline database of one exchange entry, as the login starts it: created from the
	/// stand-in's scheme when its folder has no DB.XML, edited through a view's accessor, saved,
	/// read back after a restart, undone to the last save.
	/// </summary>
	[Collection("Db")]
	public class OfflineDbTests : IDisposable
	{
		OfflineDbFixture m_Fx;
		string m_Storage;
		DbBasicView m_View;

		public OfflineDbTests(OfflineDbFixture fx)
		{
			m_Fx = fx;
			// A fresh storage folder per test, so every StartOffline in a new test begins without
			// a database file.
			m_Storage = Path.Combine(fx.m_Dir, "pbx_" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(m_Storage);
			m_View = new DbBasicView();
		}

		public void Dispose()
		{
			m_View.Dispose();
			// Stopping after each test means the next test's StartOffline starts from nothing.
			DbMain.Stop();
		}

		/// <summary>
		/// Chooses the exchange entry offline, as the login form hands it to WrapperMain.
		/// </summary>
		void StartOffline()
		{
			// WrapperMain keeps the chosen exchange in private static fields, so they are set by
			// reflection before DbMain.Start, which reads them.
			Pbx pbx = new Pbx();
			pbx.m_Name = "Test";
			pbx.m_Storage = m_Storage;
			PbxConnection con = new PbxConnection();
			con.m_Name = "Offline";
			SetWrapper("m_ActPbx", pbx);
			SetWrapper("m_ActCon", con);
			SetWrapper("m_ActOnline", false);
			DbMain.Start();
		}

		static void SetWrapper(string field, object value)
		{
			// Looks up a non-public static field; a renamed field makes GetField return null and
			// SetValue throw.
			typeof(WrapperMain).GetField(field, BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, value);
		}

		DataRow Insert(string table, params DbColFill[] fill)
		{
			// Begin and End bracket the change. m_LastError must stay null, and m_LastInserted
			// hands back the row with its key already filled.
			m_View.m_Accessor.Begin();
			m_View.m_Accessor.Insert(table, "", fill);
			m_View.m_Accessor.End();
			Assert.Null(m_View.m_Accessor.m_LastError);
			return m_View.m_Accessor.m_LastInserted;
		}

		DataTable Users
		{
			// Fetched anew on each use, so after a restart it is the newly loaded table, not the
			// old one.
			get { return m_View.m_Accessor.GetTable("CCT_USERS"); }
		}

		[Fact]
		public void NewOfflineDatabaseIsCreatedFromTheExchangeScheme()
		{
			StartOffline();

			Assert.Equal(DbMode.Offline, WrapperMain.Mode);
			// Start alone created the database file, because the storage folder had none.
			Assert.True(File.Exists(Path.Combine(m_Storage, AppConsts.DbFileName)));
			DataTable users = Users;
			Assert.NotNull(users);
			Assert.Equal(0, users.Rows.Count);
			Assert.NotNull(m_View.m_Accessor.GetTable("CCT_GROUPS"));
		}

		[Fact]
		public void SavedRowsAreReadBackTheSameAfterARestart()
		{
			StartOffline();
			// With Id autofill the first group gets Id 1, which both users then take as GroupId.
			DataRow g = Insert("CCT_GROUPS", new DbColFill("Name", "Sales"));
			Insert("CCT_USERS", new DbColFill("Name", "Anna"), new DbColFill("GroupId", g["Id"]));
			Insert("CCT_USERS", new DbColFill("Name", "Bert"), new DbColFill("GroupId", g["Id"]));
			Assert.True(DbMain.Save());

			DbMain.Stop();
			StartOffline();

			// Sorted by Id; keys and GroupId come back as decimal, hence 1m and 2m.
			DataRow[] rows = Users.Select("", "Id");
			Assert.Equal(2, rows.Length);
			Assert.Equal(new object[] { 1m, "Anna", 1m }, new[] { rows[0]["Id"], rows[0]["Name"], rows[0]["GroupId"] });
			Assert.Equal(new object[] { 2m, "Bert", 1m }, new[] { rows[1]["Id"], rows[1]["Name"], rows[1]["GroupId"] });
			Assert.Equal("Sales", m_View.m_Accessor.GetTable("CCT_GROUPS").Rows[0]["Name"]);
		}

		[Fact]
		public void AccessorInsertsChangesAndDeletesRows()
		{
			StartOffline();
			DataRow anna = Insert("CCT_USERS", new DbColFill("Name", "Anna"));
			DataRow bert = Insert("CCT_USERS", new DbColFill("Name", "Bert"));
			// the key is the next free number
			Assert.Equal(2m, bert["Id"]);

			// Changed directly on the DataRow rather than through the accessor; the save below
			// still keeps it.
			anna["Name"] = "Anna Maria";
			m_View.m_Accessor.Begin();
			m_View.m_Accessor.Delete(bert);
			m_View.m_Accessor.End();
			Assert.True(DbMain.Save());

			DbMain.Stop();
			StartOffline();
			Assert.Equal(1, Users.Rows.Count);
			Assert.Equal("Anna Maria", Users.Rows[0]["Name"]);

			// a key taken is refused
			m_View.m_Accessor.Begin();
			// Anna holds key 1 after the restart, so inserting with key "1" must fail.
			m_View.m_Accessor.Insert("CCT_USERS", "1");
			m_View.m_Accessor.End();
			Assert.Contains("Key already exists", m_View.m_Accessor.m_LastError);
		}

		[Fact]
		public void UndoRestoresTheLastSavedState()
		{
			StartOffline();
			Insert("CCT_USERS", new DbColFill("Name", "Anna"));
			Assert.True(DbMain.Save());

			// A change and an insert after the save; Undo must drop both.
			Users.Rows[0]["Name"] = "Changed";
			Insert("CCT_USERS", new DbColFill("Name", "Bert"));
			DbMain.Undo();

			Assert.Equal(1, Users.Rows.Count);
			Assert.Equal("Anna", Users.Rows[0]["Name"]);
		}

		[Fact]
		public void NeededParameterShowsTheRowsItsFilterPicksWithTheProvidedValue()
		{
			StartOffline();
			Insert("CCT_USERS", new DbColFill("Name", "Cyril"), new DbColFill("GroupId", 1m));
			Insert("CCT_USERS", new DbColFill("Name", "Anna"), new DbColFill("GroupId", 2m));
			Insert("CCT_USERS", new DbColFill("Name", "Bert"), new DbColFill("GroupId", 2m));

			// The filter names Slf(GroupId), a value the view must provide; without it LoadData
			// gives null.
			DbNeededParConst par = new DbNeededParConst(m_View, "CCT_USERS", null, null, "GroupId = Slf(GroupId)", "Name");
			// without the value the filter names, the parameter gives nothing
			Assert.Null(par.LoadData());

			m_View.SetProvidedPar("GroupId", 2);
			// Built again after SetProvidedPar, so the new parameter sees GroupId 2.
			par = new DbNeededParConst(m_View, "CCT_USERS", null, null, "GroupId = Slf(GroupId)", "Name");
			DataView dv = par.LoadData();
			// Sorted by Name: Anna and Bert are in group 2, and Cyril is in group 1, so he is left
			// out.
			Assert.Equal(new[] { "Anna", "Bert" }, new[] { dv[0]["Name"], dv[1]["Name"] });
			Assert.Equal(2, dv.Count);
			// rows added or deleted later show at once
			Insert("CCT_USERS", new DbColFill("Name", "Aaron"), new DbColFill("GroupId", 2m));
			// Aaron now sorts first, so dv[1] is Anna; deleting her leaves Aaron, Bert.
			dv[1].Row.Delete();
			Assert.Equal(new[] { "Aaron", "Bert" }, new[] { dv[0]["Name"], dv[1]["Name"] });
		}

		[Fact]
		public void EnumAndBitFieldColumnsAreNamedAndPackedIntoTheRecord()
		{
			StartOffline();
			// The enum is filled by item name, and each bit range by a column named Flags_ plus
			// its bits name.
			DataRow r = Insert("CCT_USERS", new DbColFill("Name", "Anna"), new DbColFill("Kind", "KIND_OPERATOR"),
				new DbColFill("Flags_Active", true), new DbColFill("Flags_Level", "LEVEL_HIGH"), new DbColFill("Flags_Slot", (byte)5));

			// The packed record has the scheme's 44 bytes, and Kind at offset 40 holds 3, the
			// value of KIND_OPERATOR. With Active 1, Level HIGH = 2 and Slot 5 the flags word is 1
			// + 4 + 40 = 45.
			byte[] rec = DbMain.Serialize(r, null);
			Assert.Equal(44, rec.Length);
			Assert.Equal(3, BitConverter.ToInt16(rec, 40));
			// Active bit 0, Level bits 1-2, Slot bits 3-6
			Assert.Equal(1 | (2 << 1) | (5 << 3), BitConverter.ToInt16(rec, 42));

			Assert.True(DbMain.Save());
			DbMain.Stop();
			StartOffline();
			r = Users.Rows[0];
			Assert.Equal(new object[] { "KIND_OPERATOR", true, "LEVEL_HIGH", (byte)5 },
				new[] { r["Kind"], r["Flags_Active"], r["Flags_Level"], r["Flags_Slot"] });

			// a value the enum does not name reads as invalid
			rec[40] = 7;
			// 7 is not an item of enum 10, so reading it back gives the invalid marker.
			DbMain.Deserialize(r, rec, null);
			Assert.Equal("__invalid", r["Kind"]);
		}

		[Fact]
		public void BrokenDatabaseFileIsRefusedWithItsMessage()
		{
			StartOffline();
			// Saves the empty database so there is a file to break.
			Assert.True(DbMain.Save());
			DbMain.Stop();
			string file = Path.Combine(m_Storage, AppConsts.DbFileName);
			string text = File.ReadAllText(file);
			// Cuts at the first <Data after the scheme and closes with </Database>, leaving the
			// scheme whole and the data section gone.
			int data = text.IndexOf("<Data", text.IndexOf("</Scheme>"));
			File.WriteAllText(file, text.Substring(0, data) + "</Database>");

			// the message box asks whether to start a new database instead: No
			string shown = null;
			// The WinForms timer ticks on this thread while the message box runs its modal loop.
			// It reads the box's private msgbox_text and answers No.
			Timer t = new Timer();
			t.Interval = 50;
			t.Tick += (s, e) =>
			{
				foreach (Form f in Application.OpenForms)
					if (f.GetType().Name == "MessageBoxForm")
					{
						t.Stop();
						shown = (string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
						f.DialogResult = DialogResult.No;
						return;
					}
			};
			t.Start();
			// Blocks until the timer has answered the box.
			StartOffline();
			t.Dispose();

			Assert.Equal("Cannot read " + file + ": Cannot find 'Data' keyword", shown);
			Assert.Null(DbMain.GetDataSet());
			// The refused file is left exactly as it was written.
			Assert.Equal(text.Substring(0, data) + "</Database>", File.ReadAllText(file));
		}
	}
}
