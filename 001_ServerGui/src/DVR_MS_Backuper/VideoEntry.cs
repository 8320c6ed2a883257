namespace DVR_MS_Backuper
{
    /// <summary>
    /// A recording whose provider data is backed up.
    /// </summary>
    public class VideoEntry
    {
        /// <summary>
        /// The path of the recording's file (column recording of tvbrowser).
        /// </summary>
        public string FilePath { get; set; }
    }
}
