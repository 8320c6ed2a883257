namespace DVR.DetectRecordings.Projects
{
    /// <summary>
    /// Video frame rate
    /// </summary>
    public enum FramesPerSecond
    {
        /// <summary>
        /// Not Present
        /// </summary>
        FPS_NA = -100,
        /// <summary>
        /// 23.97 fps
        /// </summary>
        FPS_23_97 = 2300,
        /// <summary>
        /// 25 fps
        /// </summary>
        FPS_25 = 2500,
        /// <summary>
        /// 24 fps
        /// </summary>
        FPS_24 = 2400,
        /// <summary>
        /// 29.97 fps
        /// </summary>
        FPS_29_97 = 2900,
        /// <summary>
        /// 30 fps
        /// </summary>
        FPS_30 = 3000,
        /// <summary>
        /// 50 fps
        /// </summary>
        FPS_50 = 5000,
        /// <summary>
        /// 59.94 fps
        /// </summary>
        FPS_59_94 = 5900,
        /// <summary>
        /// 60 fps
        /// </summary>
        FPS_60 = 6000
    }
}
