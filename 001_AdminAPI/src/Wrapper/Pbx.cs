using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace Wrapper
{
	/// <summary>
	/// One way to reach an exchange: device, address, login and what to do on connect.
	/// m_Mode says which sides the list offers (Login: both online and offline).
	/// </summary>
	[Serializable]
	public class PbxConnection
	{
		public string m_Name = "";
		public DbMode m_Mode = DbMode.Login;
		public DbMode m_AutoLogin = DbMode.Login;
		public string m_Device = "";
		public string m_Address = "";
		public int m_Port;
		public PbxTrace m_Trace = PbxTrace.Never;
		public bool m_TryAgain;
		public int m_TryAgainTimeout = 30;
		public bool m_UsePassw;
		public string m_Username = "";
		/// <summary>
		/// Kept encrypted (PbxStorage.EncryptString).
		/// </summary>
		public string m_Password = "";
	}

	/// <summary>
	/// An exchange of the list; m_Storage is its folder (DB.XML and backups).
	/// </summary>
	[Serializable]
	public class Pbx
	{
		public string m_Name = "";
		public string m_Storage = "";
		public bool m_Expanded;
		public bool m_AutoSync;
		public bool m_AutoSave;
		public int m_AutoSavePeriod = 24;
		public int m_AutoSaveDeletePeriod = 30;
		public List<PbxConnection> m_Connections = new List<PbxConnection>();
	}

	[Serializable]
	public class PbxGroup
	{
		public string m_Name = "";
		public bool m_Expanded;
		public List<PbxGroup> m_PbxGroups = new List<PbxGroup>();
		public List<Pbx> m_Pbxs = new List<Pbx>();
	}

	/// <summary>
	/// The exchange list, kept in Pbxs.xml of the settings folder (WrapperMain.m_StorageDir).
	/// </summary>
	public static class PbxStorage
	{
		public const string FileName = "Pbxs.xml";
		public static PbxGroup m_MainPbxGroup = new PbxGroup();

		static string GetFileName()
		{
			return Path.Combine(WrapperMain.m_StorageDir ?? "", FileName);
		}

		/// <summary>
		/// A missing or unreadable file gives an empty list.
		/// </summary>
		public static void LoadSettings()
		{
			m_MainPbxGroup = new PbxGroup();
			string file = GetFileName();
			if (!File.Exists(file))
				return;
			try
			{
				using (FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read))
					m_MainPbxGroup = (PbxGroup)new XmlSerializer(typeof(PbxGroup)).Deserialize(fs);
			}
			catch (InvalidOperationException)
			{
				m_MainPbxGroup = new PbxGroup();
			}
		}

		public static void SaveSettings()
		{
			if (WrapperMain.m_StorageDir == null)
				return;
			using (FileStream fs = new FileStream(GetFileName(), FileMode.Create, FileAccess.Write))
				new XmlSerializer(typeof(PbxGroup)).Serialize(fs, m_MainPbxGroup);
		}

		public static string EncryptString(string str)
		{
			return CommonUtils.Security.Cryptography.Cryptography.EncryptString(str);
		}

		public static string DecryptString(string str)
		{
			return CommonUtils.Security.Cryptography.Cryptography.DecryptString(str);
		}
	}
}
