/*
 * Scans a folder path and returns what it finds as a list of FoundRecording objects through the
 * public ScanFolderForRecording. Private helpers gather file paths, drop duplicates, test for
 * video files, find related files by pattern, read a control file into a recording and merge
 * recordings. The five string lists are instance fields that these helpers share.
 */
namespace DetectRecordings
{
    using System.Runtime.CompilerServices;
    using System.Collections.Generic;
    using Utils;

    public class FindAllRecordings
    {

        private List<string> videoSuffixes;
        private List<string> controlSuffixes;
        private List<string> skipFolders;
        private List<string> knownFiles;
        private List<string> extraFiles;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FindAllRecordings()
        {
        }

        /// <summary>
        /// Static, so it can reach only the folder and the list passed in, not this instance's
        /// suffix or folder lists.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void AddFiles(string folder, List<string> files)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<FoundRecording> ScanFolderForRecording(string path)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string[] GetFiles(string folder)
        {
            return null;
        }

        /// <summary>
        /// Returns nothing and takes the list itself, so any removal is seen by the caller through
        /// that same list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RemoveDuplicates(List<string> files)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsVideoFile(string file)
        {
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<string> FindRelatedFiles(string file, bool recursive, string pattern)
        {
            return null;
        }

        /// <summary>
        /// Receives the recording object and answers with a bool, so the outcome and any data read
        /// travel separately.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool ReadControlFile(FoundRecording recording)
        {
            return false;
        }

        /// <summary>
        /// Works on the caller's list in place and returns nothing, so the merged result is read
        /// back from that list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MergeRecordings(List<FoundRecording> recordings)
        {
        }
    }
}
