/*
 * Packet lengths in bytes: 188 for TS, 192 for M2TS.
 */
namespace DVR.DetectRecordings.Projects
{
    public enum PacketSize
    { 
        TS = 188,
        M2TS = 192
    }
}
