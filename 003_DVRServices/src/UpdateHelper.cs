using System;
using System.Data;
using DVR.Services;
using DVR.Services.Support;

namespace DVR.Services
{
    /// <summary>
    /// The class for getting updates
    /// </summary>
    public static class UpdateHelper
    {
        /// <summary>
        /// Only the UpdateTable setter writes this field, and no getter reads it back.
        /// </summary>
        private static DataTable _updateTable;

        /// <summary>
        /// This Method Gets the Update Table
        /// </summary>
        public static DataTable GetUpdateInfo()
        {
            return null;
        }

        /// <summary>
        /// This function Gets the Version
        /// </summary>
        public static string Version
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// This Function Gets the Size
        /// </summary>
        public static string Size
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// This Function Gets the Info
        /// </summary>
        public static string Info
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// This Function Gets the Download Link
        /// </summary>
        public static string DownloadLink
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// This Function Gets the Counter Link
        /// </summary>
        public static string CounterLink
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// This Function Gets the Update Table
        /// </summary>
        public static DataTable UpdateTable
        {
            // Always returns null, even after a value has been assigned through the setter.
            get
            {
                return null;
            }
            set
            {
                // On the first assignment this calls GetUpdateInfo, which returns null, and the
                // next line then overwrites the field with value.
                if (_updateTable == null)
                {
                    _updateTable = GetUpdateInfo();
                }
                _updateTable = value;
            }
        }
    }
}
