/*
 * Base type for a descriptor built from a byte array at an offset, optionally with an explicit
 * length. It keeps a tag, a long length, a byte array and a char array. GetData is protected
 * virtual, and LanguageDescriptor overrides it.
 */
namespace DVR.DetectRecordings.TS {
   using System.Runtime.CompilerServices;


   public class Descriptor {
      protected int tag;
      protected long length;
      protected byte[] data;
      protected char[] charData;

      public int Tag {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return default(int); }
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public Descriptor(byte[] feld, int offset) {
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public Descriptor(byte[] feld, int offset, long length) {
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      protected virtual void GetData(byte[] feld, int offset) {
      }
   }
}
