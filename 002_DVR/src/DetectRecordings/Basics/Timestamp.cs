/*
 * Represents an instant or duration as one long value, with constants counted in ticks of the 27
 * MHz MPEG system clock. It offers constructors from clock fields, DateTime, TimeSpan and double,
 * plus arithmetic and comparison operators. Getters return the value in PCR/PTS, DateTime,
 * TimeSpan and DirectShow forms, and the type takes part in sorting and XML serialization.
 */
using System;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace DVR.DetectRecordings.Basics
{
    [Serializable]
    public class Timestamp : IComparable, IXmlSerializable {

        /// <summary>
        /// 27000000 / 1000 gives 27000 ticks per millisecond, so MS100 is 2,700,000 ticks and MS101
        /// is 2,727,000. Dividing first stays exact because 27000000 is a multiple of 1000.
        /// </summary>
        public const long MS100 = 27000000L / 1000 * 100;
        public const long MS101 = 27000000L / 1000 * 101;
        /// <summary>
        /// 5,400,000 ticks, or 200 ms.
        /// </summary>
        public const long MS200 = MS100 + MS100;
        /// <summary>
        /// 2^33 times 300 is 2,576,980,377,600 ticks, about 26.5 hours. This is a 33-bit 90 kHz
        /// PTS/PCR base scaled by 300 to the 27 MHz clock, the point at which such a counter
        /// returns to zero.
        /// </summary>
        private const long PcrWrapAround = 8589934592L * 300;
        private long ts;

        /// <summary>
        /// Each constructor chains to this(), which leaves ts at 0.
        /// </summary>
        public Timestamp() {
        }
        public Timestamp(int hours, int minutes, int seconds) : this() {
        }
        public Timestamp(int hours, int minutes, int seconds, int millisecs) : this() {
        }
        public Timestamp(long ts) : this() {
        }
        public Timestamp(DateTime time) : this() {
        }
        public Timestamp(TimeSpan span) : this() {
        }
        public Timestamp(double dsts) : this() {
        }

        public Timestamp(SerializationInfo info, StreamingContext ctxt) : this() {
        }

        public static Timestamp operator + (Timestamp ts1, Timestamp ts2) {
            return default(Timestamp);
        }

        public static Timestamp operator - (Timestamp ts1, Timestamp ts2) {
            return default(Timestamp);
        }

        public static Timestamp operator / (Timestamp ts1, Timestamp ts2) {
            return default(Timestamp);
        }

        public static Timestamp operator * (Timestamp ts1, Timestamp ts2) {
            return default(Timestamp);
        }

        /// <summary>
        /// Because Timestamp is a class, an expression such as t == null also goes through this
        /// operator rather than a plain reference check.
        /// </summary>
        public static bool operator == (Timestamp ts1, Timestamp ts2) {
            return false;
        }

        public static bool operator != (Timestamp ts1, Timestamp ts2) {
            return false;
        }

        public static bool operator > (Timestamp ts1, Timestamp ts2) {
            return false;
        }

        public static bool operator < (Timestamp ts1, Timestamp ts2) {
            return false;
        }

        public static bool operator >= (Timestamp ts1, Timestamp ts2) {
            return false;
        }

        public static bool operator <= (Timestamp ts1, Timestamp ts2) {
            return false;
        }

        /// <summary>
        /// Lets int and long values stand where a Timestamp is expected; an int argument binds here
        /// instead of widening to the long overload.
        /// </summary>
        public static implicit operator Timestamp(int value)
        {
            return default(Timestamp);
        }

        public static implicit operator Timestamp(long value)
        {
            return default(Timestamp);
        }

        public Timestamp AddSeconds(int seconds)
        {
            return default(Timestamp);
        }

        [XmlElement]
        public long GetAsPcrPtsTimestamp
        {
            get {
                return 0; }
        }

        public long GetAsPcrPtsTimestampWraped
        {
            get { return 0; }
        }

        public DateTime GetAsDateTime
        {
            get {
                return default(DateTime); }
        }

        public TimeSpan GetAsTimeSpan
        {
            get {
                return default(TimeSpan); }
        }

        public double GetAsDirectShowTimestamp
        {
            get {
                return 0; }
        }

        /// <summary>
        /// Backs IComparable, so List.Sort and Array.Sort order timestamps through this method.
        /// </summary>
        public int CompareTo(object obj) {

            return 0;
        }

        private string ToTimeString(bool detailed) {
            return null;
        }

        public override string ToString()
        {
            return null;
        }

        public string ToStringMilli()
        {
            return null;
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
        }

        public XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// Since the type implements IXmlSerializable, XmlSerializer hands it to ReadXml and
        /// WriteXml and ignores member attributes such as the XmlElement above.
        /// </summary>
        public void ReadXml(XmlReader reader) {
        }

        public void WriteXml(XmlWriter writer) {
        }
    }
}
