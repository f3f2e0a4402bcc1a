/*
 * Application storage that sends the cache directory to the all-users configuration path and
 * leaves every other id to the base path logic. The vendor name passed to the base is fixed in the
 * constructor.
 */
using WinUtils;
using CommonUtils;
using Wrapper;

namespace VeldeNor
{
    /// <summary>
    /// Třída VeldeNorAppStorage uchovává zjednodušující funkce pro práci se specifickými nastaveními aplikace.
    /// </summary>
    public class VeldeNorAppStorage : WinAppStorage
    {
        public VeldeNorAppStorage(string appExeName, string version, string longVersion,
            string productName, string appName, AppStorageType defaultConfigStorage,
            AppStorageType defaultDataStorage)
            : base(appExeName, version, longVersion, "EXAMPLE VENDOR", productName, appName, defaultConfigStorage, defaultDataStorage)
        {
        }

        protected override string BuildConfigPath(string id, bool currentUser, bool version, ref bool setCurrentUser)
        {
            if (id == AppConsts.CacheDir)
            {
                // The cache directory is reported back as not per-user, whatever currentUser was
                // passed.
                setCurrentUser = false;
                return GetAllUserConfigPath();
            }
            else
            {
                return base.BuildConfigPath(id, currentUser, version, ref setCurrentUser);
            }
        }
    }
}
