/*
 * Holds three int positions tied to one TransportPacket (packet start, header offset and bsid
 * offset) and exposes E-AC-3 values: sample rate, channel mode, an Lf mode and bitrate. Two static
 * tables map header indices to readable values. The static formatter methods take an index
 * directly, so they need no instance.
 */
namespace DVR.DetectRecordings.TS {
   using System.Runtime.CompilerServices;

   public class EAC3Info {
      private TransportPacket context;
      private int startOfThisPacket;
      private int headerOffset;
      private int bsidOffset;
      /// <summary>
      /// Index 0 gives 48000, 1 gives 44100 and 2 gives 32000. Index 3 gives -1, which is not a
      /// real rate.
      /// </summary>
      private static readonly int[] samplerate = { 48000, 44100, 32000, -1 };
      /// <summary>
      /// Eight entries cover indices 0 to 7, the full range of a 3-bit index. For example, index 3
      /// is "3/0 (L,C,R)" and index 7 is "3/2 (L,C,R,SL,SR)".
      /// </summary>
      private static string[] eac3Modes = { "1+1 (Ch1,Ch2)", "1/0 (C)", "2/0 (L,R)", "3/0 (L,C,R)", "2/1 (L,R,S)", "3/1 (L,C,R,S)", "2/2 (L,R,SL,SR)", "3/2 (L,C,R,SL,SR)" };

      [MethodImpl(MethodImplOptions.NoInlining)]
      public EAC3Info(TransportPacket tp) {
      }

      public bool IsEAC3 { [MethodImpl(MethodImplOptions.NoInlining)] get { return default(bool); }  }

      public short GetEAC3Samplerate { [MethodImpl(MethodImplOptions.NoInlining)] get { return default(short); } }
      public short GetEAC3Mode { [MethodImpl(MethodImplOptions.NoInlining)] get { return default(short); } } // = acmod index
      public short GetLfMode { [MethodImpl(MethodImplOptions.NoInlining)] get { return default(short); } }
      public int GetBitrate { [MethodImpl(MethodImplOptions.NoInlining)] get { return default(int); } }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public int GetOffset() { return default(int); }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public int GetOffsetRelativ() { return default(int); }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static string GetEAC3ModeFormated(int index) { return null; }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static int GetEAC3SamplerateFormated(int index) { return default(int); }
   }
}
