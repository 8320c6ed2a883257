/*
 * Declares storage for one packet's header values and a class-wide list, and exposes them through
 * read-only properties plus settable PTS and DTS. As the code stands, the constructor ignores its
 * byte array, offset and timestamp, and every accessor returns a fixed null, false or zero, so
 * nothing read from an instance depends on its input or on the fields below.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using DVR.DetectRecordings.Basics;

namespace DVR.DetectRecordings.TS
{
  public class PES
  {
    // Variables
    byte[/* 9 */] _headerData = new byte[9];

    // Static
    private static List<PesRelaxList> _pesRelax = new List<PesRelaxList>();

    /// <summary>
    /// Initialised to false; IsPES does not read it and returns false on its own.
    /// </summary>
    bool _pes = false;

    byte[] _data;
    int _dataOffset = 0;
    byte _streamID;
    int _pesPacketLength = 0;
    short _ptsDtsFlags;
    bool _pesCRC;
    int _pesHeaderDataLength;
    bool _pesExtensionFlag;
    bool _pesExtensionFlag2;
    int _relativPesExtensionPointer = 0;
    Timestamp _pts;

    public static List<PesRelaxList> PesRelax
    {
      // Returns null instead of the static _pesRelax list, so a caller must check for null before
      // iterating.
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return null;
      }
    }
    public bool IsPES
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return false;
      }
    }
    public byte StreamID
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // Always zero, whatever stream ID byte the packet carried.
        return 0;
      }
    }
    public int PES_packet_length
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return 0;
      }
    }
    public short PTS_DTS_Flags
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return 0;
      }
    }
    public bool PES_CRC
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return false;
      }
    }
    public int PES_header_data_length
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return 0;
      }
    }
    public bool PES_extension_flag
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return false;
      }
    }
    public bool PES_extension_flag_2
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return false;
      }
    }
    public int RelativPesExtensionPointer
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return 0;
      }
    }

    // Constructor
    [MethodImpl(MethodImplOptions.NoInlining)]
    public PES(byte[] feld, int offset, Timestamp firstVideoPts)
    {
    }//public PES(byte[] feld, int offset, Timestamp firstVideoPts) 

    // Functions

    [MethodImpl(MethodImplOptions.NoInlining)]
    [System.Runtime.CompilerServices.SpecialName]
    private Timestamp GetPtsTimestamp()
    {
      // Always null, so no PTS timestamp comes out of this method.
      return null;
    }//private Timestamp GetPtsTimestamp()

    [MethodImpl(MethodImplOptions.NoInlining)]
    void CorrectPtsDts()
    {
    }//void CorrectPtsDts()

    // Getter/Setter
    public Timestamp PTS
    {
      // The getter yields null and the setter below discards its value, so a PTS assigned here
      // cannot be read back.
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return null;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
      }
    }
    public Timestamp PtsNoCorrection
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // Null as well, so the corrected and uncorrected PTS views never differ.
        return null;
      }
    }
    public Timestamp DTS
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return null;
      }
      // Ignores the assigned value, just like the PTS setter.
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
      }
    }
    public Timestamp DtsNoCorrection
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // Null, matching DTS, so neither DTS view carries a value.
        return null;
      }
    }
  }//public class PES
}//namespace DVR.DetectRecordings.TS
