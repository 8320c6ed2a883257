/*
 * Orders pairs of AudioTrack values; the explicit Compare can be reached only through the
 * IComparer<AudioTrack> interface, for example by passing an instance to List.Sort.
 */
using System.Collections.Generic;

namespace DVR.DetectRecordings.Projects
{
    internal class AudioTrackComparer : IComparer<AudioTrack> {

        int IComparer<AudioTrack>.Compare(AudioTrack a, AudioTrack b) {
            return 0;
        }
    }
}
