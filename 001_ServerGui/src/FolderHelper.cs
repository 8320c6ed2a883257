using System;
using System.IO;

namespace ServerGui
{
    public static class FolderHelper
    {
        /// <summary>
        /// Creates the folder (and its parents) unless it exists; false when it cannot be created.
        /// </summary>
        public static bool createFolder(string path)
        {
            try
            {
                Directory.CreateDirectory(path);
                return true;
            }
            catch (Exception exc)
            {
                Log.Error("Create folder " + path + ": " + exc.Message);
                return false;
            }
        }
    }
}
