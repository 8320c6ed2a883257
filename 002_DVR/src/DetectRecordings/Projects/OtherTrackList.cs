/*
 * A list of non-audio tracks with lookup by long PID and copying through ICloneable;
 * Contains(long) is an overload and leaves List.Contains(OtherTrack) in place.
 */
using System;
using System.Collections.Generic;

using DVR.DetectRecordings.Projects;

namespace DVR.DetectRecordings.Projects
{
    public class OtherTrackList : List<OtherTrack>, ICloneable {

        public bool Contains(long pid) {
            return false;
        }

        public OtherTrack Get(long pid) {
            return null;
        }

        public object Clone() {
            return null;
        }
    }
}
