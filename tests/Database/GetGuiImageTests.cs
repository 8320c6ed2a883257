/*
 * Works in a fresh temporary folder: a real 4×6 PNG loads with its height, while a text file with
 * an image extension and a path that does not exist both give null instead of an exception. The
 * class touches no database, so it is outside the "Database" collection.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Database;
using Xunit;

namespace Tests.Database
{
  public class GetGuiImageTests
  {
    [Fact]
    public void ImageFileLoadsAndTextOrMissingFilesGiveNull()
    {
      string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
      Directory.CreateDirectory(folder);
      string png = Path.Combine(folder, "cover.png");
      string txt = Path.Combine(folder, "fake.jpg");
      using (Bitmap bitmap = new Bitmap(4, 6))
      {
        bitmap.Save(png, ImageFormat.Png);
      }
      File.WriteAllText(txt, "<html>not found</html>");

      using (Image image = GetGuiImage.LoadImageFromFile(png))
      {
        Assert.Equal(6, image.Height);
      }
      Assert.Null(GetGuiImage.LoadImageFromFile(txt));
      Assert.Null(GetGuiImage.LoadImageFromFile(Path.Combine(folder, "missing.jpg")));
      Directory.Delete(folder, true);
    }
  }
}
