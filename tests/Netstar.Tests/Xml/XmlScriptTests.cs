/*
 * Runs the program's XML script functions against an offline database built from the shipped
 * scheme and checks the rows they leave behind. One shared fixture copies the scheme into a fresh
 * temp folder, names it to the wrapper through the environment, and removes the folder at the end.
 * Each script test then starts its own offline database by writing the wrapper's private
 * connection fields before DbMain.Start. A second class checks the script language itself, loading
 * inline scripts through AddResource and removing them again.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Wrapper;
using Xunit;

namespace Netstar.Tests.Xml
{
	/// <summary>
	/// An exchange folder with the whole shipped scheme (stubs/scheme/*.txt), named to the stand-in
	/// by WrapperInit, and the program's scripts registered by AdminAPI.Main.
	/// </summary>
	public class ShippedSchemeFixture : IDisposable
	{
		/// <summary>
		/// The unique temp exchange folder: it holds exchange.ini and a scheme subfolder, and
		/// Dispose deletes it.
		/// </summary>
		public string m_Dir;
		public string m_Root;

		public ShippedSchemeFixture()
		{
			Shell.ShellSetup.Init();
			// the main window the program hands to the wrapper, over which progress is shown
			if (WrapperMain.MainForm == null)
				WrapperMain.MainForm = new Form();
			// Four levels above the test's output folder; the stubs/... paths below are resolved
			// from here.
			m_Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
			// The "N" format gives 32 hex digits without hyphens, so each fixture gets its own
			// folder name.
			m_Dir = Path.Combine(Path.GetTempPath(), "nsxml" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Path.Combine(m_Dir, "scheme"));
			File.Copy(Path.Combine(m_Root, "stubs/wrapper/exchange.ini"), Path.Combine(m_Dir, "exchange.ini"));
			foreach (string f in Directory.GetFiles(Path.Combine(m_Root, "stubs/scheme"), "*.txt"))
				File.Copy(f, Path.Combine(m_Dir, "scheme", Path.GetFileName(f)));
			// Runs only after exchange.ini and every scheme file are in place.
			NameExchange(m_Dir);
			// the stand-in's ready event (ending in the login mode) passes before a database starts
			for (int i = 0; i < 50; i++)
			{
				// Pumps the message queue about 50 × 5 ms, at least 250 ms, so queued window
				// messages run before any test starts.
				Application.DoEvents();
				System.Threading.Thread.Sleep(5);
			}
		}

		public static void NameExchange(string dir)
		{
			// The variable is set first, so it is already in the environment when Init runs.
			Environment.SetEnvironmentVariable("NETSTAR_EXCHANGE", dir);
			// Clears m_Exited before Init, so the wrapper is started afresh even after an earlier
			// exit.
			WrapperExternal.m_Exited = false;
			WrapperExternal.Init();
		}

		public void Dispose()
		{
			DbMain.Stop();
			// Failures are swallowed, so a locked or missing folder never fails the run.
			try { Directory.Delete(m_Dir, true); } catch { }
		}
	}

	/// <summary>
	/// xUnit builds one ShippedSchemeFixture for every class in the "Xml" collection and runs those
	/// classes one after another, so the shared static state is never used by two tests at once.
	/// </summary>
	[CollectionDefinition("Xml")]
	public class XmlCollection : ICollectionFixture<ShippedSchemeFixture> { }

	/// <summary>
	/// The offline database made from the whole shipped scheme, on which the pages' scripts run.
	/// </summary>
	[Collection("Xml")]
	public class XmlScriptTests : IDisposable
	{
		/// <summary>
		/// The fixture shared by the collection; only its folder is read here.
		/// </summary>
		ShippedSchemeFixture m_Fx;
		DbBasicView m_View;

		public XmlScriptTests(ShippedSchemeFixture fx)
		{
			m_Fx = fx;
			// xUnit makes a new instance for each fact, so every test gets its own view and
			// Dispose stops the database after it.
			m_View = new DbBasicView();
		}

		public void Dispose()
		{
			m_View.Dispose();
			DbMain.Stop();
		}

		/// <summary>
		/// A new offline database of its own, created from the stand-in's scheme (DbMain.CreateDb).
		/// </summary>
		void StartOffline()
		{
			Pbx pbx = new Pbx();
			pbx.m_Name = "Xml";
			// A fresh storage folder under the exchange folder for each call, so no test sees rows
			// from an earlier one.
			pbx.m_Storage = Path.Combine(m_Fx.m_Dir, "pbx_" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(pbx.m_Storage);
			// The three private fields must be written before DbMain.Start, which then opens this
			// Pbx offline.
			SetWrapper("m_ActPbx", pbx);
			SetWrapper("m_ActCon", new PbxConnection());
			SetWrapper("m_ActOnline", false);
			DbMain.Start();
		}

		static void SetWrapper(string field, object value)
		{
			// Static fields take a null target; a misspelt name makes GetField return null and the
			// call throw.
			typeof(WrapperMain).GetField(field, BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, value);
		}

		DataTable Table(string name)
		{
			return m_View.m_Accessor.GetTable(name);
		}

		/// <summary>
		/// keys is empty for a plain row or a ';'-joined key list, e.g. tarif Id 1 and credit 2
		/// give "1;2".
		/// </summary>
		DataRow Insert(string table, string keys, params DbColFill[] fill)
		{
			m_View.m_Accessor.Begin();
			m_View.m_Accessor.Insert(table, keys, fill);
			m_View.m_Accessor.End();
			// The error is read after End, so it also catches a failure raised while ending the
			// batch.
			Assert.Null(m_View.m_Accessor.m_LastError);
			return m_View.m_Accessor.m_LastInserted;
		}

		/// <summary>
		/// Runs a registered script function to its end; null when it ended with an error.
		/// </summary>
		internal static DbXmlTask Run(string func, params object[] pars)
		{
			DbXmlTask done = null;
			// done holds only what the callback set before Execute returned; if the callback has
			// not run by then, Run returns null.
			DbXmlExecutor.Execute(func, delegate(DbXmlTask t) { done = t; }, pars);
			return done;
		}

		[Fact]
		public void CreditsAreCreatedForEachCreditNameOfTheTariff()
		{
			StartOffline();
			DataRow tarif = Insert("AOCT_TARIF_NAMES", "", new DbColFill("Name", "Day"));
			foreach (decimal credit in new[] { 1m, 2m })
				Insert("AOCT_CREDIT_NAMES", tarif["Id"] + ";" + credit, new DbColFill("CreditName", "C" + credit));
			// Two credit names were added for the tariff, so two credit rows and one credit object
			// row are expected for object 7.
			Assert.NotNull(Run("CreateCredits", "USER", 7m, (decimal)tarif["Id"]));
			Assert.Equal((decimal)tarif["Id"], Table("AOCT_CREDIT_OBJS").Select("ObjId=7")[0]["TarifNameId"]);
			Assert.Equal(2, Table("AOCT_CREDITS").Select("ObjId=7 AND TarifNameId=" + tarif["Id"]).Length);
		}

		[Fact]
		public void LoginIsInsertedWithItsPasswordSecuredAndDeletedWithIt()
		{
			StartOffline();
			Assert.NotNull(Run("InsertLoginAndPasswd", "anna", "MANAGER", 3m, "secret1"));
			DataRow login = Table("SEC_LOGINS").Select("UserName_Login='anna'")[0];
			DataRow passw = Table("SEC_PASSWORDS").Select("Id=" + login["PasswId"])[0];
			// The cast lets the secured column be compared with the plain password.
			Assert.True((DbSecuredColumn)passw["Text"] == "secret1");
			Assert.Equal(3m, login["ParentSid_Id"]);

			// Deleting the login must remove its password row as well, leaving both tables empty.
			Assert.NotNull(Run("DeleteLogin", (decimal)login["Id"]));
			Assert.Empty(Table("SEC_LOGINS").Select());
			Assert.Empty(Table("SEC_PASSWORDS").Select());
		}

		[Fact]
		public void MissingLoginIsMadeFromTheUsersName()
		{
			StartOffline();
			// GroupId -1 puts the user at the top level, and no login row exists for it yet.
			DataRow user = Insert("CCT_USERS", "", new DbColFill("Name", "Anna Bell"), new DbColFill("GroupId", -1m));
			Assert.NotNull(Run("GetMissingLogins", new AdminAPI.Misc.Security.UserRightsList.UserLogin()));
			DataRow login = Table("SEC_LOGINS").Select("ParentSid_Id=" + user["Id"])[0];
			Assert.False(string.IsNullOrEmpty((string)login["UserName_Login"]));
		}

		[Fact]
		public void RoutingObjectIsDeletedOnceTheUserAgrees()
		{
			StartOffline();
			DataRow bundle = Insert("CCT_BUNDLES", "", new DbColFill("Name", "Trunks"));
			// A WinForms timer ticks on the UI thread while the script waits on its modal
			// DbYesNoForm.
			Timer answer = new Timer();
			answer.Interval = 50;
			answer.Tick += delegate {
				foreach (Form f in Application.OpenForms)
					if (f is DbYesNoForm)
					{
						answer.Stop();
						// Setting DialogResult closes the modal form with Yes, and the timer stops
						// after the first answer.
						f.DialogResult = DialogResult.Yes;
						return;
					}
			};
			answer.Start();
			Assert.NotNull(Run("CCDeleteRoutingObject", "CCT_BUNDLES", "BUNDLE", (decimal)bundle["Id"]));
			answer.Dispose();
			Assert.Empty(Table("CCT_BUNDLES").Select());
		}

		static DataRow Result(DbXmlTask t, string var)
		{
			Assert.NotNull(t);
			// Asserting first makes a failed script fail here rather than with a null reference.
			return ((DbXmlDataRow)t.GetVar(var)).GetRow(0);
		}

		[Fact]
		public void RouterIsAddedAndDeletedWithItsRecordsAndItsTimeConditionUse()
		{
			StartOffline();
			DataRow rout = Result(Run("InsertCCRouter", "Out", "CALLED_NUMBER", -1m), "rout");
			Assert.Equal("CALLED_NUMBER", rout["RouterType"]);
			DataRow tc = Insert("DB_TIME_CONDITIONS", "", new DbColFill("Name", "Night"));
			// The key "routerId;conditionId" ties a number record of the router to the time
			// condition.
			Insert("CCT_ROUTERS_NUMBER", rout["Id"] + ";" + tc["Id"], new DbColFill("Prefix", "0"));
			DbXmlTask used = Run("CCIsTimeConditionUsed", (decimal)tc["Id"]);
			Assert.True((bool)used.GetVar("used"));

			Assert.NotNull(Run("DeleteCCRouter", (decimal)rout["Id"]));
			Assert.Empty(Table("CCT_ROUTERS").Select());
			Assert.Empty(Table("CCT_ROUTERS_NUMBER").Select());
			// Once the router and its number records are gone, the condition counts as unused.
			Assert.False((bool)Run("CCIsTimeConditionUsed", (decimal)tc["Id"]).GetVar("used"));
		}

		[Fact]
		public void ComplexRouterAndGroupAreAddedUnderTheirParents()
		{
			StartOffline();
			Assert.Equal(4m, Result(Run("InsertCCComplexRouter", "Day", 4m), "rout")["RouterGroupId"]);
			DataRow group = Result(Run("InsertCCGroup", "Sales", -1m), "group");
			Assert.Equal("Sales", group["Name"]);
			Assert.Equal(-1m, group["GroupId"]);
		}

		[Fact]
		public void UserIsAddedWithTheStationsNamed()
		{
			StartOffline();
			AdminAPI.CC.Add.CCStation sip = new AdminAPI.CC.Add.CCStation("anna-sip");
			sip.StationClass = "SIP";
			sip.Contact = "anna@pbx";
			sip.Prefix = -1m;
			// Only the first station has a name; the four unnamed ones add no rows, as
			// Assert.Single below shows.
			DbXmlTask t = Run("InsertCCUser", "Anna", 2m, "", "", null, "", sip,
				new AdminAPI.CC.Add.CCStation(""), new AdminAPI.CC.Add.CCStation(""), new AdminAPI.CC.Add.CCStation(""), new AdminAPI.CC.Add.CCStation(""));
			DataRow user = Result(t, "user");
			Assert.Equal(2m, user["GroupId"]);
			DataRow station = Assert.Single(Table("CCT_STATIONS").Select());
			Assert.Equal(user["Id"], station["UserId"]);
			Assert.Equal("SIP", station["StationClass"]);
			Assert.Equal("anna@pbx", station["Contact_pInfo"]);
			// The script writes the new station's Id back into the CCStation object passed in.
			Assert.Equal(station["Id"], sip.Id);
		}

		[Fact]
		public void AssignedDestIsFoundByTheFilterTheCallerMade()
		{
			StartOffline();
			// Both routers point at Id 5, but only A's type passes the caller's filter, so one row
			// comes back.
			Insert("CCT_ROUTERS", "", new DbColFill("Name", "A"), new DbColFill("DefaultDest_Type", "USER"), new DbColFill("DefaultDest_Id", 5m));
			Insert("CCT_ROUTERS", "", new DbColFill("Name", "B"), new DbColFill("DefaultDest_Type", "PORT"), new DbColFill("DefaultDest_Id", 5m));
			DbXmlTask t = Run("CCGetAssignedDest", "CCT_ROUTERS", "DefaultDest_Id,DefaultDest_Type,Name",
				"((DefaultDest_Type='USER' OR DefaultDest_Type='STATION') AND DefaultDest_Id=5)");
			Assert.Equal("A", Result(t, "rows")["Name"]);
			Assert.Equal(1m, ((DbXmlDataRow)t.GetVar("rows")).Length);
		}

		[Fact]
		public void HolidaysAreRemovedAndAdded()
		{
			StartOffline();
			Insert("DB_HOLIDAYS", "", new DbColFill("Name", "Old"));
			Assert.NotNull(Run("RemoveHolidays"));
			DataRow day = Result(Run("AddHoliday", "New Year", 0m, 1m, 1m), "holiday");
			Assert.Equal("New Year", Assert.Single(Table("DB_HOLIDAYS").Select())["Name"]);
			// Convert.ToDecimal lets the month compare whatever numeric type the column holds.
			Assert.Equal(1m, Convert.ToDecimal(day["Time_Month"]));
		}

		[Fact]
		public void DefaultTimeConditionsReplaceOrCompleteTheList()
		{
			StartOffline();
			Insert("DB_TIME_CONDITIONS", "", new DbColFill("Name", "Night"));
			Assert.NotNull(Run("TCInsertDefault", false));
			// Run twice on purpose: Night plus the defaults make 3 rows, so the second run added
			// nothing.
			Assert.NotNull(Run("TCInsertDefault", false));
			Assert.Equal(3, Table("DB_TIME_CONDITIONS").Select().Length);
			DataRow work = Table("DB_TIME_CONDITIONS").Select("Name='Working hours'")[0];
			DataRow interval = Table("DB_TIME_INTERVALS").Select("CondId=" + work["Id"])[0];
			Assert.True((bool)interval["Time_Validity_ON_FRIDAY"]);
			Assert.False((bool)interval["Time_Validity_ON_SUNDAY"]);

			// With true the list is replaced, so Night is gone and only the defaults' 2 intervals
			// remain.
			Assert.NotNull(Run("TCInsertDefault", true));
			Assert.Empty(Table("DB_TIME_CONDITIONS").Select("Name='Night'"));
			Assert.Equal(2, Table("DB_TIME_INTERVALS").Select().Length);
		}
	}

	/// <summary>
	/// The rules of the script language the functions rest on.
	/// </summary>
	[Collection("Xml")]
	public class XmlScriptRulesTests
	{
		static DbXmlTask Run(string script, string func, params object[] pars)
		{
			// The inline script is registered for this run only; this test expects -1 on a refused
			// document.
			int id = DbXmlExecutor.AddResource("test", script);
			Assert.NotEqual(-1, id);
			try
			{
				DbXmlTask done = null;
				DbXmlExecutor.Execute(func, delegate(DbXmlTask t) { done = t; }, pars);
				return done;
			}
			finally { DbXmlExecutor.DeleteItems(id); }
		}

		[Fact]
		public void CalledFunctionHandsBackItsOutsAndLoopsAndBranchesRun()
		{
			// With N = 4 the call passes To = 5, so i runs 1..5: the even values add, and each of
			// the three odd ones subtracts 1.
			DbXmlTask t = Run("<root>" +
				"<func Name='Sum' Pars='From,To' Outs='Total'><set Var='Total' Exp='0'/><set Var='i' Exp='From'/>" +
				"<while Exp='i &lt;= To'><if Exp='i % 2 = 0'><add Var='Total' Exp='i'/></if><else><sub Var='Total' Exp='1'/></else><inc Var='i'/></while></func>" +
				"<func Name='Main' Pars='N'><Sum From='1' To='N + 1'/><set Var='Res' Exp=\"'total ' + Total\"/></func></root>",
				"Main", 4m);
			// 2 + 4 - 1 - 1 - 1
			Assert.Equal("total 3", t.GetVar("Res"));
		}

		[Fact]
		public void ErrorEndsTheTaskWithoutAResult()
		{
			// X is -1, so X > 0 is false, the error is raised, Y is never set, and the task comes
			// back null.
			Assert.Null(Run("<root><func Name='Bad' Pars='X'><error Exp='X &gt; 0' Msg=\"'X must be positive'\"/><set Var='Y' Exp='1'/></func></root>", "Bad", -1m));
			// A document whose root is not <root> is refused with -1.
			Assert.Equal(-1, DbXmlExecutor.AddResource("test", "<script/>"));
		}

		[Fact]
		public void TableRowAddedByALaterLoadIsReadByIndex()
		{
			int id = DbXmlExecutor.AddResource("test", "<root><table Name='Fruit' Fields='Id,Name' Default=\"0,''\">" +
				"<fields Id='1' Name=\"'apple'\"/></table><func Name='Nth' Pars='I'><set Var='Res' Exp='Fruit[I].Name'/></func></root>");
			Assert.NotEqual(-1, id);
			int more = -1;
			try
			{
				DbXmlTask t = null;
				DbXmlExecutor.Execute("Nth", delegate(DbXmlTask d) { t = d; }, 0m);
				Assert.Equal("apple", t.GetVar("Res"));
				// A second resource adds a row to the table the first one declared, so index 1 now
				// exists.
				more = DbXmlExecutor.AddResource("more", "<root><table_data Name='Fruit'><fields Id='2' Name=\"'pear'\"/></table_data></root>");
				Assert.NotEqual(-1, more);
				t = null;
				DbXmlExecutor.Execute("Nth", delegate(DbXmlTask d) { t = d; }, 1m);
				Assert.Equal("pear", t.GetVar("Res"));
			}
			finally
			{
				DbXmlExecutor.DeleteItems(more);
				DbXmlExecutor.DeleteItems(id);
			}
		}

		/// <summary>
		/// Rows a script exports to an XML file read back as a table: a text with a quote, a comma
		/// and a backslash, and bytes, come back as they were.
		/// </summary>
		[Fact]
		public void ExportedRowsReadBackAsTheyWere()
		{
			string file = Path.Combine(Path.GetTempPath(), "nsexp" + Guid.NewGuid().ToString("N") + ".xml");
			// The C# escapes leave it\'s a, b\\c in the script, which the script reads as it's a,
			// b\c.
			Assert.NotNull(Run("<root><table Name='Note' Fields='Id,Text,Key' Default=\"0,'',#b00#\"><rec Rec=\"1,'it\\'s a, b\\\\c',#b0AFF#\"/></table>" +
				"<func Name='Main' Pars='F'><xml_select Table=\"'Note'\" Var='R'/><exporttables2xml File='F' OverWrite='true'>" +
				"<table Name=\"'Copy'\" Rows='R' Columns='Id,Text,Key'/></exporttables2xml></func></root>", "Main", file));
			// The exported file is loaded as a resource of its own, so its table "Copy" can be
			// read back.
			int id = DbXmlExecutor.AddResource("copy", File.ReadAllText(file));
			File.Delete(file);
			Assert.NotEqual(-1, id);
			// The row is taken before DeleteItems removes the table.
			DataRow row = DbXmlExecutor.GetTable("Copy").Rows[0];
			DbXmlExecutor.DeleteItems(id);
			Assert.Equal("it's a, b\\c", row["Text"]);
			Assert.Equal(new byte[] { 0x0a, 0xff }, row["Key"]);
		}

		[Fact]
		public void HasBindsTighterThanAnd()
		{
			// Read as (Veg[0] HAS 'Name') AND (1 = 1), both true, so the result is true.
			DbXmlTask t = Run("<root><table Name='Veg' Fields='Id,Name' Default=\"0,''\"><fields Id='1' Name=\"'leek'\"/></table>" +
				"<func Name='Main'><set Var='Res' Exp=\"Veg[0] HAS 'Name' AND 1 = 1\"/></func></root>", "Main");
			Assert.Equal(true, t.GetVar("Res"));
		}
	}
}
