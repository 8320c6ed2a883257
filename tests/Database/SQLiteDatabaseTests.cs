/*
 * Tests the SQLite wrapper on the program's own database file: creation from the template, a build
 * by VersionCheck when the file is empty, the raw Insert/Update/Delete helpers, and backups.
 * DatabaseFixture runs once before the first test of the collection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Utils;
using Xunit;

namespace Tests.Database
{
  /// <summary>
  /// The database tests share the program's one database (DatabasePath from the settings, which the
  /// tests' App.config leaves to the default folder), so they run one after another. The run starts without a
  /// database file, so the first use creates it from the template.
  /// </summary>
  [CollectionDefinition("Database")]
  public class DatabaseCollection : ICollectionFixture<DatabaseFixture>
  {
  }

  public class DatabaseFixture
  {
    /// <summary>
    /// DatabasePath names a folder; the file name dalvano.db is joined to it with a backslash.
    /// </summary>
    public static readonly string DbPath = Settings.GetAppSetting("DatabasePath") + "\\dalvano.db";

    public DatabaseFixture()
    {
      // File.Delete does nothing when the file is absent, so a run on a machine that has never had
      // a database also works.
      File.Delete(DbPath);
      SQLiteDatabase.SqlInstance();
    }
  }

  [Collection("Database")]
  public class SQLiteDatabaseTests
  {
    [Fact]
    public void NewDatabaseIsMadeFromTheTemplateWithEveryTable()
    {
      SQLiteDatabase db = SQLiteDatabase.SqlInstance();

      Assert.True(SQLiteDatabase.IsDbPathValid());
      // The template holds schema version 24; ExecuteScalar returns the value as a string.
      Assert.Equal("24", db.ExecuteScalar("select version from version"));
      DataTable tables = db.GetDataTable("select name from sqlite_master where type='table' and name <> 'sqlite_sequence' order by name");
      var names = new List<string>();
      foreach (DataRow row in tables.Rows)
      {
        names.Add((string)row[0]);
      }
      Assert.Equal(new[] { "archives", "clients", "directories", "drives", "files", "main", "meta", "opticalDrives",
        "persons", "relations", "shutdown", "user", "userMeta", "version" }, names);
      // Both the Guest and the Admin user come with the new database.
      Assert.Equal("2", db.ExecuteScalar("select count(*) from user where userName in ('Guest', 'Admin')"));
    }

    [Fact]
    public void DatabaseBuiltWithoutTemplateKeepsItsDataOverARestart()
    {
      // A database file without tables is built by VersionCheck, as when no template could be
      // written. The program's database is put aside meanwhile.
      File.Move(DatabaseFixture.DbPath, DatabaseFixture.DbPath + ".keep");
      try
      {
        // An empty, zero-byte file has no tables, so the first new SQLiteDatabase has to build all
        // of them itself.
        File.WriteAllBytes(DatabaseFixture.DbPath, new byte[0]);
        SQLiteDatabase first = new SQLiteDatabase();
        var data = new Dictionary<string, string>();
        data["userName"] = "Restart";
        Assert.True(first.Insert("user", data));

        // A second instance opened on the same file must still see the inserted row and the Admin
        // user, so opening an existing database does not rebuild it.
        SQLiteDatabase second = new SQLiteDatabase();

        Assert.Equal(1, second.GetDataTable("select * from user where userName = 'Restart'").Rows.Count);
        Assert.Equal("admin2", second.ExecuteScalar("select password from user where userName = 'Admin'"));
      }
      finally
      {
        // finally restores the shared database, so the later tests in the collection still find
        // it.
        File.Delete(DatabaseFixture.DbPath);
        File.Move(DatabaseFixture.DbPath + ".keep", DatabaseFixture.DbPath);
      }
    }

    [Fact]
    public void RawSqlHelpersInsertUpdateReadAndDelete()
    {
      SQLiteDatabase db = SQLiteDatabase.SqlInstance();
      var data = new Dictionary<string, string>();
      data["key"] = "rawHelper";
      data["val"] = "1";

      Assert.True(db.Insert("main", data));
      // Inserting the same row again returns false rather than throwing.
      Assert.False(db.Insert("main", data));
      data["val"] = "2";
      Assert.True(db.Update("main", data, "key = 'rawHelper'"));
      Assert.Equal("2", db.ExecuteScalar("select val from main where key = 'rawHelper'"));
      Assert.True(db.Delete("main", "key = 'rawHelper'"));
      Assert.Equal(0, db.GetDataTable("select * from main where key = 'rawHelper'").Rows.Count);
      // ExecuteScalar gives null when no row matches.
      Assert.Null(db.ExecuteScalar("select val from main where key = 'rawHelper'"));
    }

    [Fact]
    public void BackupReplacesThePreviousCopyInTheBackupFolder()
    {
      string copy = Path.Combine(Settings.GetAppSetting("BackupPath"), "dalvano.db");
      // The previous copy is removed so that the first backup starts without one.
      File.Delete(copy);

      Assert.True(SQLiteDatabase.CreateBackup());
      // A second backup over an existing copy must also succeed, and the copy then has the same
      // length as the database.
      Assert.True(SQLiteDatabase.CreateBackup());

      Assert.Equal(new FileInfo(DatabaseFixture.DbPath).Length, new FileInfo(copy).Length);
    }
  }
}
