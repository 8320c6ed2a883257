using System;
using System.Linq;
using System.Runtime.CompilerServices;
using DVR.DetectRecordings;

namespace DVR.DetectRecordings.TS
{
  //
  // This class controls the frame type of a mpeg2-frame.
  //
  public class Mpeg2FrameChecker : IFrameChecker
  {
    // Member variables
    private FrameType _frame = FrameType.NoFrame; // Frame type of actual frame
    private int _pictureHeaderOffset = -1;		  // Is the offset of the start code
    private int _offset = 0;					  // Sequence header offset
    private int _frameNum = 0;					  // Frame count
    private TransportPacket _publicTp = null;	  // Transport packet for external usage

    // Functions
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void CheckTransportPacket(TransportPacket tp)
    {
    }//public void CheckTransportPacket(TransportPacket tp)

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void CheckTransportPacket(BinaryList blist)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void CheckTransportPacket(byte[] array)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public FrameType Frame()
    {
      return FrameType.NoFrame;
    }//public FrameType Frame()

    [MethodImpl(MethodImplOptions.NoInlining)]
    public int GetFrameCount()
    {
      return 0;
    }//public int GetFrameCount()

    [MethodImpl(MethodImplOptions.NoInlining)]
    public int GetSequenceHeaderOffset()
    {
      return 0;
    }//public int GetSequenceHeaderOffset()

    #region Temparoll section
    [MethodImpl(MethodImplOptions.NoInlining)]
    public TransportPacket SetTemporalReference(int nTemporalReference)
    {
      return null;
    }//public TransportPacket SetTemporalReference(int nTemporalReference)

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetTemporalReferenceInBinaryList(BinaryList blist, int nTemporalReference)
    {
    }
    #endregion
  }//public class Mpeg2FrameChecker : IFrameChecker

}//namespace DVR.DetectRecordings.TS
