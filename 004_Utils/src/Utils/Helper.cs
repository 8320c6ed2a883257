/*
 * Small shared helpers: help page addresses built from a page name or id, readable file sizes,
 * writing a text file, and a memory release routine limited through Global.lastMemoryCleanup.
 */
namespace Utils
{
  using System;
  using System.Collections.Generic;

  public static class Helper
  {
    public static string GetHelpLink(string pageName)
    {
      if (pageName == null)
        return null;

      return "http://www.help-portal.example/Teltario5/_Responsive-Layout-/" + pageName + ".htm";
    }

    public static string GetDirectlink(int pageId)
    {
      // Only id 1 has a link; any other id, including zero and negatives, gives null.
      if (pageId < 1)
        return null;

      switch (pageId)
      {
        case 1:
          return "http://www.help-portal.example/_links/aktuelles_";

        default:
          break;
      }

      return null;
    }

    public static string GetFormattedFilesize(long bytes)
    {
      // Counters
      int i = 0;
      double dblBytes = bytes;

      // Measureunits
      string[] sizes = { "B", "KB", "MB", "GB", "TB" };

      // Evaluate
      while (dblBytes > 1024 && i < sizes.Length - 1)
      {
        dblBytes /= 1024;
        i++;
      }

      // Return string
      return String.Format("{0:0.00} {1}", dblBytes, sizes[i]);
    }

    /// <summary>
    /// Writes text to path in the given encoding, replacing the file.
    /// </summary>
    public static void WriteTextFile(string path, System.Text.Encoding encoding, string text)
    {
      System.IO.File.WriteAllText(path, text, encoding);
    }

    public static void CheckAndReleaseMemory()
    {
      // exclude many point of memory cleaning
      var diff = DateTime.Now - Global.lastMemoryCleanup;
      // Returns if the last run was under a minute ago. Otherwise it allocates 20 MiB blocks until
      // allocation fails, drops them, and forces a full collection.
      if (diff.TotalMinutes < 1)
        return;

      var src = new List<byte>();
      while (true)
      {
        try
        {
          src.AddRange(new byte[20971520]);
        }
        catch
        {
          break;
        }
      }
      src.Clear();
      Global.lastMemoryCleanup = DateTime.Now;

      GC.Collect(GC.MaxGeneration);
    }
  }
}
