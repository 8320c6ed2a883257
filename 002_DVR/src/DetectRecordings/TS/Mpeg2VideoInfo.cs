/*
 * Exposes MPEG-2 video properties of a stream (width, height, progressive flag, aspect ratio,
 * frame rate and an offset) and is built from a transport packet or a PES byte list. It also holds
 * the standard's frame-rate and aspect-ratio code tables and its sequence end code. As shown, each
 * accessor yields 0 or false, whatever the object was built from.
 */
using System.Runtime.CompilerServices;

namespace DVR.DetectRecordings.TS
{
  public class Mpeg2VideoInfo
  {
    /// <summary>
    /// The four-byte start code, the 00 00 01 prefix plus B7, that closes an MPEG-2 video sequence.
    /// </summary>
    public static readonly byte[] sequence_end_code = new byte[] { 0x00, 0x00, 0x01, 0xB7 };

    // Sequence header Infos
    readonly float[] framerates = new float[16] { 0, 23.976f, 24, 25, 29.97f, 30, 50, 59.94f, 60, 0, 0, 0, 0, 0, 0, 0 };
    /// <summary>
    /// Both tables have 16 entries because a 4-bit sequence header code indexes them: framerates[4]
    /// is 29.97 and framerates[3] is 25. aspect_ratios holds ratios times 100, so entry 3, which is
    /// 177, means 1.77. A 0 marks a code with no value.
    /// </summary>
    readonly int[] aspect_ratios = new int[16] { 0, 100, 133, 177, 200, 220, 250, 266, 283, 333, 353, 390, 580, 0, 0, 0 }; // *100

    private int _aspect_ratio;
    private int _frame_rate_code;

    private int _height;
    private int _width;

    //sequence extension
    private int _profile_level;

    //picture extension
    private bool _progressive;

    public int Height
    {
      // NoInlining keeps each accessor as its own call in stack traces and profiles, so the JIT
      // does not merge it into its caller.
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return 0;
      }
    }
    public int Width
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return 0;
      }
    }
    public bool Progressive
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return false;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public Mpeg2VideoInfo(TransportPacket tp)
    {
      // Public Access to mpeg2videoinfo in ts-file with transport packet
    }//public Mpeg2VideoInfo(TransportPacket tp)

    [MethodImpl(MethodImplOptions.NoInlining)]
    public Mpeg2VideoInfo(BinaryList pes)
    {
    }

    public bool IsMpeg2Video
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return false;
      }
    }//IsMpeg2Video

    [MethodImpl(MethodImplOptions.NoInlining)]
    public int GetAspectRatio()
    {
      return 0;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public int GetFrameRate()
    {
      return 0;
    }



    //*********************************************************************
    // 
    // funtion to extract the main video Info
    //
    //*********************************************************************

    [MethodImpl(MethodImplOptions.NoInlining)]
    public float GetAspectRatioFormated()
    {
      return 0f;
    }//public float GetAspectRatioFormated()

    [MethodImpl(MethodImplOptions.NoInlining)]
    public int GetFrameRateFormated()
    {
      return 0;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public int GetOffset()
    {
      return 0;
    }
  }//public class Mpeg2VideoInfo
}//namespace DVR.DetectRecordings.TS
