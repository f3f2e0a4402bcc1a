/*
 * Keeps the admin application's shared static state and menu actions: user preferences stored as
 * XML in a config directory, a firmware-upgrade callback, and handlers that open wizards, import
 * logs, copy databases and reboot the PBX. Init must run first, because it resolves the preference
 * file path before calling LoadSettings. LoadSettings tries XmlSerializer first, then the XPath
 * reader in UpgradeSettings, then constructor defaults, so m_UserPref always ends up non-null. A
 * confirmed restart sends a CTI reboot request and forces a logout on whichever comes first, the
 * request's reply or a 1.5 second timer, using a flag so the logout runs only once.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.XPath;

using CommonUtils;
using Wrapper;
using AdminAPI.CC.Common;
using AdminAPI.Zenlavik;
using AdminAPI.CC.Wizards;
using AdminAPI.Misc.Reboot;
using AdminAPI.Properties;



namespace AdminAPI
{
	public class AdminMain
	{
		/// <summary>
		/// Set by LoadSettings and never left null there; other code reads and changes it, and
		/// SaveSettings writes it back to disk.
		/// </summary>
		public static AdminPref m_UserPref;
		public static string m_IniFileName = AdminConsts.UserPref;
        /// <summary>
        /// Holds only the bare file name, relative to the working directory, until Init replaces it
        /// with the full path inside the config directory; LoadSettings, SaveSettings and
        /// UpgradeSettings all use this field.
        /// </summary>
        private static string m_AdminPrefFileName = AdminConsts.UserPref;
        /// <summary>
        /// Set by Init and called by UpgradeFw; if it is null, an authorized admin upgrade silently
        /// does nothing.
        /// </summary>
        private static FWUpgrade m_FirmwareUpgrade;
        public static AppStorage m_ConfigStorage;

        public delegate void FWUpgrade();
		/// <summary>
        /// Delegate placeholder that can be used for saving/getting information from gui controls
		/// </summary>
		public static WrapperBoolDel SaveRequest;
        /// <summary>
        /// A new timer is created for each confirmed restart; it serves as the fallback that
        /// triggers logout when no reply arrives.
        /// </summary>
        private static System.Windows.Forms.Timer m_RestartPbxTimer;
        /// <summary>
        /// Set when a restart is confirmed and cleared by the first RestartPbxDialogDone call, so
        /// the reply callback and the timer tick cannot both force a logout.
        /// </summary>
        private static bool m_RestartPbxLogout;

		/// <summary>
		/// The order matters: the directory must exist and the storage must be set before the file
		/// path is resolved, and LoadSettings must run before m_UserPref is read for the port
		/// colours.
		/// </summary>
		public static void Init(AppStorage configStorage, FWUpgrade fwUpgrade)
		{
            m_FirmwareUpgrade = fwUpgrade;
			//init paths
			if (!Directory.Exists(configStorage.GetConfigPath()))
			{
				Directory.CreateDirectory(configStorage.GetConfigPath());
			}
		    m_ConfigStorage = configStorage;
            m_AdminPrefFileName = configStorage.GetConfigFilePath(m_IniFileName);

			LoadSettings();
			// Hands the loaded port colours to StackTypeDef; a later standalone LoadSettings call
			// replaces m_UserPref but does not repeat this assignment.
			StackTypeDef.m_PortColors = m_UserPref.m_PortColors;

            DbSerializableCustomItems.AddAssembly(typeof(AdminMainForm).Assembly);
		}

        #region settings methods..

        /// <summary>
        /// Falls back in three steps. A missing file makes FileStream throw, File.Exists is false,
        /// and defaults are used. A file that exists but that XmlSerializer rejects goes to
        /// UpgradeSettings. If that also fails, it returns null and defaults are used again.
        /// </summary>
        public static void LoadSettings()
        {
            XmlSerializer x = new XmlSerializer(typeof(AdminPref));
            try
            {
                Stream fs = new FileStream(m_AdminPrefFileName, FileMode.Open, FileAccess.Read);
                try
                {
                    m_UserPref = (AdminPref)x.Deserialize(fs);
                }
                finally
                {
                    fs.Close();
                }
            }
            catch 
            {
                // The catch also runs when opening fails for reasons other than absence, so the
                // legacy reader is tried only when the file is actually there.
                if (File.Exists(m_AdminPrefFileName)) m_UserPref = UpgradeSettings(m_AdminPrefFileName); 
            }

            // Ensures callers never see a null preference object.
            if (m_UserPref == null) m_UserPref = new AdminPref();
        }

        /// <summary>
        /// FileMode.Create truncates any existing file; unlike LoadSettings, errors from opening or
        /// writing are not caught and reach the caller.
        /// </summary>
        public static void SaveSettings()
        {
            XmlSerializer x = new XmlSerializer(typeof(AdminPref));
            Stream fs = new FileStream(m_AdminPrefFileName, FileMode.Create);
            x.Serialize(fs, m_UserPref);
            fs.Close();
        }

        #endregion

        /// <summary>
        /// Registers named XML resources and lookup directories with DbXmlExecutor; the string is
        /// the key callers use, and a few keys differ from the property name (RingTones maps to
        /// CCRingTones, Security to XmlSecurity, PropertiesAdd to CCPropertiesAdd).
        /// </summary>
        public static void SetAdminApiResources()
		{
            // set resource managers and directories for admin api
            DbXmlExecutor.AddResource("CcAddPort", Resources.CcAddPort);
            DbXmlExecutor.AddResource("CcAddDb", Resources.CcAddDb);
            DbXmlExecutor.AddResource("CcLocations", Resources.CcLocations);
            DbXmlExecutor.AddResource("SwProgress", Resources.SwProgress);
            DbXmlExecutor.AddResource("GsmScripts", Resources.GsmScripts);
            DbXmlExecutor.AddResource("CCDefault", Resources.CCDefault);
            DbXmlExecutor.AddResource("CCDeleteDb", Resources.CCDeleteDb);
            DbXmlExecutor.AddResource("CCInitRouters", Resources.CCInitRouters);
			DbXmlExecutor.AddResource("CompanyProfile", Resources.CompanyProfile);
			DbXmlExecutor.AddResource("PBImportExport", Resources.PBImportExport);
			DbXmlExecutor.AddResource("InitHolidays", Resources.InitHolidays);
			DbXmlExecutor.AddResource("ServicesDefault", Resources.ServicesDefault);
			DbXmlExecutor.AddResource("RingTones", Resources.CCRingTones);
			DbXmlExecutor.AddResource("NetSnmpDefaults", Resources.NetSnmpDefaults);
			DbXmlExecutor.AddResource("Security", Resources.XmlSecurity);
			DbXmlExecutor.AddResource("SpAddDb", Resources.SpAddDb);
            DbXmlExecutor.AddResource("SipGw", Resources.SipGw);
			DbXmlExecutor.AddResource("FsStorageDefaults", Resources.FsStorageDefaults);
			DbXmlExecutor.AddResource("PropertiesAdd", Resources.CCPropertiesAdd);
			DbXmlExecutor.AddResource("Credits", Resources.Credits);
			DbXmlExecutor.AddResource("Tarifs", Resources.Tarifs);
            DbXmlExecutor.AddResource("DbCopyRules", Resources.DbCopyRules);
            DbXmlExecutor.AddResource("CollParam", Resources.CollParam);
            DbXmlExecutor.AddResource("DSS1DbUtils", Resources.DSS1DbUtils);
			DbXmlExecutor.AddResource("ZenlavikDefaults", Resources.ZenlavikDefaults);
			DbXmlExecutor.AddResource("GetDests", Resources.GetDests);
			DbXmlExecutor.AddResource("ShedUtils", Resources.ShedUtils);
			DbXmlExecutor.AddResource("SoftphoneFindTerminal", Resources.SoftphoneFindTerminal);
			DbXmlExecutor.AddResource("CcCopy", Resources.CcCopy);
			DbXmlExecutor.AddResource("SsCopy", Resources.SsCopy);
			DbXmlExecutor.AddResource("NetIp4RoutesUtils", Resources.NetIp4RoutesUtils);
			DbXmlExecutor.AddResource("NetSvcMsgbUtils", Resources.NetSvcMsgbUtils);
			// Adds an "Xml" directory for both the Exe and the User directory kinds.
			DbXmlExecutor.AddDir (DbDirType.Exe, "Xml");
			DbXmlExecutor.AddDir (DbDirType.User, "Xml");
		}

     
        /// <summary>
        /// Get the save request
        /// </summary>
        public static void OnSaveRequest(bool savePrompt)
        {
            // With no subscriber the request is dropped; savePrompt is passed through unchanged.
            if (SaveRequest != null)
                SaveRequest(savePrompt);
        }

        /// <summary>
        /// Reads the older preference layout field by field with XPath, starting from a root
        /// element named UserPref. It reads m_AdminPrefFileName, not the file argument. Each known
        /// child element is optional, and an absent element leaves the AdminPref default in place.
        /// Any conversion error discards everything: for example, a missing m_Bri attribute makes
        /// GetAttribute return an empty string, Convert.ToInt32("") throws FormatException, and the
        /// method returns null.
        /// </summary>
        private static AdminPref UpgradeSettings(string file)
        {
            AdminPref adminpref = new AdminPref();
            
            FileStream fs = null;
            XmlReader xmlFile = null;
            try
            {
                fs = new FileStream(m_AdminPrefFileName, FileMode.Open, FileAccess.Read);
                xmlFile = XmlReader.Create(fs);

                XPathDocument doc = new XPathDocument(xmlFile);
                XPathNavigator nav = doc.CreateNavigator();

                // The navigator starts at the document root; if the top element is not UserPref in
                // the empty namespace, nothing is read and a default AdminPref is returned rather
                // than null.
                if (nav.MoveToChild("UserPref", ""))
                {
                    if (nav.MoveToChild("m_PortColors", ""))
                    {
                        adminpref.m_PortColors.m_Bri = Convert.ToInt32(nav.GetAttribute("m_Bri", ""));
                        adminpref.m_PortColors.m_Pri = Convert.ToInt32(nav.GetAttribute("m_Pri", ""));
                        adminpref.m_PortColors.m_Avl = Convert.ToInt32(nav.GetAttribute("m_Avl", ""));
                        adminpref.m_PortColors.m_Asl = Convert.ToInt32(nav.GetAttribute("m_Asl", ""));
                        adminpref.m_PortColors.m_Gsm = Convert.ToInt32(nav.GetAttribute("m_Gsm", ""));
                        adminpref.m_PortColors.m_Cornet = Convert.ToInt32(nav.GetAttribute("m_Cornet", ""));
                        adminpref.m_PortColors.m_Bio = Convert.ToInt32(nav.GetAttribute("m_Bio", ""));
                        adminpref.m_PortColors.m_Aux = Convert.ToInt32(nav.GetAttribute("m_Aux", ""));
                        adminpref.m_PortColors.m_SipProxy = Convert.ToInt32(nav.GetAttribute("m_SipProxy", ""));
                        adminpref.m_PortColors.m_SipGateway = Convert.ToInt32(nav.GetAttribute("m_SipGateway", ""));
                        adminpref.m_PortColors.m_Smtp = Convert.ToInt32(nav.GetAttribute("m_Smtp", ""));
                        adminpref.m_PortColors.m_Smtpd = Convert.ToInt32(nav.GetAttribute("m_Smtpd", ""));

                        // Each block must move back to UserPref, otherwise the next MoveToChild
                        // would search below the wrong element.
                        nav.MoveToParent();
                    }
                    
                    
                    if (nav.MoveToChild("m_LoginLocors", ""))
                    {
                        adminpref.m_LoginLocors.m_Admin = Convert.ToInt32(nav.GetAttribute("m_Admin", ""));
                        adminpref.m_LoginLocors.m_Manager = Convert.ToInt32(nav.GetAttribute("m_Manager", ""));
                        adminpref.m_LoginLocors.m_Super = Convert.ToInt32(nav.GetAttribute("m_Super", ""));
                        adminpref.m_LoginLocors.m_User = Convert.ToInt32(nav.GetAttribute("m_User", ""));
                        adminpref.m_LoginLocors.m_ViceAdmin = Convert.ToInt32(nav.GetAttribute("m_ViceAdmin", ""));
                        adminpref.m_LoginLocors.m_ViceManager = Convert.ToInt32(nav.GetAttribute("m_ViceManager", ""));
                        adminpref.m_LoginLocors.m_ViceSuper = Convert.ToInt32(nav.GetAttribute("m_ViceSuper", ""));
                        
                        nav.MoveToParent();
                    }
                    
                    if (nav.MoveToChild("m_StationColors", ""))
                    {
                        adminpref.m_StationColors.m_Default = Convert.ToInt32(nav.GetAttribute("m_Default", ""));
                        adminpref.m_StationColors.m_Email = Convert.ToInt32(nav.GetAttribute("m_Email", ""));
                        adminpref.m_StationColors.m_External = Convert.ToInt32(nav.GetAttribute("m_External", ""));
                        adminpref.m_StationColors.m_SIP = Convert.ToInt32(nav.GetAttribute("m_SIP", ""));
                        nav.MoveToParent();
                    }

                    if (nav.MoveToChild("m_FastDataGridBackColor", ""))
                    {
                        // Unlike the colour groups, these simple settings are stored as element
                        // text, so nav.Value is converted instead of an attribute.
                        adminpref.m_FastDataGridBackColor = Convert.ToInt32(nav.Value);
                        nav.MoveToParent();
                    }
                    if (nav.MoveToChild("m_AdvancedBackColor", ""))
                    {
                        adminpref.m_AdvancedBackColor = Convert.ToInt32(nav.Value);
                        nav.MoveToParent();
                    }
                    if (nav.MoveToChild("m_UsePortColors", ""))
                    {
                        // Convert.ToBoolean accepts "true" or "false" in any case; any other text
                        // throws, and the whole upgrade result becomes null.
                        adminpref.m_UsePortColors = Convert.ToBoolean(nav.Value);
                        nav.MoveToParent();
                    }
                    if (nav.MoveToChild("m_UseLoginColors", ""))
                    {
                        adminpref.m_UseLoginColors = Convert.ToBoolean(nav.Value);
                        nav.MoveToParent();
                    }
                    if (nav.MoveToChild("m_UseStationsColors", ""))
                    {
                        adminpref.m_UseStationsColors = Convert.ToBoolean(nav.Value);
                        nav.MoveToParent();
                    }

                    // for test calls
                    if (nav.MoveToChild("m_CallingTestFromatString", ""))
                    {
                        // Strings are taken as they are, so an empty element yields an empty
                        // string, not the constructor default.
                        adminpref.m_CallingTestFromatString = nav.Value;
                        nav.MoveToParent();
                    }
                    if (nav.MoveToChild("m_TextTestFromatString", ""))
                    {
                        adminpref.m_TextTestFromatString = nav.Value;
                        nav.MoveToParent();
                    }

                    // for routers view
                    if (nav.MoveToChild("m_ComplexRoutersHideSections", ""))
                    {
                        adminpref.m_ComplexRoutersHideSections = Convert.ToBoolean(nav.Value);
                        nav.MoveToParent();
                    }
                }

                
            }
            catch
            {
                // Returning null makes LoadSettings fall back to a fresh AdminPref.
                adminpref = null;
            }
            finally
            {
                // The reader is closed before the stream it wraps; both may be null if opening
                // failed.
                if (xmlFile != null) xmlFile.Close();
                if (fs != null) fs.Close();
            }

            return adminpref;
        }

        /// <summary>
        /// Checks authentication first and the admin role second, so an unauthenticated user gets
        /// the not-authenticated message whatever isAdmin is.
        /// </summary>
        public static void UpgradeFw(bool isAdmin)
        {
            if (WrapperMain.m_AuthRequested)
            {
                if (isAdmin)
                {
                    if (m_FirmwareUpgrade != null) m_FirmwareUpgrade();
                }
                else
                {
                    MessageBox.Show(National.GetText("WRAPPER_LOGIN_NOT_ADMIN_ROLE"), National.GetText("COMMON_APP_NAME"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
            else
            {
                DbMessageBox.Show("WRAPPER_NOT_AUTH", "COMMON_APP_NAME", true);
            }
        }
        
        public static void ImportAllLogs()
		{
			ZenlavikLogImporter zenlavikImport = new ZenlavikLogImporter();
			// Runs the import with false; ImportSelectiveLogs differs only by passing true.
			zenlavikImport.Import (false);
		}
        
        public static void ImportSelectiveLogs()
		{
			ZenlavikLogImporter zenlavikImport = new ZenlavikLogImporter();
			zenlavikImport.Import (true);
		}

        public static void ShowCcWizard()
        {
            // The wizard runs modally, so this call returns only after the dialog closes.
            TWizard frm = new TWizard();
            frm.Tag = "MAIN_MENU_CC_WIZARD";
            frm.SetButtons (WizardButtons.NextCancel);
            frm.ShowDialog();
        }

        public static void ShowOnvifWizard()
        {
            CCOnvifScannerWizard frm = new CCOnvifScannerWizard();
            frm.Tag = "MAIN_MENU_ONVIF_WIZARD";
            frm.SetButtons(WizardButtons.NextCancel);
            frm.ShowDialog();
        }

        public static void ImpExpCompanyStructure()
        {
            ImpExpCompanyProfile impExpForm = new ImpExpCompanyProfile();
            impExpForm.ShowDialog();
        }

        public static void ShowVoicemailRoutersRecords()
		{
			// Unlike the other wizards it gets no Tag and uses Save/Finish buttons instead of
			// Next/Cancel.
			CCRoutersVoicemailWizard frm = new CCRoutersVoicemailWizard();
			frm.SetButtons (WizardButtons.SaveFinish);
			frm.ShowDialog();
		}

        /// <summary>
        /// Copies only when the dialog returns OK and the chosen file still exists, into the
        /// currently active database and scheme using the rules picked in the dialog.
        /// </summary>
        public static void ImportDb()
        {
            DbCopyDialog importDialog = new DbCopyDialog();
            if (importDialog.ShowDialog() == DialogResult.OK)
            {
                String sqlImportedFile = importDialog.FileName;
                if (File.Exists(sqlImportedFile)) DbCopy.CopyDb(sqlImportedFile, DbMain.m_ActDb, DbMain.m_ActScheme, importDialog.Rules);
            }
        }

        /// <summary>
        /// Asks for confirmation, saves the current database, then points DbMain.m_StoredFilename
        /// at the chosen file for the duration of SaveDb and restores the old name afterwards,
        /// whether SaveDb returned true or false.
        /// </summary>
        public static void ExportDb(SaveFileDialog saveFileDialog)
        {
            if (DbYesNoForm.Question("COMMON_APP_NAME", "DB_COPY_EXPORT"))
            {
                // Saves pending changes first so the exported copy includes them.
                DbMain.Save(true);

                string storedFilename = DbMain.m_StoredFilename;
                saveFileDialog.Filter = National.GetText("WRAPPER_LOGIN_IMPORT_FILTER_DB");
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    DbMain.m_StoredFilename = saveFileDialog.FileName;

                    if (DbMain.SaveDb(true))
                    {
                        MessageBox.Show(National.GetText("WRAPPER_LOGIN_EXPORT_OK"),
                            National.GetText("COMMON_APP_NAME"), MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                    }

                    // Restores the original name so later ordinary saves go to the usual file, not
                    // to the export target.
                    DbMain.m_StoredFilename = storedFilename;
                }
            }
        }

        public static void RestartPbx(bool isAdmin)
        {
            if (isAdmin)
            {
                RestartPbxDialog("RESET_PBX_CAPTION_QUERY", "RESET_PBX_TEXT_QUERY");
            }
            else
            {
                MessageBox.Show(National.GetText("WRAPPER_LOGIN_NOT_ADMIN_ROLE"), National.GetText("COMMON_APP_NAME"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Differs from a restart: there is no saved-state check and no forced logout, and the
        /// reboot request carries a Mask attribute taken from the type chosen in the FactoryReset
        /// dialog.
        /// </summary>
        public static void FactoryResetPbx(bool isAdmin)
        {
            if (isAdmin)
            {
                // create form, choose what will be deleted and afterwards send it
                FactoryReset rbForm = new FactoryReset();
                if (rbForm.ShowDialog()== DialogResult.OK)
                {
                    CtiMessage msg = new CtiMessage("CTI_REBOOT_REQ");
                    XmlElement xIe = msg.AppendIE("CTI_IE_REBOOT_MASK");
                    xIe.SetAttribute("Mask", rbForm.Type.ToString());
                    CtiRequestGeneric ctiReq = new CtiRequestGeneric(msg);
                    ctiReq.Send();
                }
            }
            else
            {
                MessageBox.Show(National.GetText("WRAPPER_LOGIN_NOT_ADMIN_ROLE"), National.GetText("COMMON_APP_NAME"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Does nothing unless DbMain.CheckSaved returns true. After a Yes answer it arms the flag
        /// and timer before sending, so both the reply callback and the tick find the logout
        /// pending.
        /// </summary>
        public static void RestartPbxDialog(string CaptionTag, string TextTag)
        {
            if (DbMain.CheckSaved())
            {
                DbYesNoForm restartPbxForm = new DbYesNoForm(CaptionTag, TextTag);
                restartPbxForm.ShowDialog();

                if (restartPbxForm.m_ChosenOption == DbYesNoForm.DbYesNoFormResult.Yes)
                {
                    // If no reply arrives within 1500 ms, the tick forces the logout anyway.
                    m_RestartPbxTimer = new System.Windows.Forms.Timer {Interval = 1500};
                    m_RestartPbxLogout = true;
                        m_RestartPbxTimer.Tick += m_RestartPbxTimer_Tick;
                    CtiMessage msg = new CtiMessage("CTI_REBOOT_REQ");
                    CtiRequestGeneric ctiReq = new CtiRequestGeneric(msg, RestartPbxDialogDone);
                    ctiReq.Send();
                    m_RestartPbxTimer.Start();
                }
            }
        }

        static void m_RestartPbxTimer_Tick(object sender, EventArgs e)
        {
            // Passes null because RestartPbxDialogDone ignores the message and only acts on the
            // flag.
            RestartPbxDialogDone(null);
        }

        /// <summary>
        /// The first caller clears the flag, stops the timer so it does not keep ticking, and
        /// forces the logout; any later call finds the flag false and returns.
        /// </summary>
        static void RestartPbxDialogDone(CtiMessage msg)
        {
            if (m_RestartPbxLogout)
            {
                m_RestartPbxLogout = false;
                m_RestartPbxTimer.Stop();
                WrapperMain.LogoutForced();
            }
        }
    }

    public static class AdminConsts
    {
        /// <summary>
        /// The default preference file name; it is a mutable static, read when AdminMain's static
        /// fields are initialized.
        /// </summary>
        public static string UserPref = "Admin.xml";
    }


    /// <summary>
    /// Round-tripped by XmlSerializer in LoadSettings and SaveSettings through its public fields
    /// and parameterless constructor; fields missing from a file keep the values the constructor
    /// set.
    /// </summary>
    [Serializable]
    public class AdminPref
	{
		
		/// <summary>
		/// Colours are stored as ARGB integers so they serialize as plain numbers; Color.FromArgb
		/// turns them back into colours.
		/// </summary>
		public int m_FastDataGridBackColor = Color.OldLace.ToArgb();
		public int m_AdvancedBackColor = Color.OldLace.ToArgb();
		public bool m_UsePortColors;
		public bool m_UseLoginColors;
		public bool m_UseStationsColors;
		
		public CCPortColors m_PortColors;
		public LoginColors m_LoginLocors;
		public StationColors m_StationColors;
        public bool m_SpDialerFullArrangement;

        public string m_CallingTestFromatString;
        public string m_CalledTestFromatString;
        public string m_TextTestFromatString;
        public string m_FacilityTestFromatString;
        public string m_RedirectingTestFromatString;
        public string m_NameTestFromatString;

        public bool m_ComplexRoutersHideSections;
        public bool m_GetDestBeforeDelete;

        public ZenlavikFileViewPref m_ZenlavikFileViewPref;
		
		/// <summary>
		/// Defines the values used when no file exists, when loading fails, and for any field a
		/// loaded file lacks.
		/// </summary>
		public AdminPref()
		{
			m_UsePortColors = true;
			m_UseLoginColors = true;
			m_UseStationsColors = true;

			m_PortColors = new CCPortColors(); 
			m_LoginLocors = new LoginColors();
			m_StationColors = new StationColors();
			m_UsePortColors = true;
			m_UseLoginColors = true;
			m_UseStationsColors = true;

            // Sample values for test calls; the UpgradeSettings reader carries over only the
            // calling and text strings.
            m_CallingTestFromatString = "+420700000000";
            m_CalledTestFromatString = "040000000";
            m_TextTestFromatString = "Text";
            m_FacilityTestFromatString = "111";
            m_RedirectingTestFromatString = "2369";
            m_NameTestFromatString = "Sample Caller";

			m_ComplexRoutersHideSections = false;
            m_GetDestBeforeDelete = true;
            m_SpDialerFullArrangement = true;

	        m_ZenlavikFileViewPref = new ZenlavikFileViewPref();
	    }

        /// <summary>
        /// Resets only the two grid background colours to the constructor defaults; nothing is
        /// saved until SaveSettings runs.
        /// </summary>
        public void SetGridDefaultColors()
        {
            m_FastDataGridBackColor = Color.OldLace.ToArgb();
            m_AdvancedBackColor = Color.OldLace.ToArgb();
        }
	}
}
