using System;
using System.IO;
using System.Reflection;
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
			string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../.."));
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

		[Fact]
		public void MissingSettingsOrOtherAddressFindsNoExchange()
		{
			StartParam other = Local();
			other.Port = 5001;
			WrapperExternal.StartCommunication(other);
			Assert.True(WaitFor(EExternalMainEvent.Info));
			Assert.Equal(EExternalInfo.DeviceAllocError, WrapperExternal.m_Info);

			File.Delete(Path.Combine(m_Dir, "exchange.ini"));
			WrapperExternal.StartCommunication(Local());
			Assert.True(WaitFor(EExternalMainEvent.Info));
			Assert.Equal(EExternalInfo.DeviceAllocError, WrapperExternal.m_Info);
			Assert.False(WaitFor(EExternalMainEvent.Authentication));
		}
	}
}
