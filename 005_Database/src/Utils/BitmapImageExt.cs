using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Utils
{
  public static class BitmapImageExt
  {
    /// <summary>
    /// Decodes the whole file at once, so the file is not kept open, and freezes the image for use
    /// from any thread.
    /// </summary>
    public static BitmapSource Load(string path)
    {
      BitmapImage image = new BitmapImage();
      image.BeginInit();
      image.CacheOption = BitmapCacheOption.OnLoad;
      image.UriSource = new Uri(path);
      image.EndInit();
      image.Freeze();
      return image;
    }

    /// <summary>
    /// Cuts the centre of the image to the aspect ratio of size and scales it to size.
    /// </summary>
    public static BitmapSource LoadCropped(System.Drawing.Size size, string path)
    {
      BitmapSource image = Load(path);
      double ratio = (double)size.Width / size.Height;
      int width = Math.Min(image.PixelWidth, (int)(image.PixelHeight * ratio));
      int height = Math.Min(image.PixelHeight, (int)(image.PixelWidth / ratio));
      var cropped = new CroppedBitmap(image, new Int32Rect((image.PixelWidth - width) / 2, (image.PixelHeight - height) / 2, width, height));
      var scaled = new TransformedBitmap(cropped, new ScaleTransform((double)size.Width / width, (double)size.Height / height));
      scaled.Freeze();
      return scaled;
    }
  }
}
