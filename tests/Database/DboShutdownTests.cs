/*
 * Checks the weekly shutdown schedule, which holds one string of hours for each day, in a field
 * named after the lower-case day name. SetDay sets that field by reflection: DayOfWeek.Friday, for
 * example, sets the field friday.
 */
using System;
using System.Globalization;
using System.Threading;
using Database;
using Xunit;

namespace Tests.Database
{
  [Collection("Database")]
  public class DboShutdownTests
  {
    private static void SetDay(DboShutdown shutdown, DayOfWeek day, string hours)
    {
      typeof(DboShutdown).GetField(day.ToString().ToLower()).SetValue(shutdown, hours);
    }

    [Fact]
    public void NextSlotIsFoundInTheSavedScheduleWhateverTheCulture()
    {
      CultureInfo culture = Thread.CurrentThread.CurrentCulture;
      // Under de-DE the decimal separator is a comma, so this shows that "22.5" is read
      // independently of the current culture; finally restores the original culture.
      Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
      try
      {
        // A day two days ahead keeps the only slot in the future at any time of day; 22.5 then
        // means 22:30 on that day.
        DateTime day = DateTime.Now.Date.AddDays(2);
        DboShutdown shutdown = new DboShutdown();
        foreach (DayOfWeek other in Enum.GetValues(typeof(DayOfWeek)))
        {
          SetDay(shutdown, other, null);
        }
        SetDay(shutdown, day.DayOfWeek, "22.5");

        Assert.True(shutdown.Save());

        Assert.Equal(day.AddHours(22.5), new DboShutdown().GetUpcommingDatetime());
      }
      finally
      {
        Thread.CurrentThread.CurrentCulture = culture;
      }
    }

    [Theory]
    [InlineData("0;12.25;23.75", true)]
    [InlineData("", true)]
    [InlineData("24", false)]
    [InlineData("22;", false)]
    public void ScheduleIsSavedOnlyWithHoursOfTheDay(string hours, bool saved)
    {
      DboShutdown shutdown = new DboShutdown();
      shutdown.friday = hours;

      Assert.Equal(saved, shutdown.Save());
    }
  }
}
