/*
 * Keeps user preferences in UserPreferences.cfg, inside a data folder under My Documents, using
 * System.Configuration. The static constructor of Preferences opens that file once and then builds
 * three wrappers, Settings, ContentArrangement and Licence, each bound to one section of the same
 * shared Configuration. A wrapper property reads straight from its section. A setter writes the
 * section, after which RaiseChanged saves the whole file and fires that wrapper's Changed event.
 * Save and Reset lock the shared Configuration, so they run one at a time. The class also builds
 * the data, temp, language, storage and thumbnail folder paths from the settings and from the
 * assembly holding this code.
 */
using System;
using System.Configuration;
using System.IO;
using System.Management;
using System.ServiceProcess;

namespace Utils
{
  /// <summary>
  /// Base of the section wrappers: all file state here is static and shared, while each derived
  /// instance has its own Changed event.
  /// </summary>
  [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
  public class Preferences
  {
    /// <summary>
    /// Points the configuration system at the user file and at its parent file; set once by Init.
    /// </summary>
    private static ExeConfigurationFileMap configMap = null;
    /// <summary>
    /// The one open configuration that every wrapper reads and writes; Save and Reset also use it
    /// as their lock object.
    /// </summary>
    protected static Configuration UserConfig = null;

    /// <summary>
    /// Runs from the static constructor before any wrapper exists, because GetSection needs
    /// UserConfig. The user file need not exist yet: HasFile is then false, and the first Save
    /// creates it.
    /// </summary>
    internal static void Init()
    {
      var configurationFilePath = Path.Combine(Preferences.DataFolder, "UserPreferences.cfg");


      Preferences.configMap = new ExeConfigurationFileMap();
      Preferences.configMap.ExeConfigFilename = configurationFilePath;
      // The parent file: sections the user file lacks, and the values they inherit, are looked up
      // here.
      Preferences.configMap.MachineConfigFilename = @"..\CineDirector5Client_x86.exe.config";
      Preferences.UserConfig = ConfigurationManager.OpenMappedExeConfiguration(Preferences.configMap, ConfigurationUserLevel.None);

    }

    /// <summary>
    /// Returns null when neither file declares a section of that name.
    /// </summary>
    internal static ConfigurationSection GetSection(string name)
    {
      return UserConfig.Sections[name];
    }

    /// <summary>
    /// Makes every section take its values from the parent file again; nothing reaches disk until
    /// Save runs.
    /// </summary>
    internal static void Reset()
    {
      lock (UserConfig)
      {
        foreach (ConfigurationSection section in UserConfig.Sections)
        {
          section.SectionInformation.RevertToParent();
        }
      }
    }

    /// <summary>
    /// Serialized by locking UserConfig.
    /// </summary>
    internal static void Save()
    {
      // Same lock as Reset, so a save never interleaves with a revert.
      lock (UserConfig)
      {
        // when saved first, check if its really different to the older setting.
        // some program may save the general settings multiple times during starting.
        if (!UserConfig.HasFile)
        {
          // Save below creates the file; its folder must exist first.
          Directory.CreateDirectory(Preferences.DataFolder);
        }
        else
        {

          // Only the SettingsPreferences section gets this check. A fresh GlobalSettings is stored
          // as gsModified and compared with gsUnmodified. When Equals reports them equal, the
          // section is reverted, so the save below writes none of it.
          if (((SettingsSection)UserConfig.Sections["SettingsPreferences"]).IsModified())
          {
            var settingsPreferences = Utils.Preferences.Settings;
            GlobalSettings gsNew = new GlobalSettings();

            settingsPreferences.gsModified = gsNew;

            if (gsNew.Equals(settingsPreferences.gsUnmodified))
            {
              UserConfig.Sections["SettingsPreferences"].SectionInformation.RevertToParent();
            }
          }
        }

        // Modified mode writes only properties changed since loading, even when a changed value
        // equals the inherited one.
        UserConfig.Save(ConfigurationSaveMode.Modified);
      }
    }

    protected static string DocumentsFolder
    {
      get
      {
        return Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
      }
    }

    public static string UsrLanguageFolder
    {
      get
      {
        // Each read creates DataFolder\Lang if it is missing, along with any missing parent
        // folders, so callers can write into the returned path at once.
        string usrLangFolderPath = Path.Combine(Utils.Preferences.DataFolder, "Lang");

        // Create usr language folder
        if (!System.IO.Directory.Exists(usrLangFolderPath))
        {
          System.IO.Directory.CreateDirectory(usrLangFolderPath);
        }

        return usrLangFolderPath;
      }
    }

    public static string DataFolder
    {
      get
      {
        return Path.Combine(Preferences.DocumentsFolder, Preferences.ProductName + "\\Data" + Preferences.Version.ToString());
      }
    }

    protected static string ProgramFilesFolder
    {
      get
      {
        return Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86);
      }
    }

    public static string ProductName
    {
      get
      {
        // GetExecutingAssembly is the assembly holding this code, not necessarily the main
        // program, so the title and the fallback both come from it. Without an AssemblyTitle
        // attribute the file name is used, e.g. Lib.dll gives Lib.
        object[] customAttributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyTitleAttribute), false);
        if (customAttributes.Length > 0)
        {
          System.Reflection.AssemblyTitleAttribute assemblyTitleAttribute = (System.Reflection.AssemblyTitleAttribute)customAttributes[0];
          return assemblyTitleAttribute.Title;
        }

        return System.IO.Path.GetFileNameWithoutExtension(System.Reflection.Assembly.GetExecutingAssembly().Location);
      }
    }

    public static int Version
    {
      get
      {
        return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Major;
      }
    }

    /// <summary>
    /// Folder of the program, without a trailing backslash.
    /// </summary>
    public static string installationFolder
    {
      // Both separator kinds are trimmed, e.g. C:\App\ and C:\App/ both give C:\App.
      get { return AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/'); }
    }

    /// <summary>
    /// TemporaryFolder of the settings, else Temp under DataFolder; ends with a backslash.
    /// </summary>
    public static string tempFolder
    {
      get
      {
        string folder = Settings.TemporaryFolder;
        // Trailing backslashes are cut and one is added back, e.g. D:\Tmp\\ becomes D:\Tmp\. A
        // null or empty setting gives DataFolder followed by \Temp\.
        return (string.IsNullOrEmpty(folder) ? DataFolder + "\\Temp" : folder).TrimEnd('\\') + "\\";
      }
    }

    /// <summary>
    /// Sub-folder of tempFolder (and folder in the zip) of the provider-data backup.
    /// </summary>
    public const string backupProviderFolder = "BackupProvider";

    /// <summary>
    /// DataFolder, ending with a backslash.
    /// </summary>
    public static string shareFolder
    {
      get { return DataFolder + "\\"; }
    }

    public static bool isDebug
    {
      get { return Settings.LogLevel >= Log.Level.Debug; }
    }

    /// <summary>
    /// The ';'-separated folders of the ArchiveFolder setting.
    /// </summary>
    public static string[] storageFolders
    {
      // A null setting gives an empty array, and empty pieces are dropped, so D:\A;;E:\B yields
      // exactly two folders.
      get { return (Settings.ArchiveFolder ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries); }
    }

    /// <summary>
    /// Name of the folder in each storage folder that holds the original recordings.
    /// </summary>
    public static string GetSandbox()
    {
      return "SANDBOX";
    }

    public static System.Collections.Generic.IEnumerable<string> GetSandboxes()
    {
      // Lazy: the setting is read again on each enumeration. For example, D:\Movies\ and E:\ give
      // D:\Movies\SANDBOX and E:\SANDBOX.
      foreach (string storageFolder in storageFolders)
        yield return storageFolder.TrimEnd('\\') + "\\" + GetSandbox();
    }

    /// <summary>
    /// Folder of the person thumbnails of the recordings database in use: PostgreSQL, or the local
    /// (active) or remote SQLite file. The thumbnails are named by the persons' IMDb ids, so the
    /// person (a DboPerson) does not change the folder.
    /// </summary>
    public static string GetThumbnailPathPerson(bool useSqlite, bool active, object person)
    {
      // Example: useSqlite true and active false give DataFolder\Persons\SQLiteRemote; useSqlite
      // false gives DataFolder\Persons\PostgreSQL whatever active is.
      return DataFolder + "\\Persons\\" + (useSqlite ? (active ? "SQLiteLocal" : "SQLiteRemote") : "PostgreSQL");
    }

    /// <summary>
    /// Folder of the person thumbnails cached from IMDb, inside GetThumbnailPathPerson.
    /// </summary>
    public static string GetImdbCachedThumbPathPerson(bool useSqlite, bool active, object person)
    {
      return GetThumbnailPathPerson(useSqlite, active, person) + "\\ImdbCache";
    }

    /// <summary>
    /// Created once by the static constructor and exposed through the read-only properties below;
    /// all three share UserConfig.
    /// </summary>
    private static SettingsPreferences settings;
    private static ContentArrangementPreferences contentArrangement;
    private static LicencePreferences licence;

    public event EventHandler Changed;

    /// <summary>
    /// Order matters: Init must open UserConfig before the wrappers are built, because each wrapper
    /// constructor calls GetSection. gsModified then starts as the same object as gsUnmodified.
    /// </summary>
    static Preferences()
    {
      Utils.Preferences.Init();

      settings = new SettingsPreferences();
      contentArrangement = new ContentArrangementPreferences();
      licence = new LicencePreferences();

      settings.gsModified = settings.gsUnmodified;
    }

    /// <summary>
    /// Reverts every section and writes the file straight away.
    /// </summary>
    public static void ResetToDefault()
    {
      Utils.Preferences.Reset();
      Utils.Preferences.Save();
    }

    public static SettingsPreferences Settings
    {
      [System.Diagnostics.DebuggerStepThroughAttribute()]
      get
      {
        return settings;
      }
    }

    public static ContentArrangementPreferences ContentArrangement
    {
      [System.Diagnostics.DebuggerStepThroughAttribute()]
      get
      {
        return contentArrangement;
      }
    }

    public static LicencePreferences Licence
    {
      [System.Diagnostics.DebuggerStepThroughAttribute()]
      get
      {
        return licence;
      }
    }



    /// <summary>
    /// Every setter ends up here, so each single property change writes the whole file before
    /// handlers run. Changed is an instance event: a handler fires only for the wrapper it
    /// subscribed to, so a change made through Licence does not reach handlers on
    /// ContentArrangement.
    /// </summary>
    public virtual void RaiseChanged(string property)
    {
      Utils.Preferences.Save();

      if (Changed != null)
        Changed(this, new EventArgs());
    }
  }

  /// <summary>
  /// Wraps the section named ContentArrangementPreferences, which holds layout state such as which
  /// detail tabs are expanded, the cover size, the list style, the active tab and a few last-used
  /// strings.
  /// </summary>
  [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
  public class ContentArrangementPreferences : Preferences
  {
    private ContentArrangementSection Section;

    public enum Tab
    {
      GENRE, ACTOR, WRITER, DIRECTOR
    }

    /// <summary>
    /// The section must be declared under this name. Otherwise GetSection returns null and every
    /// property below throws a NullReferenceException.
    /// </summary>
    public ContentArrangementPreferences()
      : base()
    {
      this.Section = (ContentArrangementSection)Utils.Preferences.GetSection("ContentArrangementPreferences");
    }

    /// <summary>
    /// Every property follows one pattern: the getter reads the section, getting its default while
    /// the file has no value, and the setter writes the section and calls RaiseChanged.
    /// </summary>
    public bool TabCommentsExpanded
    {
      get { return Section.TabCommentsExpanded; }
      set
      {
        Section.TabCommentsExpanded = value;
        this.RaiseChanged("TabCommentsExpanded");
      }
    }

    public bool TabDescriptionExpanded
    {
      get { return Section.TabDescriptionExpanded; }
      set
      {
        Section.TabDescriptionExpanded = value;
        this.RaiseChanged("TabDescriptionExpanded");
      }
    }

    public bool TabStarsExpanded
    {
      get { return Section.TabStarsExpanded; }
      set
      {
        Section.TabStarsExpanded = value;
        this.RaiseChanged("TabStarsExpanded");
      }
    }

    public bool TabTechsExpanded
    {
      get { return Section.TabTechsExpanded; }
      set
      {
        Section.TabTechsExpanded = value;
        this.RaiseChanged("TabTechsExpanded");
      }
    }

    public bool TabGenresExpanded
    {
      get { return Section.TabGenresExpanded; }
      set
      {
        Section.TabGenresExpanded = value;
        this.RaiseChanged("TabGenresExpanded");
      }
    }

    public bool TabWritersExpanded
    {
      get { return Section.TabWritersExpanded; }
      set
      {
        Section.TabWritersExpanded = value;
        this.RaiseChanged("TabWritersExpanded");
      }
    }

    public bool TabDirectorsExpanded
    {
      get { return Section.TabDirectorsExpanded; }
      set
      {
        Section.TabDirectorsExpanded = value;
        this.RaiseChanged("TabDirectorsExpanded");
      }
    }

    public bool TabActorsExpanded
    {
      get { return Section.TabActorsExpanded; }
      set
      {
        Section.TabActorsExpanded = value;
        this.RaiseChanged("TabActorsExpanded");
      }
    }

    public bool CoverSmall
    {
      get { return Section.CoverSmall; }
      set
      {
        Section.CoverSmall = value;
        this.RaiseChanged("CoverSmall");
      }
    }

    public bool TileList
    {
      get { return Section.TileList; }
      set
      {
        Section.TileList = value;
        this.RaiseChanged("TileList");
      }
    }

    /// <summary>
    /// Stored in the file as the name of the Tab member, e.g. DIRECTOR.
    /// </summary>
    public Tab ActiveTab
    {
      get { return Section.ActiveTab; }
      set
      {
        Section.ActiveTab = value;
        this.RaiseChanged("ActiveTab");
      }
    }


    public string LastAddedStorageType
    {
      get { return Section.LastAddedStorageType; }
      set
      {
        Section.LastAddedStorageType = value;
        this.RaiseChanged("LastAddedStorageType");
      }
    }

    public string LastAddedMetaType
    {
      get { return Section.LastAddedMetaType; }
      set
      {
        Section.LastAddedMetaType = value;
        this.RaiseChanged("LastAddedMetaType");
      }
    }

    public string LastStoragePlace
    {
      get { return Section.LastStoragePlace; }
      set
      {
        Section.LastStoragePlace = value;
        this.RaiseChanged("LastStoragePlace");
      }
    }
  }

  /// <summary>
  /// The names in ConfigurationProperty are the attribute keys in the file. DefaultValue is what a
  /// getter returns while the file has no value for that key.
  /// </summary>
  [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
  internal class ContentArrangementSection : ConfigurationSection
  {
    [ConfigurationProperty("TabCommentsExpanded", DefaultValue = true)]
    public bool TabCommentsExpanded
    {
      get { return (bool)this["TabCommentsExpanded"]; }
      set { this["TabCommentsExpanded"] = value; }
    }

    [ConfigurationProperty("TabDescriptionExpanded", DefaultValue = true)]
    public bool TabDescriptionExpanded
    {
      get { return (bool)this["TabDescriptionExpanded"]; }
      set { this["TabDescriptionExpanded"] = value; }
    }

    [ConfigurationProperty("TabStarsExpanded", DefaultValue = false)]
    public bool TabStarsExpanded
    {
      get { return (bool)this["TabStarsExpanded"]; }
      set { this["TabStarsExpanded"] = value; }
    }

    [ConfigurationProperty("TabTechsExpanded", DefaultValue = true)]
    public bool TabTechsExpanded
    {
      get { return (bool)this["TabTechsExpanded"]; }
      set { this["TabTechsExpanded"] = value; }
    }

    [ConfigurationProperty("TabGenresExpanded", DefaultValue = true)]
    public bool TabGenresExpanded
    {
      get { return (bool)this["TabGenresExpanded"]; }
      set { this["TabGenresExpanded"] = value; }
    }

    [ConfigurationProperty("TabWritersExpanded", DefaultValue = true)]
    public bool TabWritersExpanded
    {
      get { return (bool)this["TabWritersExpanded"]; }
      set { this["TabWritersExpanded"] = value; }
    }

    [ConfigurationProperty("TabDirectorsExpanded", DefaultValue = true)]
    public bool TabDirectorsExpanded
    {
      get { return (bool)this["TabDirectorsExpanded"]; }
      set { this["TabDirectorsExpanded"] = value; }
    }

    [ConfigurationProperty("TabActorsExpanded", DefaultValue = true)]
    public bool TabActorsExpanded
    {
      get { return (bool)this["TabActorsExpanded"]; }
      set { this["TabActorsExpanded"] = value; }
    }

    [ConfigurationProperty("CoverSmall", DefaultValue = true)]
    public bool CoverSmall
    {
      get { return (bool)this["CoverSmall"]; }
      set { this["CoverSmall"] = value; }
    }

    [ConfigurationProperty("TileList", DefaultValue = true)]
    public bool TileList
    {
      get { return (bool)this["TileList"]; }
      set { this["TileList"] = value; }
    }

    /// <summary>
    /// The default is a Tab value rather than a string, which matches the cast in the getter.
    /// </summary>
    [ConfigurationProperty("ActiveTab", DefaultValue = ContentArrangementPreferences.Tab.GENRE)]
    public ContentArrangementPreferences.Tab ActiveTab
    {
      get { return (ContentArrangementPreferences.Tab)this["ActiveTab"]; }
      set { this["ActiveTab"] = value; }
    }

    [ConfigurationProperty("LastAddedStorageType", DefaultValue = "BD")]
    public string LastAddedStorageType
    {
      get { return (string)this["LastAddedStorageType"]; }
      set { this["LastAddedStorageType"] = value; }
    }


    [ConfigurationProperty("LastAddedMetaType", DefaultValue = "TheMovieDb")]
    public string LastAddedMetaType
    {
      get { return (string)this["LastAddedMetaType"]; }
      set { this["LastAddedMetaType"] = value; }
    }

    [ConfigurationProperty("LastStoragePlace", DefaultValue = "Schrank 1 Regal 2")]
    public string LastStoragePlace
    {
      get { return (string)this["LastStoragePlace"]; }
      set { this["LastStoragePlace"] = value; }
    }
  }
}
