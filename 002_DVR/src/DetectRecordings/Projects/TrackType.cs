namespace DVR.DetectRecordings.Projects
{
    /// <summary>
    /// Multimedia track type.
    /// </summary>
    public enum TrackType
    {
        /// <summary>
        /// nothing assigned by constructor
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// AVC/H-264 Video Payload
        /// </summary>
        H264Video = 1,
        /// <summary>
        /// MPEG 2 Video Payload
        /// </summary>
        MpegVideo = 2, 
        /// <summary>
        /// MPEG 1, 2 Audio
        /// </summary>
        MpegAudio = 4, 
        /// <summary>
        /// Dolby Digital AC3 audio
        /// </summary>
        Ac3Audio = 5, 
        PAT = 6, 
        PMT = 7, 
        PCR = 8, 
        Teletext = 9, 
        DvbSubtitle = 10, 
        Radio = 11, 
        AacAudio = 12, 
        DtsAudio = 13, 
        EAc3Audio = 14,
        Mp3Audio = 15,
        OggAudio = 16,
        PcmAudio = 17,
        FlacAudio = 18,
        WmaAudio = 19,
        Encrypted = 40, //  DRM (private stream)
        BluRaySubtitle = 99,
        UnkownInProduct = 100,
        /// <summary>
        /// Numbered on from UnkownInProduct = 100, so H265Video is 101 and VP9Video is 105. New
        /// members inserted above them would shift these values.
        /// </summary>
        H265Video,
        WmvVideo,
        MPEG4Video,
        VP8Video,
        VP9Video,
    }
}
