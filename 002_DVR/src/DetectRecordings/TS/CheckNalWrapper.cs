/*
 * Implements IFrameChecker around a CheckNAL field. Input arrives through three
 * CheckTransportPacket overloads taking a TransportPacket, a raw byte array or a BinaryList.
 * Results are read through Frame, GetFrameCount, FirstMbinSlice and two properties for frame
 * number and picture-order count. State is a stored TransportPacket, the CheckNAL and a _start
 * flag.
 */
namespace DVR.DetectRecordings.TS {
   using System.Runtime.CompilerServices;
   using Basics;
   using Projects;
   using Services;
   using Utils;


   public class CheckNalWrapper : IFrameChecker {
      private TransportPacket _transportPacket;
      /// <summary>
      /// Public, so callers can reach CheckNAL's own properties, such as width, height and slice
      /// fields, through the wrapper without going through IFrameChecker.
      /// </summary>
      public CheckNAL _checkNal;
      private bool _start;


      [MethodImpl(MethodImplOptions.NoInlining)]
      public CheckNalWrapper(bool simpleMode) {
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public void CheckTransportPacket(TransportPacket tp) {
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public void CheckTransportPacket(byte[] array) { }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public void CheckTransportPacket(BinaryList blist) { }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public FrameType Frame() { return default(FrameType); }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public int GetFrameCount() { return default(int); }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public int FirstMbinSlice() { return default(int); }

      /// <summary>
      /// Frame_num is the only settable property here, and one of two properties this class has
      /// that CheckNalWrapper2 lacks.
      /// </summary>
      public int Frame_num { [MethodImpl(MethodImplOptions.NoInlining)] get { return default(int); } [MethodImpl(MethodImplOptions.NoInlining)] set { } }
      public int Pic_order_cnt_lsb { [MethodImpl(MethodImplOptions.NoInlining)] get { return default(int); } }
   }
}
