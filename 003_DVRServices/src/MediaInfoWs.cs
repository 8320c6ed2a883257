/*
 * Static facade over the MediaInfo SOAP operations. Each public static method mirrors one
 * MediaInfoV05Service call with the same parameters and result type, so callers need no client
 * instance. Instance fields hold a MediaInfoService client and a connection flag, while one static
 * Exception field is shared by all calls.
 */
using System;

namespace DVR.Services
{
    public class MediaInfoWs
    {
        private MediaInfoService client;
        private bool ConnectionOk;
        /// <summary>
        /// Static, so every instance and every static method of this class sees the same value.
        /// </summary>
        private static Exception Excp;

        public MediaInfoWs() {}

        static MediaInfoWs() {}

        public static MediaInfo.UserResponse RequestDemo(string guid, int product_ID, int extend, string pc_ID)
        {
            return null;
        }

        public static MediaInfo.UserResponse GetUserResponse(string guid, int product_ID, string pc_ID, int user_ID)
        {
            return null;
        }

        public static MediaInfo.UserResponse CheckCustomerLogon(string guid, int product_ID, string pc_ID, int user_ID, int customer_ID, string password)
        {
            return null;
        }

        public static MediaInfo.UserResponse RequestCustomer(string guid, int product_ID, string pc_ID, int user_ID, int customer_ID, string password)
        {
            return null;
        }

        /// <summary>
        /// Unlike GetAuthoringResponse, this takes a trailing target argument. Both return
        /// MediaResponse rather than UserResponse.
        /// </summary>
        public static MediaInfo.MediaResponse GetMediaResponse(string guid, int checksum, int product_ID, string pc_ID, int user_ID, string passCode, string xml, string target)
        {
            return null;
        }

        public static MediaInfo.MediaResponse GetAuthoringResponse(string guid, int checksum, int product_ID, string pc_ID, int user_ID, string passCode, string xml)
        {
            return null;
        }
    }
}
