using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using AdminAPI.CC.Routers;
using Netstar.Tests.Shell;
using Wrapper;
using Xunit;

namespace Netstar.Tests.Link
{
	/// <summary>
	/// The link to the exchange through WrapperExternal, against the stand-in libWrapper.so with
	/// its own exchange folder (NETSTAR_EXCHANGE) made from stubs/wrapper and stubs/scheme.
	/// </summary>
	public class LinkTests : IDisposable
	{
		readonly string m_Dir;

		public LinkTests()
		{
			m_Dir = Path.Combine(Path.GetTempPath(), "nslink" + Guid.NewGuid().ToString("N"));
			// Four levels up from the test output folder, where the stubs folder is looked for.
			string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
			Directory.CreateDirectory(Path.Combine(m_Dir, "scheme"));
			File.Copy(Path.Combine(root, "stubs/wrapper/exchange.ini"), Path.Combine(m_Dir, "exchange.ini"));
			foreach (string f in Directory.GetFiles(Path.Combine(root, "stubs/scheme"), "*.txt"))
				File.Copy(f, Path.Combine(m_Dir, "scheme", Path.GetFileName(f)));
			Environment.SetEnvironmentVariable("NETSTAR_EXCHANGE", m_Dir);
			// WrapperMain's private storage folder is set by reflection to the same folder as the
			// environment variable.
			typeof(WrapperMain).GetField("m_StorageDir", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, m_Dir);
			WrapperExternal.m_Exited = false;
			WrapperExternal.Init();
		}

		public void Dispose()
		{
			WrapperExternal.StopCommunication();
			Directory.Delete(m_Dir, true);
		}

		static StartParam Local()
		{
			StartParam p = new StartParam();
			p.Device = WrapperExternal.m_Devices[0];
			p.Address = "127.0.0.1";
			p.Port = 5000;
			return p;
		}

		/// <summary>
		/// Polls until the main event ev arrives; false when the exchange has nothing more.
		/// </summary>
		static bool WaitFor(EExternalMainEvent ev)
		{
			// Each Process call handles what is pending; the loop ends with false when Process
			// returns false before ev was seen.
			while (WrapperExternal.Process())
				if (WrapperExternal.m_Event == ev)
					return true;
			return false;
		}

		/// <summary>
		/// The exchange list as its menu makes it: a group, an exchange in it with its connection,
		/// each named in its dialog, kept in the settings and read back.
		/// </summary>
		[Fact]
		public void ExchangeAddedToAGroupThroughTheListIsKept()
		{
			// A fresh main group, so only this test's entries are saved.
			PbxStorage.m_MainPbxGroup = new PbxGroup();
			PbxTree list = new PbxTree();
			Timer t = new Timer { Interval = 50 };
			// Fills in whichever visible name, exchange or connection dialog is open and accepts
			// it. Each tick handles at most one form and skips hidden ones.
			t.Tick += delegate
			{
				foreach (Form f in Application.OpenForms)
				{
					if (!f.Visible) continue;
					if (f is SelectName) ((SelectName)f).textBox1.Text = "Office";
					else if (f is PbxParams) ((PbxParams)f).tbName.Text = "Main";
					else if (f is ConParams) { ((ConParams)f).tbName.Text = "lan"; ((ConParams)f).tbAddress.Text = "127.0.0.1"; ((ConParams)f).nuPort.Value = 5000; }
					else continue;
					f.DialogResult = DialogResult.OK;
					return;
				}
			};
			t.Start();
			// Each of these calls shows a modal dialog, which the timer answers.
			list.CreateGroup();
			list.CreatePbxToGroup();
			t.Dispose();

			// LoadSettings replaces the tree in memory with the saved one, so the Single checks
			// test what was kept.
			PbxStorage.LoadSettings();
			PbxGroup g = Assert.Single(PbxStorage.m_MainPbxGroup.m_PbxGroups);
			Assert.Equal("Office", g.m_Name);
			Pbx back = Assert.Single(g.m_Pbxs);
			Assert.Equal("Main", back.m_Name);
			Assert.Equal(5000, Assert.Single(back.m_Connections).m_Port);
		}

		/// <summary>
		/// A storage service address, as the storage views make it.
		/// </summary>
		class ServiceAddr : ZenlavikAddr
		{
			public ServiceAddr(ZenlavikStorageService service)
			{
				Name = service.ToString();
				SetStorageServiceValue(service);
			}
		}

		static void Online()
		{
			// Selects the Zenlavik component alone before communication starts.
			typeof(WrapperMain).GetField("m_Components", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, (int)EComponent.Zenlavik);
			WrapperExternal.StartCommunication(Local());
			// The authentication event comes first; only then are the credentials sent, and the
			// test asserts StartDb arrives after them.
			WaitFor(EExternalMainEvent.Authentication);
			WrapperExternal.Authentize("admin", "netstar");
			Assert.True(WaitFor(EExternalMainEvent.StartDb));
		}

		static List<ZenlavikFileState> Transfer(ZenlavikFile file, Action start)
		{
			List<ZenlavikFileState> states = new List<ZenlavikFileState>();
			// Records every state the file passes through during the transfer.
			file.StateChanged += delegate { states.Add(file.State); };
			start();
			while (WrapperExternal.Process())
				;
			file.Close();
			return states;
		}

		[Fact]
		public void FilePutIntoStorageIsListedAndReadBack()
		{
			Online();
			ZenlavikAddr addr = new ServiceAddr(ZenlavikStorageService.Temporary);
			// 70,003 ASCII characters, so the listed size equals the string length.
			string text = new string('x', 70000) + "end";
			File.WriteAllText(Path.Combine(m_Dir, "put.txt"), text);

			ZenlavikFile file = new ZenlavikFile();
			List<ZenlavikFileState> up = Transfer(file, () => file.UploadFile(Path.Combine(m_Dir, "put.txt"), addr, "put.txt"));
			Assert.Contains(ZenlavikFileState.Complete, up);

			ZenlavikStorage storage = new ZenlavikStorage();
			ZenlavikAsyncResult listed = null;
			storage.StateChanged += (sender, e) => { if (e.State == ZenlavikStorageState.Result) listed = e.Result; };
			storage.Open(addr);
			// "root" comes back as the result's AsyncState.
			storage.List("", "root");
			while (WrapperExternal.Process())
				;
			Assert.True(listed.IsOpSuccesful());
			Assert.Equal("root", listed.AsyncState);
			ZenlavikStorageInfo info = Assert.Single(listed.ZenlavikStorageInfoList);
			Assert.Equal("put.txt", info.Name);
			Assert.Equal(text.Length, info.Size);
			Assert.IsType<ZenlavikFileInfo>(info);

			string back = Path.Combine(m_Dir, "back.txt");
			List<ZenlavikFileState> down = Transfer(file, () => file.DownloadFile(addr, "put.txt", back));
			Assert.Contains(ZenlavikFileState.Complete, down);
			Assert.Equal(text, File.ReadAllText(back));
		}
	}
}
