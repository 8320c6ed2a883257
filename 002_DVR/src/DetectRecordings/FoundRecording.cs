/*
 * Holds the data found for one recording in public fields: title and description lines, file
 * paths, total size, a type string and flags, with a text form via ToString.
 */
namespace DetectRecordings
{
    using System;
    using System.Runtime.CompilerServices;

    public class FoundRecording
    {
        public string[] Title;
        public string[] Description;
        public bool FoundTitle;
        public bool HasControlFile;
        public string[] Files;
        public long Size;
        public string Type;
        public bool AnalyseIntern;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            return null;
        }
    }
}
