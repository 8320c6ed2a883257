namespace DVR.Services {
  public static partial class PromoInfoHelper {
    /// <summary>
    /// Default targets of the ad in the progress display: the store for the demo version, the web
    /// site for the full version.
    /// </summary>
    private static string AdProgressBaseDemoLink {
      get { return "http://www.vendor.example/storefront/public/login.asp"; }
    }

    private static string AdProgressBaseFullLink {
      get { return "http://www.vendor.example"; }
    }
  }
}
