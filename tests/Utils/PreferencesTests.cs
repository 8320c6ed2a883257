using System;
using System.IO;
using Utils;
using Xunit;

namespace Tests.Utils
{
  /// <summary>
  /// Preferences is static and opens its file once: each Start runs in an AppDomain of its own, as
  /// one start of the program. The user profile is HOME from Tests.csproj, under tests/bin; the tests
  /// that write into it (the collection "Preferences") don't run beside these.
  /// </summary>
  [Collection("Preferences")]
  public class PreferencesTests
  {
    public class Runner : MarshalByRefObject
    {
      public object Run(Func<object> job)
      {
        return job();
      }
    }

    private static object Start(Func<object> job)
    {
      var domain = AppDomain.CreateDomain("start", null, AppDomain.CurrentDomain.SetupInformation);
      try
      {
        var runner = (Runner)domain.CreateInstanceAndUnwrap(typeof(Runner).Assembly.FullName, typeof(Runner).FullName);
        return runner.Run(job);
      }
      finally
      {
        AppDomain.Unload(domain);
      }
    }

    public PreferencesTests()
    {
      // A clean user profile: Preferences only reads when it opens, so asking for the folder writes nothing.
      Start(() =>
      {
        if (Directory.Exists(Preferences.DataFolder))
          Directory.Delete(Preferences.DataFolder, true);
        return null;
      });
    }

    [Fact]
    public void SetValuesAreSavedAndReadBackAfterRestart()
    {
      var defaults = (object[])Start(() =>
      {
        var read = new object[] { Preferences.ContentArrangement.CoverSmall, Preferences.ContentArrangement.LastStoragePlace, Preferences.Licence.LicenceKey, Preferences.Settings.LogLevel, Preferences.Settings.WatchTimeResetAtPercent };
        Preferences.ContentArrangement.CoverSmall = false;
        Preferences.Licence.LicenceKey = "K1";
        Preferences.Settings.LogLevel = Log.Level.Debug2;
        Preferences.Settings.WatchTimeResetAtPercent = 12.5f;
        Preferences.Settings.RaiseChanged("WatchTimeResetAtPercent");
        return read;
      });
      Assert.Equal(new object[] { true, "Schrank 1 Regal 2", "", Log.Level.Error, 0f }, defaults);

      var saved = (object[])Start(() => new object[] { Preferences.ContentArrangement.CoverSmall, Preferences.Licence.LicenceKey, Preferences.Settings.LogLevel, Preferences.Settings.WatchTimeResetAtPercent });
      Assert.Equal(new object[] { false, "K1", Log.Level.Debug2, 12.5f }, saved);
    }

    [Fact]
    public void ServiceUrlsAreReadWithAndWithoutTheCloudServer()
    {
      var urls = (object[])Start(() =>
      {
        string main = Preferences.Settings.Services.MediaInfoUrl;
        Config.Vars.use_alrora_cloud_server = true;
        return new object[] { main, Preferences.Settings.Services.MediaInfoUrl };
      });
      Assert.Equal(new object[] { "http://www.vendor.example//media/?action=getinfo", "http://vendor.example//media/?action=getinfo" }, urls);
    }

    [Fact]
    public void SettingsSavedBackToTheirDefaultsKeepTheOtherSections()
    {
      Start(() =>
      {
        Preferences.Licence.LicenceKey = "K1";
        Preferences.Settings.ShowLegal = true;
        Preferences.Settings.RaiseChanged("ShowLegal");
        return null;
      });
      // The file exists now: a save compares the settings with their defaults.
      Start(() =>
      {
        Preferences.Settings.ShowLegal = false;
        Preferences.Settings.RaiseChanged("ShowLegal");
        return null;
      });

      var read = (object[])Start(() => new object[] { Preferences.Settings.ShowLegal, Preferences.Licence.LicenceKey });
      Assert.Equal(new object[] { false, "K1" }, read);
    }
  }
}
