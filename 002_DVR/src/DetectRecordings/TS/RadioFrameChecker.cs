#define _DEBUG_



namespace DVR.DetectRecordings.TS
{
    /// <summary>
    /// Detects Radio Stream streams.
    /// </summary>
    public class RadioFrameChecker : IFrameChecker
    {
        /// <summary>
        /// Latches: once set it is never cleared, so one matching packet marks the stream as radio.
        /// </summary>
        private bool isRadio;

        /// <summary>
        /// Analyze TransportPacket
        /// </summary>
        /// <param name="tp">TransportPacket.</param>
        public void CheckTransportPacket(TransportPacket tp)
        {
            // Only packets that start a payload unit are examined. They must have no adaptation
            // field or one longer than 1 byte, and at least 3 payload bytes so the indexing below
            // stays in range.
            if (!isRadio && tp.PayloadUnitStartIndicator && (tp.Adaptation_field == null || tp.Adaptation_field.Adaptation_Field_Length > 1) && (tp.Payload.Count >= 3))
            {
                // 00 00 01 is the PES start code prefix.
                isRadio = ((tp.Payload[0] == 0) && (tp.Payload[1] == 0) && (tp.Payload[2] == 1));
            }
        } // end CheckTransportPacket

        /// <summary>
        /// Analyze TransportPacket stored in BinaryList
        /// </summary>
        /// <param name="blist">BinaryList TransportPacket</param>
        public void CheckTransportPacket(BinaryList blist)
        {
            CheckTransportPacket(blist.MyBytes);
        } // end CheckTransportPacket

        /// <summary>
        /// Analyze TransportPacket stored in bytes.
        /// </summary>
        /// <param name="array">byte[] TransportPacket</param>
        public void CheckTransportPacket(byte[] array)
        {
            // The array is parsed from index 0, so it must begin at the packet's first byte.
            CheckTransportPacket(new TransportPacket(array, 0));
        } // end CheckTransportPacket

        /// <summary>
        /// Is Radio stream detected?
        /// </summary>
        /// <returns>FrameType.Radio | FrameType.NoFrame</returns>
        public FrameType Frame()
        {
            if (isRadio)
            {
                return FrameType.Radio;
            }

            return FrameType.NoFrame;

        } // end Frame method

        /// <summary>
        /// If FrameChecker returns FramType.Unknown, what is count of Frames if you know.
        /// </summary>
        /// <returns>Count of Frames</returns>
        public int GetFrameCount()
        {
            // This checker never counts frames.
            return 0;
        }
    } // end class RadioFrameChecker
}
