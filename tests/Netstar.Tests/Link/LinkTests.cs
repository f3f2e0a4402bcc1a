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
			string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
			Directory.CreateDirectory(Path.Combine(m_Dir, "scheme"));
			File.Copy(Path.Combine(root, "stubs/wrapper/exchange.ini"), Path.Combine(m_Dir, "exchange.ini"));
			foreach (string f in Directory.GetFiles(Path.Combine(root, "stubs/scheme"), "*.txt"))
				File.Copy(f, Path.Combine(m_Dir, "scheme", Path.GetFileName(f)));
			Environment.SetEnvironmentVariable("NETSTAR_EXCHANGE", m_Dir);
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
			while (WrapperExternal.Process())
				if (WrapperExternal.m_Event == ev)
					return true;
			return false;
		}

		[Fact]
		public void ExchangeListSurvivesReload()
		{
			PbxStorage.m_MainPbxGroup = new PbxGroup();
			PbxGroup g = new PbxGroup { m_Name = "Office" };
			Pbx pbx = new Pbx { m_Name = "Main", m_Storage = m_Dir };
			pbx.m_Connections.Add(new PbxConnection { m_Name = "lan", m_Address = "127.0.0.1", m_Port = 5000 });
			g.m_Pbxs.Add(pbx);
			PbxStorage.m_MainPbxGroup.m_PbxGroups.Add(g);
			pbx.m_Name = "Main2";
			PbxStorage.m_MainPbxGroup.m_Pbxs.Add(new Pbx { m_Name = "Gone" });
			PbxStorage.m_MainPbxGroup.m_Pbxs.RemoveAt(0);
			PbxStorage.SaveSettings();

			PbxStorage.LoadSettings();
			Assert.Empty(PbxStorage.m_MainPbxGroup.m_Pbxs);
			Pbx back = PbxStorage.m_MainPbxGroup.m_PbxGroups[0].m_Pbxs[0];
			Assert.Equal("Office", PbxStorage.m_MainPbxGroup.m_PbxGroups[0].m_Name);
			Assert.Equal("Main2", back.m_Name);
			Assert.Equal(5000, back.m_Connections[0].m_Port);
		}

		[Fact]
		public void ConnectWithTheAccountGetsRightsAndDatabase()
		{
			WrapperExternal.StartCommunication(Local());
			Assert.True(WaitFor(EExternalMainEvent.Authentication));
			WrapperExternal.Authentize("admin", "netstar");
			Assert.True(WaitFor(EExternalMainEvent.Connect));
			Assert.True(WaitFor(EExternalMainEvent.Rights));
			Assert.Equal(0x3F, WrapperExternal.m_Rights);
			Assert.True(WaitFor(EExternalMainEvent.StartDb));
		}

		[Fact]
		public void WrongPasswordIsRefusedAndThirdEndsTheLink()
		{
			WrapperExternal.StartCommunication(Local());
			Assert.True(WaitFor(EExternalMainEvent.Authentication));
			for (int i = 0; i < 2; i++)
			{
				WrapperExternal.Authentize("admin", "wrong");
				Assert.True(WaitFor(EExternalMainEvent.Info));
				Assert.Equal(EExternalInfo.MsgBLoginDenied, WrapperExternal.m_Info);
				Assert.True(WaitFor(EExternalMainEvent.Authentication));
			}
			WrapperExternal.Authentize("admin", "wrong");
			Assert.True(WaitFor(EExternalMainEvent.Disconnect));
		}

		[Fact]
		public void TryAgainAfterRefusalConnects()
		{
			WrapperExternal.StartCommunication(Local());
			WaitFor(EExternalMainEvent.Authentication);
			WrapperExternal.Authentize("admin", "wrong");
			WrapperExternal.StopCommunication();
			Assert.False(WrapperExternal.Process());
			WrapperExternal.StartCommunication(Local());
			Assert.True(WaitFor(EExternalMainEvent.Authentication));
			WrapperExternal.Authentize("guest", "guest");
			Assert.True(WaitFor(EExternalMainEvent.Rights));
			Assert.Equal(1, WrapperExternal.m_Rights);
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
			typeof(WrapperMain).GetField("m_Components", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, (int)EComponent.Zenlavik);
			WrapperExternal.StartCommunication(Local());
			WaitFor(EExternalMainEvent.Authentication);
			WrapperExternal.Authentize("admin", "netstar");
			Assert.True(WaitFor(EExternalMainEvent.StartDb));
		}

		static List<ZenlavikFileState> Transfer(ZenlavikFile file, Action start)
		{
			List<ZenlavikFileState> states = new List<ZenlavikFileState>();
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
			string text = new string('x', 70000) + "end";
			File.WriteAllText(Path.Combine(m_Dir, "put.txt"), text);

			ZenlavikFile file = new ZenlavikFile();
			List<ZenlavikFileState> up = Transfer(file, () => file.UploadFile(Path.Combine(m_Dir, "put.txt"), addr, "put.txt"));
			Assert.Contains(ZenlavikFileState.Complete, up);

			ZenlavikStorage storage = new ZenlavikStorage();
			ZenlavikAsyncResult listed = null;
			storage.StateChanged += (sender, e) => { if (e.State == ZenlavikStorageState.Result) listed = e.Result; };
			storage.Open(addr);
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

		[Fact]
		public void StorageRefusesWhatIsNotThere()
		{
			Online();
			ZenlavikAddr addr = new ServiceAddr(ZenlavikStorageService.Log);
			ZenlavikFile file = new ZenlavikFile();
			List<ZenlavikFileState> down = Transfer(file, () => file.DownloadFile(addr, "none.log", Path.Combine(m_Dir, "none.log")));
			Assert.Contains(ZenlavikFileState.SourceError, down);
			Assert.DoesNotContain(ZenlavikFileState.Complete, down);

			ZenlavikStorage storage = new ZenlavikStorage();
			List<ZenlavikAsyncResult> results = new List<ZenlavikAsyncResult>();
			storage.StateChanged += (sender, e) => { if (e.State == ZenlavikStorageState.Result) results.Add(e.Result); };
			storage.Open(addr);
			storage.GetInfo("none.log", null);
			storage.CreateDirectory("d", null);
			storage.CreateDirectory("d", null);
			while (WrapperExternal.Process())
				;
			Assert.Equal(new[] { ZenlavikStorageOperation.GetInfo, ZenlavikStorageOperation.CreateDir, ZenlavikStorageOperation.CreateDir },
				results.ConvertAll(r => r.Operation).ToArray());
			Assert.Equal(new[] { false, true, false }, results.ConvertAll(r => r.IsOpSuccesful()).ToArray());
		}

		[Fact]
		public void MissingSettingsOrOtherAddressFindsNoExchange()
		{
			StartParam other = Local();
			other.Port = 5001;
			WrapperExternal.StartCommunication(other);
			Assert.True(WaitFor(EExternalMainEvent.Info));
			Assert.Equal(EExternalInfo.DeviceAllocError, WrapperExternal.m_Info);
			WrapperExternal.StopCommunication();

			File.Delete(Path.Combine(m_Dir, "exchange.ini"));
			WrapperExternal.StartCommunication(Local());
			Assert.True(WaitFor(EExternalMainEvent.Info));
			Assert.Equal(EExternalInfo.DeviceAllocError, WrapperExternal.m_Info);
			Assert.False(WaitFor(EExternalMainEvent.Authentication));
		}
	}
}
