using System;
using System.Configuration;
using System.Data.SQLite;
using System.IO;

namespace LanguageSpecific
{
  public class Resources
  {
    /// <summary>
    /// Builds a database file from the script "name.sql" beside the program and returns its bytes.
    /// "database" is the template that SQLiteDatabase writes when no database exists; its @AdminPassword is
    /// the setting AdminPassword.
    /// </summary>
    public byte[] GetLanguageBlob(string name)
    {
      string script = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name + ".sql"));
      string file = Path.GetTempFileName();
      try
      {
        using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + file))
        {
          connection.Open();
          using (SQLiteCommand command = connection.CreateCommand())
          {
            command.CommandText = script;
            command.Parameters.AddWithValue("@AdminPassword", ConfigurationManager.AppSettings["AdminPassword"]);
            command.ExecuteNonQuery();
          }
        }
        return File.ReadAllBytes(file);
      }
      finally
      {
        File.Delete(file);
      }
    }
  }
}
