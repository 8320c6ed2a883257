using System.Collections.Generic;

namespace DVR.DetectRecordings.TS
{
    /// <summary>
    /// Parse PSI Program Map Table section.
    /// </summary>
    /// <remarks>
    /// <p>
    /// Currently, shows PMT_StreamType values between 0x01 to 0x16 and 
    /// larger or unknown values are showed as "Unspecificed" name.
    /// </p>
    /// </remarks>
    public class PmtParser
    {
        private int programNumber;
        private bool currentNextIndicator;
        private int versionNumber;
        private int sectionLength;
        private long pcrPid;
        private int infoLength;
        private Descriptor programInfo;
        private Dictionary<long, PMT_Stream> streams;

        private const int TrailerLength = 2; //bytes count //AD+CRC=2
        /// <summary>
        /// Section length
        /// </summary>
        public int Section_length { get { return sectionLength; } }
        /// <summary>
        /// Program number
        /// </summary>
        public int Program_number { get { return programNumber; } }
        /// <summary>
        /// PCR Pid
        /// </summary>
        public long PCR_Pid { get { return pcrPid; } }
        /// <summary>
        /// Program info descriptor
        /// </summary>
        public Descriptor Program_info { get { return programInfo; } }
        /// <summary>
        /// Stream descriptors
        /// </summary>
        public Dictionary<long, PMT_Stream> Streams { get { return streams; } }

        /// <summary>
        /// Initialized a new instance of PmtParser.
        /// </summary>
        /// <param name="tp">TransportPacket bytes.</param>
        /// <param name="offset">Current TP bytes offset.</param>
        public PmtParser(byte[] tp, int offset)
        {
            // offset points at the table_id byte; t starts on the two section_length bytes.
            int t = offset + 1;
            streams = new Dictionary<long, PMT_Stream>();

            // section_length is 12 bits: bytes 0xB0 0x17 give 0x017 = 23.
            sectionLength = ((tp[t] & 0x0f) << 8) | tp[t + 1];

            programNumber = (tp[t + 2] << 8) | tp[t + 3];

            versionNumber = (tp[t + 4] >> 1) & 0x1f;
            currentNextIndicator = (tp[t + 4] & 0x01) == 0x01;

            // skip c1 c2 ..
            t += 7;
            // PIDs are 13 bits, hence the 0x1f mask on the high byte.
            pcrPid = ((long)(tp[t] & 0x01f) << 8) | tp[t + 1];


            t += 2;
            infoLength = ((tp[t] & 0x0f) << 8) | tp[t + 1];
            // Clamps the program descriptor length so the range passed on never reaches past the
            // end of tp.
            if (infoLength > tp.Length - (t + 2))
            {
                infoLength = tp.Length - (t + 2);
            }
            {
                PrivateDescriptorTable pdt = new PrivateDescriptorTable();
                pdt.Push(tp, t + 2, infoLength);
                programInfo = pdt.Descriptor;
            }
            t += 2 + infoLength;

            // Each elementary stream entry is 5 fixed bytes (type, PID, info length) plus its
            // descriptors. The loop stops when the counted section bytes run out or fewer than 5
            // bytes remain in the buffer.
            for (int bytesLeft = sectionLength - (t - offset - 1) - PmtParser.TrailerLength; bytesLeft > 0 && t + 5 <= tp.Length;)
            {

                infoLength = ((tp[t + 3] & 0x0f) << 8) | tp[t + 4];
                // An entry whose descriptors would overrun the buffer ends parsing; it and later
                // entries are dropped.
                if (infoLength > tp.Length - (t + 5))
                {
                    break;
                }

                // Keyed by elementary PID; a PID repeated in the table makes Dictionary.Add throw.
                streams.Add(
                    ((long)(tp[t + 1] & 0x1f) << 8) | tp[t + 2],
                    new PMT_Stream(tp, t)
                );


                bytesLeft -= infoLength + 5;
                t += infoLength + 5;

            }

        } // end PmtParser constructor
    } // end class PmtParser
}
