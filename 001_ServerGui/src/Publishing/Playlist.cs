using System.IO;

namespace Publishing
{
    /// <summary>
    /// A playlist file (.vpl): one entry (a recording file) a line.
    /// </summary>
    public class Playlist
    {
        public string[] Entries;

        public static Playlist Load(string vplPath)
        {
            return new Playlist { Entries = File.ReadAllLines(vplPath) };
        }
    }
}
