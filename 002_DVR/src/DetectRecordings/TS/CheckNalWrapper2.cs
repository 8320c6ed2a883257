/*
 * Declares an IFrameChecker with the same fields as CheckNalWrapper: a TransportPacket, a public
 * CheckNAL and a _start flag. It has the same three CheckTransportPacket overloads and the same
 * Frame, GetFrameCount and FirstMbinSlice queries. Unlike CheckNalWrapper it has no Frame_num or
 * Pic_order_cnt_lsb properties, so code that needs those values must use the other wrapper.
 */
namespace DVR.DetectRecordings.TS {
   using DVR.DetectRecordings.Basics;
   using DVR.DetectRecordings.Projects;
   using Services;
   using Utils;
   using System.Runtime.CompilerServices;


   public class CheckNalWrapper2 : IFrameChecker {
      private TransportPacket _transportPacket;
      /// <summary>
      /// Public, like CheckNalWrapper._checkNal, so callers can read CheckNAL properties directly.
      /// </summary>
      public CheckNAL _checkNal;
      private bool _start;


      [MethodImpl(MethodImplOptions.NoInlining)]
      public CheckNalWrapper2(bool simpleMode) {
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
   }
}
