using System;
using System.Collections.Generic;
using System.Linq;
using DVR.DetectRecordings.Basics;
using DVR.DetectRecordings.Projects;

namespace DVR.DetectRecordings.TS
{
    /// <summary>
    /// Data structure for Transport Stream packets with 188-Byte-Length
    /// </summary>
    public class TransportPacket
    {
        /// <summary>
        /// Plain transport stream packet size. Must stay equal to PacketSize.TS and to the 188 in
        /// TSreader.
        /// </summary>
        public const int TSPacketLength = 188;

        /// <summary>
        /// 188 plus the 4-byte timestamp that M2TS puts in front of each packet. Must equal
        /// PacketSize.M2TS.
        /// </summary>
        public const int M2TSPacketLength = 192;

        /// <summary>
        /// Every transport packet begins with this byte. In 192-byte mode it follows the 4-byte
        /// prefix, so it sits at offset 4.
        /// </summary>
        public const byte SyncByte = 0x47;

        // ITU-T Rec. H.222.0 (03/2017 (!) ): page 17 -> TC_Counter must be in the range of <0;15> -> see excerpt:
        //  - continuity_counter  This is a 4-bit field incrementing with each Transport Packet with the same 
        //  PID. The continuity_counter wraps around to zero after its maximum value. The continuity_counter
        //  shall not be incremented when the adaptation_field_control of the Transport Packet equals '00' or '10'. In
        //  Transport streams, duplicate packets may be sent as two, and only two, consecutive Transport Stream packets of
        //  the same PID. The duplicate packets shall have the same continuity_counter value as the original packet and the
        //  adaptation_field_control field shall be equal to '01' or '11'. In duplicate packets each byte of the original Transport
        //  Stream packet shall be duplicated, with the exception that in duplicate packets the PCR field (if present) shall contain a
        //  valid value.
        //  It should further be noted that a duplicate packet as defined here shall only be used to convey substitute PCR data,
        //  i.e. if the original packet contains no PCR then there will be no duplicate packet. In addition, it should be noted
        //  that the use of duplicate packets as previously defined is deprecated and thus may be removed from later versions
        //  of this Recommendation | International Standard.
        public const byte ContinuityCounterMaxValue = 15;

        /// <summary>
        /// 0x1FFF = 8191 is the largest value of the 13-bit PID field. The standard reserves it for
        /// null packets that carry no data.
        /// </summary>
        public const long NullPacketPid = 0x1FFF;

        private bool isOpcrOrPcr;
        private Dictionary<long, byte> pidPesStreamId;
        private Timestamp pcrTimestamp;
        /// <summary>
        /// Holds the signal value beside the corrected pcrTimestamp, so both can be read for the
        /// same packet.
        /// </summary>
        private Timestamp pcrTimestampNoCorrection;

        public byte[] TsPacketArray;
        bool transportErrorIndicator;
        public bool PayloadUnitStartIndicator;
        public bool TransportPriority;
        byte[] payload;

        // Transport_scrambling_control -> from ITU-T Rec. H.222.0 (03/2017) STANDARD
        // TSC value Description
        // 00 Not scrambled
        // 01 User-defined
        // 10 User-defined
        // 11 User-defined

        // Practicle experiances with harware decoders :
        // "01", "10" or "11" -> not playable
        // "00"  -> playable ( only "00" normalized to 0 !!! )
        public byte TransportScramblingControl;
        /// <summary>
        /// Two-bit field, see AdaptationField: 1 payload only, 2 adaptation field only, 3 both, 0
        /// reserved. The continuity counter does not advance for 0 or 2.
        /// </summary>
        public byte AdaptationFieldControl;
        /// <summary>
        /// Only 0 to 15 are valid. After 15, the next packet of the same PID expects 0, not 16.
        /// </summary>
        short continuityCounter;
        public int PayloadOffset;
        /// <summary>
        /// The byte after the 4-byte header, present only when AdaptationFieldControl is 2 or 3. It
        /// counts the bytes that follow it, so the payload starts at 4 + 1 + length; a length of 7
        /// gives payload offset 12.
        /// </summary>
        byte adaptionFieldLenght;
        /// <summary>
        /// Set when the adaptation field carries a PCR. That is 33 bits of base, 6 reserved bits
        /// and a 9-bit extension, 6 bytes in all.
        /// </summary>
        public bool PCR_Flag;
        bool opcrFlag;
        public bool Splicing_point_flag;
        public bool Transport_private_data_flag;
        public bool Adaptation_field_extension_flag;
        public bool Random_access_indicator;
        public bool Discontinuity_indicator;
        int xPCR;
        bool isIdr;
        bool txt;
        bool relaxedPesMode;
        public bool HasPES;
        bool checkedIsIdr;
        long pid;
        public long PID;
        public PES Pes;
        /// <summary>
        /// The adaptation field, null when the packet has none.
        /// </summary>
        public AdaptationField Adaptation_field;

        /// <summary>
        /// The payload bytes after the header and adaptation field.
        /// </summary>
        public IList<byte> Payload
        {
            get
            {
                return payload;
            }
        }

        private Timestamp FirstVideoPts
        {
            get
            {
                return null;
            }
        }

        private Timestamp FirstPcr
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Length of the adaptation field
        /// </summary>
        public byte AdaptionFieldLenght
        {
            get
            {
                return adaptionFieldLenght;
            }
        }

        public bool OPCR_Flag
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Is this TP an IDR ?
        /// </summary>
        public bool IsIDR
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// The continuityCounter aims to detect packet loss and packet reordering of the TP stream
        /// </summary>
        public short ContinuityCounter
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// PCR in Timestamp format
        /// </summary>
        public Timestamp PCR
        {
            get
            { 
                return null; 
            }
            set
            {
            }
        }

        /// <summary>
        /// PCR in Timestamp format
        /// FOR USE OF AVSYNC -> Real file signal values, no gapless correction used
        /// </summary>
        public Timestamp PcrNoCorrection
        {
            get
            { 
                return null; 
            }
        }

        #region Demuxx Pcr/pts only set applications for "MemoryOrRamFile"

        public void ResetDiscontinuity_indicator(bool value)
        {
        }

        #endregion


        /// <summary>
        /// Reads payload_unit_start_indicator, adaptation_field_control, the adaptation field length
        /// and the payload.
        /// </summary>
        /// <param name="TSarray"></param>
        /// <param name="offset">Offset of the sync byte.</param>
        public TransportPacket(byte[] TSarray, int offset)
        {
            PayloadUnitStartIndicator = (TSarray[offset + 1] & 0x40) != 0;
            AdaptationFieldControl = (byte)((TSarray[offset + 3] >> 4) & 0x03);
            PayloadOffset = offset + 4;
            if (AdaptationFieldControl == AdaptationField.Adaptation_field_only || AdaptationFieldControl == AdaptationField.Adaptation_field_payload)
            {
                adaptionFieldLenght = TSarray[offset + 4];
                Adaptation_field = new AdaptationField { Adaptation_Field_Length = adaptionFieldLenght };
                PayloadOffset += 1 + adaptionFieldLenght;
            }
            int payloadLength = (AdaptationFieldControl & AdaptationField.payload_only) != 0 ? offset + TSPacketLength - PayloadOffset : 0;
            payload = TSarray.Skip(PayloadOffset).Take(payloadLength).ToArray();
        }

        #region Demuxx "Clean Input" application for "output/log files"

        /// <summary>
        /// 
        /// </summary>
        /// <param name="TSarray"></param>
        public TransportPacket(byte[] TSarray, Timestamp firstVideoPts, Timestamp firstPcr)
        {
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="TSarray"></param>
        public TransportPacket(byte[] TSarray, Dictionary<long, byte> pidPesId, Timestamp firstVideoPts, Timestamp firstPcr, bool relaxePesMode)
        {
        }

        #endregion
       

        private void checkForLogoOrTxtTp(byte[] tpArray)
        {
        }

        /// <summary>
        /// Parse all needed information from tsPacket (so as not to have to do it later on)
        /// </summary>
        private void parse()
        {
        }

        /// <summary>
        /// Set continuity counter.
        /// DO NOT USE! Use only as output for file generating purposes.
        /// </summary>
        /// <param name="newValue"></param>
        public void setContinuityCounter(byte newValue)
        {
        }

        /// <summary>
        /// Set pid.
        /// DO NOT USE! Use only as output for file generating purposes.
        /// </summary>
        /// <param name="pid"></param>
        public void setPID(long pid)
        {
        }

        public void setPesStreamID(byte streamID)
        {
        }

        /// <summary>
        /// Set Transport Priority flag of this packet.
        /// DO NOT USE! Use only as output for file generating purposes.
        /// </summary>
        /// <param name="prio"></param>
        public void SetTransportPriority(bool prio)
        {
        }

        /// <summary>
        /// Per the note on TransportScramblingControl, hardware decoders play a packet only when
        /// this two-bit field is 0. Values 1 to 3 make it unplayable.
        /// </summary>
        public void SetScramblingControl(short value)
        {
        }

        public void ResetScramblingControl()
        {
        }

        #region Demuxx Pcr/pts only set applications for "MemoryOrRamFile"

        public TransportPacket Clone()
        {
            return null;
        }

        #endregion

        public void DeletePCRField()
        {
        }

        /// <summary>
        /// Create a TransportPacket with AdaptationFieldControl = 2 but PayloadLength=0
        /// </summary>
        /// <param name="pid">PCR and OPCR pid</param>
        /// <param name="cc">Continuity Counter</param>
        /// <param name="_pcrTime">PCR time (last video frame time)</param>
        /// <returns></returns>
        public static TransportPacket CreatePcrTs(long pid, short cc, Timestamp _pcrTime)
        {
            return null;
        }

        private static void setBits(byte[] array, int offset, int position, int value, bool flag)
        {
        }

        /// <summary>
        /// Debug string with a Full Human Reaseble Dump of a TS Packet
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return null;
        }
    }
}
