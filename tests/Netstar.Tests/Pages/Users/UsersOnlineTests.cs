/*
 * Round-trips a password through an online session. Login forces a logout, sets WrapperMain's
 * private active exchange, connection and online flag by reflection, and starts it. Open shows a
 * view that requests SEC_PASSWORDS and pumps messages until that data arrives. The test inserts a
 * secured password, saves, logs in again and reads it back, comparing through DbSecuredColumn's
 * equality rather than as plain text.
 */
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Netstar.Tests.Online;
using Wrapper;
using Xunit;

namespace Netstar.Tests.Pages.Users
{
	/// <summary>
	/// A login's password saved to the exchange online comes back from it, secured, after a new
	/// login (the stand-in keeps a record's secured data after its fixed part).
	/// </summary>
	[Collection("Online")]
	public class UsersOnlineTests
	{
		readonly OnlineFixture m_Fx;

		public UsersOnlineTests(OnlineFixture fx)
		{
			m_Fx = fx;
		}

		static void SetWrapperMain(string field, object value)
		{
			typeof(WrapperMain).GetField(field, BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, value);
		}

		void Login()
		{
			WrapperMain.LogoutForced();
			// The exchange's storage sits under the fixture's folder, so the second login reads
			// what the first one saved.
			SetWrapperMain("m_ActPbx", new Pbx { m_Name = "Online", m_Storage = Path.Combine(m_Fx.m_Dir, "pbx") });
			SetWrapperMain("m_ActCon", new PbxConnection { m_Name = "lan", m_Address = "127.0.0.1", m_Port = 5000,
				m_UsePassw = true, m_Username = "admin", m_Password = PbxStorage.EncryptString("netstar") });
			SetWrapperMain("m_ActOnline", true);
			// StartPbx is private, so it is called by reflection; only after the three fields are
			// set can the mode be expected to be Online.
			typeof(WrapperMain).GetMethod("StartPbx", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
			Assert.Equal(DbMode.Online, WrapperMain.Mode);
		}

		/// <summary>
		/// The passwords, as the rights page's login type view reads them.
		/// </summary>
		class PasswordsView : DbBasicView
		{
			public int m_Passwords;

			public override void Init()
			{
				m_Passwords = AddNeededPar("SEC_PASSWORDS", "", "");
				base.Init();
			}
		}

		static PasswordsView Open(Form form)
		{
			PasswordsView view = new PasswordsView();
			form.Controls.Add(view);
			form.Show();
			DbBasicView.InitView(view, null);
			// Waits at most 100 rounds of 20 ms, about two seconds; if the data never arrives, the
			// view is returned with the parameter still null.
			for (int i = 0; i < 100 && view.GetNeededPar(null, view.m_Passwords) == null; i++)
				OnlinePagesTests.Pump(20);
			return view;
		}

		[Fact]
		public void PasswordSavedOnlineComesBackSecuredAfterANewLogin()
		{
			Login();
			using (Form form = new Form())
			{
				PasswordsView view = Open(form);
				view.m_Accessor.Begin();
				view.m_Accessor.Insert("SEC_PASSWORDS", "", new DbColFill("Text", (DbSecuredColumn)"secret1"));
				view.m_Accessor.End();
				OnlinePagesTests.Pump(300);
				Assert.Null(view.m_Accessor.m_LastError);
				// Saving runs only with m_SaveEnabled set, and it must succeed before the second
				// login can read the password back.
				DbMain.m_SaveEnabled = true;
				Assert.True(DbMain.Save());
			}
			Login();
			using (Form form = new Form())
			{
				PasswordsView view = Open(form);
				DataRow pw = Assert.Single(view.GetNeededPar(null, view.m_Passwords).Table.Select());
				Assert.True((DbSecuredColumn)pw["Text"] == "secret1");
				// A different text must compare unequal, which shows the equality really checks
				// the password.
				Assert.False((DbSecuredColumn)pw["Text"] == "secret2");
			}
			WrapperMain.LogoutForced();
		}
	}
}
