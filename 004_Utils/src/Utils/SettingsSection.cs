/*
 * SettingsSection declares the typed attributes of a configuration section, each with a default,
 * and hands out Setting handles whose Value reads or writes the base ConfigurationSection indexer
 * on every access. Because a handle stores only the section and key, it holds no value of its own
 * and reflects the section's state at the time Value is used. GlobalSettings copies each property
 * of the section named "SettingsPreferences" into a dictionary, taking either current values or
 * declared defaults. Two such snapshots compare key by key, so comparing a current snapshot with a
 * defaults snapshot tells whether any setting differs from its default.
 */
namespace Utils
{
  using System;
  using System.Collections.Generic;
  using System.Configuration;

  /// <summary>
  /// Section "SettingsPreferences": one typed attribute per key, read and written through the
  /// indexer; a key that the file does not hold reads as its default.
  /// </summary>
  [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
  internal class SettingsSection : ConfigurationSection
  {
    /// <summary>
    /// Returned by Properties in place of attribute reflection, so only these keys exist in the
    /// section; the third argument is the value read while the file lacks the attribute, e.g.
    /// WebserverPort gives 80 and LogLevel gives "Error", and the type decides how attribute text
    /// is converted, e.g. BootWeekTime as a TimeSpan.
    /// </summary>
    private static readonly ConfigurationPropertyCollection properties = new ConfigurationPropertyCollection
    {
      new ConfigurationProperty("ScreenshotFolder", typeof(string), null),
      new ConfigurationProperty("InternetTimeout", typeof(int), 0),
      new ConfigurationProperty("ProxyUse", typeof(bool), false),
      new ConfigurationProperty("ProxyUrl", typeof(string), null),
      new ConfigurationProperty("ProxyPort", typeof(int), 0),
      new ConfigurationProperty("ProxyUser", typeof(string), null),
      new ConfigurationProperty("ProxyPw", typeof(string), null),
      new ConfigurationProperty("UsePing", typeof(bool), false),
      new ConfigurationProperty("WebserverTemplates", typeof(string), null),
      new ConfigurationProperty("WebserverPort", typeof(int), 80),
      new ConfigurationProperty("WebserverRoot", typeof(string), null),
      new ConfigurationProperty("UPnPWebBufferSize", typeof(int), 0),
      new ConfigurationProperty("DatabasePath", typeof(string), null),
      new ConfigurationProperty("ShowMsgWebServerActive", typeof(bool), false),
      new ConfigurationProperty("ShowLegal", typeof(bool), false),
      new ConfigurationProperty("ShowImportOptimizationInfo", typeof(bool), false),
      new ConfigurationProperty("MagicPaketPort", typeof(int), 0),
      new ConfigurationProperty("NetworkTimeoutLevel", typeof(int), 0),
      new ConfigurationProperty("WatchTimeResetAtPercent", typeof(float), 0f),
      new ConfigurationProperty("BootTimeEnabled", typeof(bool), false),
      new ConfigurationProperty("BootWeekTime", typeof(TimeSpan), TimeSpan.Zero),
      new ConfigurationProperty("ImageFolder", typeof(string), null),
      new ConfigurationProperty("TemporaryFolder", typeof(string), null),
      new ConfigurationProperty("LogLevel", typeof(string), Log.Level.Error.ToString()),
      new ConfigurationProperty("ResetLiveData", typeof(bool), false),
      new ConfigurationProperty("LanguageGui", typeof(string), null),
      new ConfigurationProperty("ImportInfoDontShowAgain", typeof(bool), false),
      new ConfigurationProperty("RequestScanImportFolderOnAdd", typeof(bool), false),
      new ConfigurationProperty("LogfilesFolder", typeof(string), null),
      new ConfigurationProperty("ArchiveFolder", typeof(string), null),
      new ConfigurationProperty("ArchiveTypeFolders", typeof(string), null),
      new ConfigurationProperty("StartsSinceLastUpdate", typeof(long), 0L),
      new ConfigurationProperty("VersionString", typeof(string), null),
      new ConfigurationProperty("TmpEnableWebDebug", typeof(bool), false),
    };

    protected override ConfigurationPropertyCollection Properties
    {
      get { return properties; }
    }

    /// <summary>
    /// Hides the base indexer; every call returns a new Setting bound to key, so reading Value
    /// twice reads the section twice.
    /// </summary>
    public new Setting this[string key]
    {
      get { return new Setting(this, key); }
    }

    /// <summary>
    /// Makes the base IsModified, which reports whether any value changed since the section was
    /// loaded, callable from outside the class.
    /// </summary>
    public new bool IsModified()
    {
      return base.IsModified();
    }

    public class Setting
    {
      private readonly SettingsSection section;
      private readonly string key;

      internal Setting(SettingsSection section, string key)
      {
        this.section = section;
        this.key = key;
      }

      public object Value
      {
        get { return section.GetValue(key); }
        set { section.SetValue(key, value); }
      }
    }

    /// <summary>
    /// The private helpers reach the base indexer, which the new indexer above hides from this
    /// class's own callers.
    /// </summary>
    private object GetValue(string key)
    {
      return base[key];
    }

    private void SetValue(string key, object value)
    {
      base[key] = value;
    }
  }

  /// <summary>
  /// Snapshot of the values of section "SettingsPreferences", compared key by key.
  /// </summary>
  internal class GlobalSettings
  {
    private readonly Dictionary<string, object> values = new Dictionary<string, object>();

    /// <summary>
    /// Takes the current values; with defaults set, the values that the section has when nothing is modified.
    /// </summary>
    public GlobalSettings(bool defaults = false)
    {
      var section = Preferences.GetSection("SettingsPreferences");
      // ElementInformation.Properties lists each property declared in the collection above,
      // whether or not the file holds it.
      foreach (PropertyInformation property in section.ElementInformation.Properties)
      {
        // With defaults false, an attribute missing from the file still yields its declared
        // default, so both snapshots hold the same keys.
        values[property.Name] = defaults ? property.DefaultValue : property.Value;
      }
    }

    /// <summary>
    /// Snapshots are equal only with the same key count and object.Equals values per key; boxed
    /// values compare by value, e.g. WebserverPort 8080 against default 80 gives false.
    /// </summary>
    public override bool Equals(object obj)
    {
      var other = obj as GlobalSettings;
      if (other == null || other.values.Count != values.Count)
        return false;

      foreach (var pair in values)
      {
        object value;
        if (!other.values.TryGetValue(pair.Key, out value) || !object.Equals(pair.Value, value))
          return false;
      }
      return true;
    }

    /// <summary>
    /// Equal snapshots have the same key count, so they hash alike as Equals requires.
    /// </summary>
    public override int GetHashCode()
    {
      return values.Count;
    }
  }
}
