/*
 * Central configuration holder whose static constructor does all the setup. It builds the settings
 * paths, loads user, help, views and custom-config preferences, hands them to Wrapper and
 * DbBasicView, and registers XML scripts, all on the first access to any member of Main. Loaders
 * ignore read errors and fall back to defaults, while the save methods overwrite the same files.
 * SetMainForm later restores the window geometry that SaveSettings records. The class also
 * protects strings with Windows DPAPI and runs the restart-then-logout flow.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;
using System.Text;
using CommonUtils;
using AdminAPI.CC.Common;
using System.Data;
using System.Security.Cryptography;

using Wrapper;


namespace AdminAPI
{
	public static class Main
	{
		/// <summary>
		/// Set by LoadSettings in the static constructor and non-null afterwards, because a failed
		/// load falls back to new UserPref(); other classes such as HelpPref read it directly.
		/// </summary>
		public static UserPref m_UserPref;
		public static HelpPref m_HelpPref;
		public static SerializablePref m_ViewsPref;

		/// <summary>
		/// Holds the IniDir folder path until the static constructor reassigns it to the Ini.xml
		/// file path inside that folder.
		/// </summary>
		static string m_IniFileName;
		/// <summary>
		/// Set to a bare file name, so FileStream resolves it against the current working
		/// directory, not the IniDir folder.
		/// </summary>
		static string m_HixFileName;
		public static string m_ViewsFileName;
		public static string m_CustomConfigsFileName;

		static byte[] entropy = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

		// Main Form
		public static mainForm m_Main;
		public static Form m_MainForm;

		/////////////////////////////////////////////////////
		// Init All of configuration
		////////////////////////////////////////////////////

		static Main()
		{
			string userDir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
			m_IniFileName = Path.Combine(userDir, AppConsts.IniDir);
			if (!Directory.Exists(m_IniFileName))
				Directory.CreateDirectory(m_IniFileName);
			m_ViewsFileName = Path.Combine(m_IniFileName, AppConsts.ViewsName);
			m_CustomConfigsFileName = Path.Combine(m_IniFileName, AppConsts.CustomConfigName);

			National.LoadLanguages(AppConsts.LangName);
			Wrapper.WrapperMain.TraceMain.IniFileName = "TraceMain.xml";
			// Receives the folder path, not Ini.xml. m_IniFileName is switched to the file on the
			// next line, because LoadSettings needs the file path.
			Wrapper.WrapperMain.Init(m_IniFileName, 63);

			m_IniFileName = Path.Combine(m_IniFileName, AppConsts.IniName);
			// Must run before the following lines, which all read m_UserPref.
			LoadSettings();
			// StackTypeDef receives the preferences' CCPortColors object, and SaveSettings copies
			// whatever StackTypeDef holds back before writing.
			StackTypeDef.m_PortColors = m_UserPref.m_PortColors;
			National.SwitchLanguage(m_UserPref.m_Language);

			m_HixFileName = AppConsts.HixName;
			LoadHelpSettings();
			// after loading help config this must be set to Wrapper like ini preferences are set to wrapper
			DbBasicView.InitHelpHandler(new EventHandler(m_HelpPref.HelpHandler));
			DbBasicView.ShowBasicViewName(m_UserPref.m_ShowBasicViewName);
			DbBasicView.ShowVisiblePar(m_UserPref.m_ShowVisiblePar);

			// m_ViewsPref is non-null after this call, so its m_Configs can be handed over
			// directly.
			LoadSerializableSettings(ref m_ViewsPref, m_ViewsFileName);
			DbBasicView.SetViewConfigs(m_ViewsPref.m_Configs);

			// Custom Configs
			DbSerializableCustomItems.AddAssembly(typeof(Main).Assembly);
			// Created up front so that a failed load, which leaves the ref argument as passed,
			// still yields an instance; the null check below covers a null result from
			// GenericSerializer.Open.
			DbSerializableCustomItems swhPref = new DbSerializableCustomItems();
			LoadCustomConfigsSettings(ref swhPref, m_CustomConfigsFileName);
			if (swhPref != null)
				DbBasicView.SetCustomConfigItems(swhPref.m_DbCustomItems, true, true);

			SetAdminApiResources();
		}

		/// <summary>
		/// Registers the XML scripts (functions, profiles and tables run by DbXmlExecutor): the
		/// string resources of AdminAPI that exist, then the *.xml files of the folder Xml
		/// (working directory) and of the user's folder.
		/// </summary>
		static void SetAdminApiResources()
		{
			foreach (string name in new string[] { "CcAddPort", "CcAddDb", "CcLocations", "SwProgress", "GsmScripts",
				"CCDefault", "CCDeleteDb", "CCInitRouters", "CompanyProfile", "PBImportExport", "InitHolidays",
				"ServicesDefault", "CCRingTones", "NetSnmpDefaults", "XmlSecurity", "SpAddDb", "SipGw",
				"FsStorageDefaults", "CCPropertiesAdd", "Credits", "Tarifs", "DbCopyRules", "CollParam", "DSS1DbUtils",
				"ZenlavikDefaults", "GetDests", "ShedUtils", "SoftphoneFindTerminal", "CcCopy", "SsCopy",
				"NetIp4RoutesUtils", "NetSvcMsgbUtils", "CcWizard" })
			{
				string code = Properties.Resources.ResourceManager.GetString(name);
				// GetString returns null for names absent from the resources, so those names are
				// skipped rather than registered.
				if (code != null)
					DbXmlExecutor.AddResource(name, code);
			}
			DbXmlExecutor.AddDir(DbDirType.Exe, "Xml");
			DbXmlExecutor.AddDir(DbDirType.OneUser, "Xml");
		}

		public static void SetMainForm(Form frm)
		{
			Wrapper.WrapperMain.MainForm = frm;
			m_MainForm = frm;

			// A zero width counts as no saved geometry. A fresh UserPref has width 600, so even
			// without a saved file the form is placed at (0,0) with size 600x400.
			if (m_UserPref.m_MainSizeX != 0 && m_MainForm != null)
			{
				m_MainForm.Location = new System.Drawing.Point(m_UserPref.m_MainX, m_UserPref.m_MainY);
				m_MainForm.Size = new System.Drawing.Size(m_UserPref.m_MainSizeX, m_UserPref.m_MainSizeY);
			}

		}

		public static void SetMain(mainForm main)
		{
			m_Main = main;
		}

		/// <summary>
		/// Saving of UserPref
		/// </summary>
		public static void SaveSettings()
		{
			// Geometry is captured only after a form has been attached through SetMainForm;
			// otherwise the loaded values are written back unchanged.
			if (m_MainForm != null)
			{
				m_UserPref.m_MainX = m_MainForm.Location.X;
				m_UserPref.m_MainY = m_MainForm.Location.Y;
				m_UserPref.m_MainSizeX = m_MainForm.Size.Width;
				m_UserPref.m_MainSizeY = m_MainForm.Size.Height;
			}

			m_UserPref.m_PortColors = StackTypeDef.m_PortColors;

			XmlSerializer serializer = new XmlSerializer(typeof(UserPref));
			// FileMode.Create replaces any existing file; unlike the loaders, errors here are not
			// caught and reach the caller.
			System.IO.Stream stream = new FileStream(m_IniFileName, FileMode.Create);
			serializer.Serialize(stream, m_UserPref);
			stream.Close();
		}

		/// <summary>
		/// Loaging of UserPref
		/// </summary>
		public static void LoadSettings()
		{
			XmlSerializer serializer = new XmlSerializer(typeof(UserPref));
			// Any failure, such as a missing file on first run or malformed XML, is ignored. If
			// m_UserPref already held a value from an earlier call, that value is kept; defaults
			// are created only when it is null.
			try
			{
				System.IO.Stream stream = new FileStream(m_IniFileName, FileMode.Open, FileAccess.Read);
				m_UserPref = (UserPref)serializer.Deserialize(stream);
				stream.Close();
			}
			catch
			{
				// neni treba reagovat
			}

			if (m_UserPref == null)
				m_UserPref = new UserPref();

		}

		/// <summary>
		/// Loading of HelpPref
		/// </summary>
		public static void LoadHelpSettings()
		{
			XmlSerializer serializer = new XmlSerializer(typeof(HelpPref));
			try
			{
				System.IO.Stream stream = new FileStream(m_HixFileName, FileMode.Open, FileAccess.Read);
				m_HelpPref = (HelpPref)serializer.Deserialize(stream);
				stream.Close();
			}
			catch
			{
				// neni treba reagovat
			}

			// Without a readable Hix.xml, m_HelpNames is empty, so ShowHelp finds no language and
			// does nothing.
			if (m_HelpPref == null)
				m_HelpPref = new HelpPref();

		}


		public static void LoadSerializableSettings(ref SerializablePref pref, string file_name)
		{
			XmlSerializer serializer = new XmlSerializer(typeof(SerializablePref));
			try
			{
				System.IO.Stream stream = new FileStream(file_name, FileMode.Open, FileAccess.Read);
				pref = (SerializablePref)serializer.Deserialize(stream);
				stream.Close();
			}
			catch
			{
				// neni treba reagovat
			}

			// A caller that passes a non-null instance keeps it when the file cannot be read.
			if (pref == null)
				pref = new SerializablePref();

		}

		public static void LoadCustomConfigsSettings(ref DbSerializableCustomItems pref, string file_name)
		{
			try
			{
				// Failures leave pref as passed in. m_CustomItemTypes is handed to the serializer,
				// and the static constructor calls AddAssembly before this.
				pref = GenericSerializer.Open<DbSerializableCustomItems>(file_name, DbSerializableCustomItems.m_CustomItemTypes);
			}
			catch
			{
			}
		}

		public static void SaveSerializableSettings(SerializablePref pref, string file_name)
		{
			XmlSerializer serializer = new XmlSerializer(typeof(SerializablePref));
			System.IO.Stream stream = new FileStream(file_name, FileMode.Create);
			serializer.Serialize(stream, pref);
			stream.Close();
		}

		public static void SaveCustomConfigsSettings(List<DbCustomItem> items, string file_name)
		{
			DbSerializableCustomItems swhPref = new DbSerializableCustomItems();
			swhPref.m_DbCustomItems = items;
			// Written as UTF-8 with the same m_CustomItemTypes list that is used when loading.
			GenericSerializer.SaveAs<DbSerializableCustomItems>(swhPref, file_name, Encoding.UTF8, DbSerializableCustomItems.m_CustomItemTypes);
		}

		public static string EncryptString(string str)
		{
			// The text is encoded as UTF-16 (Encoding.Unicode) and protected with DPAPI in
			// CurrentUser scope, so only the same Windows user account can unprotect it; the
			// result is returned as Base64.
			byte[] protectedBytes = ProtectedData.Protect(Encoding.Unicode.GetBytes(str), entropy, DataProtectionScope.CurrentUser);
			return Convert.ToBase64String(protectedBytes);
		}

		public static string DecryptString(string str)
		{
      // Invalid Base64, data protected for another user and altered data all end in the catch and
      // return an empty string, so callers cannot tell a failure from an encrypted empty string.
      try
      {
        byte[] base64deced = Convert.FromBase64String(str);
        byte[] unprotected = ProtectedData.Unprotect(base64deced, entropy, DataProtectionScope.CurrentUser);
        return Encoding.Unicode.GetString(unprotected);
      }
      catch
      {
        return "";
      }
		}
		/// <summary>
		/// Shared by the dialog and its completion handler. m_RestartPbxLogout lets the forced
		/// logout run once, whichever of the timer tick and the CTI reply arrives first.
		/// </summary>
		static System.Windows.Forms.Timer m_RestartPbxTimer;
		static bool m_RestartPbxLogout;

		/// <summary>
		/// Asks whether to restart the exchange (once the database is saved); on Yes sends the
		/// reboot request and logs out on the reply or after 1500 ms, whichever comes first.
		/// </summary>
		public static void RestartPbxDialog(string CaptionTag, string TextTag)
		{
			// Returns without asking when CheckSaved reports false.
			if (!DbMain.CheckSaved())
				return;
			DbYesNoForm restartPbxForm = new DbYesNoForm(CaptionTag, TextTag);
			restartPbxForm.ShowDialog();
			if (restartPbxForm.m_ChosenOption != DbYesNoForm.DbYesNoFormResult.YES)
				return;
			// A Windows Forms timer ticks on the UI thread; 1500 ms is the fallback if no reply to
			// the reboot request arrives.
			m_RestartPbxTimer = new Timer { Interval = 1500 };
			m_RestartPbxLogout = true;
			// The tick handler passes null for the message, and RestartPbxDialogDone never reads
			// it.
			m_RestartPbxTimer.Tick += delegate { RestartPbxDialogDone(null); };
			new CtiRequestGeneric(new CtiMessage("CTI_REBOOT_REQ"), RestartPbxDialogDone).Send();
			m_RestartPbxTimer.Start();
		}

		static void RestartPbxDialogDone(CtiMessage msg)
		{
			// The later of the two callers, reply or tick, returns here because the first one has
			// already cleared the flag.
			if (!m_RestartPbxLogout)
				return;
			m_RestartPbxLogout = false;
			m_RestartPbxTimer.Stop();
			WrapperMain.LogoutForced();
		}
	}
}
