/*
 * Analyses a name structure and its split path to find season and episode numbers and to judge
 * whether a video belongs to a series. The constructor takes the name, the path pieces and a flag.
 * The private steps for finding numbers, finding ids, classifying numbers and building a result
 * take no arguments and return nothing, so they pass data only through instance fields such as
 * numberInfos. GetSeriesInfo, IsSeries and ShowResult are the public members, and outcomes land in
 * public fields like seasonNo, episodeNo and matchInfo.
 */
namespace Utils
{
    using System.Runtime.CompilerServices;
    using System.Collections.Generic;
    using DetectRecordings;

    public class SeriesAnalyser
    {
        public string[] numbers;

        public string[] episodeIds;

        public string[] seasonIds;

        public string[] splitters;

        public List<string> namesEstimated;

        public string nameStructure;

        public string[] separatedPath;

        /// <summary>
        /// Private and typed with a private nested class, so per-number details stay inside
        /// SeriesAnalyser and only the public result fields leave it.
        /// </summary>
        private List<NumberInfo> numberInfos;
        /// <summary>
        /// Each result comes as an int, its text and a position; the int loses leading zeros (05
        /// becomes 5) that the Str field can keep.
        /// </summary>
        public int seasonNo;
        public string seasonNoStr;
        public int seasonNoPos;
        public int episodeNo;
        public string episodeNoStr;
        public int episodeNoPos;
        public string seasonIdStr;
        public int seasonIdPos;
        public string episodeIdStr;
        public int episodeIdPos;
        public string matchInfo;

        /// <summary>
        /// useOptimizedFilename is a plain bool, so a caller must pick one mode per analyser
        /// instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SeriesAnalyser(string _nameStructure, string[] _separatedPath, bool useOptimizedFilename)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetSeriesInfo()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FindNumbers()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FindIds()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ClassifyNumbers()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BuildResult()
        {
        }

        /// <summary>
        /// Answers with a single bool, so callers needing details read the public season and
        /// episode fields instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsSeries()
        {
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowResult()
        {
        }

        /// <summary>
        /// Ties one number's text to its position in the name and to a NumberContext for its
        /// surroundings.
        /// </summary>
        private class NumberInfo
        {
            public int pos;
            public string number;
            public NumberContext context;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public NumberInfo(int _pos, string _number)
            {
            }
        }

        /// <summary>
        /// Records a kind, position and text for the side before a number and for the side behind
        /// it; Distance, GetPosition and GetKind answer from that pair.
        /// </summary>
        private class NumberContext
        {
            public Kind beforeKind;
            public int beforePos;
            public string beforeText;
            public Kind behindKind;
            public int behindPos;
            public string behindText;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public int Distance()
            {
                return 0;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Position GetPosition()
            {
                return Position.UNCLEAR;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Kind GetKind()
            {
                return Kind.UNCLEAR;
            }

            /// <summary>
            /// UNCLEAR is 0, so a newly made NumberContext starts with both kinds UNCLEAR.
            /// </summary>
            public enum Kind
            {
                UNCLEAR = 0,
                SEASON = 1,
                EPISODE = 2,
            }

            /// <summary>
            /// UNCLEAR is 0, the default, leaving BEFORE and BEHIND as the only definite sides.
            /// </summary>
            public enum Position
            {
                UNCLEAR = 0,
                BEFORE = 1,
                BEHIND = 2,
            }
        }

        /// <summary>
        /// Flags are separate bools, so one text piece at pos can be marked season, episode,
        /// number-bearing and splitter all at once.
        /// </summary>
        private class IdInfo
        {
            public int pos;
            public string text;
            public bool isSeason;
            public bool isEpisode;
            public bool hasNumber;
            public bool isSplitter;
        }
    }
}
