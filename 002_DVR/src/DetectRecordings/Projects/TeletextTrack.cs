/*
 * An OtherTrack that adds a teletext subtitle page number, serialized as an element, with its own
 * cloning and text form.
 */
using System.Xml.Serialization;

namespace DVR.DetectRecordings.Projects
{
    public class TeletextTrack : OtherTrack {


        private int subtitlePage;

        public override object Clone() {
            return null;
        }

        [XmlElement]
        public int SubtitlePage {
            get { return 0; }
            set {  }
        }

        public override string ToString() {
            return null;
        }
    }
}
