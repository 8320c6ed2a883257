using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Text.RegularExpressions;

namespace Database
{
  /// <summary>
  /// Static access to the program's one database, over the connection of
  /// SQLiteDatabase.SqlInstance(). The values are bound in order to the query's @name placeholders
  /// (each name once, in order of first use), then to its ? placeholders. Enums are bound as their
  /// number. Integer columns named "..._id" come back as int, other integers as long.
  /// </summary>
  public static class DbConnection
  {
    public static DataTable GetDataTable(ref string query, params object[] args)
    {
      DataTable table = new DataTable();
      lock (SQLiteDatabase._locker)
      {
        using (SQLiteCommand command = CreateCommand(query, args))
        using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(command))
        {
          adapter.Fill(table);
        }
      }
      DataTable result = table.Clone();
      foreach (DataColumn column in result.Columns)
      {
        if (column.DataType == typeof(long) && column.ColumnName.EndsWith("_id"))
        {
          column.DataType = typeof(int);
        }
      }
      foreach (DataRow row in table.Rows)
      {
        result.Rows.Add(row.ItemArray);
      }
      return result;
    }

    /// <summary>
    /// False when the statement fails; the error is logged.
    /// </summary>
    public static bool ExecuteNonQuery(ref string query, params object[] args)
    {
      try
      {
        lock (SQLiteDatabase._locker)
        {
          using (SQLiteCommand command = CreateCommand(query, args))
          {
            command.ExecuteNonQuery();
          }
        }
        return true;
      }
      catch (SQLiteException e)
      {
        Log.LogEvent("DbConnection", Log.Level.Error, query + ": " + e.Message);
        return false;
      }
    }

    public static object GetValue(ref string query, params object[] args)
    {
      return GetValue(query, args);
    }

    /// <summary>
    /// First column of the first row; null when there is no row or the value is NULL.
    /// </summary>
    public static object GetValue(string query, params object[] args)
    {
      DataTable table = GetDataTable(ref query, args);
      if (table.Rows.Count == 0 || table.Rows[0][0] is DBNull)
      {
        return null;
      }
      return table.Rows[0][0];
    }

    /// <summary>
    /// Values of the first row; with no row, one null per column.
    /// </summary>
    public static object[] GetDataRow(ref string query, params object[] args)
    {
      DataTable table = GetDataTable(ref query, args);
      if (table.Rows.Count == 0)
      {
        return new object[table.Columns.Count];
      }
      return table.Rows[0].ItemArray;
    }

    private static SQLiteCommand CreateCommand(string query, object[] args)
    {
      SQLiteCommand command = SQLiteDatabase.SqlInstance().Connection.CreateCommand();
      command.CommandText = query;
      var names = new List<string>();
      foreach (Match match in Regex.Matches(query, @"@\w+"))
      {
        if (!names.Contains(match.Value))
        {
          names.Add(match.Value);
        }
      }
      for (int i = 0; i < args.Length; i++)
      {
        object value = args[i] is Enum ? Convert.ToInt32(args[i]) : args[i];
        command.Parameters.AddWithValue(i < names.Count ? names[i] : null, value ?? DBNull.Value);
      }
      return command;
    }
  }
}
