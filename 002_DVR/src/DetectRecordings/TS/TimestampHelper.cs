using System.Collections.Generic;
using DVR.DetectRecordings.TS;
using DVR.DetectRecordings.Basics;
using DVR.DetectRecordings.Projects;

namespace DVR.DetectRecordings.TS
{
    /// <summary>
    /// Helper class to get the corrected Pts or Pcr timestamp for a specific tp postion
    /// 
    /// </summary>
    public class TimestampHelper
    {
        /// <summary>
        /// Both correction maps start empty; each entry holds the timestamps on both sides of one
        /// jump.
        /// </summary>
        const long ThreeHourPCR = (10485760);

        TSreader reader;

        Timestamp firstPcr;
        Timestamp firstPtsAfterFirstPcr;

        VideoTrack videoTrack;
        /// <summary>
        /// Keyed by file position, so one position holds at most one Pts correction.
        /// </summary>
        Dictionary<long, TimestampTransition> seamlessSplicingCorrections_Pts; // key: postion in file , value: corrections
        /// <summary>
        /// Kept apart from the Pts map, so a Pcr entry never overwrites a Pts entry at the same
        /// position.
        /// </summary>
        Dictionary<long, TimestampTransition> seamlessSplicingCorrections_Pcr; // key: postion in file , value: corrections
        /// <summary>
        /// Starts false in the constructor.
        /// </summary>
        bool seamelessSplicingRefinement;

        /// <summary>
        /// The reader and video track are held by reference, not copied. No correction applies
        /// until entries are added to the maps.
        /// </summary>
        public TimestampHelper(TSreader reader, VideoTrack videoTrack)
        {
            this.reader = reader;
            this.videoTrack = videoTrack;
            seamlessSplicingCorrections_Pts = new Dictionary<long, TimestampTransition>();
            seamlessSplicingCorrections_Pcr = new Dictionary<long, TimestampTransition>();
            seamelessSplicingRefinement = false;
        }

        /// <summary>
        /// Partial init
        /// </summary>
        private void initCorrections()
        {
        }

        /// <summary>
        /// Init firstPcr
        /// </summary>
        private void initFirstPcr()
        {
        }

        /// <summary>
        /// Init for PCR correction
        /// </summary>
        private void initFirstPtsAfterFirstPcr()
        {
        }

        /// <summary>
        /// Returns a corrected Pts timestamp object
        /// </summary>
        /// <param name="timestamp">Timestamp object to correct add pos</param>
        /// <param name="postion">tp position of timestamp</param>
        /// <returns></returns>
        public Timestamp GetCorrectedPts(Timestamp timestamp, long postion)
        {
            return null;
        }

        private long correctWraparound(long value)
        {
            return 0L;
        }

        /// <summary>
        /// Find next wraparound postion 
        /// </summary>
        /// <param name="currentPosition"></param>
        /// <returns></returns>
        public long GetNextWraparoundPos(long currentPosition)
        {
            return 0L;
        }

        /// <summary>
        /// Find prev wraparound postion 
        /// </summary>
        /// <param name="currentPosition"></param>
        /// <returns></returns>
        public long GetPrevWraparoundPos(long currentPosition)
        {
            return 0L;
        }

        /// <summary>
        /// Returns a corrected Pcr timestamp object
        /// </summary>
        /// <param name="timestamp">Timestamp object to correct add pos</param>
        /// <param name="postion">tp position of timestamp</param>
        /// <returns></returns>
        public Timestamp GetCorrectedPcr(Timestamp timestamp, long postion)
        {
            return null;
        }

        private void refineSeamlessSplicing()
        {
        }

        /// <summary>
        /// Add correction timestamp.
        /// </summary>
        /// <param name="position"></param>
        /// <param name="previousPosition"></param>
        /// <param name="timestamp"></param>
        void addPtsCorrection(long position, long previousPosition, Timestamp timestamp)
        {
        }

        private void initSeamlessSplicing()
        {
        }

        void addPcrCorrection(long position, long previousPosition, Timestamp timestamp)
        {
        }

        /// <summary>
        /// Pairs a file position with a timestamp. Copying the struct duplicates the position, but
        /// Timestamp is a reference type, so copies share one Timestamp object.
        /// </summary>
        private struct PositionTimestamp
        { 
            public long Position; 
            public Timestamp Time;

            public PositionTimestamp(long _pos, Timestamp _timesampt)
            {
                Position = _pos;
                Time = _timesampt;
            }
        }

        /// <summary>
        /// The timestamps just before and just after a discontinuity. Both are references, so
        /// changing one through a copy changes it for every holder.
        /// </summary>
        private struct TimestampTransition
        {
            public Timestamp LastTs; 
            public Timestamp NewTs;

            public TimestampTransition(Timestamp _lastTs, Timestamp _newTs)
            { 
                LastTs = _lastTs;
                NewTs = _newTs;
            }
        }
    }
}
