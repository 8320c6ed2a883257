/*
 * Keeps one static LanguageList, which is a List<LanguageDef>, exposes it as Languages, and looks
 * entries up by code or by short name.
 */
using System.Collections.Generic;

namespace DVR.DetectRecordings.Basics
{
    public class LanguageManager {

        public static List<LanguageDef> Languages
        {
            get { return null; }
        }

        private static LanguageList languages;

        public static LanguageDef FindByCode(string code) {
            return null;
        }

        public static LanguageDef FindByShortName(string shortName) {
            return null;
        }

        /// <summary>
        /// Runs once, before the first access to any static member of the class.
        /// </summary>
        static LanguageManager() {
        }
    }

    internal class LanguageList : List<LanguageDef> {

        internal void AddLanguage(string code, string name) {
        }
    }
}
