/*
 * Tracks keyed by long; Add throws on a duplicate key, while the indexer overwrites it.
 */
using System.Collections.Generic;

using DVR.DetectRecordings.Basics;

namespace DVR.DetectRecordings.Projects
{
    public class TrackDictionary : Dictionary<long, Track> {
    }
}
