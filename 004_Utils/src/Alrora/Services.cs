namespace Alrora
{
  using System;
  using System.IO;

  /// <summary>
  /// Tells which application runs on these libraries; branded players get their own demo videos.
  /// </summary>
  public class Services
  {
    public static readonly Services Instance = new Services();

    /// <summary>
    /// Name of the running program, e.g. "ServerGui".
    /// </summary>
    public readonly string onApplication = Path.GetFileNameWithoutExtension(AppDomain.CurrentDomain.FriendlyName);
  }
}
