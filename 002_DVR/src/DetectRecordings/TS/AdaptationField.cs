namespace DVR.DetectRecordings.TS
{
    /// <summary>
    /// The four AdaptationField states of a TS packet
    /// </summary>
    public class AdaptationField
    {
        /// <summary>
        /// Values of the two-bit adaptation_field_control field. 0 is reserved by the standard.
        /// </summary>
        public const int Reserved = 0x00;
        public const int payload_only = 0x01;
        public const int Adaptation_field_only = 0x02;
        public const int Adaptation_field_payload = 0x03;

        /// <summary>
        /// The adaptation field's length byte: the number of bytes that follow it.
        /// </summary>
        public byte Adaptation_Field_Length;
    }
}
