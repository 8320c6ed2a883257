/*
 * Holds one ImportBase subclass whose static Detect tests a VideoTrack up front and whose
 * overridden Run performs the import, reporting bool.
 */
namespace DVR.Conversion
{
    using System.Runtime.CompilerServices;
    using Utils;
    using DetectRecordings.Projects;
    using DetectRecordings;

    public class ImportSmartMX92 : ImportBase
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
