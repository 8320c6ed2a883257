/*
 * A Track for non-audio streams that carries an active flag, a PTS flag and a language code as XML
 * elements, plus an info string kept out of XML.
 */
using System.Xml.Serialization;

using DVR.DetectRecordings.Basics;

namespace DVR.DetectRecordings.Projects
{
    public class OtherTrack : Track {

        [XmlElement]
        public bool Active {
            get { return false; }
            set {  }
        }

        private bool hasPts;
        [XmlElement]
        public bool HasPts {
            get { return false; }
            set {  }
        }


        private string languageCode;
        [XmlElement]
        public string LanguageCode {
            get { return null; }
            set {  }
        }

        private bool active;
        /// <summary>
        /// XmlIgnore keeps this property out of both serialized output and deserialized input.
        /// </summary>
        [XmlIgnore]
        public string OtherTrackInfo {
            get { return null; }
            set {  }
        }

        public override object Clone()
        {
            return null;
        }
    }
}
