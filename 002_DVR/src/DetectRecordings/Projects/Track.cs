/*
 * Serves as the base type for a recording's streams, holding a track kind, a PID and a byte stream
 * id. It implements ICloneable and IComparable with virtual Clone and CompareTo, so subclasses
 * such as AudioTrack override them. CompareTo takes object, so List.Sort or Array.Sort can order
 * tracks without a separate comparer.
 */
namespace DVR.DetectRecordings.Projects
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Xml.Serialization;
    using System.Diagnostics;

    public class Track : ICloneable, IComparable
    {
        // Fields
        private TrackType trackType;
        private int pid;
        /// <summary>
        /// Stored as a byte, so a stream id spans 0 to 255, while PID is an int.
        /// </summary>
        private byte streamId;

        // Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual object Clone()
        {
            return null;
        }

        /// <summary>
        /// Returns an int by the IComparable contract: below zero, zero or above zero when this
        /// track sorts before, equal to or after obj.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int CompareTo(object obj)
        {
            return 0;
        }

        // Properties
        [System.Xml.Serialization.XmlElement]
        public TrackType TrackType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return TrackType.Unknown;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        [System.Xml.Serialization.XmlElement]
        public int PID
        {
            // DebuggerStepThrough makes the debugger step over this accessor instead of into it
            // while stepping.
            [DebuggerStepThrough, MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
            [DebuggerStepThrough, MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        [System.Xml.Serialization.XmlElement]
        public byte StreamId
        {
            [DebuggerStepThrough, MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
            [DebuggerStepThrough, MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
    }
}
