/*
 * Fills the PostgreSQL tables recording and tvbrowser with three recordings, builds a provider
 * backup zip for two chosen videos with OperationRequestHandler, and reads tvbrowser.xml back out
 * of the zip. The where text and its value filter the rows: " IS NOT NULL" keeps both chosen rows
 * (Alien and Dune), while " like @p0" with "2024%" keeps only Dune, the 2024 row among them.
 */
using System.ComponentModel;
using System.Data;
using System.IO;
using Database;
using DVR_MS_Backuper;
using Ionic.Zip;
using Utils;
using Xunit;

namespace Tests.ServerGui
{
  /// <summary>
  /// The provider backup on the recordings database of PostgreSQL (tests/App.config, started by .ci/run).
  /// </summary>
  [Collection("Preferences")]
  public class ProviderBackupTests
  {
    [Theory]
    [InlineData(" IS NOT NULL", null, 2)]
    [InlineData(" like @p0", "2024%", 1)]
    public void BackupZipsTheProviderRowsOfTheChosenRecordings(string where, string value, int rows)
    {
      // The rows use fixed ids, so both tables are emptied first and every run starts from the
      // same three rows.
      PostgreSQL.db.Execute("DELETE FROM tvbrowser; DELETE FROM recording");
      PostgreSQL.db.Execute("INSERT INTO recording (id_recording) VALUES (1), (2), (3)");
      PostgreSQL.db.Execute(@"INSERT INTO tvbrowser (id_tvbrowser, id_recording, recording, watched_when) VALUES
        (1, 1, 'C:\rec\Alien.ts', '2023-05-01'), (2, 2, 'C:\rec\Dune.ts', '2024-05-01'), (3, 3, 'C:\rec\Casa.ts', '2024-06-01')");
      var worker = new BackgroundWorker { WorkerReportsProgress = true };
      var videos = new[] { new VideoEntry { FilePath = @"C:\rec\Alien.ts" }, new VideoEntry { FilePath = @"C:\rec\Dune.ts" } };
      string zipPath = Path.Combine(Path.GetTempPath(), "providerBackup.zip");

      // as FeatureBackupProvider makes the zip
      OperationRequestHandler providerBackup = new OperationRequestHandler(videos, where, value, worker);
      ZipFile zip = providerBackup.zipFile;
      zip.AddDirectory(Preferences.tempFolder + Preferences.backupProviderFolder, Preferences.backupProviderFolder);
      zip.SaveProgress += providerBackup.SaveProgress;
      zip.Save(zipPath);

      var backup = new DataSet();
      using (ZipFile saved = ZipFile.Read(zipPath))
      using (var xml = new MemoryStream())
      {
        // Entry names inside the zip use '/' between folder and file.
        saved[Preferences.backupProviderFolder + "/tvbrowser.xml"].Extract(xml);
        xml.Position = 0;
        backup.ReadXml(xml);
      }
      Assert.Equal(rows, backup.Tables["tvbrowser"].Rows.Count);
      Assert.Equal(@"C:\rec\Dune.ts", backup.Tables["tvbrowser"].Select("id_tvbrowser = 2")[0]["recording"]);
    }
  }
}
