namespace DVR.DetectRecordings.TS
{
    /// <summary>
    ///  ETSI EN 300 468 V1.10.1 
    /// </summary>
    public enum AacTypes
    {
        /// <summary>
        /// Values taken from the stream's AAC type signalling.
        /// </summary>
        MPEG4_AAC = 0,
        MPEG2_AAC = 1,
        /// <summary>
        /// 99 lies outside the defined codes, so it marks absence rather than a type.
        /// </summary>
        _None = 99
    }

    public enum AacProfiles
    {
        /// <summary>
        /// AAC Main
        /// </summary>
        Main = 0,
        /// <summary>
        /// AAC ( Low Complexity )
        /// </summary>
        Low = 1,
        /// <summary>
        /// AAC Scalable Sample Rate
        /// </summary>
        SSR = 2,
        /// <summary>
        /// AAC Long Term Prediction
        /// </summary>
        LTP = 3,
        /// <summary>
        /// Same convention as AacTypes._None: 99 means no profile.
        /// </summary>
        _None = 99
    }
}
