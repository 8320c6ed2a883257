/*
 * Extends AudioTrack with MPEG audio header details, namely channel format, layer, MPEG ID and a
 * CRC flag as read/write XML elements, along with its own cloning, ordering and text form.
 */
using System.Xml.Serialization;

namespace DVR.DetectRecordings.Projects
{
    public class MpegAudioTrack : AudioTrack {

        /// <summary>
        /// The XML text equals each member name; values run from 0 to 4, and Mono (0) is the
        /// default.
        /// </summary>
        public enum Mp2Format {
            [XmlEnum("Mono")]
            Mono = 0,
            [XmlEnum("SingleChannel")]
            SingleChannel = 1,
            [XmlEnum("JointStereo")]
            JointStereo = 2,
            [XmlEnum("DualChannel")]
            DualChannel = 3,
            [XmlEnum("Stereo")]
            Stereo = 4
        }

        /// <summary>
        /// This array is shared by all instances. Being static readonly, it can be set only by its
        /// initializer or by the static constructor, which runs once before first use of the type.
        /// </summary>
        private static readonly string[] names;
        private Mp2Format format;
        private int layer;
        private int mpegId;

        private bool crc;

        [XmlElement]
        public Mp2Format Format {
            get { return Mp2Format.Mono; }
            set { }
        }

        [XmlElement]
        public int Layer
        {
            get { return 0; }
            set {  }
        }

        [XmlElement]
        public int MpegID {
            get { return 0; }
            set {  }
        }

        [XmlElement]
        public bool CRC {
            get { return false; }
            set {  }
        }

        public override object Clone() {
            return null;
        }

        public override int CompareTo(object obj) {
            return 0;
        }

        public override string ToString()
        {
            return null;
        }

        static MpegAudioTrack() {
        }
    }
}
