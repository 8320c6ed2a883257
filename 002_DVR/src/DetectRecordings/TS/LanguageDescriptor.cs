/*
 * Extends Descriptor with a language string and an int composite id, exposed as Lang and
 * DvbSub_composition_page_id, and overrides GetData for its own layout. DvbSub_composition_page_id
 * is the only property here with a setter.
 */
namespace DVR.DetectRecordings.TS {
   using System.Runtime.CompilerServices;


   public class LanguageDescriptor : Descriptor {
      private string lang;          // string
      private int subtitleCompositeID;

      public int DvbSub_composition_page_id {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return default(int); }
         [MethodImpl(MethodImplOptions.NoInlining)]
         set  { }
      }

      /// <summary>for detecting audio languages a short description string</summary>
      public string Lang {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return default(string); }
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public LanguageDescriptor(byte[] feld, int offset) : base(null, 0) {
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public LanguageDescriptor(byte[] feld, int offset, long length) : base(null, 0) {
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      protected override void GetData(byte[] feld, int offset) {
      }
   }
}
