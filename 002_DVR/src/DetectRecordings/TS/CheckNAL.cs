/*
 * Declares fields and get-only properties for values from H.264 NAL units: unit type and ref bits,
 * SPS profile and level, flags for types 5, 7 and 9, slice fields, frame and unit counts, offsets,
 * width, height, rate, scan mode and aspect ratio. The fields are protected, so a derived class
 * can set them directly, while outside code reads them through properties. The static fields
 * video_full_range_flag and video_format belong to the class rather than to an instance. Their
 * static properties are the only ones here with both a getter and a setter. Instances are built
 * from a BinaryList with a CheckNalTypes mode, from a byte array with an offset and a simple-mode
 * flag, or with no arguments.
 */
namespace DVR.DetectRecordings.TS {
   using System;
   using System.Runtime.CompilerServices;
   using DVR.DetectRecordings.Projects;

   public class CheckNAL {
      /// <summary>
      /// Two bits give a range of 0 to 3.
      /// </summary>
      protected int nal_ref;         // 2 bits
      /// <summary>
      /// Five bits give 0 to 31, which covers every NAL unit type number the H.264 header can
      /// carry.
      /// </summary>
      protected int nal_type;        // 5 bits
      /// <summary>
      /// Profile and level are eight bits each, so both range from 0 to 255.
      /// </summary>
      protected int profile;         // 8 bits
      protected int level;           // 8 bits
      protected bool nal_type_5;
      protected bool nal_type_7;
      protected bool nal_type_9;
      protected int primary_pic_type;
      protected int slice_type;
      protected int slice_frame_num;
      protected int slice_order_cnt;
      protected int slice_first_mb;
      protected int frame_cnt;
      protected int num_ref_frames;
      protected int offset;
      protected int nal9Offset;
      protected int nal_cnt = 0;

      /// <summary>
      /// Static, so one value is shared by every CheckNAL in the process rather than held per
      /// instance. It starts at -1, a value no one-bit flag can take.
      /// </summary>
      protected static short video_full_range_flag = -1;
      private int seq_param_set_id;
      private int log2_max_frame_num_minus4;

      protected bool progressiv = false;
      /// <summary>
      /// Width, height, fps and the type-7 offset all start at -1, below any real size, rate or
      /// offset, so an unset value can be told apart from a read one.
      /// </summary>
      protected int width = -1;
      protected int height = -1;
      protected int fps = -1;
      protected int nal_type_7_offset = -1;

      /// <summary>
      /// Stored as a long cast from the AspectRatio enum, starting at AR_NA. The Ar property
      /// exposes it as a long, whereas H264Info.Ar is typed AspectRatio.
      /// </summary>
      private long ar = (long)AspectRatio.AR_NA;

      /// <summary>
      /// Private and static like video_full_range_flag, so one value serves all instances; it
      /// starts at -1.
      /// </summary>
      private static short video_format = -1;

      #region properties
      public int NAL_type {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return default(int); }
      }
      public int NAL_ref {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return default(int); }
      }
      /// <summary>Type 7 Set Parameters http://en.wikipedia.org/wiki/SPS_and_PPS</summary>
      public int Profile {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return default(int); }
      }
      public int Level {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return default(int); }
      }
      public bool NAL_type_5 {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return default(bool); }
      }
      /// <summary>Type 7 SPS Parameters</summary>
      public bool NAL_type_7 {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return default(bool); }
      }
      public int NAL_9_Offset {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return default(int); }
      }
      public bool NAL_type_9 {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return default(bool); }
      }
      public int Primary_pic_type {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return default(int); }
      }
      public int Slice_type {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return default(int); }
      }
      public int Slice_frame_num {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return default(int); }
      }
      public int Slice_Pic_order_cnt_lsb {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return default(int); }
      }
      public int Slice_first_mb {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return default(int); }
      }
      public int NAL_cnt {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return default(int); }
      }
      public int Frame_cnt {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return default(int); }
      }
      public int Num_ref_frames {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return default(int); }
      }

      public static short Video_full_range_flag {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return default(short); }
         [MethodImpl(MethodImplOptions.NoInlining)]
         set  { }
      }

      public static short Video_format {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return default(short); }
         [MethodImpl(MethodImplOptions.NoInlining)]
         set  { }
      }

      public int Pic_order_cnt_lsb_offset {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return default(int); }
      }
      public int Frame_num_offset {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return default(int); }
      }
      public bool Progressiv {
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
      public int Fps {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return default(int); }
      }
      public int Nal_type_7_offset {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return default(int); }
      }
      public long Ar {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return default(long); }
      }
      public int Offset {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return default(int); }
      }
      #endregion


      // ##############   CONSTRUCTOR   ################

      [MethodImpl(MethodImplOptions.NoInlining)]
      public CheckNAL(BinaryList array, CheckNalTypes checkMode) {
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public CheckNAL(Byte[] array, int offset, bool simpleMode) {
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public CheckNAL() {
      }
   }
}
