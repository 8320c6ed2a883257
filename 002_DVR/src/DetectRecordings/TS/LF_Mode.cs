/*
 * Short constants for a flag's two values, with -1 for unknown.
 */
namespace DVR.DetectRecordings.TS
{
    public struct LF_Mode
    {
        public const short unkown = -1;
        public const short _0 = 0x00;
        public const short _1 = 0x01;
    }
}
