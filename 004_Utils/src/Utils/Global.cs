namespace Utils
{
  public static class Global
  {
    /// <summary>
    /// Time of the last Helper.CheckAndReleaseMemory run; MinValue until the first.
    /// </summary>
    public static System.DateTime lastMemoryCleanup = System.DateTime.MinValue;
  }
}
