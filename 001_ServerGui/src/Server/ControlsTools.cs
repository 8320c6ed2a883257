namespace Server
{
    public static class ControlsTools
    {
        private static string _lastSampleDvr = "";
        private static string _lastSampleLocal = "";

        /// <summary>
        /// Remembers the folders of the sample that Actions.RepairPreviews made last.
        /// </summary>
        internal static void SetLastSample(string folderDvr, string folderLocal)
        {
            _lastSampleDvr = folderDvr;
            _lastSampleLocal = folderLocal;
        }

        /// <summary>
        /// Gives the folders of the last sample. Its person id is empty, because RepairPreviews is
        /// not given one.
        /// </summary>
        public static void GetLastSampleAsText(out string dvrName, out string dvrPersonId, out string localPath)
        {
            dvrName = _lastSampleDvr;
            dvrPersonId = "";
            localPath = _lastSampleLocal;
        }
    }
}
