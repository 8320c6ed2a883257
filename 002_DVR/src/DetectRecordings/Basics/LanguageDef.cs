/*
 * Describes one language by a code, a display name and an array of short names, and implements
 * IComparable so lists of languages can be sorted.
 */
using System;

namespace DVR.DetectRecordings.Basics
{
    public class LanguageDef : IComparable {

        public string Code;
        public string Name;
        public string[] ShortNames;

        public LanguageDef(string code, string name) {
        }

        public override string ToString()
        {
            return null;
        }

        public int CompareTo(object obj)
        {
            return 0;
        }
    }
}
