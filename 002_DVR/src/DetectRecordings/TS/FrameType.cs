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

    /// <summary>
    /// The three overloads take the same packet data as a TransportPacket, a BinaryList or raw
    /// bytes. One checker can thus be fed from any of them.
    /// </summary>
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

namespace DVR.DetectRecordings.Projects
{
    /// <summary>
    /// Values equal the packet lengths in bytes, so (int)PacketSize.M2TS is 192. They must match
    /// TransportPacket's length constants.
    /// </summary>
    public enum PacketSize
    { 
        TS = 188,
        M2TS = 192
    }
}
