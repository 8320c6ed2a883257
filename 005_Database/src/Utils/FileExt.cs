using System.IO;

namespace Utils
{
  public static class FileExt
  {
    /// <summary>
    /// True when the file exists but cannot be opened for exclusive reading, e.g. while another
    /// process still writes it.
    /// </summary>
    public static bool IsBlockedByOtherProcess(string path)
    {
      if (!File.Exists(path))
      {
        return false;
      }
      try
      {
        using (File.Open(path, FileMode.Open, FileAccess.Read, FileShare.None))
        {
        }
        return false;
      }
      catch (IOException)
      {
        return true;
      }
    }
  }
}
