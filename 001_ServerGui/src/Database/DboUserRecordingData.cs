namespace Database
{
    /// <summary>
    /// A row of table user_recording: the user's own fields of one recording.
    /// </summary>
    public class DboUserRecordingData
    {
        public string comment;
        public string descr;
        public int rating;
        public string tags;
    }
}
