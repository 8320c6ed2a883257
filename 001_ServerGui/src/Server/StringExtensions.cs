/*
 * Splits text on a whole separator string and drops empty pieces, so "a,,b" split on "," gives "a"
 * and "b".
 */
using System;

namespace Server
{
    public static class StringExtensions
    {
        public static string[] SplitToNonEmpty(this string text, string separator)
        {
            return text.Split(new[] { separator }, StringSplitOptions.RemoveEmptyEntries);
        }
    }
}
