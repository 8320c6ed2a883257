using System;
using System.Collections.Generic;
using System.IO;
using DVR.DetectRecordings.Projects;
using DVR.DetectRecordings.Basics;
using System.Threading;
using System.Collections.Specialized;


namespace DVR.DetectRecordings.TS
{
    /// <summary>
    /// Demux the complete Transportstream in PES, Audio, Video, NAL-Units, PCR-packets, 
    /// Timestamps an other stuff.
    /// You can set a PID-filter so you get only the needed TP's for your analyse.
    /// </summary>
    public class TSreader
    {
        /// <summary>
        /// Duplicates TransportPacket.TSPacketLength; both must stay 188.
        /// </summary>
        const int TsPacketLength = 188;   // Need for AVStream and other ts file decendents
        /// <summary>
        /// 188 plus the 4-byte M2TS prefix. Must match TransportPacket.M2TSPacketLength.
        /// </summary>
        const int M2TsPacketLength = 192;   // Need for AVStream and other ts file decendents

        // Size in Byte of bufferd TS packets
        const int TpBufferSizeDefault = 32000;
        private const int TpBufferSizeMin = 64000;

        // M2TS: AVC-TS file of the 3 hours range : is a TP at this position necessary after BluRayAuthoring
        const long M2TsSetBroken3HourBufferProblem = 1000;    

        private bool broken1HourPcrRry;
        private List<BinaryReader> fileReaders;
        private int currentReaderIdx;
        private List<long> fileOffsets;
        private TrackDictionary currentTracks;

        long fileSize;
        private List<long> pcrPidsAtPat;
        PMT pmt;
        private bool hasPat;
        bool broken1HourPcrReset;
        long firstTpPosition;
        long firstFirstVideoPacketPostion;
        long firstVideoPacketPostion;

        private Dictionary<long, byte> PesPidIdMap;
        private TimestampHelper timestampHelper;    // Pid spezific Pts-Pcr handling

        private Timestamp firstPCR;
        private Timestamp firstPtsAfterFirstPcr;

        string name;
        /// <summary>
        /// A lock separate from readLock: holding one does not block a thread that holds the other.
        /// </summary>
        ReaderWriterLockSlim rwLockTsPacketBuffer;
        /// <summary>
        /// Being readonly, it cannot be replaced, so every lock statement on it uses the same
        /// object.
        /// </summary>
        private readonly object readLock = new object();
        bool readingDoneAndEos;
        bool isClosed;

        /// <summary>
        /// SizeOf bufferd TS packets. Multiple of TsPacket size!
        /// </summary>
        public int TpBufferSize;
        byte[] tpBuffer;
        int tpBufferPos;
        long bufferdFilePos;
        int packetsReadToTpBuffer;
        bool eof;

        private Timestamp FirstPcr
        {
            get
            {
                return firstPCR;
            }
        }

        private Timestamp FirstPtsAfterFirstPcr
        {
            get
            {
                return firstPtsAfterFirstPcr;
            }
        }

        #region Region for long Term ntp create

        public TimestampHelper TimestampHelper
        {
            get
            {
                return timestampHelper;
            }
        }

        public long FirstSyncByte
        {
            get
            {
                return 0L;
            }
        }

        public long FileSize
        {
            get { 
                return fileSize;
            }
        }

        /// <summary>
        /// Overwrites the stored size with no check; FileSize returns whatever was set last.
        /// </summary>
        public void SetFileSize(long size)
        {
            fileSize = size;
        }

        public bool ContainsTinyFiles()
        {
            return false;
        }

        public long PcrPID
        {
            get
            {
                return 0L;
            }
        }

        /// <summary>
        /// Program Map Table
        /// </summary>
        public PMT PmtInfo
        {
            // PMT is a struct, so the getter hands out a copy. Changing PID on the result does not
            // reach the reader until the copy is assigned back through the setter.
            get { return pmt; }
            set { pmt = value; }
        }

        /// <summary>
        /// Program Association Table
        /// </summary>
        public bool HasPAT { get; set; }

        public bool HasPMT { get; set; }

        /// <summary>
        /// Its own store as well, apart from the PesPidIdMap field.
        /// </summary>
        public Dictionary<long, byte> PidPesStreamId { get; set; }

        #endregion  //  Region for long Term ntp create


        /// <summary>
        /// Factor: TsReader aims to detect TP stream with 188 or 192-Bytes 
        /// </summary>
        /// <returns></returns>
        private long distictBlockSize()
        {
            return 0L;
        }

        public TrackDictionary GetCurrentTracks()
        {
            return currentTracks;
        }

        /// <summary>
        /// Set/Unset M2TS Mode, default 188 Bytes per TP over 192 Bytes per TP M2TS Mode
        /// M2TS has a 4 Byte timestamp at the beginning of each TP.
        /// M2TS != BluRay ISO !!! 
        /// </summary>
        public bool M2TS_Mode { get; set; }

        /// <summary>
        /// Always 188, even when M2TS_Mode is set.
        /// </summary>
        public int TsPaketSize
        { 
            get
            {
                return TsPacketLength; 
            }
        }

        /// <summary>
        /// The stream position of the file
        /// </summary>
        public long Position
        {
            get
            {
                return 0L;
            }
            set
            {
            }
        }

        /// <summary>
        /// PID filters are on NALu basis (if necessary).
        /// This Name-List allow you to read only NAL-units of special Types.
        /// NAL-units of unsuspected types will be discarded.
        /// </summary>
        public List<long> PIDfilter { get; set; }


        /// <summary>
        /// Constructor without file-lenght calculation, for speed increase
        /// Only the first 100 KB's will analyzed.
        /// </summary>
        public TSreader(VideoTrack videoTrack)
        {
        }

        bool initTimestamps(VideoTrack videoTrack)
        {
            return false;
        }

        bool initTracks(VideoTrack videoTrack)
        {
            return false;
        }

        /// <summary>
        /// Close and release the file. If you want to open the next file, create a new TSreader.
        /// </summary>
        public void Close()
        {
        }

        private bool fillTpBuffer()
        {
            return false;
        }

        private byte[] TpBuffer
        {
            get
            {
                return tpBuffer;
            }
        }

        public long BufferedFilePos
        {
            get
            {
                return bufferdFilePos;
            }
        }

        public TransportPacket ReadNextTpBuffered()
        {
            return null;
        }

        public TransportPacket ReadNextTP()
        {
            return null;
        }

        public TransportPacket ReadPrevTP()
        {
            return null;
        }

        private void addTrackInfo(StringCollection lines)
        {
        }

        private byte[] readBytes(int count)
        {
            return null;
        }

        private int findSyncByte(byte[] data)
        {
            return 0;
        }

        private int findSyncByte(byte[] data, int offset)
        {
            return 0;
        }

        private long getFirstSyncBytePosition()
        {
            return 0L;
        }

        /// <summary>
        /// A byte is enough, since both 188 and 192 fit in 0 to 255.
        /// </summary>
        private byte detectPacketSize()
        {
            return 0;
        }

        private void resetState()
        {
        }

        private void initPcrPids()
        {
        }

        private bool isPcrPid(long pid)
        {
            return false;
        }

        private void readPatPmt()
        {
        }

        public byte[] GetFileHeader()
        {
            return null;
        }
    }
}
