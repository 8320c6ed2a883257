using System;
using Utils;

namespace Server
{
    /// <summary>
    /// One archive type and the folders it works on. The folder lists of all types are kept in the
    /// user preferences (Preferences.Settings.ArchiveTypeFolders), one list per type in type order,
    /// separated by '|'; the folders of one list are separated by ';'.
    /// </summary>
    public class ArchiveBase
    {
        public static readonly ArchiveBase TypeNoArchive = new ArchiveBase(0);
        public static readonly ArchiveBase TypeNewFilesOnly = new ArchiveBase(1);
        public static readonly ArchiveBase TypeAllFiles = new ArchiveBase(2);
        public static readonly ArchiveBase TypeNewFilesOnlyCleanIfLimit = new ArchiveBase(3);
        public static readonly ArchiveBase TypeNewFilesOnlyCleanIfLimitTry = new ArchiveBase(4);

        /// <summary>
        /// The type chosen in AddArchiveWnd.
        /// </summary>
        public static ArchiveBase TypeSelectedObject = TypeNoArchive;

        private readonly int _index;

        private ArchiveBase(int index) { _index = index; }

        private static string[] GetLists() { return (Preferences.Settings.ArchiveTypeFolders ?? "").Split('|'); }

        public string GetDirsString()
        {
            string[] lists = GetLists();
            return _index < lists.Length ? lists[_index] : "";
        }

        /// <summary>
        /// Makes dirs the folder list of this type and saves it.
        /// </summary>
        public void Start(string[] dirs)
        {
            string[] lists = GetLists();
            if (lists.Length <= _index) Array.Resize(ref lists, _index + 1);
            lists[_index] = string.Join(";", dirs);
            Preferences.Settings.ArchiveTypeFolders = string.Join("|", lists);
            Settings.saveModif();
        }
    }
}
