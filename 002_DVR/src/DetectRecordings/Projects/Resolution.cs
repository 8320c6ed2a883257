/*
 * A value-type picture size and scan flag, written as the XML attributes X, Y and IsInterlaced;
 * the default is 0 by 0, not interlaced.
 */
using System.Xml.Serialization;

namespace DVR.DetectRecordings.Projects
{
    public struct Resolution {
        [XmlAttribute]
        public int X;
        [XmlAttribute]
        public int Y;
        [XmlAttribute]
        public bool IsInterlaced;

        public override string ToString() {
            return null;
        }
    }
}
