namespace DVR.DetectRecordings.TS
{
    /// <summary>
    /// Covers all defined H.264 coding types for an slice / picture
    /// 
    /// </summary>
    public enum FrameType
    {
        /// <summary>
        /// Not yet checked or nothing known about its state.
        /// </summary>
        NoFrame = 0,
        /// <summary>
        /// Bidirectionally predicted picture
        /// </summary>
        B_Frame,
        /// <summary>
        /// Predicted picture, refers to reference frames of prior time
        /// </summary>
        P_Frame,
        /// <summary>
        /// Intra coded picture
        /// </summary>
        I_Frame,
        /// <summary>
        /// IDR picture (aka IRAP), nal_unit_type 5 present 
        /// </summary>
        IDR_Frame,
        /// <summary>
        /// Radio stream, as reported by RadioFrameChecker
        /// </summary>
        Radio
    }
}
