using System.IO;
using System.Linq;

namespace ServerGui
{
    public static class FeatureSnapshot
    {
        /// <summary>
        /// The recording ids (id_recording) that a snapshot file (.ms) lists, one a line; a line that
        /// holds no number is passed over.
        /// </summary>
        public static string[] GetListingFromSnapshotFile(string path)
        {
            return File.ReadAllLines(path).Select(line => line.Trim()).Where(line => int.TryParse(line, out _)).ToArray();
        }
    }
}
