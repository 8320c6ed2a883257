/*
 * Declares two sibling ImportBase subclasses, each with a static Detect(VideoTrack) returning bool
 * and an overridden Run returning bool, so a track can be tested against both before either is
 * built.
 */
namespace DVR.Conversion
{
    using System.Runtime.CompilerServices;
    using Utils;
    using DetectRecordings.Projects;
    using DetectRecordings;

    public class ImportVantage : ImportBase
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

    /// <summary>
    /// Derives from ImportBase, not from ImportVantage, so changes to ImportVantage do not reach
    /// this class.
    /// </summary>
    public class ImportVantageVT1 : ImportBase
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
