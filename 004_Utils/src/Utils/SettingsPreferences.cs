/*
 * Exposes the application's settings as typed properties over one named settings section, which
 * the constructor fetches through Preferences.GetSection. Most properties read or write a section
 * entry by its string key, casting the stored object to the property's type. Others return fixed
 * values and discard writes, or build values from Config.Vars instead of the section. The nested
 * ServiceUrls object gets the same section reference in the constructor, so its proxy and timeout
 * properties share entries with this class. Section must be set before any section-backed property
 * is used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using Microsoft.Win32;
using Utils;
using System.Windows;


namespace Utils
{
    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class SettingsPreferences : Preferences
    {        
        /// <summary>
        /// Assigned once in the constructor. Every key-based getter and setter indexes it, and it
        /// is the same object handed to Services.
        /// </summary>
        SettingsSection Section;
        internal GlobalSettings gsModified;
        /// <summary>
        /// The settings as nothing has modified them: their defaults, which Save reverts to.
        /// </summary>
        internal GlobalSettings gsUnmodified;
        private int _uPnPWebBufferSize;
        private bool _tmpEnableWebDebug;

        /// <summary>
        /// The order matters: Section has to be loaded before Services is created, because
        /// ServiceUrls copies the reference at that moment. A null Section would make every
        /// key-based property throw when first used.
        /// </summary>
        public SettingsPreferences()
            : base() 
        {           
            this.Section = (SettingsSection)Utils.Preferences.GetSection("SettingsPreferences");
            this.gsUnmodified = new GlobalSettings(true);
            this.Services = new ServiceUrls { Section = this.Section };
        }


        #region Used settings

        /// <summary>
        /// Its Section field is internal and is not set by this class, so the creator must assign
        /// it before ScreenshotFolder is read or written.
        /// </summary>
        public class LastUsedFolders
        {
            internal SettingsSection Section;                        

            public string ScreenshotFolder
            {
                // The "as string" cast yields null for a missing or non-string value instead of
                // throwing.
                get { return (this.Section["ScreenshotFolder"].Value as string); }
                set { this.Section["ScreenshotFolder"].Value = value; }
            }

        }

        public class ServiceUrls
        {
            internal SettingsSection Section;
            private int _BWs;
            private bool _useInternet;
            

            /// <summary>
            /// Held only in the private field, so the value is not written into the settings
            /// section.
            /// </summary>
            public int BWs
            {
                get { return _BWs; }
                set { _BWs = value; }
            }

            public string MainServerBaseUrl
            {
                get {
                    if (!Config.Vars.use_alrora_cloud_server)
                    {
                        return "http://" + Config.Vars.www_domain + "/";
                    }
                    else
                    {
                        return BackupServerBaseUrl;
                    }
                }
                
            }

            public string BackupServerBaseUrl
            {
                get {
                    return "http://" + Config.Vars.www_domain2 + "/";
                }
            }

            /// <summary>
            /// Same value as MainServerBaseUrl, so MediaInfoUrl and SupportUrl follow the
            /// cloud-server switch.
            /// </summary>
            public string BaseUrl
            {
                get {
                    return MainServerBaseUrl;
                }
            }

            public string MediaInfoUrl
            {
                get {
                    // Built by appending a fixed path and query to BaseUrl, which already ends in
                    // "/".
                    return BaseUrl + "/media/?action=getinfo";
                }
            }

            public string SupportUrl
            {
                get {
                    return BaseUrl + "/support.aspx";
                }
            }

            public int InternetTimeout
            {
                // The (int) cast is an unboxing conversion. It throws InvalidCastException unless
                // the entry holds a boxed int, and NullReferenceException if the entry is null.
                // The same holds for the other int and bool properties.
                get { return (int)this.Section["InternetTimeout"].Value; }
                set { this.Section["InternetTimeout"].Value = value; }
            }

            /// <summary>
            /// Read-only and taken from Config.Vars, so it cannot be changed through these
            /// settings.
            /// </summary>
            public int MaxConnectionLoops
            {
                get {
                    return Config.Vars.www_max_switch_loops;
                }
                
            }

            public bool ProxyUse
            {
                get { return (bool)this.Section["ProxyUse"].Value; }
                set { this.Section["ProxyUse"].Value = value; }
            }

            public string ProxyUrl
            {
                get { return this.Section["ProxyUrl"].Value as string; }
                set { this.Section["ProxyUrl"].Value = value; }
            }

            public int ProxyPort
            {
                get { return (int)this.Section["ProxyPort"].Value; }
                set { this.Section["ProxyPort"].Value = value; }
            }

            public string ProxyUser
            {
                get { return this.Section["ProxyUser"].Value as string; }
                set { this.Section["ProxyUser"].Value = value; }
            }

            public string ProxyPw
            {
                get { return this.Section["ProxyPw"].Value as string; }
                set { this.Section["ProxyPw"].Value = value; }
            }

            public bool UsePing
            {
                get { return (bool)this.Section["UsePing"].Value; }
                set { this.Section["UsePing"].Value = value; }
            }

            /// <summary>
            /// An auto-property that lives in memory only and does not touch the section.
            /// </summary>
            public bool DontShowMoveLicenceMsg
            {
                get;
                set;
            }
        }

        /// <summary>
        /// Created in the constructor and sharing this class's Section.
        /// </summary>
        public ServiceUrls Services;

        /// <summary>
        /// Fixed at false, and the setter ignores writes. UseCompression, UseCompressionType and
        /// InTestMode behave the same way with their own fixed values.
        /// </summary>
        public bool UseCacheing
        {
            get { return false; }
            set { }
        }

        public bool UseCompression
        {
            get { return false; }
            set { }
        }

        public string UseCompressionType
        {
            get { return null; }
            set { }
        }

        public string WebserverTemplates
        {
            get { return this.Section["WebserverTemplates"].Value as string; }
        }

        public int WebserverPort
        {
            get {
                if (Config.Vars.use_alrora_cloud_server) return 80;
                else return 80;
            }
            set { this.Section["WebserverPort"].Value = value; }
        }

        public string WebserverRoot
        {
            get { return this.Section["WebserverRoot"].Value as string; }
            set { this.Section["WebserverRoot"].Value = value; }            
        }

        public int UPnPWebBufferSize
        {
            get { return (int)this.Section["UPnPWebBufferSize"].Value; }
            set { this.Section["UPnPWebBufferSize"].Value = value; }
        }

        public string DatabasePath
        {
            get { return this.Section["DatabasePath"].Value as string; }
            set { this.Section["DatabasePath"].Value = value; }
        }

        public bool ShowMsgWebServerActive
        {
            get { return (bool)this.Section["ShowMsgWebServerActive"].Value; }
            set { this.Section["ShowMsgWebServerActive"].Value = value; }
        }

        public bool ShowLegal
        {
            get { return (bool)this.Section["ShowLegal"].Value; }
            set { this.Section["ShowLegal"].Value = value; }
        }

        public bool ShowImportOptimizationInfo
        {
            get { return (bool)this.Section["ShowImportOptimizationInfo"].Value; }
            set { this.Section["ShowImportOptimizationInfo"].Value = value; }
        }

        public int MagicPaketPort
        {
            get { return (int)this.Section["MagicPaketPort"].Value; }
            set { this.Section["MagicPaketPort"].Value = value; }
        }

        public int NetworkTimeoutLevel
        {
            get { return (int)this.Section["NetworkTimeoutLevel"].Value; }
            set { this.Section["NetworkTimeoutLevel"].Value = value; }
        }

        /// <summary>
        /// An unboxing cast to float, so a stored boxed double throws InvalidCastException instead
        /// of being converted.
        /// </summary>
        public float WatchTimeResetAtPercent
        {
            get { return (float)this.Section["WatchTimeResetAtPercent"].Value; }
            set { this.Section["WatchTimeResetAtPercent"].Value = value; }
        }

        public bool BootTimeEnabled
        {
            get {
                return (Boolean)(this.Section["BootTimeEnabled"].Value);
            }
            set { this.Section["BootTimeEnabled"].Value = value; }
        }

        /// <summary>
        /// Reads and writes the "BootWeekTime" key, not "BootTime". Any exception while reading,
        /// such as a missing entry or a non-TimeSpan value, falls back to 4 hours. A stored zero
        /// span also falls back: 00:00:00 comes back as 04:00:00, while 02:30:00 is returned
        /// unchanged.
        /// </summary>
        public TimeSpan BootTime
        {
            get {
                TimeSpan retVal; 
                TimeSpan defaultTime = new TimeSpan(4, 0, 0);

                try
                {
                    retVal = (TimeSpan)(this.Section["BootWeekTime"].Value);

                    if (retVal.TotalSeconds == 0)
                    {
                        retVal = defaultTime;
                    }
                }
                catch (Exception )
                {
                    retVal = defaultTime;
                }
                return retVal;
            } 
            // No check happens on write, so storing TimeSpan.Zero is allowed but reads back as the
            // 4-hour default.
            set { this.Section["BootWeekTime"].Value = value; }
        }

        /// <summary>
        /// Not stored in the section. The name is derived from the string form of the running
        /// application's identifier. Two specific identifiers select alternative folder names, and
        /// any other value gives "Welcome_Demovideos".
        /// </summary>
        public string DemovideoFolder
        {
            get
            {
                //maybe there is save special Folder which  is not from user options
                string demovideofolder = "Welcome_Demovideos";
                if (Alrora.Services.Instance.onApplication.ToString() == "AvantgardeUPnPPlayer")
                {
                    demovideofolder = "Welcome_Demovideos_sony";
                }
                else if (Alrora.Services.Instance.onApplication.ToString() == "BlueUPnPPlayer")
                {
                    demovideofolder = "Welcome_Demovideos_briveria";
                }
                return demovideofolder;
            }
        }

        public string ImageFolder
        {
            get
            {
                     return this.Section["ImageFolder"].Value as string;
            }
            set
            {
                this.Section["ImageFolder"].Value = value;
            } 
        }

        public string TemporaryFolder
        {
            get { return this.Section["TemporaryFolder"].Value as string; }
            set
            {
                this.Section["TemporaryFolder"].Value = value;
            }
        }

        public bool InTestMode
        {
            get { return false; }
            set { }
        }

        /// <summary>
        /// The level is stored as its enum name. Enum.Parse here is case-sensitive and throws on a
        /// null or unknown name. The setter writes value.ToString(), so values written through this
        /// property parse back.
        /// </summary>
        public Log.Level LogLevel
        {
            get
            {
                string logLevel = (string)(this.Section["LogLevel"].Value);
                return (Log.Level)Enum.Parse(typeof(Log.Level), logLevel);
            }
            set { this.Section["LogLevel"].Value = value.ToString(); }
        }
        public bool ResetLiveData
        {
            get { return (Boolean)(this.Section["ResetLiveData"].Value); }
            set { this.Section["ResetLiveData"].Value = value; }
        }

        public string LanguageGui
        {
          get { return this.Section["LanguageGui"].Value as string; }
          set { this.Section["LanguageGui"].Value = value; }
        }
        public bool ImportInfoDontShowAgain
        {
          get { return (bool)this.Section["ImportInfoDontShowAgain"].Value; }
          set { this.Section["ImportInfoDontShowAgain"].Value = value; }
        }
        public bool RequestScanImportFolderOnAdd
        {
          get { return (bool)this.Section["RequestScanImportFolderOnAdd"].Value; }
          set { this.Section["RequestScanImportFolderOnAdd"].Value = value; }
        }
        public string LogfilesFolder 
        {
          get { return this.Section["LogfilesFolder"].Value as string; }
          set { this.Section["LogfilesFolder"].Value = value; }
        }

        public string ArchiveFolder
        {
            get { return this.Section["ArchiveFolder"].Value as string; }
            set { this.Section["ArchiveFolder"].Value = value; }
        }

        /// <summary>
        /// The folder lists of the archive types (Server.ArchiveBase), in type order, separated by '|'.
        /// </summary>
        public string ArchiveTypeFolders
        {
            get { return this.Section["ArchiveTypeFolders"].Value as string; }
            set { this.Section["ArchiveTypeFolders"].Value = value; }
        }

        /// <summary>
        /// Returns an empty string and has no setter.
        /// </summary>
        public string MenuBgFolder
        {
            get {
                return ""; 
            }
            
        }

        /// <summary>
        /// Returns null and has no setter, so callers must handle null.
        /// </summary>
        public string TempSupportRequestFolder
        {
            get
            {
                return null;
            }            
        }

        /// <summary>
        /// An unboxing cast to long, so an entry stored as a boxed int throws instead of widening.
        /// </summary>
        public long StartsSinceLastUpdate
        {
            get { return (long)this.Section["StartsSinceLastUpdate"].Value; }
            set
            {
                this.Section["StartsSinceLastUpdate"].Value = value;
            }
        }


        /// <summary>
        /// The getter returns null, and the setter discards the assigned list, so nothing is kept.
        /// </summary>
        public List<string> UpnpPlayerHsBlacklist
        {            
            get
            {                
                return null;
            }
            set
            {            
            }
        }

        /// <summary>
        /// Always false, and writes are ignored.
        /// </summary>
        public bool UpnpPlayerIsPromoted
        {
            get { return false; }
            set
            {
            }
        }

        /// <summary>
        /// Always 0, and writes are ignored.
        /// </summary>
        public int VotingVersionCompleted
        {
            get { return 0; }
            set
            {
            }
        }

        /// <summary>
        /// Backed by the section, and null when the entry is missing or not a string.
        /// </summary>
        public string VersionString
        {
            get { return this.Section["VersionString"].Value as string; }
            set { this.Section["VersionString"].Value = value; }
        }

        /// <summary>
        /// Reads and writes the "TmpEnableWebDebug" section entry, with the same bool unboxing
        /// rules as the other flags.
        /// </summary>
        public bool TmpEnableWebDebug
        {
            get { return (bool)this.Section["TmpEnableWebDebug"].Value; }
            set { this.Section["TmpEnableWebDebug"].Value = value; }
        }
        #endregion
    };
};
