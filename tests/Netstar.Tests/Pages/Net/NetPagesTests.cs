using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using AdminAPI.Net;
using Wrapper;
using Xunit;

namespace Netstar.Tests.Pages.Net
{
	/// <summary>
	/// The network pages on an offline database that DbMain creates from the stand-in's scheme
	/// (core.txt and net.txt), saved to DB.XML and loaded again as after a restart.
	/// </summary>
	[Collection("OfflineDb")]
	public class NetPagesTests : IDisposable
	{
		readonly string m_Dir;
		Form m_Form;

		public NetPagesTests()
		{
			m_Dir = Path.Combine(Path.GetTempPath(), "nsnet" + Guid.NewGuid().ToString("N"));
			string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
			Directory.CreateDirectory(Path.Combine(m_Dir, "scheme"));
			Directory.CreateDirectory(Path.Combine(m_Dir, "db"));
			// the scheme loads whole: the files name each other's tables
			foreach (string f in Directory.GetFiles(Path.Combine(root, "stubs/scheme"), "*.txt"))
				File.Copy(f, Path.Combine(m_Dir, "scheme", Path.GetFileName(f)));
			Environment.SetEnvironmentVariable("NETSTAR_EXCHANGE", m_Dir);
			// the client library takes its exchange folder when the wrapper starts
			WrapperExternal.Init();
			if (global::CommonUtils.National.m_Langs.Count == 0)
			{
				global::CommonUtils.National.LoadLanguages(Path.Combine(root, "001_AdminAPI/src/VeldeNor/VeldeNorIni.txt"));
				global::CommonUtils.National.SwitchLanguage("En");
			}
			WrapperMain.MainForm = new Form();
			SetWrapperMain("m_ActPbx", new Pbx { m_Name = "Net", m_Storage = Path.Combine(m_Dir, "db") });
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

		/// <summary>Saves DB.XML, drops the database and loads it from the file again.</summary>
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

		static T Field<T>(object page, string name)
		{
			return (T)page.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page);
		}

		[Fact]
		public void NtpServerIsSavedAndShownAfterRestart()
		{
			NetSvcNtp page = Open<NetSvcNtp>();
			Field<CheckBox>(page, "checkBoxEnable").Checked = true;
			Field<TextBox>(page, "textServer").Text = "127.0.0.1";
			Application.DoEvents();
			Restart();

			page = Open<NetSvcNtp>();
			Assert.Equal("127.0.0.1", Field<TextBox>(page, "textServer").Text);
			Assert.True(Field<CheckBox>(page, "checkBoxEnable").Checked);
		}

		[Fact]
		public void DhcpRangeIsSavedAndListedAfterRestart()
		{
			NetDhcp page = Open<NetDhcp>();
			NetDhcpSubnetList list = Field<NetDhcpSubnetList>(page, "subnetList");
			list.m_Accessor.Begin(null);
			list.m_Accessor.Insert("DHCP_SUBNETS", "",
				new DbColFill("IpAddrMin", (decimal)0x0A00000A), new DbColFill("IpAddrMax", (decimal)0x0A000014));
			list.m_Accessor.End();
			Application.DoEvents();
			Restart();

			page = Open<NetDhcp>();
			ListBox box = Field<ListBox>(Field<NetDhcpSubnetList>(page, "subnetList"), "list");
			Assert.Equal("10.0.0.10 - 10.0.0.20", box.Items[0].ToString());
		}
	}
}
