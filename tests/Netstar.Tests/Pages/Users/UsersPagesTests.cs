using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using AdminAPI.CC.Stations;
using AdminAPI.CC.StationTypes;
using AdminAPI.Misc.Security;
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
		static readonly string s_Exchange;
		readonly string m_Dir;
		Form m_Form;

		/// <summary>
		/// The stand-in's folder with the whole scheme, named once: Main starts the wrapper, the
		/// stand-in then names this folder, and its ready event (ending in the login mode) passes
		/// before any database starts.
		/// </summary>
		static UsersPagesTests()
		{
			s_Exchange = Path.Combine(Path.GetTempPath(), "nsusersx" + Guid.NewGuid().ToString("N"));
			string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
			Directory.CreateDirectory(Path.Combine(s_Exchange, "scheme"));
			foreach (string f in Directory.GetFiles(Path.Combine(root, "stubs/scheme"), "*.txt"))
				File.Copy(f, Path.Combine(s_Exchange, "scheme", Path.GetFileName(f)));
			Environment.SetEnvironmentVariable("NETSTAR_EXCHANGE", s_Exchange);
			Netstar.Tests.Shell.ShellSetup.Init();
			WrapperExternal.Init();
			for (int i = 0; i < 400 && WrapperMain.Mode != DbMode.Login; i++)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(5);
			}
			global::CommonUtils.National.LoadLanguages(Path.Combine(root, "001_AdminAPI/src/VeldeNor/VeldeNorIni.txt"));
			global::CommonUtils.National.SwitchLanguage("En");
		}

		public UsersPagesTests()
		{
			m_Dir = Path.Combine(Path.GetTempPath(), "nsusers" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(m_Dir);
			Environment.SetEnvironmentVariable("NETSTAR_EXCHANGE", s_Exchange);
			WrapperMain.MainForm = new Form();
			SetWrapperMain("m_ActPbx", new Pbx { m_Name = "Users", m_Storage = m_Dir });
			SetWrapperMain("m_ActCon", new PbxConnection { m_Name = "offline" });
			SetWrapperMain("m_ActOnline", false);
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

		T Open<T>(object par) where T : DbBasicView, new()
		{
			if (m_Form != null) m_Form.Dispose();
			T page = new T();
			page.Dock = DockStyle.Fill;
			m_Form = new Form { Width = 900, Height = 650 };
			m_Form.Controls.Add(page);
			m_Form.Show();
			DbBasicView.InitView(page, par);
			for (int i = 0; i < 20; i++)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(10);
			}
			return page;
		}

		static T Field<T>(object o, string name)
		{
			return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
		}

		static DataRow Insert(DbBasicView page, string table, params DbColFill[] fill)
		{
			page.m_Accessor.Begin();
			page.m_Accessor.Insert(table, "", fill);
			page.m_Accessor.End();
			Assert.Null(page.m_Accessor.m_LastError);
			return page.m_Accessor.m_LastInserted;
		}

		[Fact]
		public void StationTypeIsListedAfterRestart()
		{
			StationTypesMain page = Open<StationTypesMain>(null);
			Insert(page, "CCT_STATION_TYPES", new DbColFill("Name", "Desk"));
			Restart();

			page = Open<StationTypesMain>(null);
			ListBox list = Field<ListBox>(page, "listBox1");
			Assert.Equal(1, list.Items.Count);
			Assert.Equal("Desk", list.Items[0].ToString());
		}

		[Fact]
		public void StationPageListsOnlyItsKindAfterRestart()
		{
			StationsMain page = Open<StationsMain>("SIP");
			DataRow user = Insert(page, "CCT_USERS", new DbColFill("Name", "Anna"), new DbColFill("GroupId", -1m));
			foreach (string kind in new[] { "NORMAL", "SIP", "EXTERNAL", "EMAIL" })
				Insert(page, "CCT_STATIONS", new DbColFill("Name", kind.ToLower()), new DbColFill("UserId", user["Id"]),
					new DbColFill("StationClass", kind));
			Restart();

			foreach (string kind in new[] { "NORMAL", "SIP", "EXTERNAL", "EMAIL" })
			{
				page = Open<StationsMain>(kind);
				ListBox list = Field<ListBox>(Field<StationsList>(page, "stationsList1"), "listBox1");
				Assert.Equal(1, list.Items.Count);
				Assert.Equal(kind, ((CCStationListBoxItem)list.Items[0]).m_StationClass);
			}
		}

		[Fact]
		public void LoginPasswordIsKeptSecuredAfterRestart()
		{
			UserRightsMain page = Open<UserRightsMain>(null);
			DataRow pw = Insert(page, "SEC_PASSWORDS", new DbColFill("Text", (DbSecuredColumn)"secret1"));
			Insert(page, "SEC_LOGINS", new DbColFill("UserName_Login", "anna"), new DbColFill("PasswId", pw["Id"]),
				new DbColFill("Role", "MANAGER"));
			Restart();

			page = Open<UserRightsMain>(null);
			DataRow[] rows = page.m_Accessor.GetTable("SEC_PASSWORDS").Select();
			Assert.Equal(1, rows.Length);
			DbSecuredColumn text = (DbSecuredColumn)rows[0]["Text"];
			Assert.True(text == "secret1");
			Assert.False(text == "secret2");
		}
	}
}
