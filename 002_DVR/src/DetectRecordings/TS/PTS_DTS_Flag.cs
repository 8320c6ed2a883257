namespace DVR.DetectRecordings.TS
{
    /// <summary>
    /// 2bit flags withing PES stream
    /// </summary>
    public struct PTS_DTS_flag
    {
        /// <summary>
        /// PES header without TimeInformation
        /// </summary>
        public const int no_PTS_or_DTS = 0x00;
        /// <summary>
        /// Time Information = PTS
        /// </summary>
        public const int PTS = 0x02;
        /// <summary>
        /// Time Information PTS + DTS
        /// </summary>
        public const int PTS_and_DTS = 0x03;
        /// <summary>
        /// 1 is forbidden 
        /// </summary>
        public const int PTS_DTS_flag_forbidden = 0x01;
    }
}
