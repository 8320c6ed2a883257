namespace DVR.DetectRecordings.TS
{
    /// <summary>
    /// ETSI TS 102 366 V1.2.1
    /// </summary>
    public struct EAC3_Samplerate
    {
        public const short _48kHz = 0x00;
        public const short _44_1kHz = 0x01;
        public const short _32_kHz = 0x02;
        /// <summary>
        /// Code 3 means the rate is given by a further fscod2 field. The value 4 below is outside
        /// the two-bit range and only marks an absent value.
        /// </summary>
        public const short fscod2 = 0x03;
        /// <summary>
        /// not present in syncframe
        /// </summary>
        public const short nothing = 0x04;
    }
}
