/*
 * Stores a weekly shutdown schedule as the single row of the shutdown table. Each weekday field
 * holds semicolon-separated hours of the day, such as "22.5;23" for 22:30 and 23:00.
 * GetUpcommingDatetime walks from today through the next six days to the first listed time that is
 * still ahead. TryShutdownNow opens the TryShutdown window once that time is within ten seconds.
 * The static popupDatetime and tryShutdown are shared by all calls, which keeps the window from
 * reopening for the same time.
 */
using System;
using System.Data;
using System.Security.Cryptography;
using System.Windows;
using Utils;

namespace Database
{
  public class DboShutdown
  {
    static DateTime popupDatetime = new DateTime();
    static bool tryShutdown = false;

    public string monday;
    public string tuesday;
    public string wednesday;
    public string thursday;
    public string friday;
    public string saturday;
    public string sunday;

    static public bool TryShutdownIsActive
    {
      get
      {
        return tryShutdown;
      }
      set
      {
        // Any assignment, true or false, records the current time. TryShutdownNow compares that
        // time with the next shutdown.
        popupDatetime = DateTime.Now;
        tryShutdown = value;
      }
    }

    static public void TryShutdownNow()
    {
      DboShutdown shutdown = new DboShutdown();
      DateTime upcommingDt = shutdown.GetUpcommingDatetime();
      // new DateTime(0) equals DateTime.MinValue, so "no schedule" is excluded first. For example,
      // with a shutdown at 23:00, the first call after 22:59:50 opens the window and stamps
      // popupDatetime. Later calls see that stamp after 22:58:00 and do nothing.
      if (upcommingDt != DateTime.MinValue && DateTime.Now >= upcommingDt.AddSeconds(-10) && popupDatetime <= upcommingDt.AddSeconds(-120))
      {
        TryShutdownIsActive = true;
        TryShutdown shutdownWindow = new TryShutdown();
        shutdownWindow.Show();
      }
    }

    public DateTime GetUpcommingDatetime()
    {
      string query = "SELECT * FROM shutdown;";
      DataTable dt = DbConnection.GetDataTable(ref query);
      if (dt.Rows.Count <= 0)
      { return new DateTime(0); }

      // Starts at midnight today. Adding hours to it gives times of day.
      DateTime upcommingDt = DateTime.Now.Date;
      for (int i = 0; i <= 6; i++)
      {
        // The column name comes from the English DayOfWeek name in lower case, for example
        // "monday", so the column names must match it.
        string timeStr = (string) dt.Rows[0][upcommingDt.DayOfWeek.ToString().ToLower()];
        if (timeStr != "")
        {
          string[] parts = timeStr.Split(new char[] { ';' });
          foreach (string part in parts)
          {
            try
            {
              // Parts are tried in listed order, and the first one still in the future wins. For
              // example, "23;22" read at 21:00 returns 23:00.
              DateTime shutdownTime = upcommingDt.AddHours(double.Parse(part, System.Globalization.CultureInfo.InvariantCulture));
              if (shutdownTime > DateTime.Now)
              {
                return shutdownTime;
              }
            }
            catch(Exception ex)
            {
              // An unparseable part is logged and skipped, and the search continues.
              Console.WriteLine(ex.Message);
              Console.WriteLine(ex.StackTrace);
            }
          }
        }
        upcommingDt = upcommingDt.AddDays(1);
      }
      // No time in today or the next six days gives the same zero value as an empty table.
      return new DateTime(0);
    }

    public DboShutdown()
    {
      Load();
    }

    private void Load()
    {
      string query = "SELECT * FROM shutdown;";
      DataTable dt = DbConnection.GetDataTable(ref query);
      if (dt.Rows.Count <= 0)
      { return; }

      DataRow row = dt.Rows[0];
      monday = (string)row["monday"];
      tuesday = (string)row["tuesday"];
      wednesday = (string)row["wednesday"];
      thursday = (string)row["thursday"];
      friday = (string)row["friday"];
      saturday = (string)row["saturday"];
      sunday = (string)row["sunday"];
    }

    public bool Save()
    {
      if (!IsValid())
      { return false; }

      // Deleting first and then inserting keeps the table at exactly one row, which Load and
      // GetUpcommingDatetime both read as Rows[0].
      string query = "DELETE FROM shutdown;";
      DbConnection.ExecuteNonQuery(ref query);
      query = "INSERT INTO shutdown (  monday,  tuesday,  wednesday,  thursday,  friday,  saturday,  sunday ) VALUES (  @monday,  @tuesday,  @wednesday,  @thursday,  @friday,  @saturday,  @sunday);";
      DbConnection.ExecuteNonQuery(ref query, monday ?? "", tuesday ?? "", wednesday ?? "", thursday ?? "",
        friday ?? "", saturday ?? "", sunday ?? "");
      return true;
    }

    private bool IsValid()
    {
      // Empty or null days are allowed. Every part of any other day must parse as an
      // invariant-culture number from 0 up to but not including 24, so "8;" fails on its empty
      // part.
      string[] days = new string[] { monday, tuesday, wednesday, thursday, friday, saturday, sunday };
      foreach (string day in days)
      {
        if (day == null || day == "")
        { continue; }

        string[] parts = day.Split(new char[] { ';' });
        foreach (string part in parts)
        {
          double hours;
          if (!double.TryParse(part, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out hours) || hours < 0 || hours >= 24)
          {
            return false;
          }
        }
      }
      return true;
    }
  }
}
