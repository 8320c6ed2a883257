namespace DVR.DetectRecordings.Projects
{
    /// <summary>
    /// The video track of a recording, handed to TSreader and the receiver importers.
    /// </summary>
    public class VideoTrack : Track {
    }
}
