using System;
using System.Configuration;
using System.IO;

namespace Utils
{
  /// <summary>
  /// Reads the program's settings from the appSettings of its App.config (DatabasePath, BackupPath,
  /// ImagePath, ConfigPath).
  /// </summary>
  public static class Settings
  {
    /// <summary>
    /// A folder key missing from App.config gives a folder under the user's local data folder,
    /// created when missing. BackupPath has no default: SQLiteDatabase.CreateBackup then makes one
    /// beside the database.
    /// </summary>
    public static string GetAppSetting(string key)
    {
      string value = ConfigurationManager.AppSettings[key];
      if (value != null || key == "BackupPath")
      {
        // A configured folder may name environment variables (%LOCALAPPDATA%); it is created too.
        if (!string.IsNullOrEmpty(value))
        {
          value = Environment.ExpandEnvironmentVariables(value);
          Directory.CreateDirectory(value);
        }
        return value;
      }
      string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "ServerGui");
      if (key == "ImagePath")
      {
        folder = Path.Combine(folder, "Images");
      }
      Directory.CreateDirectory(folder);
      return folder;
    }
  }
}
