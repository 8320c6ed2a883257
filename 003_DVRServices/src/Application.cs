namespace DVR.Services {
  internal static class Application {
    /// <summary>
    /// The per-user data folder, where the local promo file is kept.
    /// </summary>
    internal static string GetAppData {
      get { return Utils.Preferences.DataFolder; }
    }
  }
}
