using System.ComponentModel;

namespace Database
{
    public class DboCustomTag
    {
        /// <summary>
        /// What a custom tag stands for; the description is its name in the program.
        /// </summary>
        public enum TagRelevance
        {
            [Description("Person")]
            PERSON
        }
    }
}
