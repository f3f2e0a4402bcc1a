using System.IO;
using System.Reflection;
using System.Windows.Forms;
using AdminAPI.Misc.Licenses;
using Netstar.Tests.Online;
using Netstar.Tests.Shell;
using Wrapper;
using Xunit;

namespace Netstar.Tests.Pages.Global
{
	/// <summary>
	/// The licence page, which the tree offers only when connected: online it opens on the
	/// exchange's licensed features and licence files (the stand-in holds no licence, so none).
	/// </summary>
	[Collection("Online")]
	public class GlobalPagesTests
	{
		readonly OnlineFixture m_Fx;

		public GlobalPagesTests(OnlineFixture fx)
		{
			m_Fx = fx;
		}

		static void SetWrapperMain(string field, object value)
		{
			typeof(WrapperMain).GetField(field, BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, value);
		}

		[Fact]
		public void LicencePageOpensOnlineOnTheExchangesFeaturesAndFiles()
		{
			WrapperMain.LogoutForced();
			SetWrapperMain("m_ActPbx", new Pbx { m_Name = "Online", m_Storage = Path.Combine(m_Fx.m_Dir, "pbx") });
			SetWrapperMain("m_ActCon", new PbxConnection { m_Name = "lan", m_Address = "127.0.0.1", m_Port = 5000,
				m_UsePassw = true, m_Username = "admin", m_Password = PbxStorage.EncryptString("netstar") });
			SetWrapperMain("m_ActOnline", true);
			typeof(WrapperMain).GetMethod("StartPbx", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
			Assert.Equal(DbMode.Online, WrapperMain.Mode);
			using (Form form = new Form())
			{
				LicMain page = new LicMain { Dock = DockStyle.Fill };
				form.Controls.Add(page);
				form.Show();
				DbBasicView.InitView(page, null);
				OnlinePagesTests.Pump(300);
				// no licence: neither list shows a row, and the exchange reported no error
				foreach (DbBasicView list in new DbBasicView[] { ShellSetup.Find<LicFeatures>(page, v => true), ShellSetup.Find<LicFiles>(page, v => true) })
				{
					Assert.True(ShellSetup.Find<global::CommonUtils.FastDataGrid>(list, g => true).GetRowsCount() <= 0);
					Assert.Null(list.m_Accessor.m_LastError);
				}
			}
			WrapperMain.LogoutForced();
		}
	}
}
