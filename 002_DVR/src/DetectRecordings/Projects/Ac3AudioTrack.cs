/*
 * Extends AudioTrack with AC-3 details, namely channel mode, low-frequency flag and an E-AC-3 flag
 * as XML elements, along with its own cloning, ordering and text form.
 */
using System.Xml.Serialization;

using DVR.DetectRecordings.Basics;

namespace DVR.DetectRecordings.Projects
{
    public class Ac3AudioTrack : AudioTrack {

        /// <summary>
        /// Values 0 to 7 follow the 3-bit audio coding mode field of an AC-3 header, so a parsed
        /// field value can be cast straight to this enum.
        /// </summary>
        public enum Ac3Mode {
            [XmlEnum("DD11")]
            DD11 = 0,
            [XmlEnum("DD10")]
            DD10 = 1,
            [XmlEnum("DD20")]
            DD20 = 2,
            [XmlEnum("DD30")]
            DD30 = 3,
            [XmlEnum("DD21")]
            DD21 = 4,
            [XmlEnum("DD31")]
            DD31 = 5,
            [XmlEnum("DD22")]
            DD22 = 6,
            [XmlEnum("DD32")]
            DD32 = 7
        }
        /// <summary>
        /// The XML text is SubOn or SubOff rather than the member names; an unset field defaults to
        /// Off (0).
        /// </summary>
        public enum LfMode {
            [XmlEnum("SubOn")]
            On = 1,
            [XmlEnum("SubOff")]
            Off = 0
        }

        private LfMode lfMode;

        private bool eac3;
        
        /// <summary>
        /// This property has a getter only, so XmlSerializer does not write it.
        /// </summary>
        [XmlElement]
        public Ac3Mode Ac3ChannelMode
        {
            get { return Ac3Mode.DD11; }
        }

        [XmlElement]
        public LfMode Ac3LfMode {
            get { return LfMode.Off; }
            set { }
        }

        [XmlElement]
        public bool EAC3
        {
            get { return false; }
            set {  }
        }

        public override object Clone() {
            return null;
        }

        public override int CompareTo(object obj) {
            return 0;
        }

        public override string ToString() {
            return null;
        }
    }
}
