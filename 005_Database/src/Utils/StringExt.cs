using System;
using System.Collections.Generic;

namespace Utils
{
  /// <summary>
  /// Id lists as comma-separated text, e.g. "1,2,3", as used in SQL "in (...)" and in XML attributes.
  /// Every caller passes false for the flag, whose other meaning the code does not tell.
  /// </summary>
  public static class StringExt
  {
    public static string ListToStr(List<int> list, bool flag)
    {
      return string.Join(",", list);
    }

    public static List<int> StrToList(string str, bool flag)
    {
      var list = new List<int>();
      foreach (string part in str.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
      {
        list.Add(int.Parse(part));
      }
      return list;
    }
  }
}
