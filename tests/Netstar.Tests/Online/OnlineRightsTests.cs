using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AdminAPI.Misc.Security;
using Wrapper;
using Xunit;

namespace Netstar.Tests.Online
{
	/// <summary>
	/// The rights page online lists the exchange's Admin login, which the exchange keeps as
	/// record Id 1 of SEC_LOGINS (the stand-in from its settings).
	/// </summary>
	[Collection("Online")]
	public class OnlineRightsTests
	{
		readonly OnlineFixture m_Fx;

		public OnlineRightsTests(OnlineFixture fx)
		{
			m_Fx = fx;
		}

		static void SetWrapperMain(string field, object value)
		{
			typeof(WrapperMain).GetField(field, BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, value);
		}

		[Fact]
		public void RightsPageListsTheExchangesAdminLogin()
		{
			WrapperMain.LogoutForced();
			SetWrapperMain("m_ActPbx", new Pbx { m_Name = "Online", m_Storage = Path.Combine(m_Fx.m_Dir, "pbx") });
			SetWrapperMain("m_ActCon", new PbxConnection { m_Name = "lan", m_Address = "127.0.0.1", m_Port = 5000,
				m_UsePassw = true, m_Username = "admin", m_Password = PbxStorage.EncryptString("netstar") });
			SetWrapperMain("m_ActOnline", true);
			typeof(WrapperMain).GetMethod("StartPbx", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
			Assert.Equal(DbMode.Online, WrapperMain.Mode);
			try
			{
				using (Form form = new Form { Width = 1000, Height = 700 })
				{
					UserRightsMain page = new UserRightsMain { Dock = DockStyle.Fill };
					form.Controls.Add(page);
					form.Show();
					DbBasicView.InitView(page, null);
					ListView list = (ListView)typeof(UserRightsList).GetField("listView1", BindingFlags.Instance | BindingFlags.NonPublic)
						.GetValue(typeof(UserRightsMain).GetField("userRightsList1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page));
					for (int i = 0; i < 100 && list.Items.Count == 0; i++)
						OnlinePagesTests.Pump(20);
					ListViewItem admin = Assert.Single(list.Items.Cast<ListViewItem>(), it => it.Group != null && it.Group.Header == "Admin");
					AssignUserRights.UserSubItem login = Assert.IsType<AssignUserRights.UserSubItem>(admin.SubItems[1]);
					Assert.Equal("ADMIN", login.m_Row["Role"]);
				}
			}
			finally
			{
				WrapperMain.LogoutForced();
			}
		}
	}
}
