/*
 * Checks the first-run wizard that CCWizardChecker opens on a database without a CCT_GLOBAL
 * record. Each test starts an offline database in its own folder with English texts, starts a
 * timer and calls the checker. The timer's tick finds the open form whose type is named TWizard
 * and fills the current page, found through Item. It then steps with the non-public Next, finishes
 * with button3 and closes the form in finally. Exceptions in the tick are kept in error and
 * asserted afterwards, so a failure on any page is reported with its stack. The saved rows are
 * read back through m_View's accessor.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AdminAPI;
using AdminAPI.CC.Wizards;
using AdminAPI.CC.Wizards.WizardItems;
using Netstar.Tests.Xml;
using Wrapper;
using Xunit;

namespace Netstar.Tests.Extras
{
	/// <summary>
	/// The set-up wizard that opens while the database has no global record (CCWizardChecker).
	/// </summary>
	[Collection("Xml")]
	public class SetupWizardTests : IDisposable
	{
		readonly DbBasicView m_View = new DbBasicView();

		public SetupWizardTests(ShippedSchemeFixture fx)
		{
			// Each test gets its own folder, so every database starts without a global record.
			string dir = Path.Combine(fx.m_Dir, "sw_" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			global::CommonUtils.National.LoadLanguages(Path.Combine(fx.m_Root, "001_AdminAPI/src/VeldeNor/VeldeNorIni.txt"));
			global::CommonUtils.National.SwitchLanguage("En");
			// These fields must be set before DbMain.Start reads them.
			Set("m_ActPbx", new Pbx { m_Name = "Setup", m_Storage = dir });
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

		static T Field<T>(object o, string name)
		{
			for (Type t = o.GetType(); t != null; t = t.BaseType)
			{
				FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
				if (f != null)
					return (T)f.GetValue(o);
			}
			throw new MissingFieldException(name);
		}

		/// <summary>
		/// The wizard keeps its pages in m_ItemsPanel, and the visible one of type T is the current
		/// page. Asking for a page that is not shown throws with the type's name.
		/// </summary>
		static T Item<T>(Form wizard) where T : Control
		{
			foreach (Control c in Field<Panel>(wizard, "m_ItemsPanel").Controls)
				if (c is T && c.Visible)
					return (T)c;
			throw new InvalidOperationException(typeof(T).Name + " not shown");
		}

		[Fact]
		public void WizardOfANewDatabaseFillsTheGlobalRecordAndOpensNoMore()
		{
			// opened modal by the checker: driven from a timer as the user would, page by page
			string header = null, error = null;
			// Counts how often the wizard opens; the second check below must not raise it.
			int opened = 0;
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
			timer.Tick += delegate {
				foreach (Form f in Application.OpenForms)
				{
					if (f.GetType().Name != "TWizard")
						continue;
					timer.Stop();
					opened++;
					try
					{
						MethodInfo next = typeof(Wizard).GetMethod("Next", BindingFlags.Instance | BindingFlags.NonPublic);
						LocalisationSettings loc = Item<LocalisationSettings>(f);
						header = Field<Label>(loc, "label1").Text;
						ComboBox dest = Field<ComboBox>(loc, "cmbDestinace");
						// Choosing Czech Republic fills the international values asserted later,
						// "420" and "00".
						dest.SelectedIndex = dest.FindStringExact("Czech Republic");
						Field<TextBox>(loc, "tbxNumberLoc").Text = "2";
						next.Invoke(f, null);
						TimeSettings time = Item<TimeSettings>(f);
						Field<CheckBox>(time, "checkBoxEnable").Checked = true;
						Field<TextBox>(time, "textServer").Text = "127.0.0.1";
						next.Invoke(f, null);
						Field<RadioButton>(Item<FunctionChooser>(f), "rdGSMGw").Checked = true;
						next.Invoke(f, null);
						next.Invoke(f, null);	// SMTP not used
						// Index 1 of the router localisation list; afterwards a router named
						// "Internal" is expected.
						Field<ComboBox>(Item<RouterSettings>(f), "cmbLocalization").SelectedIndex = 1;
						next.Invoke(f, null);
						Field<Button>(f, "button3").PerformClick();	// Finish on the summary
					}
					catch (Exception e)
					{
						error = e.ToString();
					}
					finally
					{
						f.Close();
					}
					return;
				}
			};
			timer.Start();
			CCWizardChecker.CheckCCWizard(WizardButtons.Finish);
			// Waits up to 100 rounds of 20 ms for the tick to reach the wizard, pumping messages
			// in case the checker returned without blocking.
			for (int i = 0; i < 100 && opened == 0; i++)
			{
				Application.DoEvents();
				Thread.Sleep(20);
			}
			Assert.True(error == null, error);
			Assert.Equal(1, opened);
			Assert.Equal("Localisation", header);

			// Save, then Start, so the assertions read the stored record.
			DbMain.m_SaveEnabled = true;
			Assert.True(DbMain.Save());
			DbMain.Start();
			DataRow global = m_View.m_Accessor.GetTable("CCT_GLOBAL").Rows[0];
			Assert.Equal("420", global["InternationalNumber"]);
			Assert.Equal("2", global["NationalNumber"]);
			Assert.Equal("00", global["InternationalPrefix_0_"]);
			Assert.Equal(true, global["Flags_LOCAL_POSSIBLE"]);
			// The expected language id is computed by the same helper the page uses.
			Assert.Equal((decimal)AdminAPI.Global.Localisation.CmbDestinaceItem.createDefaultLangId("CZ", 1029), Convert.ToDecimal(global["DefaultLanguageId"]));
			Assert.Single(m_View.m_Accessor.GetTable("NTP_SOURCES").Select("Addr='127.0.0.1'"));
			Assert.Single(m_View.m_Accessor.GetTable("CCT_ROUTERS").Select("Name='Internal'"));
			Assert.Single(m_View.m_Accessor.GetTable("DB_TIME_CONDITIONS").Select("Name='Working hours'"));

			// with its global record the database opens no wizard
			timer.Start();
			CCWizardChecker.CheckCCWizard(WizardButtons.Finish);
			for (int i = 0; i < 10; i++)
			{
				Application.DoEvents();
				Thread.Sleep(20);
			}
			timer.Dispose();
			Assert.Equal(1, opened);
		}

		/// <summary>
		/// On a machine whose region is none of the locations no destination is chosen: ticking
		/// Advanced and pressing Finish save nothing, so the wizard comes again.
		/// </summary>
		[Fact]
		public void WithoutADestinationAdvancedAndFinishSaveNothing()
		{
			CultureInfo culture = Thread.CurrentThread.CurrentCulture;
			// The de-AT region is none of the destinations. ClearCachedData drops culture data
			// cached for the previous culture.
			Thread.CurrentThread.CurrentCulture = new CultureInfo("de-AT");
			CultureInfo.CurrentCulture.ClearCachedData();
			string error = null;
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
			timer.Tick += delegate {
				foreach (Form f in Application.OpenForms)
				{
					if (f.GetType().Name != "TWizard")
						continue;
					timer.Stop();
					try
					{
						LocalisationSettings loc = Item<LocalisationSettings>(f);
						Assert.Null(Field<ComboBox>(loc, "cmbDestinace").SelectedItem);
						Field<CheckBox>(loc, "cbxAdvanced").Checked = true;
						Field<Button>(f, "button3").PerformClick();	// Finish
					}
					catch (Exception e)
					{
						error = e.ToString();
					}
					finally
					{
						f.Close();
					}
					return;
				}
			};
			timer.Start();
			CCWizardChecker.CheckCCWizard(WizardButtons.Finish);
			// Ends once the tick has stopped the timer after finding the wizard, or after 100
			// rounds of 20 ms.
			for (int i = 0; i < 100 && timer.Enabled; i++)
			{
				Application.DoEvents();
				Thread.Sleep(20);
			}
			timer.Dispose();
			// The culture is restored before the assertions, so a failure does not leave it set
			// for later tests.
			Thread.CurrentThread.CurrentCulture = culture;
			CultureInfo.CurrentCulture.ClearCachedData();
			Assert.True(error == null, error);
			Assert.Empty(m_View.m_Accessor.GetTable("CCT_GLOBAL").Rows);
		}

		/// <summary>
		/// The PBX path with SIP stations, on an exchange with a SIP proxy port: the default domain
		/// gives the proxy its realm, and the mail server's values reach the SMTP port's record.
		/// </summary>
		[Fact]
		public void PbxWithSipStationsSetsTheProxyDomainAndTheMailServer()
		{
			decimal proxy = -1;
			// Adds a SIP proxy port before the wizard runs. The callback keeps its id in proxy,
			// which later finds the proxy's user agent row.
			new AdminAPI.CC.Add.CCAddDbPort(m_View.m_Accessor).InsertPort("Proxy", "", AdminAPI.CC.Common.StackType.SipProxy, null, v => proxy = v);
			string error = null;
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
			timer.Tick += delegate {
				foreach (Form f in Application.OpenForms)
				{
					if (f.GetType().Name != "TWizard")
						continue;
					timer.Stop();
					try
					{
						MethodInfo next = typeof(Wizard).GetMethod("Next", BindingFlags.Instance | BindingFlags.NonPublic);
						ComboBox dest = Field<ComboBox>(Item<LocalisationSettings>(f), "cmbDestinace");
						dest.SelectedIndex = dest.FindStringExact("Czech Republic");
						next.Invoke(f, null);
						next.Invoke(f, null);
						Field<RadioButton>(Item<FunctionChooser>(f), "rdPBX").Checked = true;
						next.Invoke(f, null);
						// Automatic creation of two SIP stations numbered from 100.
						var stations = Item<AdminAPI.CC.Wizards.WizardItems.StationsSettings>(f);
						Field<RadioButton>(stations, "rdAuto").Checked = true;
						CreateStationsControl auto = Field<CreateStationsControl>(stations, "createStationsControl1");
						Field<TextBox>(auto, "tbxNumberPlanStartSIP").Text = "100";
						Field<NumericUpDown>(auto, "tbxStationsCntSIP").Value = 2;
						next.Invoke(f, null);
						next.Invoke(f, null);	// assistant
						// Only checks that the domain page is shown, then leaves it with its
						// default domain.
						Item<DomainSettings>(f);
						next.Invoke(f, null);	// default domain
						SMTPSettings smtp = Item<SMTPSettings>(f);
						Field<CheckBox>(smtp, "cbxUse").Checked = true;
						Field<TextBox>(smtp, "tbxServer").Text = "smtp.example.com";
						Field<TextBox>(smtp, "tbxEmail").Text = "pbx@example.com";
						next.Invoke(f, null);
						next.Invoke(f, null);	// no routers
						Field<Button>(f, "button3").PerformClick();
					}
					catch (Exception e)
					{
						error = e.ToString();
					}
					finally
					{
						f.Close();
					}
					return;
				}
			};
			timer.Start();
			CCWizardChecker.CheckCCWizard(WizardButtons.Finish);
			for (int i = 0; i < 100 && timer.Enabled; i++)
			{
				Application.DoEvents();
				Thread.Sleep(20);
			}
			timer.Dispose();
			Assert.True(error == null, error);

			// The proxy's realm is expected to come from the default domain.
			Assert.Equal("192.168.100.100", m_View.m_Accessor.GetTable("SIP_USER_AGENTS").Select("VirtAddr=" + proxy)[0]["Realm"]);
			DataRow account = m_View.m_Accessor.GetTable("SMTP_ACCOUNTS").Rows[0];
			Assert.Equal("smtp.example.com", account["ServerAddr"]);
			Assert.Equal("pbx@example.com", account["Email"]);
		}
	}
}
