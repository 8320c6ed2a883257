/*
 * Lists the four two-bit AC-3 sample rate codes as short constants; code 0x03 is reserved.
 */
namespace DVR.DetectRecordings.TS
{
    /// <summary>
    ///  Source:  ETSI TS 102 366 
    /// </summary>
    public struct AC3_Samplerate
    {
        public const short _48kHz = 0x00;
        public const short _44_1kHz = 0x01;
        public const short _32_kHz = 0x02;
        public const short reserved = 0x03;
    }
}
