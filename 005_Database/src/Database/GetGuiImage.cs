/*
 * Produces thumbnails for the GUI. GuiImage reads an image file through LoadImageFromFile, scales
 * it to 250 pixels high and at most 400 wide, and converts the GDI+ result into a frozen WPF
 * bitmap. When the file cannot be read, it falls back to a packaged default picture chosen by the
 * imagePath marker of a person related to meta_id.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Interop;
using System.Windows.Media.Imaging;
using System.Drawing;
using System.Windows.Media.Animation;
using System.Windows;
using System.Drawing.Imaging;

namespace Database
{
  public static class GetGuiImage
  {
    public static BitmapSource ConvertGdiBitmapToWpfBitmap(Bitmap source)
    {
      using (MemoryStream stream = new MemoryStream())
      {
        // Re-encodes the image as PNG and decodes it with OnLoad, so the pixels are read before
        // the stream is disposed. Freeze then lets the bitmap be used from other threads.
        source.Save(stream, ImageFormat.Png);
        stream.Position = 0;
        BitmapImage bitmapImage = new BitmapImage();
        bitmapImage.BeginInit();
        bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
        bitmapImage.StreamSource = stream;
        bitmapImage.EndInit();
        bitmapImage.Freeze();
        return bitmapImage;
      }
    }

    public static Image LoadImageFromFile(string source)
    {
      // Files that this helper flags are rejected before any bytes are read.
      if (Utils.FileHandling.FileIsPresumablyContainingTxt(source))
      {
        return null;
      }
      byte[] bytes;
      try
      {
        // The whole file is copied into memory, so the file itself is closed when this block ends.
        int size = (int)new System.IO.FileInfo(source).Length;
        using (var fs = File.OpenRead(source))
        {
          bytes = new byte[size];
          fs.Read(bytes, 0, size);
        }
      }
      catch (IOException)
      {
        // Only IOException is turned into null here. Other exceptions reach GuiImage's catch.
        return null;
      }

      // GDI+ needs the stream to stay open for the Image's lifetime, so it is not disposed here.
      MemoryStream stream = new MemoryStream(bytes) { Position = 0 };
      try
      {
        return Image.FromStream(stream);
      }
      catch (Exception)
      {
        return null;
      }
    }

    public static BitmapSource GuiImage(string path, int meta_id)
    {
      if (path == null)
      {
        return null;
      }

      Image source = null;
      BitmapSource imgSource = null;

      try
      {
        source = LoadImageFromFile(path);
      }
      catch (Exception)
      {
        return imgSource;
      }

      if (source == null)
      {
        // not found
        string query = "SELECT imagePath FROM persons p LEFT JOIN relations r ON r.person_id = p.person_id WHERE r.meta_id=@meta_id ORDER BY RANDOM();";
        string thumbName = DbConnection.GetValue(ref query, meta_id) as string;
        switch (thumbName)
        {
          case "image/missing":
            {
              Utils.Image.WaitForLoaded(ref imgSource, new Uri("pack://application:,,,/Resources/defaults/image_missing.jpg"));
              break;
            }
          case "image/unrated":
            {
              Utils.Image.WaitForLoaded(ref imgSource, new Uri("pack://application:,,,/Resources/defaults/image_unrated.jpg"));
              break;
            }
        }
        return imgSource;
      }

      // found
      float ratio = (float)source.Height / source.Width;

      int height = 250;
      int width = (int)(height / ratio);
      width = width > 400 ? 400 : width;

      Image thumb;
      thumb = source.GetThumbnailImage(width, height, null, System.IntPtr.Zero);
      imgSource = ConvertGdiBitmapToWpfBitmap((Bitmap)thumb);
      // The thumbnail and the source are both disposed once the WPF copy exists.
      thumb.Dispose();
      source.Dispose();
      return imgSource;
    }
  }
}
