namespace DVR.DetectRecordings.TS
{
    /// <summary>
    /// Represents the meta info of sa ffmpeg lavf line
    /// Of an single video file representend by a TS file.
    /// </summary>
    public class TxtInfo
    {
        /// <summary>
        /// Only the constructor can set this, as no setter or other member writes it.
        /// </summary>
        bool isTxt;

        public TxtInfo(TransportPacket tp)
        {
        }
        public bool IsTxt
        {
            get { return isTxt; }
        }
    }
}
