/*
 * Describes one audio stream as a Track subclass whose settings are exposed as properties over
 * private fields. Each property marked XmlElement is written by XmlSerializer as a child element.
 * Selected carries XmlIgnore, so it never reaches saved XML and comes back at its default after
 * loading. Clone and ToString override the base members.
 */
namespace DVR.DetectRecordings.Projects
{
    using System.Runtime.CompilerServices;

    public class AudioTrack : Track
    {
        /// <summary>
        /// Public field with no XML attribute; XmlSerializer writes public fields by default, so it
        /// is still saved if this class is serialized.
        /// </summary>
        public string FormatText;
        private bool active;
        private bool selected;
        private int bitrate;
        private int samplingrate;
        private int mode;
        private int delay;
        private string languageCode;
        private bool convertToAc3;

        /// <summary>
        /// Public parameterless constructor, which XmlSerializer needs to recreate an AudioTrack
        /// when reading XML.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AudioTrack()
        {
        }

        [System.Xml.Serialization.XmlElement]
        public int Bitrate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        [System.Xml.Serialization.XmlElement]
        public int Samplingrate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        [System.Xml.Serialization.XmlElement]
        public int Mode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        [System.Xml.Serialization.XmlElement]
        public int Delay
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// Active is an XmlElement property and is stored, unlike Selected below, which is dropped
        /// on save.
        /// </summary>
        [System.Xml.Serialization.XmlElement]
        public bool Active
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return false;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// XmlIgnore keeps this out of serialization, so after a save and reload it is false again
        /// whatever it held before.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool Selected
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return false;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        [System.Xml.Serialization.XmlElement]
        public string LanguageCode
        {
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

        [System.Xml.Serialization.XmlElement]
        public bool ConvertToAc3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return false;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// Overrides the virtual Track.Clone, which returns object, so callers must cast the result
        /// back to AudioTrack.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            return null;
        }
    }
}
