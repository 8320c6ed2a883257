/*
 * Holds the H.264 (ISO/IEC 14496-10) structures that a video stream is read into: sequence and
 * picture parameter sets, VUI and HRD parameters, and slice headers, each built from a
 * BitStreamer. It also offers Exp-Golomb and byte-alignment helpers. The static members mirror the
 * parameter-set values that, in the standard, decide which slice header fields are present and how
 * wide they are. As shown, the accessors yield 0, false or null, and the constructors read nothing
 * from the stream.
 */
using System.Runtime.CompilerServices;

namespace DVR.DetectRecordings.TS
{
  //Convert from CCITT.H264-200003-S to ISO_IEC_14496-10-2003(E).pdf
  //
  //D3.1.1
  //Table 3.1.1-0
  //
  public class ParsingH264
  {
    // Variables

    private static bool _reset_Video_full_range_flag = false;
    private static int ForceRBSP = 0;

    public static bool Reset_Video_full_range_flag
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return false;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
      }
    }
    /// <summary>
    /// video_format is a 3-bit VUI code. The standard assumes 5, unspecified, when the field is
    /// absent.
    /// </summary>
    public static int Video_Format
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return 0;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
      }
    }

    /// <summary>
    /// The standard's ue(v) code is n zero bits, a one, then n more bits. Its value is 2^n − 1 plus
    /// those n bits, so 00111 gives 3 + 3 = 6 and a lone 1 gives 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static long GetNextExpGolomb(BitStreamer bitStreamer)
    {
      return 0;
    }//public static long GetNextExpGolomb(BitStreamer bitStreamer)

    /// <summary>
    /// The standard's se(v) maps a ue(v) value k to (−1)^(k+1)·ceil(k/2): 1 → 1, 2 → −1, 3 → 2, 4 →
    /// −2.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static long GetNextSignedExpGolomb(BitStreamer bitStreamer)
    {
      return 0;
    }//public static long GetNextSignedExpGolomb(BitStreamer bitStreamer)

    /// <summary>
    /// In the standard, byte_aligned is true when the bit position is a multiple of 8. The trailing
    /// bits pad the data up to that point.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool byte_aligned(BitStreamer bitStreamer)
    {
      return false;
    }//public static bool byte_aligned(BitStreamer bitStreamer)

    /// <summary>
    /// The sequence parameter set. Its fields follow the standard's syntax order, and its statics
    /// mirror the values that slice headers depend on.
    /// </summary>
    public class Seq_parameter_set_rbsp
    {
      // Variables
      private static long _sLog2_max_frame_num_minus4;
      /// <summary>
      /// In the standard, frame_mbs_only_flag decides whether a slice header has field_pic_flag.
      /// pic_order_cnt_type and the log2 values decide whether pic_order_cnt_lsb is present and how
      /// many bits it and frame_num take.
      /// </summary>
      private static short _Frame_mbs_only_flag;
      private static long _Pic_order_cnt_type;
      private static long _sLog2_max_pic_order_cnt_lsb_minus4;
      /// <summary>
      /// MaxFrameNum is 2^(log2_max_frame_num_minus4 + 4). With minus4 at 0 this is 16, so
      /// frame_num counts 0 to 15 and then wraps to 0.
      /// </summary>
      private static long _MaxFrameNum;
      private static long _Max_pic_order_cnt;
      private static short _Delta_pic_order_always_zero_flag;

      private long _bit_equal_to_one;
      /// <summary>
      /// These three make up the one-byte NAL unit header of 1 + 2 + 5 bits. A nal_unit_type of 7
      /// marks a sequence parameter set.
      /// </summary>
      private short _forbidden_zero_bit; //omitted
      private short _nal_ref_idc;        //omitted
      private short _nal_unit_type;      //omitted
      /// <summary>
      /// In High profiles, such as profile_idc 100, the set also carries chroma_format_idc, bit
      /// depths and scaling matrices before log2_max_frame_num_minus4.
      /// </summary>
      private short _profile_idc;
      private long _stop_bit;
      /// <summary>
      /// Together with reserved_zero_5bits, these three flags fill the byte between profile_idc and
      /// level_idc.
      /// </summary>
      private long _constraint_set012_flags;
      private long _reserved_zero_5bits;
      /// <summary>
      /// level_idc is the level times ten: 40 means level 4.0 and 31 means level 3.1.
      /// </summary>
      private short _level_idc;
      private long _seq_parameter_set_id;
      /// <summary>
      /// 0 is monochrome, 1 is 4:2:0, 2 is 4:2:2 and 3 is 4:4:4. Only 3 brings
      /// separate_colour_plane_flag.
      /// </summary>
      private long _chroma_format_idc;
      private short _separate_colour_plane_flag;
      private short _seq_scaling_matrix_present_flag;
      private int[] _seq_scaling_list_present_flag;
      /// <summary>
      /// In the standard there are six 4x4 lists of 16 entries and 8x8 lists of 64 entries: two
      /// lists, or six for 4:4:4.
      /// </summary>
      private int[][] _scaling_list_4x4;
      private int[][] _scaling_list_8x8;
      private long _log2_max_frame_num_minus4;
      /// <summary>
      /// Type 0 sends pic_order_cnt_lsb in each slice, type 1 derives the order from the
      /// offset_for_ref_frame cycle, and type 2 follows decoding order.
      /// </summary>
      private long _pic_order_cnt_type;
      private long _log2_max_pic_order_cnt_lsb_minus4;
      private short _delta_pic_order_always_zero_flag;
      /// <summary>
      /// These are present only when pic_order_cnt_type is 1. offset_for_ref_frame holds
      /// num_ref_frames_in_pic_order_cnt_cycle entries.
      /// </summary>
      private long _offset_for_non_ref_pic;
      private long _offset_for_top_to_bottom_field;
      private long _num_ref_frames_in_pic_order_cnt_cycle;
      private long[] _offset_for_ref_frame;
      private long _num_ref_frames;
      private short _gaps_in_frame_num_value_allowed_flag;
      /// <summary>
      /// Width is (pic_width_in_mbs_minus1 + 1) × 16 pixels, and height is
      /// (pic_height_in_map_units_minus1 + 1) × 16 × (2 − frame_mbs_only_flag). So 119 gives 1920,
      /// and 33 with the flag at 0 gives 34 × 16 × 2 = 1088.
      /// </summary>
      private long _pic_width_in_mbs_minus1;
      private long _pic_height_in_map_units_minus1;
      private short _frame_mbs_only_flag;
      /// <summary>
      /// Present only when frame_mbs_only_flag is 0, that is, when the stream may hold fields.
      /// </summary>
      private short _mb_adaptive_frame_field_flag;
      private short _direct_8x8_inference_flag;
      /// <summary>
      /// The crop offsets count in units of two pixels for progressive 4:2:0. A coded height of
      /// 1088 with frame_crop_bottom_offset 4 shows 1088 − 8 = 1080 lines.
      /// </summary>
      private short _frame_cropping_flag;
      private long _frame_crop_left_offset;
      private long _frame_crop_right_offset;
      private long _frame_crop_top_offset;
      private long _frame_crop_bottom_offset;
      private short _vui_parameters_present_flag;
      private Vui_parameters _vui_parameters;
      /// <summary>
      /// A stop bit of 1, then zero bits up to the next byte boundary.
      /// </summary>
      private long _rbsp_trailing_bits;


      public static long sLog2_max_frame_num_minus4
      {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
          return 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
        }
      }
      public static short sFrame_mbs_only_flag
      {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
          return 0;
        }
      }
      public static long sPic_order_cnt_type
      {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
          return 0;
        }
      }
      public static long sLog2_max_pic_order_cnt_lsb_minus4
      {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
          return 0;
        }
      }
      public static long MaxFrameNum
      {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
          return 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
        }
      }
      public static long Max_pic_order_cnt
      {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
          return 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
        }
      }
      public static short sDelta_pic_order_always_zero_flag
      {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
          return 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
        }
      }
      public long Pic_width_in_mbs_minus1
      {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
          return 0;
        }
      }
      public long Pic_height_in_map_units_minus1
      {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
          return 0;
        }
      }
      public short Frame_mbs_only_flag
      {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
          return 0;
        }
      }
      public Vui_parameters Vui
      {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
          return null;
        }
      }
      public long Num_ref_frames
      {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
          return 0;
        }
      }
      public long Frame_crop_left_offset
      {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
          return 0;
        }
      }
      public long Frame_crop_right_offset
      {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
          return 0;
        }
      }
      public long Frame_crop_top_offset
      {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
          return 0;
        }
      }
      public long Frame_crop_bottom_offset
      {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
          return 0;
        }
      }
      public long Vui_aspect_ratio_idc
      {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
          return 0;
        }
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public Seq_parameter_set_rbsp(BitStreamer bitStreamer)
      {
      }//public Seq_parameter_set_rbsp(BitStreamer bitStreamer)


      #region scaling_list

      /// <summary>
      /// The standard reads 16 or 64 se(v) deltas, with nextScale = (lastScale + delta + 256) %
      /// 256, so 8 and −3 give 5. A nextScale of 0 at the first entry selects the default matrix.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private void scaling_list(out int[] scalingList, int sizeOfScalingList, BitStreamer bitStreamer)
      {
        scalingList = null;
      }//private void scaling_list(

      #endregion

      // Functions
      [MethodImpl(MethodImplOptions.NoInlining)]
      public void Ausgabe()
      {
      }//public void Ausgabe()
    }//public class Seq_parameter_set_rbsp

    /// <summary>
    /// The VUI block of the sequence parameter set: display and timing information that decoding
    /// does not need.
    /// </summary>
    public class Vui_parameters
    {
      //Variables
      private short _aspect_ratio_info_present_flag;
      /// <summary>
      /// aspect_ratio_idc 1 means square samples. 255 means sar_width and sar_height follow, for
      /// example 4:3 for 1440 × 1080 shown as 1920 × 1080.
      /// </summary>
      private long _aspect_ratio_idc;
      private long _sar_width;
      private long _sar_height;
      private short _overscan_info_present_flag;
      private short _overscan_appropriate_flag;
      private short _Video_signal_type_present_flag;
      private long _Video_Format;
      /// <summary>
      /// video_full_range_flag 0 puts luma in 16–235, and 1 lets it use 0–255.
      /// </summary>
      private short _Video_full_range_flag;
      private short _Old_Video_full_range_flag;
      private short _Colour_description_present_flag;
      private long _colour_primaries;
      private long _transfer_characteristics;
      private long _matrix_coefficients;
      private short _chroma_loc_info_present_flag;
      private long _chroma_sample_loc_type_top_field;
      private long _chroma_sample_loc_type_bottom_field;
      private short _timing_info_present_flag;
      /// <summary>
      /// For frame-coded streams, the frame rate is time_scale / (2 × num_units_in_tick), so 50000
      /// / (2 × 1000) = 25.
      /// </summary>
      private long _num_units_in_tick;
      private long _time_scale;
      private short _fixed_frame_rate_flag;
      /// <summary>
      /// Each present flag brings its own hrd_parameters block. low_delay_hrd_flag follows only
      /// when either flag is set.
      /// </summary>
      private short _nal_hrd_parameters_present_flag;
      private Hrd_parameters _nal_hrd_parameters;
      private short _vcl_hrd_parameters_present_flag;
      private Hrd_parameters _vcl_hrd_parameters;
      private short _low_delay_hrd_flag;
      private short _pic_struct_present_flag;
      /// <summary>
      /// The fields from motion_vectors_over_pic_boundaries_flag to max_dec_frame_buffering are
      /// present only when this flag is 1.
      /// </summary>
      private short _bitstream_restriction_flag;
      private short _motion_vectors_over_pic_boundaries_flag;
      private long _max_bytes_per_pic_denom;
      private long _max_bits_per_mb_denom;
      private long _log2_max_mv_length_vertical;
      private long _log2_max_mv_length_horizontal;
      private long _max_dec_frame_reordering;
      private long _max_dec_frame_buffering;

      public long Aspect_ratio_idc
      {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
          return 0;
        }
      }
      public short Timing_info_present_flag
      {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
          return 0;
        }
      }
      public long Num_units_in_tick
      {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
          return 0;
        }
      }
      public long Time_scale
      {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
          return 0;
        }
      }
      public short Fixed_frame_rate_flag
      {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
          return 0;
        }
      }
      public short Old_Video_full_range_flag
      {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
          return 0;
        }
      }

      // vui_parameters-Constructor
      [MethodImpl(MethodImplOptions.NoInlining)]
      public Vui_parameters(BitStreamer bitStreamer)
      {
      }//public Vui_parameters(BitStreamer bitStreamer)

      // Functions
      [MethodImpl(MethodImplOptions.NoInlining)]
      public void Ausgabe()
      {
      }//public void Ausgabe()
    }//public class Vui_parameters

    /// <summary>
    /// Hypothetical reference decoder settings. The arrays hold cpb_cnt_minus1 + 1 entries, one for
    /// each delivery schedule.
    /// </summary>
    public class Hrd_parameters
    {
      // Variables
      private long _cpb_cnt_minus1;
      /// <summary>
      /// In the standard, the bit rate is (bit_rate_value_minus1 + 1) × 2^(6 + bit_rate_scale), so
      /// 19999 with scale 0 gives 20000 × 64 = 1,280,000 bit/s.
      /// </summary>
      private long _bit_rate_scale;
      private long _cpb_size_scale;
      private long[] _bit_rate_value_minus1;
      private long[] _cpb_size_value_minus1;
      private short[] _cbr_flag;
      private long _initial_cpb_removal_delay_length_minus1;
      private long _cpb_removal_delay_length_minus1;
      private long _dpb_output_delay_length_minus1;
      private long _time_offset_length;

      // Constructor
      [MethodImpl(MethodImplOptions.NoInlining)]
      public Hrd_parameters(BitStreamer bitStreamer)
      {
      }//public Hrd_parameters(BitStreamer bitStreamer)

      // Functions
      [MethodImpl(MethodImplOptions.NoInlining)]
      public void Ausgabe()
      {
      }//public void Ausgabe()
    }//public class Hrd_parameters

    /// <summary>
    /// The slice header. Its fields depend on the mirrored parameter-set values and on
    /// nal_unit_type: type 5, an IDR slice, adds idr_pic_id.
    /// </summary>
    public class Slice_header
    {
      // Static class members
      public static long Next_pic_order_cnt_lsb;
      public static long Next_frame_num;

      // Member variables
      private long _first_mb_in_slice;
      /// <summary>
      /// 0 to 4 are P, B, I, SP and SI. 5 to 9 repeat them and also say that every slice of the
      /// picture has that type, so slice_type % 5 gives the kind: 7 → I.
      /// </summary>
      private long _slice_type;
      private long _pic_parameter_set_id;
      /// <summary>
      /// frame_num is log2_max_frame_num_minus4 + 4 bits wide, so it is 4 bits when minus4 is 0.
      /// </summary>
      private long _frame_num;
      /// <summary>
      /// Present only when frame_mbs_only_flag is 0. bottom_field_flag follows only when
      /// field_pic_flag is 1.
      /// </summary>
      private short _field_pic_flag;
      private short _bottom_field_flag;
      private long _idr_pic_id;
      /// <summary>
      /// Present when pic_order_cnt_type is 0, and log2_max_pic_order_cnt_lsb_minus4 + 4 bits wide.
      /// delta_pic_order_cnt_bottom follows when pic_order_present_flag is set and the slice is not
      /// a field.
      /// </summary>
      private long _pic_order_cnt_lsb;
      private long _delta_pic_order_cnt_bottom;
      private long[] _delta_pic_order_cnt;
      /// <summary>
      /// Present only when the picture parameter set's redundant_pic_cnt_present_flag is 1.
      /// </summary>
      private long _redundant_pic_cnt;
      private short _direct_spatial_mv_pred_flag;
      private short _num_ref_idx_active_override_flag;
      private long _num_ref_idx_l0_active_minus1;
      private long _num_ref_idx_l1_active_minus1;
      private int _frame_num_offset;
      private int _pic_order_cnt_lsb_offset;
      private short _cabac_init_idc;
      private long _slice_qp_delta;
      private long _slice_qs_delta;
      private long _disable_deblocking_filter_idc;
      private short _sp_for_switch_flag;


      public long First_mb_in_slice
      {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
          return 0;
        }
      }
      public long Slice_type
      {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
          return 0;
        }
      }
      public long Frame_num
      {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
          return 0;
        }
      }
      public long Pic_order_cnt_lsb
      {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
          return 0;
        }
      }
      public int Frame_num_offset
      {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
          return 0;
        }
      }
      public int Pic_order_cnt_lsb_offset
      {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
          return 0;
        }
      }


      [MethodImpl(MethodImplOptions.NoInlining)]
      public Slice_header(BitStreamer bitStreamer, int nal_unit_type)
      {
      }//public Slice_header(BitStreamer bitStreamer, int nal_unit_type)

      /// <summary>
      /// For P, SP and B slices, the standard gives a flag for each list, then pairs of
      /// reordering_of_pic_nums_idc and a value until idc 3 ends the list.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private void ref_pic_list_reordering(long sliceType, BitStreamer bitStreamer)
      {
      }//private void ref_pic_list_reordering(long sliceType, BitStreamer bitStreamer)
    }//public class Slice_header

    /// <summary>
    /// The picture parameter set, which names its sequence parameter set through
    /// seq_parameter_set_id. Each slice header names one of these through pic_parameter_set_id.
    /// </summary>
    public class pic_parameter_set_rbsp
    {
      // Variables
      private long _pic_parameter_set_id;
      private long _seq_parameter_set_id;
      /// <summary>
      /// false means CAVLC and true means CABAC. Only CABAC slices carry cabac_init_idc.
      /// </summary>
      private bool _entropy_coding_mode_flag;
      private bool _pic_order_present_flag;
      /// <summary>
      /// These fields are present only when num_slice_groups_minus1 is above 0.
      /// slice_group_map_type picks which of run_length, top_left and bottom_right, the change
      /// fields or slice_group_id follow.
      /// </summary>
      private long _num_slice_groups_minus1;
      private long _slice_group_map_type;
      private long[] _run_length_minus1;
      private long[] _top_left;
      private long[] _bottom_right;
      private bool _slice_group_change_direction_flag;
      private long _slice_group_change_rate_minus1;
      private long _pic_size_in_map_units;
      private long[] _slice_group_id;
      private long _num_ref_idx_l0_active_minus1;
      private long _num_ref_idx_l1_active_minus1;
      private bool _weighted_pred_flag;
      private short _weighted_bipred_idc;
      /// <summary>
      /// The initial QP of a slice is 26 + pic_init_qp_minus26 + slice_qp_delta, so 0 and −2 give
      /// 24.
      /// </summary>
      private long _pic_init_qp_minus26;
      private long _pic_init_qs_minus26;
      private long _chroma_qp_index_offset;
      private bool _deblocking_filter_control_present_flag;
      private bool _constrained_intra_pred_flag;
      private bool _redundant_pic_cnt_present_flag;
      /// <summary>
      /// This flag and the two after it come only when more data remains before the trailing bits.
      /// </summary>
      private bool _transform_8x8_mode_flag;
      private bool _pic_scaling_matrix_present_flag;
      private bool[] _pic_scaling_list_present_flag;
      private long _second_chroma_qp_index_offset;

      /// <summary>
      /// These mirror the flags the slice header needs. pic_order_present_flag decides
      /// delta_pic_order_cnt_bottom, and redundant_pic_cnt_present_flag decides redundant_pic_cnt.
      /// </summary>
      private static short _sPic_order_present_flag;
      private static short _sRedundant_pic_cnt_present_flag;

      // Getter/Setter
      public static short sPic_order_present_flag
      {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
          return 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
        }
      }
      public static short sRedundant_pic_cnt_present_flag
      {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
          return 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
        }
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public pic_parameter_set_rbsp(BitStreamer bitStreamer)
      { }
    }//public class pic_parameter_set_rbsp


  }//public class ParsingH264
}//namespace DVR.DetectRecordings.TS
