/*
 * Identifies which MediaInfo server is in use and checks web service responses. GetStatus maps the
 * current WebServiceName_media address to a WebServiceStatus by exact string match.
 * LastWebServiceStatus, responseMsg and responseCode are shared static state that any caller can
 * read. The CheckResponseInfo overloads accept Support or MediaInfo response info, with an
 * optional product name and message-box flag. A private overload beside them takes the raw code
 * and message.
 */
namespace DVR.Services {
  using System;

  public partial class ServicesHelper {
    #region Delegates

    public delegate void CheckForUpdateType();

    #endregion

    /// <summary>
    /// Starts as undefined.
    /// </summary>
    public static WebServiceStatus LastWebServiceStatus = WebServiceStatus.undefined;
    public static string LastMediaUrl {
      get { return WebServiceName_media; }
    }
    public static string LastSupportUrl {
      get { return WebServiceName_support; }
    }

    private static bool IsIntenetAvailable() {
      return false;
    }

    private static int IsMainServerAvailable() {
      return 0;
    }

    private static bool IsBackupServerAvailable() {
      return false;
    }

    /// <summary>
    /// Matches the whole address exactly, including scheme and the www prefix. Two different
    /// addresses both map to LocalServer. Any other value, including null, reaches default and
    /// returns WantedServer.
    /// </summary>
    public static WebServiceStatus GetStatus() {
      switch (WebServiceName_media) {
        case "http://www.vendor.example/prog/mediaInfo/v05/MediaInfo.php": return WebServiceStatus.MainServer;
        case "http://vendor.example/prog/mediaInfo/v05/MediaInfo.php": return WebServiceStatus.MainServerNoWww;
        case "http://localhost/prog/mediaInfo/v05/MediaInfo.php": return WebServiceStatus.LocalServer;
        case "http://192.168.178.45/prog/mediaInfo/v05/MediaInfo.php": return WebServiceStatus.LocalServer;
        default: return WebServiceStatus.WantedServer;
      }
    }

    internal static bool ValidateServerCertificate(object sender, object certificate, object chain, System.Net.Security.SslPolicyErrors error) {
      return false;
    }

    /// <summary>
    /// A public delegate field rather than an event, so any caller can replace or invoke it. It
    /// stays null until something assigns it.
    /// </summary>
    public static CheckForUpdateType CheckForUpdate;

    public static event EventHandler ForceEnterPassword;

    public static event EventHandler RequestNewPassword;

    public static bool CheckResponseInfo(Support.ResponseInfo info) {
      return false;
    }

    public static bool CheckResponseInfo(Support.ResponseInfo info, bool showMsgBox) {
      return false;
    }

    public static bool CheckResponseInfo(Support.ResponseInfo info, string productName) {
      return false;
    }

    public static bool CheckResponseInfo(Support.ResponseInfo info, string productName, bool showMsgBox) {
      return false;
    }

    public static bool CheckResponseInfo(MediaInfo.ResponseInfo info) {
      return false;
    }

    public static bool CheckResponseInfo(MediaInfo.ResponseInfo info, bool showMsgBox) {
      return false;
    }

    /// <summary>
    /// The setters are internal, so only this assembly can change these values.
    /// </summary>
    public static string responseMsg { get; internal set; }

    public static int responseCode { get; internal set; }

    private static bool CheckResponseInfo(int code, string message, string productName, bool showMsgBox) {
      return false;
    }

    public static string GetErrorMessage(Support.ResponseInfo info) {
      return null;
    }

    public static string GetErrorMessage(MediaInfo.ResponseInfo info) {
      return null;
    }

    private static string GetErrorMessage(string[] languages, string[] text) {
      return null;
    }
  }
}
