/*
 * Pairs an import path with a flag for online matching; FilesAnalyser.GetVideoFiles takes a list
 * of these as its input.
 */
namespace Utils
{
    using System.Runtime.CompilerServices;

    public class ImportPathObj
    {
        private string pathValue;
        private bool doOnlineMatchingValue;

        /// <summary>
        /// Property names are lower-case and match the FileObj field doOnlineMatching by name, not
        /// by link.
        /// </summary>
        public string path
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public bool doOnlineMatching
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return false;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// Declaring this two-argument constructor removes the implicit parameterless one, so
        /// XmlSerializer cannot create ImportPathObj objects.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ImportPathObj(string _path, bool _doOnlineMatching)
        {
        }
    }
}
