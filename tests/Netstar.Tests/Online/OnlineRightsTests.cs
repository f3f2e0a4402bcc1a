using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AdminAPI.Misc.Security;
using CommonUtils;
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
		/// Looks up only fields declared on the object's runtime type; private fields declared in a
		/// base class are not found here.
		/// </summary>
		static T Field<T>(object o, string name)
		{
			return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
		}

		static UserRightsMain Open(Form form)
		{
			// Clearing the form lets the same form host a new page each time, so a second Open
			// shows the records as loaded again.
			form.Controls.Clear();
			UserRightsMain page = new UserRightsMain { Dock = DockStyle.Fill };
			form.Controls.Add(page);
			form.Show();
			DbBasicView.InitView(page, null);
			ListView list = Field<ListView>(Field<UserRightsList>(page, "userRightsList1"), "listView1");
			// Waits at most 100 rounds of 20 ms, about two seconds, for the first item; if the
			// list stays empty it returns anyway and the caller's assertions report it.
			for (int i = 0; i < 100 && list.Items.Count == 0; i++)
				OnlinePagesTests.Pump(20);
			return page;
		}

		[Fact]
		public void RightsPageListsTheExchangesAdminLogin()
		{
			Login();
			try
			{
				using (Form form = new Form { Width = 1000, Height = 700 })
				{
					ListView list = Field<ListView>(Field<UserRightsList>(Open(form), "userRightsList1"), "listView1");
					// The Admin group must hold exactly one item, and its second subitem carries
					// the login's record.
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

		/// <summary>
		/// Rights ticked on the page (Users Read, then Phone book Read, clicked as a user does) are
		/// kept by the exchange and shown ticked after a new login.
		/// </summary>
		[Fact]
		public void RightsTickedForAUserAreShownAfterANewLogin()
		{
			Login();
			try
			{
				using (Form form = new Form { Width = 1000, Height = 700 })
				{
					UserRightsMain page = Open(form);
					// Three separate Begin/End rounds are used because the user needs the group's
					// Id and the login needs the user's Id, each read from the accessor's table
					// after the previous round.
					page.m_Accessor.Begin();
					page.m_Accessor.Insert("CCT_GROUPS", "", new DbColFill("Name", "Sales"), new DbColFill("GroupId", -1m));
					page.m_Accessor.End();
					OnlinePagesTests.Pump(200);
					page.m_Accessor.Begin();
					page.m_Accessor.Insert("CCT_USERS", "", new DbColFill("Name", "Anna"), new DbColFill("GroupId", page.m_Accessor.GetTable("CCT_GROUPS").Select()[0]["Id"]));
					page.m_Accessor.End();
					OnlinePagesTests.Pump(200);
					page.m_Accessor.Begin();
					page.m_Accessor.Insert("SEC_LOGINS", "", new DbColFill("UserName_Login", "anna63"), new DbColFill("Role", "USER"),
						new DbColFill("ParentSid_Type", "USER"), new DbColFill("ParentSid_Id", page.m_Accessor.GetTable("CCT_USERS").Select()[0]["Id"]));
					page.m_Accessor.End();
					OnlinePagesTests.Pump(200);
					DataGridView grid = Rights(Open(form));
					foreach (string right in new[] { "USERS_READ", "PB_READ" })
					{
						// The click goes through the grid's own cell content event, as a user's
						// click does, so the page's handler records the right.
						grid.CurrentCell = grid.Rows[0].Cells[right];
						typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.Instance | BindingFlags.NonPublic)
							.Invoke(grid, new object[] { new DataGridViewCellEventArgs(grid.CurrentCell.ColumnIndex, 0) });
						OnlinePagesTests.Pump(300);
					}
					DbMain.m_SaveEnabled = true;
					Assert.True(DbMain.Save());
				}
				Login();
				using (Form form = new Form { Width = 1000, Height = 700 })
				{
					DataGridViewRow row = Rights(Open(form)).Rows[0];
					// Only the two ticked Read rights should be true; the false Write rights show
					// that ticking Read left Write unticked.
					Assert.Equal(new[] { true, false, true, false }, new[] { "USERS_READ", "USERS_WRITE", "PB_READ", "PB_WRITE" }
						.Select(c => (bool)row.Cells[c].Value));
				}
			}
			finally
			{
				WrapperMain.LogoutForced();
			}
		}

		/// <summary>The rights grid of the group of the first user listed with a login.</summary>
		static DataGridView Rights(UserRightsMain page)
		{
			ListView list = Field<ListView>(Field<UserRightsList>(page, "userRightsList1"), "listView1");
			// Only items with more than one subitem, meaning a login column, and text starting
			// with "Anna" qualify; selecting one loads its group's rights into the grid after the
			// pump.
			list.Items.Cast<ListViewItem>().First(i => i.SubItems.Count > 1 && i.Text.StartsWith("Anna")).Selected = true;
			OnlinePagesTests.Pump(300);
			return Field<DoubleHeaderDataGridView>(Field<UserRightsProp>(page, "userRightsProp1"), "gridRights").dataGridView2;
		}
	}
}
