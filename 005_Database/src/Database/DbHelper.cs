/*
 * Runs small queries for other code. FileExists reports whether the files table has a row for a
 * given drive hash and file hash. DemoExpired reads the demoValidityDays value from the main
 * table, inserts it with 180 when it is missing, and compares it with the current Unix time in
 * seconds. SetDemoValidity moves that value forward.
 */
using System;
using System.Data;
using System.Security.Cryptography;
using System.Windows;

namespace Database
{
  public static class DbHelper
  {
    public static bool FileExists(long hashHdd, long hashFile)
    {
      string query = "SELECT * FROM files WHERE hashHDD=@hashHdd AND hashFile=@hashFile;";
      DataTable dt = DbConnection.GetDataTable(ref query, hashHdd, hashFile);
      return dt.Rows.Count > 0;
    }

    public static void SetDemoValidity()
    {
      // Adds 180 only while the stored value is less than 60 ahead of the current Unix time. For
      // example, a value 30 ahead becomes 210 ahead, while one 100 ahead is left alone.
      string query = "UPDATE main SET val=val+180 WHERE key='demoValidityDays' AND val-@now<60;";
      DbConnection.ExecuteNonQuery(ref query, DateTimeOffset.UtcNow.ToUnixTimeSeconds());
    }

    public static bool DemoExpired()
    {
      string query = "SELECT val FROM main WHERE key='demoValidityDays';";
      var result = DbConnection.GetDataRow(ref query);
      if (result[0] == null)
      {
        query = "INSERT INTO main VALUES ('demoValidityDays', 180);";
        DbConnection.ExecuteNonQuery(ref query);
        query = "SELECT val FROM main WHERE key='demoValidityDays';";
        result = DbConnection.GetDataRow(ref query);
      }
      // The cast to long needs the column to come back as a 64-bit integer. The demo counts as
      // expired once that value is below the current Unix seconds.
      return ((long)result[0])<DateTimeOffset.UtcNow.ToUnixTimeSeconds();
    }
  }
}
