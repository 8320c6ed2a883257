using System.IO;
using System.Linq;

namespace ServerGui
{
    public static class FeatureSnapshot
    {
        /// <summary>
        /// The recording ids (id_recording) that a snapshot file (.ms) lists, separated by line
        /// breaks, commas, semicolons or blanks; what is no number is passed over.
        /// </summary>
        public static string[] GetListingFromSnapshotFile(string path)
        {
            return File.ReadAllText(path).Split(new[] { '\r', '\n', ',', ';', ' ', '\t' }, System.StringSplitOptions.RemoveEmptyEntries)
                .Where(item => int.TryParse(item, out _)).ToArray();
        }
    }
}
