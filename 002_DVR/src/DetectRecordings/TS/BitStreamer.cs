/*
 * Declares a bit-level reader and writer that can be built from a byte array, a requested byte
 * count or a BinaryList. Its state is a byte array with a long size, two position fields (one
 * long, one int), a _isBitList flag and a BinaryList reference in _pesArray. ReadBit returns a
 * single value as a short and WriteBit takes one. ReadBits and WirteBits carry a multi-bit value
 * in a long, which has room for 64 bits.
 */
namespace DVR.DetectRecordings.TS {
   using System;
   using System.Runtime.CompilerServices;


   public class BitStreamer {
      private Byte[] _array;
      private long _size;
      private long _bitArrayPosition;
      private int _bitPoisition;
      private bool _isBitList;
      private BinaryList _pesArray;


      [MethodImpl(MethodImplOptions.NoInlining)]
      public BitStreamer(byte[] array) {
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public BitStreamer(int numberOfBytes) {
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public BitStreamer(BinaryList pes) {
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      private void Expand(byte[] pes) {
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public short ReadBit() { return default(short); }

      /// <summary>
      /// The result is a long, so a request for more than 64 bits cannot be held in one return
      /// value.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public long ReadBits(int numberOfBits) { return default(long); }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public void WriteBit(short value) {
      }

      /// <summary>
      /// value is a long, so no more than 64 bits of it exist to be written, whatever numberOfBits
      /// is.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public void WirteBits(long value, int numberOfBits) {
      }

      public long Length {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return default(long); }
      }

      public byte this[long index] {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return default(Byte); }
         [MethodImpl(MethodImplOptions.NoInlining)]
         set {
         }
      }

      public long Position {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return default(long); }
         [MethodImpl(MethodImplOptions.NoInlining)]
         set {
         }
      }
   }
}
