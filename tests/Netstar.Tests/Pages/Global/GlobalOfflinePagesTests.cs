/*
 * Offline tests for the services tree, localisation and licence pages, each with its own temporary
 * database built from the copied scheme. A test opens a page in a form, acts on its controls,
 * calls Restart to save and reload, and checks the reopened page. The localisation tests register
 * the locations resource when its table is missing and insert the CCT_GLOBAL record before opening
 * the page.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AdminAPI.Global.Localisation;
using AdminAPI.SS;
using AdminAPI.SS.ServSettings;
using Wrapper;
using Xunit;

namespace Netstar.Tests.Pages.Global
{
	/// <summary>
	/// Global data pages on an offline database that DbMain creates from the whole shipped scheme,
	/// saved to DB.XML and loaded again as after a restart.
	/// </summary>
	[Collection("OfflineDb")]
	public class GlobalOfflinePagesTests : IDisposable
	{
		/// <summary>
		/// Unique temporary folder with the scheme and db storage; Dispose deletes it.
		/// </summary>
		readonly string m_Dir;
		/// <summary>
		/// The form of the open page; Open disposes the previous one.
		/// </summary>
		Form m_Form;

		public GlobalOfflinePagesTests()
		{
			m_Dir = Path.Combine(Path.GetTempPath(), "nsglobal" + Guid.NewGuid().ToString("N"));
			string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
			Directory.CreateDirectory(Path.Combine(m_Dir, "scheme"));
			Directory.CreateDirectory(Path.Combine(m_Dir, "db"));
			foreach (string f in Directory.GetFiles(Path.Combine(root, "stubs/scheme"), "*.txt"))
				File.Copy(f, Path.Combine(m_Dir, "scheme", Path.GetFileName(f)));
			Xml.ShippedSchemeFixture.NameExchange(m_Dir);
			global::CommonUtils.National.LoadLanguages(Path.Combine(root, "001_AdminAPI/src/VeldeNor/VeldeNorIni.txt"));
			global::CommonUtils.National.SwitchLanguage("En");
			WrapperMain.MainForm = new Form();
			SetWrapperMain("m_ActPbx", new Pbx { m_Name = "Global", m_Storage = Path.Combine(m_Dir, "db") });
			SetWrapperMain("m_ActCon", new PbxConnection { m_Name = "offline" });
			SetWrapperMain("m_ActOnline", false);
			// Start runs only after the exchange, connection and online flag are set in
			// WrapperMain's private fields.
			DbMain.Start();
		}

		public void Dispose()
		{
			if (m_Form != null) m_Form.Dispose();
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
		/// Unlike the similar helpers, this one finds only non-public fields, and only those
		/// visible on the runtime type; a missing name makes GetValue be called on null.
		/// </summary>
		static T Field<T>(object page, string name)
		{
			return (T)page.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page);
		}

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

		[Fact]
		public void ServiceAddedAndDisabledShowsAgainAfterRestart()
		{
			ServicesMain page = Open<ServicesMain>();
			Assert.True(Find<ServicesTree>(page).SelectService("PARK"));
			Application.DoEvents();
			Find<ServiceNone>(page).AddService();
			Application.DoEvents();
			CheckBox enabled = Find<CheckBox>(Find<ServSettingsPark>(page));
			Assert.True(enabled.Checked);
			enabled.Checked = false;
			Application.DoEvents();
			Restart();

			page = Open<ServicesMain>();
			Find<ServicesTree>(page).SelectService("PARK");
			Application.DoEvents();
			Assert.False(Find<CheckBox>(Find<ServSettingsPark>(page)).Checked);
		}

		/// <summary>The locations as Main registers them, from AdminAPI's CcLocations resource.</summary>
		static void Locations()
		{
			// The resource is added only while no LOCATIONS table exists, so a registration left
			// by an earlier test is reused.
			if (DbXmlExecutor.GetTable("LOCATIONS") == null)
				Assert.NotEqual(-1, DbXmlExecutor.AddResource("CcLocations", new System.Resources.ResourceManager("AdminAPI.Properties.Resources",
					typeof(AdminAPI.Main).Assembly).GetString("CcLocations")));
		}

		[Fact]
		public void LocationChosenFillsItsNumbersAndShowsAgainAfterRestart()
		{
			Locations();
			// the global record the setup wizard makes
			DbAccessor accessor = new DbAccessor();
			accessor.Begin();
			accessor.Insert("CCT_GLOBAL", "");
			accessor.End();

			Localisation page = Open<Localisation>();
			ComboBox dest = Find<ComboBox>(page);
			Assert.Equal(6, dest.Items.Count);
			dest.SelectedIndex = 0;
			dest.SelectedIndex = dest.FindStringExact("Germany");
			Application.DoEvents();
			Assert.Equal("49", Field<TextBox>(page, "tbxNumberInt").Text);
			Restart();

			page = Open<Localisation>();
			Assert.Equal("Germany", Find<ComboBox>(page).Text);
			Assert.Equal("49", Field<TextBox>(page, "tbxNumberInt").Text);
		}

		[Fact]
		public void EveryServiceIsListedByItsText()
		{
			// Only the second-level nodes are checked; a text beginning with err( counts as a
			// failure.
			TreeView tree = Find<TreeView>(Open<ServicesMain>());
			Assert.DoesNotContain(tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()), n => n.Text.StartsWith("err("));
		}

		[Fact]
		public void LocalisationWithoutItsGlobalRecordSaysSoInTheProgramsLanguage()
		{
			Locations();
			DbAccessor accessor = new DbAccessor();
			accessor.Begin();
			accessor.Insert("CCT_GLOBAL", "");
			accessor.End();
			Localisation page = Open<Localisation>();
			// the record goes (the page opens the set-up wizard only when it is missing at the start)
			accessor.GetTable("CCT_GLOBAL").Rows[0].Delete();
			Application.DoEvents();
			Label label = Field<Label>(page, "label1");
			Assert.True(label.Visible);
			Assert.Equal(global::CommonUtils.National.GetText("GLOBAL_LOCALIZATION_ERROR1"), label.Text);
		}

		[Fact]
		public void AddLicenceOffersTheLicenceFiles()
		{
			AdminAPI.Misc.Licenses.LicFiles page = Open<AdminAPI.Misc.Licenses.LicFiles>();
			// the file dialog that Add licence opens is cancelled
			Timer cancel = new Timer { Interval = 50 };
			cancel.Tick += delegate { foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) if (f.Modal) f.DialogResult = DialogResult.Cancel; };
			cancel.Start();
			try
			{
				page.GetType().GetMethod("addToolStripMenuItem_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, new object[] { null, EventArgs.Empty });
			}
			finally
			{
				cancel.Dispose();
			}
			// The filter is read after the dialog closes and must end with the key-file pattern.
			Assert.EndsWith("|*.key", Field<OpenFileDialog>(page, "openFileDialog").Filter);
		}
	}
}
