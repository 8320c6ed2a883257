/*
 * Declares header fields of an MPEG audio frame (ID, layer, bitrate, sample-rate and channel-mode
 * indices, CRC flag) plus an AAC type and profile. Instances are built from a TransportPacket, or
 * from a BinaryList with an optional start position. Static lookup tables hold channel names,
 * sample rates, bitrates and bit-pool values. Static helpers take indices as arguments, so they
 * need no instance. Other static members take a packet, a frame, or a file name with a frame
 * length, and return byte arrays or a bool.
 */
namespace DVR.DetectRecordings.TS {
   using System;
   using System.Runtime.CompilerServices;
   using DVR.DetectRecordings.Basics;


   public class MP2Info {
      /// <summary>
      /// Static readonly, so a single Timestamp is created once and shared by all callers. readonly
      /// stops the field from being reassigned but does not make the Timestamp object itself
      /// immutable.
      /// </summary>
      public static readonly Timestamp MP2_Frametime = new Timestamp(516);
      private Byte[] buf;
      private int _startOfThisPacket;
      private int headerOffset;
      private int mpegID;
      private int mpegLayer;             // 00 - reserved;  01 - Layer III;  10 - Layer II;  11 - Layer I
      private int bitrateIndex;
      private int samperateIndex;
      private int modeIndex;
      private bool crc;             // CRC Check if crc == 0
      private AacTypes aac_typ;
      private AacProfiles aac_profile;
      /// <summary>
      /// Four entries, so valid indices are 0 to 3. Index 0 is "LR stereo", 2 is "LR dual channel"
      /// and 3 is "single channel(C)", while index 1 maps to an empty string.
      /// </summary>
      private static readonly string[] channel = { "LR stereo", "", "LR dual channel", "single channel(C)" };
      /// <summary>
      /// Three rows of four columns, and every row ends in 50. For example, samperate[1, 1] is
      /// 48000 and samperate[2, 2] is 8000. A row outside 0-2 or a column outside 0-3 throws
      /// IndexOutOfRangeException.
      /// </summary>
      private static readonly int[,] samperate = { { 22050, 24000, 16000, 50 }, { 44100, 48000, 32000, 50 }, { 11025, 12000, 8000, 50 } };
      /// <summary>
      /// Four rows of sixteen columns, one column per value of a 4-bit index. Column 0 is 0 in
      /// every row; row 0 ends in 0 and rows 1 to 3 end in 50. For example, bitrate[2, 10] is 192
      /// and bitrate[1, 14] is 448.
      /// </summary>
      private static readonly Int32[,] bitrate = { {0,  8, 16, 24, 32,  40,  48,  56,  64,   80,   96,  112,  128,  144,  160,   0},
                                                   {0, 32, 64, 96, 128, 160, 192, 224, 256,  288,  320,  352,  384,  416,  448,  50},
                                                   {0, 32, 48, 56,  64,  80,  96, 112, 128,  160,  192,  224,  256,  320,  384,  50},
                                                   {0,  8, 12, 14,  16,  20,  24,  28,  32,   40,   48,   56,   64,   80,   96,   50} };
      /// <summary>
      /// Four rows of three columns, with 0 in the first column of each row. In every row the third
      /// value is half the second: bitpool[2, 1] is 400 and bitpool[2, 2] is 200.
      /// </summary>
      private static readonly Int32[,] bitpool = { { 0, 128,  64},
                                                   { 0, 250, 125},
                                                   { 0, 400, 200},
                                                   { 0, 384, 192} };


      [MethodImpl(MethodImplOptions.NoInlining)]
      public MP2Info(TransportPacket tp) {
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public MP2Info(BinaryList pes) {
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public MP2Info(BinaryList pes, int startPos) {
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      private void CheckMP2(BinaryList _pes, int startPos) {
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static Timestamp GetLengthOfTrack(BinaryList pes) { return null; }

      public bool IsMP2 {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return default(bool); }
      }

      public bool IsAAC {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return default(bool); }
      }

      /// <summary>MPEG-4 only</summary>
      public AacProfiles AacProfile {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return default(AacProfiles); }
      }

      public AacTypes AacType {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return default(AacTypes); }
      }

      public int MpegID {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return default(int); }
      }

      public int MpegLayer {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return default(int); }
      }

      public int BitrateIndex {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return default(int); }
      }

      public int SamplerateIndex {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return default(int); }
      }

      public int ChannelModeIndex {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return default(int); }
      }

      public bool CRC {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return default(bool); }
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public int GetOffset() { return default(int); }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public int GetOffsetRelativ() { return default(int); }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static string GetChannelFormated(int modeIndex) { return null; }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static int GetSamplerateFormated(int mpegID, int samperateIndex) { return default(int); }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static int GetMpegLayerFormated(int mpegLayer) { return default(int); }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static int GetMpegIdFormated(int mpegID) { return default(int); }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static int GetBitrateFormated(int mpegID, int bitrateIndex, int mpegLayer) { return default(int); }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static int GetFrameLength(int sampleRate, int bitRate) { return default(int); }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static Byte[] RemoveCrcFromTp(TransportPacket tp) { return null; }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static bool RemoveCrcFormFile(string filename, int frameLen) { return default(bool); }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static Byte[] RemoveCrcFromFrame(Byte[] frame) { return null; }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static bool FixOriginalCopyrightFile(string filename, int frameLen) { return default(bool); }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static Byte[] FixOriginalCopyrightInFrame(Byte[] frame) { return null; }
   }
}
