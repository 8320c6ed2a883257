namespace DetectRecordings
{
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text.RegularExpressions;

    /// <summary>
    /// Matches the persons that an NFO text lists with their thumbnails. The text names a person a
    /// line, the name followed by the IMDb name id, e.g. "Tom Hanks nm0000158"; a thumbnail is a file
    /// whose name holds the id.
    /// </summary>
    public class NfoImdbNameListMatcher
    {
        private static readonly Regex person = new Regex(@"^(?<name>.*?)\W*\b(?<id>nm\d{7,})\b", RegexOptions.Multiline);
        private readonly Dictionary<string, string> thumbs = new Dictionary<string, string>();
        private readonly Dictionary<string, string> names = new Dictionary<string, string>();

        /// <summary>
        /// Looks for the thumbnail of each listed person in the person folder, then in the cache
        /// folder, then among the renamed files (null: none); true when one was found.
        /// </summary>
        public bool doProcess(string actorsNfo, string actorFolder, string actorCacheFolder, IEnumerable<string> renamedFiles)
        {
            List<string> files = new List<string>();
            foreach (string folder in new[] { actorFolder, actorCacheFolder })
                if (Directory.Exists(folder))
                    files.AddRange(Directory.GetFiles(folder));
            if (renamedFiles != null)
                files.AddRange(renamedFiles);

            foreach (Match match in person.Matches(actorsNfo ?? ""))
            {
                string id = match.Groups["id"].Value;
                string thumb = files.FirstOrDefault(file => Path.GetFileName(file).Contains(id));
                if (thumb != null && !thumbs.ContainsKey(id))
                {
                    thumbs[id] = thumb;
                    names[id] = match.Groups["name"].Value.Trim();
                }
            }
            return thumbs.Count > 0;
        }

        /// <summary>
        /// The thumbnail found for the IMDb id, or null.
        /// </summary>
        public string getMatchedThumb(string imdbId)
        {
            string thumb;
            return imdbId != null && thumbs.TryGetValue(imdbId, out thumb) ? thumb : null;
        }

        /// <summary>
        /// The name listed with the IMDb id of a found thumbnail, or null.
        /// </summary>
        public string getMatchedName(string imdbId)
        {
            string name;
            return imdbId != null && names.TryGetValue(imdbId, out name) ? name : null;
        }
    }
}
