namespace Utils {
  using System.Net;

  /// <summary>
  /// The proxy for the web-service requests, from the proxy settings of Preferences.Settings.Services.
  /// While ProxyUse is off it is null, which makes a request connect directly.
  /// </summary>
  internal static class WebProxy {
    public static IWebProxy Proxy {
      get {
        SettingsPreferences.ServiceUrls urls = Preferences.Settings.Services;
        if (!urls.ProxyUse)
          return null;
        var proxy = new System.Net.WebProxy(urls.ProxyUrl, urls.ProxyPort);
        if (!string.IsNullOrEmpty(urls.ProxyUser))
          proxy.Credentials = new NetworkCredential(urls.ProxyUser, urls.ProxyPw);
        return proxy;
      }
    }
  }
}
