using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Controls;

namespace Database
{
    public static partial class DBHelper
    {
        /// <summary>
        /// Moves the favorite persons of the list to its top, keeping the order within both groups.
        /// </summary>
        public static void SortWithFavoritesFirst(ComboBox comboBox)
        {
            List<DboPerson> persons = comboBox.Items.Cast<DboPerson>().OrderBy(person => !person.favorite).ToList();
            comboBox.Items.Clear();
            persons.ForEach(person => comboBox.Items.Add(person));
        }

        public static class NFO
        {
            /// <summary>
            /// The first IMDb id (tt… of a title, nm… of a person) in the text, or null.
            /// </summary>
            public static string getImdbId(string nfoText)
            {
                Match id = Regex.Match(nfoText ?? "", @"\b(tt|nm)\d{7,}\b");
                return id.Success ? id.Value : null;
            }
        }
    }
}
