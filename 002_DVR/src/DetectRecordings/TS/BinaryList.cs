/*
 * Declares a byte list whose members take transport packets, a TSreader, raw payload arrays or a
 * file name as input. Its state is a byte array (_array), an int count (_size), a mode flag
 * (_isFastList) and a chosen start capacity (_startSize). Three public constants give start sizes
 * of 10 MiB, 5 KiB and 368 bytes. All members except the MyBytes getter are marked NoInlining, so
 * the JIT keeps each of them as a separate call frame.
 */
namespace DVR.DetectRecordings.TS {
   using System;
   using System.Runtime.CompilerServices;
   using Utils;
   using DVR.DetectRecordings.Projects;


   public class BinaryList {
      /// <summary>
      /// 10 * 1024 * 1024 = 10,485,760 bytes, the largest of the three start sizes. The product is
      /// a compile-time constant and fits in an int.
      /// </summary>
      public const int StartSize = 10 * 1024 * 1024;
      /// <summary>
      /// 5 * 1024 = 5,120 bytes, the middle start size.
      /// </summary>
      public const int StarSizeSmall = 5 * 1024;
      /// <summary>
      /// 368 bytes, the smallest of the three start sizes.
      /// </summary>
      public const int StartSizeTiny = 368;

      private Byte[] _array;
      private int _size;
      private bool _isFastList;
      private int _startSize;


      [MethodImpl(MethodImplOptions.NoInlining)]
      public static Byte[] CreateFastListFromReader(TransportPacket firstTp, TSreader reader, int addTps) { return null; }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static BinaryList CreateBinaryListFromReader(TSreader reader, long pid, int cntTp) { return null; }


      [MethodImpl(MethodImplOptions.NoInlining)]
      public BinaryList() {
      }


      [MethodImpl(MethodImplOptions.NoInlining)]
      public BinaryList(int smallList) {
      }


      [MethodImpl(MethodImplOptions.NoInlining)]
      private void Resize(int newSize) {
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public void AddTpPayload(TransportPacket tp) {
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public void AddPayload(Byte[] payload) {
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public byte[] ClearArrayForOutput() { return null; }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public byte[] ClearArrayForOutput(TrackType type) { return null; }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public void RemoveFirstNewBytes(int numberOfBytes) {
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public void Clear() {
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public void Dispose() {
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public byte[] ClearArrayForOutputComplete() {
         return null;
      }

      public byte this[long index] {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return default(byte); }
         [MethodImpl(MethodImplOptions.NoInlining)]
         set  { }
      }

      /// <summary>
      /// The list's byte array, read from index 0.
      /// </summary>
      public byte[] MyBytes {
         // Returns the stored array reference, not a copy, so bytes written through it change the
         // list's own storage.
         get { return _array; }
      }

      /// <summary>
      /// Typed long while the count field _size is an int, so any count _size can hold fits in the
      /// result without loss.
      /// </summary>
      public long Length {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return default(long); }
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static BinaryList ReadFileInBinaryList(string filename) { return null; }
   }
}
