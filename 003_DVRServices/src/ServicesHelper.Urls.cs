namespace DVR.Services {
  /// <summary>
  /// Which media server the current MediaInfo URL names (see ServicesHelper.GetStatus).
  /// </summary>
  public enum WebServiceStatus {
    undefined,
    MainServer,
    MainServerNoWww,
    LocalServer,
    WantedServer
  }

  public partial class ServicesHelper {
    /// <summary>
    /// The service URLs in use. They start from the configured settings and can be switched to
    /// another server by assigning them.
    /// </summary>
    public static string WebServiceName_media = Properties.Settings.Default.Services_MediaInfo_MediaInfoV05Service;
    public static string WebServiceName_support = Properties.Settings.Default.Services_Support_SupportV05Service;
  }
}
