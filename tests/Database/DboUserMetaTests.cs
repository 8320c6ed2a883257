/*
 * Saves a DboUserMeta keyed by user_id and meta_id and checks that Equals compares the values of a
 * loaded copy and is false for an empty object or another type. A second Save must update the one
 * row rather than add another.
 */
using System;
using Database;
using Xunit;

namespace Tests.Database
{
  [Collection("Database")]
  public class DboUserMetaTests
  {
    [Fact]
    public void UserMetaIsSavedLoadedAndUpdated()
    {
      DboUserMeta userMeta = new DboUserMeta();
      userMeta.user_id = 7;
      userMeta.meta_id = 70;
      userMeta.comment = "good";
      userMeta.ratingCustom = 80;
      userMeta.watchedPosition = 1200;
      userMeta.lastWatched = new DateTime(2024, 1, 31, 14, 25, 30);
      userMeta.flagComments = "";

      Assert.True(userMeta.Save());
      DboUserMeta loaded = new DboUserMeta(7, 70);
      Assert.True(userMeta.Equals(loaded));
      Assert.False(new DboUserMeta().Equals(loaded));
      Assert.False(loaded.Equals("good"));

      loaded.ratingCustom = 20;
      Assert.True(loaded.Save());
      Assert.Equal(20, new DboUserMeta(7, 70).ratingCustom);
      // The count comes back as the text "1", confirming that there is still a single row for the
      // user.
      Assert.Equal("1", SQLiteDatabase.SqlInstance().ExecuteScalar("select count(*) from userMeta where user_id = 7"));
    }
  }
}
