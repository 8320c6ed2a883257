namespace Server
{
    public static class Settings
    {
        /// <summary>
        /// Writes the changed settings to the user's preferences file.
        /// </summary>
        public static void saveModif() { Utils.Preferences.Settings.RaiseChanged(null); }
    }
}
