/*
 * Declares an ImportBase subclass with a static Detect test on a VideoTrack, which needs no
 * instance, and an overridden Run, which works on one.
 */
namespace DVR.Conversion
{
    using System.Runtime.CompilerServices;
    using Utils;
    using DetectRecordings.Projects;
    using DetectRecordings;

    public class ImportFortis : ImportBase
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
