/*
 * Holds the AC-3 channel mode codes 0x00 to 0x07 as short constants, plus -1 for a mode that is
 * not known.
 */
namespace DVR.DetectRecordings.TS
{
    /// <summary>
    /// Source:  ETSI TS 102 366
    /// </summary>
    public struct AC3_Mode
    {
        /// <summary>
        /// -1 lies outside the 3-bit code range, so it cannot clash with a parsed value.
        /// </summary>
        public const short unkown = -1;
        public const short _1_1 = 0x00;
        public const short _1_0 = 0x01;
        /// <summary>
        /// Stereo
        /// </summary>
        public const short _2_0 = 0x02;
        public const short _3_0 = 0x03;
        public const short _2_1 = 0x04;
        public const short _3_1 = 0x05;
        public const short _2_2 = 0x06;
        public const short _3_2 = 0x07;
    }
}
