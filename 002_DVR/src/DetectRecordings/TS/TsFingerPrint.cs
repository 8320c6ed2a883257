using DVR.DetectRecordings.Projects;
using DVR.DetectRecordings.Basics;

namespace DVR.DetectRecordings.TS
{
    /// <summary>
    /// FFMPEG and T-STREAM typical. A 188 sized TP with TXT meta data of the previous and xmr saved file
    /// This meta payload allow file integrity checks
    /// </summary>
    public class TsFingerPrint
    {
        public static bool HasFingerPrint(TSreader reader)
        {
            return false;
        }

        /// <summary>
        /// TM-T files only "closed" files
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="targetVideoTrack"></param>
        public static void LoadFingerPrintData(TSreader reader, VideoTrack targetVideoTrack)
        {
        }

        /// <summary>
        /// actualLength is an out parameter, so it is assigned on every return, including when null
        /// is returned.
        /// </summary>
        private static byte[] trimTxtData(byte[] src, out int actualLength)
        {
            actualLength = 0;
            return null;
        }

        private static TransportPacket createTxtPacket(int fileTpSize, byte[] data)
        {
            return null;
        }
    }
}
