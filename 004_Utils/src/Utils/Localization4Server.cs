namespace Utils
{
  using System.Collections.Generic;

  /// <summary>
  /// Texts of the server's string table that these classes show, by id.
  /// </summary>
  public static class Localization4Server
  {
    private static readonly Dictionary<string, string> strings = new Dictionary<string, string>
    {
      { "476", "Nicht verfügbares Volume" },
      { "480", "Nicht verfügbar, keine Diskette eingelegt." },
      { "593", "Antivirus kann zugreifen, aber das Update wurde nicht ausgeführt." },
      { "594", "Antivirus scannt beim Zugriff, aber das Update ist nicht aktuell." },
      { "595", "Antivirus-Scan beim Zugriff ist aus, und das Update wurde nicht ausgeführt." },
      { "596", "Antivirus-Scan beim Zugriff ist aus, aber das Update scheint in Ordnung." },
      { "597", "Antivirus-Scan beim Zugriff ist aus und das Update auch, evtl. neu installieren." },
      { "598", "Antivirus-Scan beim Zugriff und Updates sind deaktiviert, evtl. neu installieren." },
      { "600", "Status des Antivirus unbekannt" },
    };

    /// <summary>
    /// An unknown id is returned as it is.
    /// </summary>
    public static string GetLocalizedString(string id)
    {
      string text;
      return strings.TryGetValue(id, out text) ? text : id;
    }
  }
}
