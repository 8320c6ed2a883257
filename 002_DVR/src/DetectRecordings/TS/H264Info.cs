/*
 * Exposes picture facts for one H.264 stream: whether it is H.264, width, height, frame rate,
 * progressive flag, aspect ratio and the type-9 unit offset, plus an offset and a second offset
 * field _offsetOB. It is built from either a TransportPacket or a BinaryList and keeps a CheckNAL
 * reference. Its fields mirror CheckNAL's width, height, fps, progressiv and nal9Offset.
 */
namespace DVR.DetectRecordings.TS {
   using System.Runtime.CompilerServices;
   using DVR.DetectRecordings.Projects;
   using Utils;

   public class H264Info {
      private CheckNAL _checkNal;
      private bool _isH264;
      private int _offset;
      private int _offsetOB;
      private bool _progessiv;
      private int _nal9Offset;
      private int _width;
      private int _height;
      private int _fps;


      public bool IsH264 {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return default(bool); }
      }

      public int Width {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return default(int); }
      }

      public int Height {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return default(int); }
      }

      public bool Progessiv {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return default(bool); }
      }

      public int Nal9Offset {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return default(int); }
      }

      public int Fps {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return default(int); }
      }

      /// <summary>
      /// Typed AspectRatio, while CheckNAL.Ar is a long, so moving a value between them needs an
      /// explicit cast.
      /// </summary>
      public AspectRatio Ar {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return default(AspectRatio); }
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public int GetOffset() { return default(int); }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public H264Info(TransportPacket tp) {
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public H264Info(BinaryList pes) {
      }
   }
}
