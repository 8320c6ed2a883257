
namespace DVR.DetectRecordings.TS
{
    /// <summary>
    /// Informations of Program Map Table
    /// </summary>
    public struct PMT
    {
        /// <summary>
        /// PCR PiD
        /// </summary>
        public long PID;
        /// <summary>
        /// Associated Program of this PMT
        /// </summary>
        public long Program_Number;
    }

    /// <summary>
    /// Details of Program Map Table, follows "struct PMT".
    /// </summary>
    public struct PMT_Stream
    {
        /// <summary>
        /// PID stream ID = 0x1B, 0x03,....
        /// </summary>
        public int stream_type;
        /// <summary>
        /// Associates PID filter : 0x0FFF
        /// </summary>
        public int elementary_PID;
        /// <summary>
        /// Descriptor lenght
        /// </summary>
        public int ES_info_length;
        /// <summary>
        /// Language descriptor
        /// </summary>
        public LanguageDescriptor descriptor;
        /// <summary>
        /// DVB Subtitle page index
        /// </summary>
        public int DvbSub_composition_page_id;

        /// <summary>
        /// Reads one elementary stream entry of a PMT section: type, PID, ES info length and
        /// the descriptors that follow.
        /// </summary>
        /// <param name="tp">TransportPacket bytes.</param>
        /// <param name="offset">Offset of the stream_type byte.</param>
        public PMT_Stream(byte[] tp, int offset)
        {
            stream_type = tp[offset];
            elementary_PID = ((tp[offset + 1] & 0x1f) << 8) | tp[offset + 2];
            ES_info_length = ((tp[offset + 3] & 0x0f) << 8) | tp[offset + 4];
            descriptor = new LanguageDescriptor(tp, offset + 5, ES_info_length);
            DvbSub_composition_page_id = descriptor.DvbSub_composition_page_id;
        }
    }
}
