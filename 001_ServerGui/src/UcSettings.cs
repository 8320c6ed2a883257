namespace ServerGui
{
    /// <summary>
    /// The settings page. GenreWnd and SettingWndShutdown edit its genre and shutdown entries.
    /// </summary>
    public class UcSettings
    {
        public class ObjGenre
        {
            public string genreName;
        }

        public class ObjShutdown
        {
            public string startProcessTime;
        }
    }
}
