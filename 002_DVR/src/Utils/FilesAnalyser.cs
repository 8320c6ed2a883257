/*
 * Turns a list of import paths into FileObj entries for video files. GetVideoFiles takes
 * ImportPathObj items, each a path plus an online-matching flag, and its overload adds the
 * avoidImportImproveWnd flag. ImportImproveWndShow is a public static hook that receives a FileObj
 * list and answers bool. Each FileObj holds a file's name, suffix, size, two hashes, path pieces,
 * a SeriesAnalyser, an estimated name and type, and a link back to its FoundRecording.
 */
namespace Utils
{
    using System.Runtime.CompilerServices;
    using System.Collections.Generic;
    using DetectRecordings;

    public class FilesAnalyser
    {
        private static string[] videoSuffixes;
        private static string[] skipWords;
        private static char[] splitChars;
        /// <summary>
        /// Public static delegate field shared by all callers; assigning replaces any earlier
        /// handler, += chains them, and a chained call returns only the last handler's bool.
        /// </summary>
        public static delImportImproveWnd ImportImproveWndShow;

        /// <summary>
        /// Takes a list of strings and also returns one, so a caller can use either the passed list
        /// or the returned value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static List<string> CollectFiles(string folder, List<string> files)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<FileObj> GetVideoFiles(List<ImportPathObj> pathes)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<FileObj> GetVideoFiles(List<ImportPathObj> pathes, bool avoidImportImproveWnd)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string CleanName(string name)
        {
            return null;
        }

        /// <summary>
        /// Handler shape for ImportImproveWndShow: takes the FileObj list and returns a bool.
        /// </summary>
        public delegate bool delImportImproveWnd(List<FileObj> list);

        /// <summary>
        /// Nested in FilesAnalyser and public, so outside code names it FilesAnalyser.FileObj.
        /// </summary>
        public class FileObj
        {
            public string fileName;
            public string fileSuffix;
            public long fileSize;
            public long hashHdd;
            public long hashFile;
            public string[] separatedPath;
            public string[] fileSegments;
            /// <summary>
            /// SeriesAnalyser's constructor takes a name structure and a separated path, the same
            /// kind of string array held in separatedPath here.
            /// </summary>
            public SeriesAnalyser seriesAnalyser;
            public List<string> estimatedVideoName;
            public VideoType estimatedVideoType;
            public bool is3D;
            public bool doOnlineMatching;
            public bool importNameOptimizationRequired;
            public FoundRecording FoundRecData;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public FileObj(string[] files, FoundRecording foundRec)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private void SplitPath()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private void EstimateName()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string ToString()
            {
                return null;
            }

            /// <summary>
            /// Public and parameterless, so the object's derived parts can be rebuilt after its
            /// fields are changed from outside.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void rebuildCalculatedParts()
            {
            }

            /// <summary>
            /// Values are set explicitly, so their numbers stay fixed if stored; SERIES_2 is 3,
            /// placed after UNKNOWN and not beside SERIES.
            /// </summary>
            public enum VideoType
            {
                SERIES = 0,
                MOVIE = 1,
                UNKNOWN = 2,
                SERIES_2 = 3,
            }
        }
    }
}
