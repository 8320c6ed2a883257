using System;
using System.Collections.Generic;

namespace Utils
{
  /// <summary>
  /// Id lists as comma-separated text, e.g. "1,2,3", as used in SQL "in (...)" and in XML attributes.
  /// </summary>
  public static class StringExt
  {
    public static string ListToStr(List<int> list, bool sorted)
    {
      var items = new List<int>(list);
      if (sorted)
      {
        items.Sort();
      }
      return string.Join(",", items);
    }

    /// <summary>
    /// Parts that are not numbers are dropped, so "1,x,3" gives [1, 3].
    /// </summary>
    public static List<int> StrToList(string str, bool sorted)
    {
      var list = new List<int>();
      foreach (string part in str.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
      {
        int value;
        if (int.TryParse(part.Trim(), out value))
        {
          list.Add(value);
        }
      }
      if (sorted)
      {
        list.Sort();
      }
      return list;
    }
  }
}
