/*
 * Runs page-level features against an offline database built from the shipped scheme, in a fresh
 * folder for each test. The constructor uses reflection to point WrapperMain's private static
 * exchange, connection and online fields at that folder, switches to English texts and starts
 * DbMain; Dispose stops it again. Tests drive forms and the import and export classes, then call
 * Restart to save and reload, so the assertions read what reached storage through the tables of
 * m_View's accessor. Private controls are reached by name with Field. Modal wizards are driven
 * from a WinForms timer, which ticks inside the dialog's message loop.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AdminAPI.CC.Add;
using AdminAPI.CC.Summary;
using AdminAPI.CC.Wizards;
using AdminAPI.Misc.DbBackup;
using Netstar.Tests.Xml;
using Wrapper;
using Xunit;

namespace Netstar.Tests.Extras
{
	/// <summary>
	/// An offline database of the whole shipped scheme: the set-up wizard of the user groups page,
	/// the company profile and phone book import and export, the backup schedule.
	/// </summary>
	[Collection("Xml")]
	public class OfflineExtrasTests : IDisposable
	{
		readonly ShippedSchemeFixture m_Fx;
		readonly string m_Dir;
		readonly DbBasicView m_View = new DbBasicView();

		public OfflineExtrasTests(ShippedSchemeFixture fx)
		{
			m_Fx = fx;
			// Each test gets its own subfolder, so databases of different tests never share
			// storage.
			m_Dir = Path.Combine(fx.m_Dir, "cs_" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(m_Dir);
			// The en-US culture and the English language table make number formats and result
			// messages match the expected strings.
			Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
			global::CommonUtils.National.LoadLanguages(Path.Combine(fx.m_Root, "001_AdminAPI/src/VeldeNor/VeldeNorIni.txt"));
			global::CommonUtils.National.SwitchLanguage("En");
			// These fields must be set before DbMain.Start, which reads them to find the database.
			Set("m_ActPbx", new Pbx { m_Name = "Company", m_Storage = m_Dir });
			Set("m_ActCon", new PbxConnection());
			Set("m_ActOnline", false);
			DbMain.Start();
		}

		public void Dispose()
		{
			m_View.Dispose();
			DbMain.Stop();
		}

		static void Set(string field, object value)
		{
			typeof(WrapperMain).GetField(field, BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, value);
		}

		static void Restart()
		{
			// Saving is enabled only here. The Start that follows reloads the saved data, so a
			// value that was never stored would vanish.
			DbMain.m_SaveEnabled = true;
			Assert.True(DbMain.Save());
			DbMain.Start();
		}

		static T Field<T>(object o, string name)
		{
			// Type.GetField does not return private fields declared on a base class, so each base
			// type is tried in turn. A name found nowhere throws MissingFieldException.
			for (Type t = o.GetType(); t != null; t = t.BaseType)
			{
				FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
				if (f != null)
					return (T)f.GetValue(o);
			}
			throw new MissingFieldException(name);
		}

		DataTable Table(string name)
		{
			return m_View.m_Accessor.GetTable(name);
		}

		[Fact]
		public void SetUpWizardOfTheUserGroupsPageAddsAGroupWithStations()
		{
			// the page's menu item opens the wizard at its users panel, modal: it is driven from a
			// timer as the user would, and finished
			string result = null;
			// Starts as true so the assertion fails if the timer never reached the wizard.
			bool nextWithoutPath = true;
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
			// The menu handler blocks in the modal wizard, so the timer ticks inside the wizard's
			// message loop. The timer is stopped first so the tick's work runs only once.
			timer.Tick += delegate {
				foreach (Form f in Application.OpenForms)
				{
					CCWizard w = f as CCWizard;
					if (w == null)
						continue;
					timer.Stop();
					try
					{
						// an import path typed and then cleared again leaves Next off
						Field<RadioButton>(w, "rdImport").Checked = true;
						Field<TextBox>(w, "tbxImportPath").Text = Csv("profile.csv", Header);
						Field<TextBox>(w, "tbxImportPath").Text = "";
						// button2 is read as Next, which must be disabled once the path is
						// cleared.
						nextWithoutPath = Field<Button>(w, "button2").Enabled;
						Field<RadioButton>(w, "rdAuto").Checked = true;
						// Two AVL stations numbered from 200 and one SIP station from 300 give the
						// users 200, 201 and 300.
						Field<TextBox>(w, "tbxNumberPlanStartAVL").Text = "200";
						Field<NumericUpDown>(w, "tbxStationsCntAVL").Value = 2;
						Field<TextBox>(w, "tbxNumberPlanStartSIP").Text = "300";
						Field<NumericUpDown>(w, "tbxStationsCntSIP").Value = 1;
						// Next is non-public on the Wizard base, so it is invoked by reflection.
						// Two calls reach the result text.
						MethodInfo next = typeof(Wizard).GetMethod("Next", BindingFlags.Instance | BindingFlags.NonPublic);
						next.Invoke(w, null);
						next.Invoke(w, null);
						result = Field<TextBox>(w, "tbxWizardResult").Text;
						Field<Button>(w, "button3").PerformClick();
					}
					finally
					{
						// Closing in finally ends the modal loop even if a step throws, so the
						// test cannot hang.
						w.Close();
					}
					return;
				}
			};
			timer.Start();
			using (SummaryTree tree = new SummaryTree())
				typeof(SummaryTree).GetMethod("automatickeZalozeniToolStripMenuItem_Click", BindingFlags.Instance | BindingFlags.NonPublic)
					.Invoke(tree, new object[] { null, EventArgs.Empty });
			timer.Dispose();
			Assert.False(nextWithoutPath);
			Assert.Equal("The stations were created.", result);

			Restart();
			// The new group takes the exchange name set in the constructor, "Company".
			DataRow group = Table("CCT_GROUPS").Select("Name='Company'")[0];
			// Sorting by Name fixes the order 200, 201, 300, so users[2] is the SIP user.
			DataRow[] users = Table("CCT_USERS").Select("GroupId=" + group["Id"], "Name");
			Assert.Equal(new[] { "200", "201", "300" }, Array.ConvertAll(users, u => (string)u["Name"]));
			DataRow sip = Table("CCT_STATIONS").Select("UserId=" + users[2]["Id"])[0];
			Assert.Equal("SIP", sip["StationClass"]);
			Assert.Equal("300", sip["Contact_pInfo"]);
			Assert.Single(Table("CCT_STATIONS").Select("UserId=" + users[0]["Id"] + " AND StationClass='NORMAL'"));
		}

		/// <summary>
		/// The header has 15 columns. The profile files prefix Company, Group and GroupNumber,
		/// giving 18 in all.
		/// </summary>
		const string Header = "Name,Login,Rights,MailAddress,Language,Permisions,LineI,LineII,SIP,GSM,EmailI,EmailII,Privat,Bundle,BundleNumber";

		string Csv(string name, params string[] lines)
		{
			string file = Path.Combine(m_Dir, name);
			File.WriteAllLines(file, lines);
			return file;
		}

		/// <summary>
		/// Returns whatever text the import writes into its result box; the tests compare it whole.
		/// </summary>
		string Import(bool addNewOnly, string file)
		{
			TextBox result = new TextBox();
			new CompanyProfileImport(null, result).Import(addNewOnly, false, file);
			return result.Text;
		}

		[Fact]
		public void HandMadeCsvIsImportedAndTheSameDataExported()
		{
			// Bob's row leaves Company empty, yet the export shows Acme for him, so he takes the
			// company of the row above.
			string file = Csv("staff.csv", "Company,Group,GroupNumber," + Header,
				"Acme,Sales,,Anna,anna,MANAGER,,,,101,,201,,,,,,",
				",Sales,,Bob,,,,,,102,103,,,,,,,");
			Assert.Equal("Import done: 2 records.", Import(true, file));
			// The import leaves no XML file next to the CSV.
			Assert.False(File.Exists(Path.ChangeExtension(file, ".xml")));
			Restart();

			DataRow sales = Table("CCT_GROUPS").Select("Name='Sales'")[0];
			Assert.Equal("Acme", Table("CCT_GROUPS").Select("Id=" + sales["GroupId"])[0]["Name"]);
			DataRow anna = Table("CCT_USERS").Select("Name='Anna'")[0];
			Assert.Equal(sales["Id"], anna["GroupId"]);
			Assert.Equal("MANAGER", Table("SEC_LOGINS").Select("ParentSid_Id=" + anna["Id"])[0]["Role"]);

			TextBox result = new TextBox();
			string export = Path.Combine(m_Dir, "export.csv");
			new CompanyProfileImport(null, result).Export(export, CompanyProfileImport.Format.CSV);
			Assert.Equal("The export is done.2 records exported.", result.Text);
			Assert.Equal(new[] { "Company,Group1,GroupNumber2," + Header,
				"Acme,Sales,,Anna,anna,MANAGER,,,,101,,201,,,,,,",
				"Acme,Sales,,Bob,,,,,,102,103,,,,,,," }, File.ReadAllLines(export));
		}

		[Fact]
		public void SecondImportReportsExistingRowsAndRemovesWhatTheFileLacks()
		{
			Import(true, Csv("a.csv", "Company,Group,GroupNumber," + Header,
				"Acme,Sales,,Anna,anna,,,,,101,,,,,,,,", "Acme,Sales,,Bob,bob,,,,,102,,,,,,,,"));
			string text = Import(false, Csv("b.csv", "Company,Group,GroupNumber," + Header,
				"Acme,Support,,Anna,anna,,,,,111,,,,,,,,", "Acme,Support,,Carl,bob,,,,,103,,,,,,,,"));
			Assert.Equal("Import done: 2 records.Existing users: 1 1Existing groups: 1 1Conflicting logins: 1 3Deleted: 1 groups, 0 users.", text);
			Assert.Empty(Table("CCT_USERS").Select("Name='Bob'"));
			Assert.Empty(Table("CCT_GROUPS").Select("Name='Sales'"));
			DataRow anna = Table("CCT_USERS").Select("Name='Anna'")[0];
			Assert.Equal("Support", Table("CCT_GROUPS").Select("Id=" + anna["GroupId"])[0]["Name"]);
			Assert.Equal("111", Table("CCT_STATIONS").Select("UserId=" + anna["Id"])[0]["Contact_pInfo"]);
		}

		/// <summary>
		/// A row longer than the header is a wrong file; the XML form the export writes is read
		/// back as a profile (a file starting with &lt;root&gt; counts as XML whatever its name).
		/// </summary>
		[Fact]
		public void ProfileRowLongerThanItsHeaderIsRefusedAndExportedXmlIsReadBack()
		{
			// The data row has 19 fields against an 18-column header, so it is refused and nothing
			// is stored.
			Assert.Equal("The file has a wrong format.", Import(true, Csv("long.csv", "Company,Group,GroupNumber," + Header,
				"Acme,Sales,,Anna,anna,,,,,101,,,,,,,,,extra")));
			Assert.Empty(Table("CCT_USERS").Select());

			// A line starting with "//" between the header and the data does not stop the single
			// user from being imported.
			Import(true, Csv("a.csv", "Company,Group,GroupNumber," + Header, "// staff", "Acme,Sales,,Anna,anna,,,,,101,,,,,,,,"));
			string xml = Path.Combine(m_Dir, "export.profile");
			// .profile is not an XML extension, yet the import reads the file as XML from its
			// content.
			new CompanyProfileImport(null, new TextBox()).Export(xml, CompanyProfileImport.Format.XML);
			Assert.Equal("Import done: 1 records.Existing users: 1 1Existing groups: 1 1Deleted: 0 groups, 0 users.", Import(false, xml));
			Assert.Single(Table("CCT_USERS").Select());
			Assert.Single(Table("CCT_STATIONS").Select());
		}

		[Fact]
		public void NamesWithAQuoteOrAnAmpersandAreImportedWhole()
		{
			Assert.Equal("Import done: 1 records.", Import(true, Csv("quote.csv", "Company,Group,GroupNumber," + Header,
				"Acme,Sales & Support,,Ann O'Brien,ann,,,,,101,,,,,,,,")));
			Restart();
			// DataTable.Select needs a quote inside a quoted literal doubled.
			DataRow ann = Table("CCT_USERS").Select("Name='Ann O''Brien'")[0];
			Assert.Equal("Sales & Support", Table("CCT_GROUPS").Select("Id=" + ann["GroupId"])[0]["Name"]);

			string xml = Path.Combine(m_Dir, "quote.profile");
			new CompanyProfileImport(null, new TextBox()).Export(xml, CompanyProfileImport.Format.XML);
			Assert.Equal("Import done: 1 records.Existing users: 1 1Existing groups: 1 1Deleted: 0 groups, 0 users.", Import(false, xml));
		}

		[Fact]
		public void PhoneBookCsvIsImportedAndExportedAgain()
		{
			// Begin and End wrap the insert. The new row's Id is read from m_LastInserted and
			// passed as TelId, so the imported numbers belong to this phone book.
			m_View.m_Accessor.Begin();
			m_View.m_Accessor.Insert("DATA_TELS", "", new DbColFill("Name", "Staff"));
			m_View.m_Accessor.End();
			decimal telId = (decimal)m_View.m_Accessor.m_LastInserted["Id"];
			ColumnMappingCollection telnums = PreparedColumnMappingCollections.GetColumnMappingCollection(PreparedColumnMappingCollections.PreparedCollections.TELNUMS);

			CSVXMLImport import = new CSVXMLImport("ImportTelNums", telnums,
				Csv("pb.csv", "Prezdivka,Jmeno,Schema,PrefixID,CisloURL", "jan,'Jan Novak',TEL,2,123456", "eva,Eva,TEL,2,123457"), "TELNUMS");
			import.AddControlParam("TelId", telId);
			Assert.True(import.Execute());
			Restart();
			DataRow[] nums = Table("DATA_TELNUMS").Select("TelId=" + telId, "Num");
			Assert.Equal(new[] { "Jan Novak", "Eva" }, Array.ConvertAll(nums, r => (string)r["Name"]));
			Assert.Equal("123456", nums[0]["Num"]);

			string file = Path.Combine(m_Dir, "pb_out.csv");
			CSVXMLExport export = new CSVXMLExport("ExportTelNums", telnums, CSVXMLExport.Format.CSV, file);
			export.AddControlParam("TelId", telId);
			Assert.True(export.Execute());
			string[] lines = File.ReadAllLines(file);
			// The export writes every column of the mapping, not only those the import read.
			Assert.Equal("Prezdivka,Jmeno,Schema,PrefixID,CisloURL,RingTon,CFNAId,CFNAType,CFUId,CFUType,CFECId,CFECType", lines[0]);
			// each value stays under its column: an entry not set is an empty part, a default -1 a number
			Assert.Equal(",'Jan Novak',,,'123456',-1,-1,'DEFAULT',-1,'DEFAULT',-1,'DEFAULT'", lines[1]);
			// The header line plus the two entries.
			Assert.Equal(3, lines.Length);
		}

		[Fact]
		public void CsvWithoutAColumnIsRefusedWithItsMessage()
		{
			// sample.csv is expected in the current directory, so that directory is moved into the
			// test folder and restored in finally.
			string cwd = Environment.CurrentDirectory;
			Environment.CurrentDirectory = m_Dir;
			try
			{
				string text = Import(true, Csv("nogsm.csv", "Company,Group,GroupNumber,Name,LineI,LineII,SIP,Privat,Bundle,BundleNumber,MailAddress",
					"Acme,Sales,,Anna,101,,,,,,"));
				Assert.Equal("The file lacks the column GSM. A sample file with all the columns: " + Path.Combine(m_Dir, "sample.csv"), text);
				Assert.StartsWith("Company,Group,GroupNumber,Name,Login", File.ReadAllText(Path.Combine(m_Dir, "sample.csv")));
				Assert.Empty(Table("CCT_USERS").Select());
			}
			finally
			{
				Environment.CurrentDirectory = cwd;
			}
		}
	
		DbBackup OpenBackup(Form form)
		{
			// Clearing the form first lets it host a freshly loaded page after Restart.
			form.Controls.Clear();
			DbBackup page = new DbBackup { Dock = DockStyle.Fill };
			form.Controls.Add(page);
			form.Show();
			// InitView loads the page from the database. DoEvents lets queued layout and handlers
			// run before the controls are read.
			DbBasicView.InitView(page, null);
			Application.DoEvents();
			return page;
		}

		static DbBackupSchedWeekly Weekly(DbBackup page)
		{
			// Only the visible schedule panel belongs to the chosen schedule.
			return Netstar.Tests.Shell.ShellSetup.Find<DbBackupSchedWeekly>(page, delegate(DbBackupSchedWeekly w) { return w.Visible; });
		}

		[Fact]
		public void WeeklyBackupScheduleIsKeptAfterARestart()
		{
			using (Form form = new Form { Width = 700, Height = 600 })
			{
				DbBackup page = OpenBackup(form);
				// a new database has no backup record: the page's repair button adds it
				Field<Button>(page, "btCorrectErr").PerformClick();
				Application.DoEvents();
				ComboBox sched = Field<ComboBox>(page, "comboSched");
				sched.SelectedIndex = sched.FindStringExact("Weekly");
				Application.DoEvents();
				Field<NumericUpDown>(Weekly(page), "numWeeks").Value = 2;
				Field<CheckBox>(Weekly(page), "cbDay3").Checked = true;
				Application.DoEvents();

				Restart();
				DataRow backup = Table("DB_BACKUPS").Rows[0];
				Assert.Equal("WEEKLY", backup["Sched"]);
				Assert.Equal(2m, backup["Weeks"]);
				// Reopening the page after Restart shows values loaded from storage, not the old
				// controls.
				page = OpenBackup(form);
				Assert.Equal("Weekly", Field<ComboBox>(page, "comboSched").Text);
				Assert.Equal(2m, Field<NumericUpDown>(Weekly(page), "numWeeks").Value);
				Assert.True(Field<CheckBox>(Weekly(page), "cbDay3").Checked);
				Assert.False(Field<CheckBox>(Weekly(page), "cbDay2").Checked);
			}
		}
	}
}
