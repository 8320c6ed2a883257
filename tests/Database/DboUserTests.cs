/*
 * A load by name gives the stored user. A load by id and password gives that user only when the
 * password matches, and user_id 0 otherwise.
 */
using Database;
using Xunit;

namespace Tests.Database
{
  [Collection("Database")]
  public class DboUserTests
  {
    [Fact]
    public void LogInTakesTheRightPasswordOnly()
    {
      DboUser admin = new DboUser("Admin");

      Assert.NotEqual(0, admin.user_id);
      // the password of the setting AdminPassword (tests/App.config)
      Assert.Equal("admin2", admin.password);
      Assert.Equal(admin.user_id, new DboUser(admin.user_id, "admin2").user_id);
      Assert.Equal(0, new DboUser(admin.user_id, "wrong").user_id);
    }

    [Fact]
    public void NewUserIsSavedChangedAndDeleted()
    {
      DboUser user = new DboUser();
      user.userName = "NewUser";
      user.password = "secret";
      user.fskLimit = 12;
      user.timeLimit = 90;
      user.ignoreDeviceNames = true;

      // Save of a new user returns 0 but still sets user_id, as the login with that id below
      // shows.
      Assert.Equal(0, user.Save());
      DboUser loaded = new DboUser(user.user_id, "secret");
      Assert.Equal("NewUser", loaded.userName);
      Assert.Equal(12, loaded.fskLimit);
      Assert.Equal(90, loaded.timeLimit);
      Assert.True(loaded.ignoreDeviceNames);

      loaded.fskLimit = 16;
      loaded.Save();
      Assert.Equal(16, new DboUser("NewUser").fskLimit);

      Assert.True(loaded.Delete());
      // After Delete, a load by the same name gives user_id 0.
      Assert.Equal(0, new DboUser("NewUser").user_id);
    }
  }
}
