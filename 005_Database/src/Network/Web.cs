using System.Reflection;

namespace Network
{
  /// <summary>
  /// Name and version of the running program, as written into its data files.
  /// </summary>
  public static class Web
  {
    private static AssemblyName Program
    {
      get { return (Assembly.GetEntryAssembly() ?? typeof(Web).Assembly).GetName(); }
    }

    public static string MediaServerName
    {
      get { return Program.Name; }
    }

    public static string MediaServerVersion
    {
      get { return Program.Version.ToString(); }
    }
  }
}
