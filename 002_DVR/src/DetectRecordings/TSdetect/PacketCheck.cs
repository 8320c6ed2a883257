/*
 * Holds a validity flag for one TransportPacket. The flag is set to true by its initializer before
 * the constructor body runs, and the class is visible only within its assembly.
 */
namespace DVR.DetectRecordings.TSdetect {
   using DVR.DetectRecordings.TS;
   using System.Runtime.CompilerServices;

   internal class PacketCheck {
      private bool valid = true;

      [MethodImpl(MethodImplOptions.NoInlining)]
      public PacketCheck(TransportPacket tp) {
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public bool IsValid() { return default(bool); }
   }
}
