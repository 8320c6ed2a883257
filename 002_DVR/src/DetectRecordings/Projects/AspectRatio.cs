namespace DVR.DetectRecordings.Projects
{
    /// <summary>
    /// Aspect ratio of a video stream
    /// </summary>
    public enum AspectRatio
    {
        /// <summary>
        /// Not known, constructor time value
        /// </summary>
        AR_NA = 0x00,
        /// <summary>
        /// ISO 13818-2 aspect_ratio_information = 0x01.
        /// </summary>
        AR_Square = 0x01,
        /// <summary>
        /// ISO 13818-2 aspect_ratio_information = 0x02.
        /// </summary>
        AR_4_3 = 0x02,
        /// <summary>
        /// ISO 13818-2 aspect_ratio_information = 0x03.
        /// </summary>
        AR_16_9,
        /// <summary>
        /// ISO 13818-2 aspect_ratio_information = 0x04.
        /// </summary>
        AR_221_1
    }
}
