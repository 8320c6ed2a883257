/*
 * Declares an importer deriving from ImportBase, with a static Detect that checks a VideoTrack and
 * an instance Run override returning bool.
 */
namespace DVR.Conversion
{
    using System.Runtime.CompilerServices;
    using Utils;
    using DetectRecordings.Projects;
    using DetectRecordings;

    public class ImportRecSmr : ImportBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Detect(VideoTrack track)
        {
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Run()
        {
            return false;
        }
    }
}
