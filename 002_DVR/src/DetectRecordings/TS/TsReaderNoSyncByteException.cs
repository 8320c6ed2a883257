/*
 * An Exception subclass whose four constructors only forward to the matching base constructors; it
 * adds no state of its own.
 */
using System;

namespace DVR.DetectRecordings.TS
{
    public class TsReaderNoSyncByteException : Exception
    {
        public TsReaderNoSyncByteException() { }

        public TsReaderNoSyncByteException(string message) : base(message) { }

        public TsReaderNoSyncByteException(string message, Exception inner) : base(message, inner) { }

        /// <summary>
        /// Serialization constructor, used when the exception is rebuilt from serialized data.
        /// </summary>
        protected TsReaderNoSyncByteException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        { }
    }
}
