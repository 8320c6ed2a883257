using System;
using System.Net.NetworkInformation;
using System.Timers;
using System.Windows.Forms;
using System.Xml.Serialization;
using DVR.Services.MediaInfo;

namespace DVR.Services
{
    #region Enums
    /// <summary>
    /// Media Types
    /// </summary>
    public enum MediaType
    {
        Thumbnail,
        Logo,
        Page,
        Flash
    }

    /// <summary>
    /// Tag Names
    /// </summary>
    public enum TagName
    {
        PC_ID,
        Reseller_ID,
        Received
    }

    #endregion

    /// <summary>
    /// Summary description for DVRMediaInfoWs.
    /// </summary>
    public class DVRMediaInfoWs
    {
        /// <summary>
        /// Never assigned, so it keeps its default of false.
        /// </summary>
        private bool ConnectionOk;
        /// <summary>
        /// Static but never set or read by the shown code, so it holds no error from any call.
        /// </summary>
        private static Exception Excp;

        public DVRMediaInfoWs()
        {
        }

        /// <summary>
        /// checks for demo availability
        /// </summary>
        public static UserResponse RequestDemo()
        {
            return null;
        }

        /// <summary>
        /// function to get user response
        /// </summary>
        public static UserResponse GetUserResponse(int oem_id, bool useOem)
        {
            return null;
        }

        /// <summary>
        /// check customer logon
        /// </summary>
        public static UserResponse CheckCustomerLogon(string email, string password, int oem_ID, string guid, bool useOem)
        {
            return null;
        }

        /// <summary>
        /// function to request customer
        /// </summary>
        public static UserResponse RequestCustomer(string email, string guid, int oem_ID, bool useOem)
        {
            return null;
        }

        /// <summary>
        /// function to get media response
        /// </summary>
        public static MediaResponse GetMediaResponse(MediaType type, string language, string name, int productID)
        {
            return null;
        }

        /// <summary>
        /// function to get media response to support
        /// </summary>
        public static MediaResponse GetMediaResponseToSupport(MediaType type, string language, string name,
            DVR.Services.MediaInfo.SearchOperatorType searchOperator, string searchString, int product_ID)
        {
            return null;
        }

		/// <summary>
		/// The compiler only warns at call sites because the error flag is false, so existing
		/// callers still build.
		/// </summary>
		[Obsolete("This method is deprecated. Use a method brand new instead.", false)]
		public static MediaResponse GetMediaResponseToGetAuthoringSupport(MediaType type, string language, string name,
            DVR.Services.MediaInfo.SearchOperatorType searchOperator, string searchString, int product_ID)
        {
            return null;
        }

		/// <summary>
		/// Also returns null and is marked obsolete with a warning only.
		/// </summary>
		[Obsolete("This method is deprecated. Use a method brand new instead.", false)]
		public static MediaResponse GetAuthoringResponse(int oem_ID, bool useOem)
        {
            return null;
        }
    }
}
