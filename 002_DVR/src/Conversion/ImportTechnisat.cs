/*
 * Declares two sibling ImportBase subclasses, each with a static Detect(VideoTrack) returning bool
 * and an overridden Run returning bool. Either can be tested against a track before an instance is
 * made.
 */
namespace DVR.Conversion
{
    using System.Runtime.CompilerServices;
    using Utils;
    using DetectRecordings.Projects;
    using DetectRecordings;

    public class ImportTechnisat : ImportBase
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
    /// Inherits straight from ImportBase rather than from ImportTechnisat, so the two share no code
    /// beyond the base class.
    /// </summary>
    public class ImportTechnisatFat : ImportBase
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
