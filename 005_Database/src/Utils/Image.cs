using System;
using System.Windows.Media.Imaging;
using System.Windows.Threading;

namespace Utils
{
  public static class Image
  {
    /// <summary>
    /// Loads the image at uri (a file, pack or web address) into target and returns once it is
    /// loaded.
    /// </summary>
    public static void WaitForLoaded(ref BitmapSource target, Uri uri)
    {
      BitmapImage image = new BitmapImage();
      image.BeginInit();
      image.CacheOption = BitmapCacheOption.OnLoad;
      image.UriSource = uri;
      image.EndInit();
      // A web download completes on the dispatcher, so it is pumped until then.
      while (image.IsDownloading)
      {
        Dispatcher.CurrentDispatcher.Invoke(DispatcherPriority.Background, new Action(delegate { }));
      }
      target = image;
    }
  }
}
