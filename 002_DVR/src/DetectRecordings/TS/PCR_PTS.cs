using System;
using System.Runtime.CompilerServices;
using DVR.DetectRecordings;
using DVR.DetectRecordings.Basics;

namespace DVR.DetectRecordings.TS
{
  /// <summary>
  /// Clock values here count 27 MHz ticks. PTS and DTS count 90 kHz ticks, and each 90 kHz tick
  /// equals 300 ticks at 27 MHz.
  /// </summary>
  public class PCR_PTS
  {
    /// <summary>
    /// A PCR base is 33 bits at 90 kHz, and its extension adds 0 to 299 at 27 MHz. A full clock
    /// value therefore wraps at 2^33 * 300 = 2,576,980,377,600 ticks, which is about 26.5 hours.
    /// Differences across the wrap must be taken modulo this value.
    /// </summary>
    public const long MaxPcrValue = (1L << 33) * 300;

    /// <summary>
    /// 27,000,000 / 10 = 2,700,000 ticks. Writing the divisor as 1000 / 100 is exact only because
    /// 100 divides 1000. A millisecond count that does not divide 1000 would truncate the divisor,
    /// and 1000 / 300 gives 3, so it needs the multiply-first form used below.
    /// </summary>
    public const long MS100 = (long)27000000 / (1000 / 100); // 100 MS = 0.1 Sec

    /// <summary>
    /// Multiplying before dividing keeps full precision: 27,000,000 * 101 / 1000 = 2,727,000 ticks.
    /// The L suffix is needed because the product, 2,727,000,000, exceeds int.MaxValue and would
    /// overflow in int arithmetic.
    /// </summary>
    public const long MS101 = 27000000L * 101 / 1000; // 101 MS = 0.101 Sec

    // PCR/Pts/Dts
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static long GetPCR(byte[] field, int offset)
    {
      return 0;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetPCR(byte[] field, int offset, long timecode)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static long GetPTS_DTS(byte[] field, int offset)
    {
      return 0;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetPTS_DTS(byte[] field, int offset, long timecode)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static DateTime Convert27HzToDateTime(long timecode)
    {
      return default(DateTime);
    }//Convert27HzToDateTime( long timecode )

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static long ConvertDateTimeTo27Hz(DateTime time)
    {
      return 0;
    }//ConvertDateTimeTo27Hz( DateTime time )

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static Timestamp FindFirstPtsTimecode(IFrameChecker _frameChecker, TSreader reader, Projects.VideoTrack videoTrack, long position)
    {
      return null;
    }//FindFirstPtsTimecode( IFrameChecker _frameChecker, TSreader reader, Projects.VideoTrack videoTrack, long position )

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static Timestamp FindFirstPtsTimecode(IFrameChecker _frameChecker, TSreader reader, Projects.VideoTrack videoTrack, long position, bool noPtsCorrection)
    {
      return null;
    }//FindFirstPtsTimecode( IFrameChecker _frameChecker, TSreader reader, Projects.VideoTrack videoTrack, long position, bool noPtsCorrection )

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static Timestamp FindFirstPtsTimecode(IFrameChecker _frameChecker, TSreader reader, Projects.VideoTrack videoTrack)
    {
      return null;
    }//FindFirstPtsTimecode( IFrameChecker _frameChecker, TSreader reader, Projects.VideoTrack videoTrack )

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static TransportPacket FindLastPtsTimecodeTP(IFrameChecker _frameChecker, TSreader reader, Projects.VideoTrack videoTrack)
    {
      return null;
    }//FindLastPtsTimecodeTP( IFrameChecker _frameChecker, TSreader reader, Projects.VideoTrack videoTrack )

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static Timestamp FindLastPtsTimecode(IFrameChecker _frameChecker, TSreader reader, Projects.VideoTrack videoTrack, bool noPtsCorrection,bool onlyKeyFrame)
    {
      return null;
    }//FindLastPtsTimecode( IFrameChecker _frameChecker, TSreader reader, Projects.VideoTrack videoTrack, bool noPtsCorrection, bool onlyKeyFrame )


    [MethodImpl(MethodImplOptions.NoInlining)]
    public static Timestamp FindFirstPcrTimecode(TSreader reader, Projects.VideoTrack videoTrack, long position)
    {
      return null;
    }//FindFirstPcrTimecode( TSreader reader, Projects.VideoTrack videoTrack, long position )

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static Timestamp FindFirstPcrTimecode(TSreader reader, Projects.VideoTrack videoTrack, long position, bool noPcrCorrection)
    {
      return null;
    }//FindFirstPcrTimecode( TSreader reader, Projects.VideoTrack videoTrack, long position, bool noPcrCorrection )

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static Timestamp FindFirstPcrTimecode(TSreader reader, Projects.VideoTrack videoTrack)
    {
      return null;
    }//FindFirstPcrTimecode( TSreader reader, Projects.VideoTrack videoTrack )

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static Timestamp FindLastPcrTimecode(TSreader reader, Projects.VideoTrack videoTrack, bool noPcrCorrection)
    {
      return null;
    }//FindLastPcrTimecode( TSreader reader, Projects.VideoTrack videoTrack, bool noPcrCorrection )

    #region VideoType
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static IFrameChecker GetVideoType(Projects.VideoTrack VideoTrack)
    {
      return null;
    }//public static IFrameChecker GetVideoType(Projects.VideoTrack VideoTrack)

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static IFrameChecker GetVideoType(Projects.VideoTrack VideoTrack, bool UseRealIdrFrames, bool simpleMode)
    {
      return null;
    }//public static IFrameChecker GetVideoType(Projects.VideoTrack VideoTrack, bool UseRealIdrFrames, bool simpleMode)
    #endregion
  }//public class PCR_PTS
}//namespace DVR.DetectRecordings.TS
