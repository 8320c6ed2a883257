namespace DVR.DetectRecordings.TS
{
    /// <summary>
    /// Collects the descriptor loop of a PSI table, such as the program_info descriptors of a PMT.
    /// </summary>
    public class PrivateDescriptorTable
    {
        private Descriptor descriptor;

        /// <summary>
        /// The descriptor read by the last Push; null while no descriptor bytes were pushed.
        /// </summary>
        public Descriptor Descriptor { get { return descriptor; } }

        /// <summary>
        /// Reads the descriptor loop of length bytes that starts at offset.
        /// </summary>
        public void Push(byte[] tp, int offset, int length)
        {
            if (length > 0)
            {
                descriptor = new Descriptor(tp, offset, length);
            }
        }
    }
}
