using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AdminAPI.CC.Causes;
using Netstar.Tests.Shell;
using Wrapper;
using Xunit;

namespace Netstar.Tests.Online
{
	/// <summary>
	/// A list page online: a record added through the page's own dialog shows in its list at once,
	/// as it does offline.
	/// </summary>
	[Collection("Online")]
	public class OnlineListTests : IDisposable
	{
		Form m_Form;

		public OnlineListTests(OnlineFixture fx)
		{
			WrapperMain.LogoutForced();
			Set("m_ActPbx", new Pbx { m_Name = "Online", m_Storage = Path.Combine(fx.m_Dir, "pbx") });
			Set("m_ActCon", new PbxConnection { m_Name = "lan", m_Address = "127.0.0.1", m_Port = 5000,
				m_UsePassw = true, m_Username = "admin", m_Password = PbxStorage.EncryptString("netstar") });
			Set("m_ActOnline", true);
			typeof(WrapperMain).GetMethod("StartPbx", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
			Assert.Equal(DbMode.Online, WrapperMain.Mode);
		}

		public void Dispose()
		{
			if (m_Form != null) m_Form.Dispose();
			WrapperMain.LogoutForced();
		}

		static void Set(string field, object value)
		{
			typeof(WrapperMain).GetField(field, BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, value);
		}

		[Fact]
		public void CauseObjectAddedOnlineShowsInTheList()
		{
			CausesObjectMain page = new CausesObjectMain { Dock = DockStyle.Fill };
			m_Form = new Form();
			m_Form.Controls.Add(page);
			m_Form.Show();
			DbBasicView.InitView(page, null);
			OnlinePagesTests.Pump(300);
			CausesObjectList list = ShellSetup.Find<CausesObjectList>(page, v => true);
			// the name dialog is answered while it is modal, as a user does: the name is typed where
			// the focus is, then Enter (a focused button takes it, else the dialog's accept button)
			Timer timer = new Timer { Interval = 50 };
			timer.Tick += delegate
			{
				foreach (DbStdName d in Application.OpenForms.OfType<DbStdName>().Where(f => f.Visible).ToArray())
				{
					timer.Stop();
					d.ActiveControl.Text = "Busy";
					d.DialogResult = ((d.ActiveControl as IButtonControl) ?? d.AcceptButton).DialogResult;
				}
			};
			timer.Start();
			typeof(CausesObjectList).GetMethod("addToolStripMenuItem_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { null, EventArgs.Empty });
			timer.Dispose();
			OnlinePagesTests.Pump(500);

			ListBox box = (ListBox)typeof(CausesObjectList).GetField("listBox1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(list);
			Assert.Equal("Busy", Assert.Single(box.Items.Cast<object>()).ToString());
		}
	}
}
