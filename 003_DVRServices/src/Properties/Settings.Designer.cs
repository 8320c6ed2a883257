namespace DVR.Services.Properties {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        #region Fields
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        #endregion

        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
               
        /// <summary>
        /// Definition of location of MediaInfo web service
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://vendor.example/svc/prog/mediaInfo/v05/MediaInfo.php")]
        public string Services_MediaInfo_MediaInfoV05Service {
            get {
                return null;
            }
        }
        
        /// <summary>
        /// Definition of location of support web service 
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://vendor.example/svc/prog/support/v05/Support.php")]
        public string Services_Support_SupportV05Service {
            get {
                return null;
            }
        }

        public Settings() {
        }
    }
}
