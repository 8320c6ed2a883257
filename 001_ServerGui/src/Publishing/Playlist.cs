using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Publishing
{
    /// <summary>
    /// A playlist file (.vpl): one entry (a recording file) a line; empty lines and lines starting
    /// with '#' are passed over.
    /// </summary>
    public class Playlist
    {
        public List<string> Entries = new List<string>();

        public static Playlist Load(string vplPath)
        {
            Playlist playlist = new Playlist();
            playlist.Entries.AddRange(File.ReadAllLines(vplPath).Select(line => line.Trim()).Where(line => line.Length > 0 && !line.StartsWith("#")));
            return playlist;
        }
    }
}
