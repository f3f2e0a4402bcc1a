using System;
using System.Text;
using Microsoft.Win32;
using System.IO;
using CommonUtils;
using System.Security.Cryptography;

namespace WinUtils
{
    /// <summary>
    /// Spravuje cesty k datovym a konfiguracnim souborum, zalozena na klici v registrech.
    /// </summary>
    public class WinAppStorage : AppStorage
    {
        /// <summary>
        /// Pro zajisteni unikatnosti registcniho klice obsahujicicho konfiguraci, obsahuje otisk MD5 aplikace.
        /// </summary>
        protected readonly string m_RegistryKey;

        /// <summary>
        /// Format cesty ke klici v registrech, ktery obsahuje informace o konfiguraci a datech.
        /// </summary>
        protected readonly string m_RegistryKeyFormat = @"Software\Example Company\{0}\{1}\{2}";

        /// <summary>
        /// Vytvori instanci <see cref="WinAppStorage"/>.
        /// </summary>
        /// <param name="appExeName">Nazev aplikace.</param>
        /// <param name="versionFolder">Nazev slozky, ktera je pridavana k cestam pro data.</param>
        /// <param name="version">Nazev verze.</param>
        /// <param name="companyName">Nazev vyvojare.</param>
        /// <param name="productName">Nazev produktu.</param>
        /// <param name="appName">Nazev aplikace.</param>
        /// <param name="defaultConfigStorage">Cesta pro konfiguracni soubory.</param>
        /// <param name="defaultDataStorage">Cesta pro ostatni soubory.</param>
        public WinAppStorage(string appExeName, string versionFolder, string version,
            string companyName, string productName, string appName,
            AppStorageType defaultConfigStorage, AppStorageType defaultDataStorage)
            : base(appExeName, versionFolder, version, companyName, productName, appName,
                defaultConfigStorage, defaultDataStorage)
        {
            // Replaces the field initializer so the key path uses the given company name.
            m_RegistryKeyFormat = @"Software\" + companyName + @"\{0}\{1}\{2}";

            // The hash of the exe name keeps the registry key distinct per executable;
            // Encoding.Default makes the bytes depend on the system code page.
            MD5 md5 = MD5.Create();
            md5.ComputeHash(Encoding.Default.GetBytes(m_AppExeName));
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < md5.Hash.Length; i++)
            {
                // Each hash byte becomes two lowercase hex digits, so the 16-byte MD5 gives a
                // 32-character key segment.
                sb.Append(md5.Hash[i].ToString("x2"));
            }
            // The key is built as Software\company\product\app\hash under LocalMachine.
            m_RegistryKey = String.Format(m_RegistryKeyFormat, m_ProductName, m_AppName, sb.ToString());
        }

        public override string GetConfigFilePath(string id)
        {
            return GetId(id, true);
        }

        public override string GetDataFilePath(string id)
        {
            return GetId(id, false);
        }

        private string GetId(string id, bool config)
        {
            Utils.CheckNullParameters(
                new Utils.ParamDef("id", id));

            RegistryKey root_key = GetRootRegistryKey();
            // The root key may be null when the registry key does not exist; the inner overload
            // handles that case.
            String tmp = (String)GetId(id, root_key, config);
            // The inner overload already closes a non-null key, so this closes it a second time.
            if (root_key != null)
                root_key.Close();
            return tmp;
        }


        private string GetId(string id, RegistryKey key, bool config)
        {
            // ExeDir and WorkingDir storage types return before the registry is read, so registry
            // values cannot override them.
            if (config && m_DefaultConfigStorageType == AppStorageType.ExeDir)
                // soubory jsou ulozeny v adresari aplikace
                return GetExePath() + id;

            if (!config && m_DefaultDataStorageType == AppStorageType.ExeDir)
                // soubory jsou ulozeny v adresari aplikace
                return GetExePath() + id;

            if (config && m_DefaultConfigStorageType == AppStorageType.WorkingDir)
                // soubory jsou ulozeny v pracovnim adresari
                return GetWorkingDir() + id;

            if (!config && m_DefaultDataStorageType == AppStorageType.WorkingDir)
                // soubory jsou ulozeny v pracovnim adresari
                return GetWorkingDir() + id;

            object val = null;
            String path = "";

            bool set_version = false;

            // A per-id registry value holding a non-empty string takes precedence over every
            // computed path.
            if (key != null)
            {
                // existuje pozadovany klic

                if (!String.IsNullOrEmpty((val = key.GetValue(id)) as string))
                {
                    // cesta byla ulozena u daneho souboru, pouzi ji
                    path = val.ToString();
                }
                else
                {
                    // rozklic hodnotu Version
                    bool k_version = false;
                    object obj = key.GetValue(m_VersionSuffix);
                    if (obj != null)
                    {
                        // The cast assumes a DWORD value; a value of another registry type throws
                        // InvalidCastException.
                        if ((Int32)obj == 1)
                            k_version = true;
                    }

                    // verze se bude pouzivat
                    set_version = k_version ? true : 
                        (config ? m_DefaultConfigStorageVersion : m_DefaultDataStorageVersion);

                    // rozklic hodnotu CurrentUser
                    bool k_user = false;
                    obj = key.GetValue(m_CurrentUserSuffix);
                    if (obj != null)
                    {
                        if ((Int32)obj == 1)
                            k_user = true;
                    }

                    // hodnota CurrentUser se bude pouzivat
                    bool set_user = k_user ? true :
                        (config ? m_DefaultConfigStorageCurrentUser : m_DefaultDataStorageCurrentUser);

                    // slozi se retezec podle defaultni cesty, ktera bude pouzita
                    path = (config ? 
                        BuildConfigPath(id, set_user, set_version, ref set_user) : 
                        BuildDataPath(id, set_user, set_version, ref set_user))
                        + @"\" + id;
                }
                key.Close();
            }
            else
            {
                // Without a registry key, only the defaults for version and user apply.
                bool k_version = false;
                set_version = k_version ? true : 
                    (config ? m_DefaultConfigStorageVersion : m_DefaultDataStorageVersion);

                bool k_user = false;
                bool set_user = k_user ? true : 
                    (config ? m_DefaultConfigStorageCurrentUser : m_DefaultDataStorageCurrentUser);

                // slozi se retezec podle defaultni cesty, ktera bude pouzita
                path = (config ? 
                    BuildConfigPath(id, set_user, set_version, ref set_user) :
                    BuildDataPath(id, set_user, set_version, ref set_user))
                    + @"\" + id;
            }

            return path;
        }

        private RegistryKey GetRootRegistryKey()
        {
            // The key is opened read-only from LocalMachine with the default view, so a 32-bit
            // process on a 64-bit system reads the redirected branch.
            RegistryKey local_machine = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Default);
            RegistryKey result = local_machine.OpenSubKey(m_RegistryKey, false);
            // Closing the base key is done after OpenSubKey has returned its own handle.
            if (local_machine != null)
                local_machine.Close();
            return result;
        }

        /// <summary>
        /// Works like GetId but yields a directory with no file name; the registry override is read
        /// from the default config or data id value.
        /// </summary>
        private string GetPath(RegistryKey key, bool config)
        {
            if (config && m_DefaultConfigStorageType == AppStorageType.ExeDir)
                // soubory jsou ulozeny v adresari aplikace
                return GetExePath();

            if (!config && m_DefaultDataStorageType == AppStorageType.ExeDir)
                // soubory jsou ulozeny v adresari aplikace
                return GetExePath();

            if (config && m_DefaultConfigStorageType == AppStorageType.WorkingDir)
                // soubory jsou ulozeny v pracovnim adresari
                return GetWorkingDir();

            if (!config && m_DefaultDataStorageType == AppStorageType.WorkingDir)
                // soubory jsou ulozeny v pracovnim adresari
                return GetWorkingDir();

            object val = null;
            String path = "";

            bool set_version = false;

            if (key != null)
            {
                // existuje pozadovany klic

                if (!String.IsNullOrEmpty((val = key.GetValue(config ? m_DefaultConfigId : m_DefaultDataId)) as string))
                {
                    // podle klice bude v nasledujicich slozkach hledan konfiguracni soubor
                    path = val.ToString();
                }
                else
                {

                    // rozklic hodnotu Version
                    bool k_version = false;
                    object obj = key.GetValue(m_VersionSuffix);
                    if (obj != null)
                    {
                        if ((Int32)obj == 1)
                            k_version = true;
                    }

                    // verze se bude pouzivat
                    set_version = k_version ? true :
                        (config ? m_DefaultConfigStorageVersion : m_DefaultDataStorageVersion);

                    // rozklic hodnotu CurrentUser
                    bool k_user = false;
                    obj = key.GetValue(m_CurrentUserSuffix);
                    if (obj != null)
                    {
                        if ((Int32)obj == 1)
                            k_user = true;
                    }

                    // hodnota CurrentUser se bude pouzivat
                    bool set_user = k_user ? true :
                        (config ? m_DefaultConfigStorageCurrentUser : m_DefaultDataStorageCurrentUser);

                    // slozi se retezec podle defaultni cesty, ktera bude pouzita
                    path = config ? 
                        BuildConfigPath(null, set_user, set_version, ref set_user) : 
                        BuildDataPath(null, set_user, set_version, ref set_user);
                }
                key.Close();
            }
            else
            {
                bool k_version = false;
                set_version = k_version ? true :
                    (config ? m_DefaultConfigStorageVersion : m_DefaultDataStorageVersion);

                bool k_user = false;
                bool set_user = k_user ? true :
                    (config ? m_DefaultConfigStorageCurrentUser : m_DefaultDataStorageCurrentUser);

                // slozi se retezec podle defaultni cesty, ktera bude pouzita
                path = config ?
                    BuildConfigPath(null, set_user, set_version, ref set_user) :
                    BuildDataPath(null, set_user, set_version, ref set_user);
            }

            return path;
        }
        /// <summary>
        /// The id and setCurrentUser arguments are ignored here; derived classes can override these
        /// to use them.
        /// </summary>
        protected virtual string BuildConfigPath(string id, bool currentUser, bool version, ref bool setCurrentUser)
        {
            return GetConfigPath(GetStorageType(true, currentUser, version));
        }
        protected virtual string BuildDataPath(string id, bool currentUser, bool version, ref bool setCurrentUser)
        {
            return GetDataPath(GetStorageType(false, currentUser, version));
        }

        private string GetPath(bool config)
        {
            RegistryKey root_key = GetRootRegistryKey();
            // As in GetId, the key is closed both inside GetPath and here.
            String tmp = GetPath(root_key, config);
            if (root_key != null)
                root_key.Close();
            return tmp;
        }

        public override string GetDataPath()
        {
            return GetPath(false);
        }

        public override string GetConfigPath()
        {
            return GetPath(true);
        }
    }
}
