/*
 * Saves a DboDrive keyed by hashHdd, loads it back, and checks that Delete also removes the files
 * rows that carry the same hashHdd.
 */
using Database;
using Xunit;

namespace Tests.Database
{
  [Collection("Database")]
  public class DboDriveTests
  {
    [Fact]
    public void DriveIsSavedLoadedAndDeletedWithItsFiles()
    {
      DboDrive drive = new DboDrive();
      drive.hashHdd = "123456";
      drive.physicalSignature = "SIG";
      drive.physicalSerial = "PS1";
      drive.logicalVolSerial = "D:\\";
      drive.volumeName = "Data";
      drive.size = "1000204886016";
      drive.model = "Disk";
      drive.serial = "S1";
      drive.isNetDrive = true;
      string query = "INSERT INTO files (hashHdd, hashFile) VALUES (@hashHdd, @hashFile);";
      // A files row for hashHdd 123456 and hashFile 99 is inserted directly, so the drive already
      // owns a file before it is saved.
      DbConnection.ExecuteNonQuery(ref query, 123456L, 99L);

      Assert.True(drive.Save());
      DboDrive loaded = new DboDrive("123456");
      Assert.Equal("Data", loaded.volumeName);
      Assert.Equal("1000204886016", loaded.size);
      Assert.True(loaded.isNetDrive);
      Assert.True(DbHelper.FileExists(123456, 99));
      Assert.False(DbHelper.FileExists(123456, 98));

      Assert.True(loaded.Delete());
      // Loading a drive that no longer exists gives a null volumeName rather than an exception.
      Assert.Null(new DboDrive("123456").volumeName);
      Assert.False(DbHelper.FileExists(123456, 99));
    }
  }
}
