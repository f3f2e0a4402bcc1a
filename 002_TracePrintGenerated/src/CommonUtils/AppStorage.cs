/*
 * Abstract base that works out the folders for configuration and data files. The constructor
 * stores the company, product, application and version-folder names, then sets the default config
 * and data storage types through their properties. Those setters also split each type into a
 * current-user flag and a versioned flag. GetStorageType turns such flags back into a storage
 * type, but a default of ExeDir or WorkingDir always takes priority. GetConfigPath(type) and
 * GetDataPath(type) map a type to a folder built from a system special folder, then company,
 * product and application, plus the version folder for the versioned types. Subclasses supply the
 * public abstract path methods.
 */
using System;
using System.IO;
using System.Reflection;


namespace CommonUtils
{
  /// <summary>
  /// Controls application Configuration and Data storages.
  /// </summary>
  public abstract class AppStorage
  {
    //******************************************************************************************
    // Constants
    //******************************************************************************************
    #region Constants

    protected const string m_DefaultConfigId = "AppConfigStorage";
    protected const string m_DefaultDataId = "AppDataStorage";

    protected const string m_VersionSuffix = "VersionedOnly";
    protected const string m_CurrentUserSuffix = "CurrentUserOnly";

    protected const bool m_CreateNonExistKeys = true;

    #endregion

    //******************************************************************************************
    // Objects Variables
    //******************************************************************************************
    #region Objects Variables

    protected AppStorageType DefaultConfigStorageType
    {
      get { return m_DefaultConfigStorageType; }
      // Assign through this property, not the field, so the two flag fields stay in step. For
      // example, CurrentUserVersion sets both flags to true.
      set
      {
        m_DefaultConfigStorageType = value;
        GetStorageType(value, out m_DefaultConfigStorageCurrentUser, out m_DefaultConfigStorageVersion);
      }
    }
    protected AppStorageType DefaultDataStorageType
    {
      get { return m_DefaultDataStorageType;}
      set 
      {
        m_DefaultDataStorageType = value;
        GetStorageType(value, out m_DefaultDataStorageCurrentUser, out m_DefaultDataStorageVersion);
      }
    }


    protected AppStorageType m_DefaultConfigStorageType = AppStorageType.CurrentUser;
    protected AppStorageType m_DefaultDataStorageType = AppStorageType.CurrentUser;

    /// <summary>
    /// Derived flags, written only by the storage-type setters through the private GetStorageType
    /// overload.
    /// </summary>
    protected bool m_DefaultConfigStorageCurrentUser;
    protected bool m_DefaultConfigStorageVersion;
    protected bool m_DefaultDataStorageCurrentUser;
    protected bool m_DefaultDataStorageVersion;

    /// <summary>
    /// The initializer is overwritten by the constructor argument, which readonly allows.
    /// </summary>
    protected readonly string m_CompanyName = "ExampleVendor";
    protected string m_AppName;
    protected string m_ProductName;
    protected string m_AppExeName;
    protected string m_VersionFolder;
    protected string m_Version;

    private string m_WorkingDirectory;

    #endregion

    //******************************************************************************************
    // Methods
    //******************************************************************************************
    #region Methods

    public AppStorage(string appExeName, string versionFolder, 
                      string version, string companyName, string productName, string appName, AppStorageType defaultConfigStorage, AppStorageType defaultDataStorage)
    {
      m_AppName = appName;
      m_CompanyName = companyName;
      m_ProductName = productName;
      m_AppExeName = appExeName;
      m_VersionFolder = versionFolder;
      // Set through the properties so the current-user and version flags are filled in as well.
      DefaultConfigStorageType = defaultConfigStorage;
      DefaultDataStorageType = defaultDataStorage;
      m_Version = version;
      // Taken once, at construction, with a trailing backslash. Later changes to the process's
      // current directory do not affect GetWorkingDir.
      m_WorkingDirectory = Directory.GetCurrentDirectory() + "\\";
    }



    public abstract string GetConfigFilePath(string id);
    public abstract string GetDataFilePath(string id);
    public abstract string GetDataPath();
    public abstract string GetConfigPath();

    /// <summary>
    /// Virtual; by default external wrapper files go to the config path.
    /// </summary>
    public virtual string GetWrapperExternalPath()
    {
      return GetConfigPath();
    }

    /// <summary>
    /// Any value not listed returns null.
    /// </summary>
    protected string GetConfigPath(AppStorageType type)
    {
      switch (type)
      {
        case AppStorageType.AllUsers:
          return GetAllUserConfigPath();
        case AppStorageType.AllUsersVersion:
          return GetAllUserVersionConfigPath();
        case AppStorageType.CurrentUser:
          return GetUserConfigPath();
        case AppStorageType.CurrentUserVersion:
          return GetUserVersionConfigPath();
        case AppStorageType.ExeDir:
          return GetExePath();
        case AppStorageType.WorkingDir :
          return GetWorkingDir();
        default:
          return null;
      }
    }



    protected string GetDataPath(AppStorageType type)
    {
      switch (type)
      {
        case AppStorageType.AllUsers:
          return GetAllUserDataPath ();
        case AppStorageType.AllUsersVersion:
          return GetAllUserVersionDataPath();
        case AppStorageType.CurrentUser:
          return GetUserDataPath();
        case AppStorageType.CurrentUserVersion:
          return GetUserVersionDataPath();
        case AppStorageType.ExeDir:
          return GetExePath();
        case AppStorageType.WorkingDir:
          return GetWorkingDir();
        default:
          return null;
      }
    }

    /// <summary>
    /// An ExeDir or WorkingDir default for the requested kind wins over the flags. Otherwise, for
    /// example, currentUser=true and version=false give CurrentUser, both false give AllUsers, and
    /// currentUser=false with version=true gives AllUsersVersion.
    /// </summary>
    protected AppStorageType GetStorageType(bool config, bool currentUser, bool version)
    {
      if (config && m_DefaultConfigStorageType == AppStorageType.ExeDir)
      {
        return AppStorageType.ExeDir;
      }
      if (!config && m_DefaultDataStorageType == AppStorageType.ExeDir)
      {
        return AppStorageType.ExeDir;
      }
      if (config && m_DefaultConfigStorageType == AppStorageType.WorkingDir)
      {
        return AppStorageType.WorkingDir;
      }
      if (!config && m_DefaultDataStorageType == AppStorageType.WorkingDir)
      {
        return AppStorageType.WorkingDir;
      }
      if (currentUser)
      {
        if (version)
        {
          return AppStorageType.CurrentUserVersion;
        }
      }
      if (currentUser && !version)
      {
        return AppStorageType.CurrentUser;
      }
      if (!currentUser)
      {
        if (version)
        {
          return AppStorageType.AllUsersVersion;
        }
      }
      return AppStorageType.AllUsers;
    }

    /// <summary>
    /// Only CurrentUser and CurrentUserVersion set currentUser, and only the two *Version types set
    /// version. ExeDir and WorkingDir give false for both.
    /// </summary>
    private void GetStorageType(AppStorageType type, out bool currentUser, out bool version)
    {
      currentUser = type == AppStorageType.CurrentUser ||
                    type == AppStorageType.CurrentUserVersion;

      version = type == AppStorageType.AllUsersVersion ||
                type == AppStorageType.CurrentUserVersion;
    }


    /// <summary>
    /// Data paths are based on CommonDocuments (all users) or Personal (current user), while config
    /// paths use CommonApplicationData or ApplicationData. None of these paths end with a
    /// backslash.
    /// </summary>
    protected virtual string GetAllUserDataPath()
    {
      return
         Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments) +
        "\\" + m_CompanyName + "\\" + m_ProductName + "\\" + m_AppName;

    }

    protected virtual string GetUserDataPath()
    {
      return
        Environment.GetFolderPath(Environment.SpecialFolder.Personal) +
        "\\" + m_CompanyName + "\\" + m_ProductName + "\\" + m_AppName;

    }

    /// <summary>
    /// The versioned variants add m_VersionFolder as the last folder segment.
    /// </summary>
    protected virtual string GetAllUserVersionDataPath()
    {
      return
        Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments) +
        "\\" + m_CompanyName + "\\" + m_ProductName + "\\" + m_AppName + "\\" + m_VersionFolder;

    }

    protected virtual string GetUserVersionDataPath()
    {
      return
        Environment.GetFolderPath(Environment.SpecialFolder.Personal) +
        "\\" + m_CompanyName + "\\" + m_ProductName + "\\" + m_AppName + "\\" + m_VersionFolder;

    }

    protected virtual string GetAllUserConfigPath()
    {
      return
        Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) +
        "\\" + m_CompanyName + "\\" + m_ProductName + "\\" + m_AppName;

    }

    protected virtual string GetUserConfigPath()
    {
      return
        Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) +
        "\\" + m_CompanyName + "\\" + m_ProductName + "\\" + m_AppName;
    }

    protected virtual string GetAllUserVersionConfigPath()
    {
      return
        Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) +
        "\\" + m_CompanyName + "\\" + m_ProductName + "\\" + m_AppName + "\\" + m_VersionFolder;
    }

    protected virtual string GetUserVersionConfigPath()
    {
      return
        Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) +
        "\\" + m_CompanyName + "\\" + m_ProductName + "\\" + m_AppName + "\\" + m_VersionFolder;

    }

    /// <summary>
    /// The folder of the entry assembly, ending with a backslash, unlike the special-folder paths.
    /// </summary>
    protected virtual string GetExePath()
    {
      return System.IO.Path.GetDirectoryName(Assembly.GetEntryAssembly().Location) + "\\";
    }

    /// <summary>
    /// Returns the directory captured in the constructor, not the current one.
    /// </summary>
    protected virtual string GetWorkingDir()
    {
      return m_WorkingDirectory;
    }

    #endregion


    
  }
}
