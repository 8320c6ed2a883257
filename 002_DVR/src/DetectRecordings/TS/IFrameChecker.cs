/*
 * Contract for a checker that takes transport packets in three forms and reports a frame type and
 * a frame count.
 */
namespace DVR.DetectRecordings.TS
{
    public interface IFrameChecker
    { 
        /// <param name="tp"></param>
        void CheckTransportPacket(TransportPacket tp);

        /// <param name="blist"></param>
        void CheckTransportPacket(BinaryList blist);

        /// <param name="array"></param>
        void CheckTransportPacket(byte[] array);

        FrameType Frame();

        int GetFrameCount();
    }
}
