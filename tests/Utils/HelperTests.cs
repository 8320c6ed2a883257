/*
 * Checks Helper's file size text and its help links built from a page name or a page id, where a
 * null name and the ids 0 and 2 give null.
 */
using System.Globalization;
using System.Threading;
using Utils;
using Xunit;

namespace Tests.Utils
{
  public class HelperTests
  {
    /// <summary>
    /// 1024 bytes stay in B, so the unit switches only above 1024; 3 &lt;&lt; 50 bytes (3 PB) still
    /// shows in TB.
    /// </summary>
    [Theory]
    [InlineData(1024L, "1024.00 B")]
    [InlineData(1536L, "1.50 KB")]
    [InlineData(3L << 50, "3072.00 TB")]
    public void GetFormattedFilesize(long bytes, string expected)
    {
      var culture = Thread.CurrentThread.CurrentCulture;
      Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
      try
      {
        Assert.Equal(expected, Helper.GetFormattedFilesize(bytes));
      }
      finally
      {
        Thread.CurrentThread.CurrentCulture = culture;
      }
    }

    [Fact]
    public void GetHelpLink()
    {
      Assert.Equal("http://www.help-portal.example/Teltario5/_Responsive-Layout-/Settings.htm", Helper.GetHelpLink("Settings"));
      Assert.Null(Helper.GetHelpLink(null));
    }

    [Theory]
    [InlineData(1, "http://www.help-portal.example/_links/aktuelles_")]
    [InlineData(0, null)]
    [InlineData(2, null)]
    public void GetDirectlink(int pageId, string expected)
    {
      Assert.Equal(expected, Helper.GetDirectlink(pageId));
    }
  }
}
