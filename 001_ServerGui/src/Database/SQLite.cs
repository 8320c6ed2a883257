using System;
using System.Configuration;
using System.Data.SQLite;

namespace Database
{
    /// <summary>
    /// The recordings database as SQLite files: the local one and the remote one, at the paths that
    /// App.config's SQLiteLocalPath and SQLiteRemotePath name (environment variables expanded).
    /// </summary>
    public static class SQLite
    {
        public static readonly DatabaseConnection dbLocal = Open("SQLiteLocalPath");
        public static readonly DatabaseConnection dbRemote = Open("SQLiteRemotePath");

        private static DatabaseConnection Open(string setting)
        {
            string path = Environment.ExpandEnvironmentVariables(ConfigurationManager.AppSettings[setting] ?? "");
            return new DatabaseConnection(SQLiteFactory.Instance, new SQLiteConnectionStringBuilder { DataSource = path }.ConnectionString);
        }
    }

    /// <summary>
    /// Which recordings database the program uses: SQLite instead of PostgreSQL (App.config's
    /// SQLiteUse), and then the local file instead of the remote one (SQLiteActive).
    /// </summary>
    public static class SQLiteClient
    {
        public static bool useSqlite = "true".Equals(ConfigurationManager.AppSettings["SQLiteUse"], StringComparison.OrdinalIgnoreCase);
        public static bool active = !"false".Equals(ConfigurationManager.AppSettings["SQLiteActive"], StringComparison.OrdinalIgnoreCase);
    }
}
