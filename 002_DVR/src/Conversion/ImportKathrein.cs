/*
 * Declares four ImportBase subclasses of one shape: a static Detect(VideoTrack) returning bool and
 * an overridden Run returning bool. Because Detect is static, a caller can test a track against
 * each class before constructing any of them. Only the chosen importer then needs an instance for
 * Run.
 */
namespace DVR.Conversion
{
    using System.Runtime.CompilerServices;
    using Utils;
    using DetectRecordings.Projects;

    public class ImportKathreinUFS912 : ImportBase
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

    public class ImportKathreinUFS922 : ImportBase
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
    /// Derives from ImportBase directly, not from ImportKathreinUFS922, so nothing changed in that
    /// class carries over to this one.
    /// </summary>
    public class ImportKathreinUFS922_v2 : ImportBase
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

    public class ImportKathreinUFS931 : ImportBase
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
