/*
 * Checks DboMeta rows, which are keyed by source and source id and whose Save writes in the
 * background: Save returns 0, and the row shows up later. WaitForRow therefore reloads the row
 * every 50 ms, up to 100 times (about five seconds), until the condition holds. It returns the
 * last load even when the condition never holds.
 */
using System;
using System.Threading;
using Database;
using Xunit;

namespace Tests.Database
{
  [Collection("Database")]
  public class DboMetaTests
  {
    private static DboMeta WaitForRow(string metaSrc, string metaSrc_id, Func<DboMeta, bool> done)
    {
      DboMeta meta = new DboMeta(metaSrc, metaSrc_id);
      for (int i = 0; i < 100 && !done(meta); i++)
      {
        Thread.Sleep(50);
        meta = new DboMeta(metaSrc, metaSrc_id);
      }
      return meta;
    }

    [Fact]
    public void MetaIsSavedInTheBackgroundLoadedAndDeleted()
    {
      // A new DboMeta is saved only once the caller enables it.
      DboMeta meta = new DboMeta("tvdb", "4711");
      meta._saveEnabled = true;
      meta.name = "Title";
      meta.seriesSeasonNo = 2;
      meta.published = new DateTime(2001, 2, 3);
      meta.coverPath = "cover_org_4711";

      Assert.Equal(0, meta.Save());
      DboMeta loaded = WaitForRow("tvdb", "4711", m => m.meta_id != 0);
      Assert.Equal("Title", loaded.name);
      Assert.Equal(2, loaded.seriesSeasonNo);
      Assert.Equal(new DateTime(2001, 2, 3), loaded.published);
      Assert.Equal("Title", new DboMeta(loaded.meta_id).name);

      loaded.name = "Renamed";
      loaded.Save();
      Assert.Equal("Renamed", WaitForRow("tvdb", "4711", m => m.name == "Renamed").name);

      loaded.Delete(true);
      // The reload straight after Delete(true) already finds meta_id 0, so the row is gone without
      // any waiting.
      Assert.Equal(0, new DboMeta("tvdb", "4711").meta_id);
    }
  }
}
