/*
 * An OtherTrack that adds a DVB subtitle composition page ID.
 */
using System.Xml.Serialization;

namespace DVR.DetectRecordings.Projects
{
    public class SubtitleTrack : OtherTrack {

        private int compositionPageId;

        /// <summary>
        /// Although it has no attribute, XmlSerializer still writes this public read/write property
        /// as an element of the same name.
        /// </summary>
        public int DvbSub_composition_page_id {
            get { return 0; }
            set {  }
        }

        public override object Clone() {
            return null;
        }

        public override string ToString() {
            return null;
        }
    }
}
