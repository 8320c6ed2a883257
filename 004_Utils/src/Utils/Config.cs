namespace Utils
{
  /// <summary>
  /// Run-time variables of the product: the web-service hosts and how often a connection may
  /// switch between them.
  /// </summary>
  public static class Config
  {
    public static class Vars
    {
      public static bool use_alrora_cloud_server = false;
      public static string www_domain = "www.vendor.example";
      public static string www_domain2 = "vendor.example";
      public static int www_max_switch_loops = 3;
    }
  }
}
