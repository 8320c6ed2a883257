using System.Collections.Generic;

namespace Utils
{
  public static class DriveHandling
  {
    /// <summary>
    /// Roots ("E:\") of the mounted drives whose volume name followed by serial equals the
    /// signature.
    /// </summary>
    public static List<string> GetDriveLetterFromSignature(string volumeNamePlusSerial)
    {
      var letters = new List<string>();
      foreach (DriveInfoObj drive in DriveInfo.GetAllDrivesInfo(false))
      {
        if (drive.tmpLetter != null && drive.volumeName + drive.serial == volumeNamePlusSerial)
        {
          letters.Add(drive.tmpLetter + "\\");
        }
      }
      return letters;
    }
  }
}
