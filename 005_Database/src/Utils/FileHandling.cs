using System.IO;

namespace Utils
{
  public static class FileHandling
  {
    /// <summary>
    /// True when the first 512 bytes hold only printable characters, tabs and line breaks, as in a
    /// text file given an image's name. Missing and empty files give false.
    /// </summary>
    public static bool FileIsPresumablyContainingTxt(string path)
    {
      if (!File.Exists(path))
      {
        return false;
      }
      byte[] buffer = new byte[512];
      int count;
      using (FileStream stream = File.OpenRead(path))
      {
        count = stream.Read(buffer, 0, buffer.Length);
      }
      for (int i = 0; i < count; i++)
      {
        if (buffer[i] < 0x20 && buffer[i] != '\t' && buffer[i] != '\r' && buffer[i] != '\n')
        {
          return false;
        }
      }
      return count > 0;
    }
  }
}
