using System;
using System.Globalization;

namespace Utils
{
  public static class DateExt
  {
    /// <summary>
    /// The provider hands DATETIME columns over as DateTime already; text is read in the US culture,
    /// and NULL gives DateTime.MinValue.
    /// </summary>
    public static DateTime ParseUSDateTime(object value)
    {
      if (value is DateTime)
      {
        return (DateTime)value;
      }
      if (value == null || value is DBNull || value.ToString() == "")
      {
        return DateTime.MinValue;
      }
      return DateTime.Parse(value.ToString(), new CultureInfo("en-US"));
    }

    /// <summary>
    /// Culture-independent form, e.g. "20240131T142530": SQLite DATETIME columns read it back, and it
    /// is a valid folder name (SQLiteDatabase.CreateBackup).
    /// </summary>
    public static string USFormatDateTime(this DateTime value)
    {
      return value.ToString("yyyyMMdd'T'HHmmss", CultureInfo.InvariantCulture);
    }

    public static bool BinaryEquals(this DateTime value, DateTime other)
    {
      return value.ToBinary() == other.ToBinary();
    }
  }
}
