/*
 * Wraps one process-wide SQLite connection to the database file in the DatabasePath folder,
 * created on first use by SqlInstance. Construction writes the file from a language resource blob
 * when it is missing, opens the connection and runs VersionCheck. Whenever the stored version
 * differs from dbVersion, VersionCheck drops every table and rebuilds meta, user, userMeta and
 * version with two default users. GetDataTable, ExecuteNonQuery and ExecuteScalar create a fresh
 * command under the static _locker for each call. Update, Insert and Delete build SQL text on top
 * of these and report failure as false. SQLite errors become null, -1 or false, and GetDataTable
 * and Delete also show a message box for exceptions they catch.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Configuration;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Utils;

public class SQLiteDatabase
{
    #region [ ACCESSORS ] 

    private string _pathOfDatabase = null;

    /// <summary>
    /// VersionCheck compares this string with the stored version. Any difference, higher or lower,
    /// wipes and recreates the database.
    /// </summary>
    private const string dbVersion = "24"; /* this is the needed db version */

    private SQLiteConnection _connection;
    /// <summary>
    /// Holds the command of the call currently running. Each query method creates and disposes it
    /// inside the _locker lock.
    /// </summary>
    private SQLiteCommand _command;
    private static int _connectionCount = 0;

    internal SQLiteConnection Connection { get { return _connection; } }

    #endregion [ ACCESSORS ]

    #region [ STATIC ]

    private static SQLiteDatabase _singleInstance = null;

    /// <summary>
    /// Serialises both instance creation and all command execution. Monitor locks are reentrant, so
    /// the constructor's queries can take the lock again while SqlInstance already holds it.
    /// </summary>
    public static readonly object _locker = new object();


    public static bool IsDbPathValid( )
    {
        string dbPath = Settings.GetAppSetting("DatabasePath") + "\\dalvano.db";
        
        // Only tests that the file exists, not that it opens as a database.
        if (File.Exists(dbPath))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Copies the database file into the BackupPath folder, overwriting an earlier backup of the
    /// same name. Returns false only when there is no database file; copy errors throw.
    /// </summary>
    public static bool CreateBackup( )
    {
        string dbPath = Settings.GetAppSetting("DatabasePath") + "\\dalvano.db";
        
        if(!File.Exists( dbPath))
        {
            return false;
        }

        string sBackupPath = Settings.GetAppSetting("BackupPath");
        // The condition reduces to BackupPath being null or empty.
        if(sBackupPath == null || (sBackupPath == null ? false : sBackupPath.Length < 1))
        {
            // In that case a new folder beside the database file is used, named after the current
            // local time as formatted by USFormatDateTime.
            sBackupPath = dbPath.Substring(0, dbPath.IndexOf("\\dalvano.db")) + "\\"+DateTime.Now.USFormatDateTime();
            Directory.CreateDirectory(sBackupPath);
        }

        string sDestFile = System.IO.Path.Combine(sBackupPath, System.IO.Path.GetFileName(dbPath));
        System.IO.File.Copy(dbPath, sDestFile, true);
        return true;
    }

    #endregion [ STATIC ]

    public SQLiteDatabase()
    {
        string dbPath = Settings.GetAppSetting("DatabasePath") + "\\dalvano.db";
        
        // A missing file is seeded with the resource blob named database. Any failure while
        // writing it is ignored, and the open and version check still run.
        if (!File.Exists(dbPath))
        {
            try
            {
                LanguageSpecific.Resources resources = new LanguageSpecific.Resources();
                BinaryWriter writer = new BinaryWriter(File.OpenWrite(dbPath));
                writer.Write(resources.GetLanguageBlob("database"));
                writer.Close();
            }
            catch (Exception)
            {
            }
        }

        OpenConnection();

        // Through SqlInstance this runs once per process, so a version mismatch wipes all tables
        // at the first database access.
        VersionCheck();
    }

    public static SQLiteDatabase SqlInstance()
    {
        // If the constructor throws, _singleInstance stays null and the next call tries again.
        lock (_locker)
        {
            if (_singleInstance == null)
                _singleInstance = new SQLiteDatabase();
        }

        return _singleInstance;
    }

    // Verbindung zur Datenbankdatei öffnen
    private void OpenConnection()
    {
        _pathOfDatabase = Settings.GetAppSetting("DatabasePath") + "\\dalvano.db";

        _connection = new SQLiteConnection("Data Source=" + _pathOfDatabase);
        _connection.Open();
        _connectionCount++;
    }

    public void VersionCheck()
    {
        DataTable dt;
        /* check if table "version" is existing */
        dt = GetDataTable("select exists(select * from sqlite_master where type = \"table\" and name = \"version\")");
        // A new version table is filled with dbVersion, but execution still falls through to the
        // rebuild below, because only a matching stored version returns early. So a database
        // without a version table is always rebuilt.
        if (dt.Rows[0][0].ToString() == "0") /* Ergebnis: 0 = version table doesn't exist, 1 = version table exists */
        {
            Log.LogEvent("SQLiteDatabase", Log.Level.Debug2, "version table doesn't exist => creating db version table");
            /* create table for db versioning */
            ExecuteNonQuery("create table version " +
            "(version TEXT)");

            Dictionary<string, string> versionData = new Dictionary<string, string>();

            versionData["version"] = dbVersion;
            Insert("version", versionData);
        }
        else
        {
            Log.LogEvent("SQLiteDatabase", Log.Level.Debug2, "version table exists => checking db version");

            /* read db version */
            dt = GetDataTable("select version from version");
            if (dbVersion == dt.Rows[0][0].ToString())
            {
                Log.LogEvent("SQLiteDatabase", Log.Level.Debug2, "db version is valid, version=" + dt.Rows[0][0].ToString());
                return; /* everything OK => return here */
            }
        }

        Log.LogEvent("SQLiteDatabase", Log.Level.Debug2, "db version is invalid, expected version=" + dbVersion);


        /* if we reach this point, we have to initiate a db creation */
        ClearDB();


        // ClearDB has dropped every table, data included. The tables below are rebuilt empty apart
        // from the default users.
        Log.LogEvent("SQLiteDatabase", Log.Level.Debug2, "database is empty => create tables");

        /* create tables */
        _command = _connection.CreateCommand();
        // meta_id is INTEGER PRIMARY KEY AUTOINCREMENT, so ids start at 1 and are never reused,
        // which lets DboMeta treat 0 as not stored.
        ExecuteNonQuery( "create table meta " + 
            "(meta_id INTEGER PRIMARY KEY AUTOINCREMENT, "
            + "metaSrc TEXT, " + 
            "metaSrc_id TEXT, " +
            "metaSrc_id2 TEXT, " +
            "metaUpdateTime DATETIME, " + 
            "name TEXT, " + 
            "nameSub TEXT, " +
            "seriesSeasonNo INT, "+ 
            "seriesEpisodeNo INT, "+ 
            "description TEXT, " +
            "actors TEXT, " +
            "directors TEXT, " +
            "writers TEXT, " +
            "genres TEXT, "+ 
            "coverPath TEXT, " +
            "coverUpdateTime DATETIME, " +
            "published DATETIME, "+ 
            "fsk INT, "+
            "durationPreset INT, "+ 
            "videos TEXT)" );

        // define metaSrc and metaSrc_id as unique key -> new entry (for the same source) will not be duplicated
        ExecuteNonQuery("CREATE UNIQUE INDEX meta_metaSrc_metaSrc_id ON meta (metaSrc, metaSrc_id)");


        /* create tables */
        _command = _connection.CreateCommand();
        // timeLimit is a TEXT column, which is why DboUser converts it with Convert.ToInt32
        // instead of casting it.
        ExecuteNonQuery( "create table user " + 
            "(user_id INTEGER PRIMARY KEY AUTOINCREMENT, " +
            "userName TEXT, " +
            "password TEXT, " +
            "fskLimit INT, " +
            "searchLimit TEXT, " +
            "timeLimit TEXT, "+ 
            "timeRangeStart DATETIME, "+ 
            "timeRangeEnd DATETIME, "+ 
            "ignoreSeachNames INT, "+ 
            "searchNames TEXT, " +
            "ignoreDeviceNames INT, "+ 
            "deviceNames TEXT, " +
            "webConfig TEXT)" );

        _command = _connection.CreateCommand();
        // userMeta has no foreign keys, so DboMeta.Delete and DboUser.Delete remove its rows
        // explicitly.
        ExecuteNonQuery( "create table userMeta " + 
            "(user_id INT, " +
            "meta_id INT, "+
            "comment TEXT, " +
            "ratingCustom INT, "+
            "watchedPosition INT, " +
            "lastWatched DATETIME, " +
            "flags INT, " +
            "flagComments TEXT)" );

        // define user_id and meta_id as unique key -> new entry will not be duplicated
        ExecuteNonQuery("CREATE UNIQUE INDEX userMeta_user_id_meta_id ON userMeta (user_id, meta_id)");

        /* add default users */
        Dictionary<string, string> data = new Dictionary<string, string>();

        // Both default users get the same settings. Only the Admin password differs: it comes from
        // the AdminPassword entry of the application configuration.
        data[ "userName" ] = "Guest";
        data[ "password" ] = "guest";
        data[ "fskLimit" ] = "18";
        data[ "searchLimit" ] = "";
        data[ "timeLimit" ] = "1440";
        data[ "timeRangeStart" ] = "14:32:55";
        data[ "timeRangeEnd" ] = "21:55:55";
        data[ "ignoreSeachNames" ] = "0";
        data[ "searchNames" ] = ".13.";
        data[ "ignoreDeviceNames" ] = "0";
        data[ "deviceNames" ] = ".127.0.0.1.";
        
        data[ "webConfig" ] = "HomePageMode=new&ImageColumns=5&ImageRows=3&MetaTreeVisible=yes&MetaCustomRatingVisible=yes";

        Insert("user", data);

        data.Clear();
        data[ "userName" ] = "Admin";
        data[ "password" ] = ConfigurationManager.AppSettings["AdminPassword"];
        data[ "fskLimit" ] = "18";
        data[ "searchLimit" ] = "";
        data[ "timeLimit" ] = "1440";
        data[ "timeRangeStart" ] = "14:32:55";
        data[ "timeRangeEnd" ] = "21:55:55";
        data[ "ignoreSeachNames" ] = "0";
        data[ "searchNames" ] = ".13.";
        data[ "ignoreDeviceNames" ] = "0";
        data[ "deviceNames" ] = ".127.0.0.1.";
        data[ "webConfig" ] = "HomePageMode=new&ImageColumns=5&ImageRows=3&MetaTreeVisible=yes&MetaCustomRatingVisible=yes";
        // SQLite table names are case-insensitive, so User addresses the user table.
        Insert("User", data );

        /* store the current db version */
        ExecuteNonQuery("create table version (version TEXT)");
        // The version row is written last, so a rebuild interrupted before this point leaves no
        // version table and runs again at the next start.
        data.Clear();
        data["version"] = dbVersion;
        Insert("version", data);
    }

    public DataTable GetDataTable(string sql)
    {
        // Forwards to the parameterised overload with no parameters, so its errors also show in a
        // message box.
        return GetDataTable(sql, (Dictionary<string, string>)null);
    }

    // Abfrage mit Parametern (@name)
    internal DataTable GetDataTable(string sql, Dictionary<string, string> parameters)
    {
        // Returns the filled table, or null after an SQLiteException has been shown. Other
        // exception types propagate to the caller.
        try
        {
            Log.LogEvent("SQLiteDatabase", Log.Level.Debug, sql);
            DataTable dt = new DataTable();

            lock (_locker)
            {
                _command = _connection.CreateCommand();
                _command.CommandText = sql;
                AddParameters(_command, parameters);

                SQLiteDataAdapter adapter = new SQLiteDataAdapter(_command);
                adapter.Fill(dt);
                adapter.Dispose();

                _command.Dispose();
            }

            return dt;
        }
        catch (SQLiteException e)
        {
            MessageBox.Show(e.ToString());
        }

        return null;
    }

    public DataTable GetDataTable( string sql, int cnt )
    {
        // Runs sql without parameters. Unlike the other overload, it logs an SQLiteException
        // instead of showing it, then returns null.
        try
        {
            Log.LogEvent("SQLiteDatabase", Log.Level.Debug, sql);
            DataTable dt = new DataTable();
            lock (_locker)
            {
                _command = _connection.CreateCommand();
                _command.CommandText = sql;                
                SQLiteDataAdapter adapter = new SQLiteDataAdapter(_command);
                adapter.Fill(dt); 
                adapter.Dispose();

                _command.Dispose();
            }

            return dt;
        }
        catch(SQLiteException e)
        {
            Log.LogEvent("SQLiteDatabase", Log.Level.Error, "exception: " + e);
        }

        return null;
    }

    public int ExecuteNonQuery(string sql)
    {
        return ExecuteNonQuery(sql, null);
    }

    // Befehl mit Parametern (@name)
    internal int ExecuteNonQuery(string sql, Dictionary<string, string> parameters)
    {
        // Returns the affected row count, or -1 after an SQLiteException. Update, Insert, Delete
        // and ClearTable treat a negative result as failure.
        try
        {
            Log.LogEvent("SQLiteDatabase", Log.Level.Debug, sql);
            lock (_locker)
            {
                _command = _connection.CreateCommand();
                _command.CommandText = sql;
                AddParameters(_command, parameters);
                int res = _command.ExecuteNonQuery();
                _command.Dispose();

                return res;
            }
        }
        catch(SQLiteException)
        {
        }

        return -1;
    }

    private static void AddParameters(SQLiteCommand command, Dictionary<string, string> parameters)
    {
        if (parameters == null)
            return;

        // Each key k becomes parameter @k holding the string value, so numbers and dates are bound
        // as text too. SQLite column affinity then stores numeric text in INT columns as integers.
        foreach (KeyValuePair<string, string> parameter in parameters)
            command.Parameters.AddWithValue("@" + parameter.Key, parameter.Value);
    }

    public string ExecuteScalar(string sql)
    {
        // Returns the first column of the first row as text. The result is null when there is no
        // row or after an SQLiteException, and callers' Convert.ToInt32 maps null to 0.
        try
        {
            Log.LogEvent("SQLiteDatabase", Log.Level.Debug, sql);
            lock (_locker)
            {
                _command = _connection.CreateCommand();
                _command.CommandText = sql;

                string res = _command.ExecuteScalar()?.ToString();
                _command.Dispose();

                return res;
            }
        }
        catch (SQLiteException e)
        {
            Log.LogEvent("SQLiteDatabase", Log.Level.Error, "exception: " + e);
        }

        return null;
    }

    // Datensätze ändern
    public bool Update(String tableName, Dictionary<String, String> data, String where)
    {
        String vals = "";
        Boolean returnCode = true;
        // Builds a col = @col entry for each key and binds the same dictionary, so where can use
        // those keys as parameters, as DboMeta does with @metaSrc. For example, keys a and b give
        // update t set a = @a,b = @b where .... An empty dictionary leaves the set list empty, the
        // statement fails and the method returns false.
        if (data.Count >= 1)
        {
            foreach (KeyValuePair<String, String> val in data)
            {
                vals += val.Key + " = @" + val.Key + ",";
            }
            vals = vals.Substring(0, vals.Length - 1);
        }

        try
        {
            if (ExecuteNonQuery("update " + tableName + " set " + vals + " where " + where + ";", data) < 0)
                returnCode = false;
        }
        catch (Exception)
        {
            returnCode = false;
        }

        return returnCode;
    }

    // Datensätze löschen
    public bool Delete(String tableName, String where)
    {
        Boolean returnCode = true;
        try
        {
            // where is inserted as plain SQL text. The catch only sees exceptions other than
            // SQLiteException, which ExecuteNonQuery already absorbs.
            if (ExecuteNonQuery("delete from " + tableName + " where " + where + ";") < 0)
                returnCode = false;
        }
        catch (Exception fail)
        {
            MessageBox.Show(fail.Message);
            returnCode = false;
        }

        return returnCode;
    }

    // Datensätze hinzufügen
    public bool Insert(string tableName, Dictionary<string, string> data)
    {
        // Builds insert into t(a,b) values (@a,@b) from the keys and binds the values. It returns
        // false when data is empty or when the insert fails, for example when a unique index
        // rejects the row.
        string columns = "";
        string values = "";
        Boolean returnCode = true;

        if (data.Count == 0)
            return false;

        foreach (KeyValuePair<String, String> val in data)
        {
            columns += val.Key + ",";
            values += "@" + val.Key + ",";
        }

        columns = columns.Substring(0, columns.Length - 1);
        values = values.Substring(0, values.Length - 1);

        if (columns.Length == 0 || values.Length == 0)
        {
            return false;
        }

        try
        {
            if (ExecuteNonQuery("insert into " + tableName + "(" + columns + ") values (" + values + ");", data) < 0)
                returnCode = false;
        }
        catch (Exception)
        {
            returnCode = false;
        }

        return returnCode;
    }

    public bool ClearDB()
    {
        try
        {
            // Any exception while disposing the shared command is ignored.
            _command.Dispose();
        }
        catch 
        { }

        DataTable tables;

        try
        {
            // Each table listed in sqlite_master is dropped one by one. A failed drop is not
            // reported, and the method returns true once the loop ends.
            tables = GetDataTable("select NAME from SQLITE_MASTER where type='table' order by NAME;");

            if (tables == null)
                return false;

            for (int i = 0; i < tables.Rows.Count; i++)
            {
                ExecuteNonQuery("drop table " + tables.Rows[i]["NAME"]);
            }

            return true;
        }
        catch (Exception )
        {
            return false;
        }
    }

    public bool ClearTable( string table )
    {
        try
        {
            // Drops the table rather than deleting its rows, so the table must be recreated before
            // reuse.
            int res = ExecuteNonQuery( "drop table " + table );
            if (res < 0)
                return false;
        }
        catch ( Exception )
        {
            return false;
        }
        return true;
    }

    public bool CleanupDB()
    {
        try
        {
            // VACUUM rebuilds and compacts the file. The method returns true in every case, even
            // when the command failed.
            ExecuteNonQuery( "vacuum" );
        }
        catch ( Exception )
        {
        }
        return true;
    }
}
