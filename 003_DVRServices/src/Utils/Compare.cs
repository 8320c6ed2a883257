namespace Utils {
  /// <summary>
  /// Tolerant reads of values taken from data rows.
  /// </summary>
  internal static class Compare {
    /// <summary>
    /// Returns value, or fallback when value is null.
    /// </summary>
    public static string NotNull(string value, string fallback) {
      return value ?? fallback;
    }

    /// <summary>
    /// Text that is no integer gives 0.
    /// </summary>
    public static int ToInt(string value) {
      int result;
      int.TryParse(value, out result);
      return result;
    }
  }
}
