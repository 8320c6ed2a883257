/*
 * A list of audio tracks with lookup and sorting by a long PID, plus copying through ICloneable.
 */
using System;
using System.Collections.Generic;

using DVR.DetectRecordings.Projects;

namespace DVR.DetectRecordings.Projects
{
    public class AudioTrackList : List<AudioTrack>, ICloneable {

        /// <summary>
        /// A long argument picks this overload, while passing an AudioTrack still reaches
        /// List.Contains.
        /// </summary>
        public bool Contains(long pid)
        {
            return false;
        }

        public AudioTrack Get(long pid)
        {
            return null;
        }

        public void SortByPID()
        {
        }

        public object Clone() {
            return null;
        }
    }
}
