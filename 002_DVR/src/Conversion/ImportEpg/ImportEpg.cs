/*
 * Offers one static entry that turns a VideoTrack into an ImportBase importer, and the result may
 * be null.
 */
namespace DVR.Conversion
{
    using System.Runtime.CompilerServices;
    using Utils;
    using DetectRecordings.Projects;

    public class ImportEpg
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ImportBase DetectImport(VideoTrack track)
        {
            return null;
        }
    }
}
