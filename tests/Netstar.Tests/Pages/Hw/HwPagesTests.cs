using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using AdminAPI.CC.Ports;
using Wrapper;
using Xunit;

namespace Netstar.Tests.Pages.Hw
{
	/// <summary>
	/// The hardware, ports and SIM pages on an offline database that DbMain creates from the
	/// stand-in's scheme, saved to DB.XML and loaded again as after a restart.
	/// </summary>
	[Collection("OfflineDb")]
	public class HwPagesTests : IDisposable
	{
		readonly string m_Dir;
		Form m_Form;

		public HwPagesTests()
		{
			m_Dir = Path.Combine(Path.GetTempPath(), "nshw" + Guid.NewGuid().ToString("N"));
			string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
			Directory.CreateDirectory(Path.Combine(m_Dir, "scheme"));
			Directory.CreateDirectory(Path.Combine(m_Dir, "db"));
			foreach (string f in Directory.GetFiles(Path.Combine(root, "stubs/scheme"), "*.txt"))
				File.Copy(f, Path.Combine(m_Dir, "scheme", Path.GetFileName(f)));
			Environment.SetEnvironmentVariable("NETSTAR_EXCHANGE", m_Dir);
			WrapperExternal.Init();
			if (global::CommonUtils.National.m_Langs.Count == 0)
			{
				global::CommonUtils.National.LoadLanguages(Path.Combine(root, "001_AdminAPI/src/VeldeNor/VeldeNorIni.txt"));
				global::CommonUtils.National.SwitchLanguage("En");
			}
			WrapperMain.MainForm = new Form();
			// as the main window does at start: the views keep their settings (the ports tree its selection)
			DbBasicView.SetViewConfigs(new System.Collections.Generic.List<DbSerializableConfig>());
			SetWrapperMain("m_ActPbx", new Pbx { m_Name = "Hw", m_Storage = Path.Combine(m_Dir, "db") });
			SetWrapperMain("m_ActCon", new PbxConnection { m_Name = "offline" });
			SetWrapperMain("m_ActOnline", false);
			DbMain.Start();
		}

		public void Dispose()
		{
			if (m_Form != null) m_Form.Dispose();
			DbBasicView.SetViewConfigs(null);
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

		DbBasicView Open(Type type, object par)
		{
			if (m_Form != null) m_Form.Dispose();
			DbBasicView page = (DbBasicView)Activator.CreateInstance(type);
			page.Dock = DockStyle.Fill;
			m_Form = new Form { Width = 1000, Height = 700 };
			m_Form.Controls.Add(page);
			m_Form.Show();
			DbBasicView.InitView(page, par);
			Application.DoEvents();
			return page;
		}

		static T Field<T>(object o, string name)
		{
			return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
		}

		/// <summary>Each page of the TREE_HW, TREE_PORTS and TREE_SIM entries opens on the offline database.</summary>
		[Fact]
		public void AllPagesOpen()
		{
			string errs = "";
			foreach (object[] p in new object[][] {
				new object[] { typeof(BraviLor.Basic), null }, new object[] { typeof(BraviLor.BoardsTab), null },
				new object[] { typeof(AdminAPI.Sw.SwSynchronization), null }, new object[] { typeof(BraviLor.PhPortsList), null },
				new object[] { typeof(PortsMain), null }, new object[] { typeof(PortsMain), "DSS1" }, new object[] { typeof(PortsMain), "SIP" },
				new object[] { typeof(AdminAPI.PS.SIM.SimMngMain), null } })
			{
				try { Open((Type)p[0], p[1]); }
				catch (Exception e) { errs += p[0] + ": " + e + "\n"; }
			}
			Assert.Equal("", errs);
		}
	}
}
