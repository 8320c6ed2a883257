namespace ServerGui
{
    public static class IMDB
    {
        /// <summary>
        /// Address of a person's IMDb page without its id (nm…); lower case, as the program compares it
        /// with lower-cased text.
        /// </summary>
        public const string PREFIX = "https://www.imdb.com/name/";
    }
}
