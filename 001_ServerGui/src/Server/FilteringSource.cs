using System;
using System.IO;

namespace Server
{
    public static class FilteringSource
    {
        /// <summary>
        /// The built-in filter list, one filter a line, from DefaultFilters.txt beside the program.
        /// </summary>
        public static string GetDefaultFilters()
        {
            return File.ReadAllText(AppDomain.CurrentDomain.BaseDirectory + "DefaultFilters.txt");
        }
    }
}
