/*
 * Provides an ImportBase importer pairing a static VideoTrack check with an overridden Run, and it
 * also brings in the Services namespace beside the shared ones.
 */
namespace DVR.Conversion
{
    using System.Runtime.CompilerServices;
    using Utils;
    using DetectRecordings.Projects;
    using DetectRecordings;
    using Services;

    public class ImportMagicPro : ImportBase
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
