/*
 * Declares static calls for licences, receivers, devices, OEM data, updates, reports and server
 * time, typed with the response classes from the Support namespace. In the shown code every method
 * returns null whatever its arguments, so a caller must check for null before reading Response,
 * Xml, String or LicenceKey. None of the methods reads or writes the three fields, and the static
 * calls need no instance, so the empty constructor does not have to run before them.
 */
using System;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Xml.Serialization;
using DVR.Services.Support;

namespace DVR.Services
{
    public class SupportWs
    {
        SupportService client;
        private bool ConnectionOk;
        private static Exception Excp;

        public SupportWs()
        {
        }

		/// <summary>
		/// The result is an array, but here a caller looping over licences gets null, not an empty
		/// array, so it must guard before reading Length.
		/// </summary>
		public static LicenceResponse[] GetLicence(string guid, int product_ID, int customer_ID, string password)
		{
            return null;
		}

		public static StringResponse GetOfflineLicenceKey(string guid, int product_ID, int customer_ID, string password
			, string serialNumber, bool flagOnlineReg)
		{
            return null;
		}

		public static ResponseInfo SelectLicence(string guid, int product_ID, int customer_ID, string password, string pc_ID,
			int user_ID, int InvoicePosition_ID)
		{
            return null;
		}

		public static ResponseInfo SelectReceiver(string guid, int product_ID, int user_ID, string pc_ID, int receiver_ID)
		{
            return null;
		}

		public static ResponseInfo RequestCustomerPassword(string guid, int product_ID, string email)
		{
            return null;
		}

		public static QueryResponse GetDeviceList(string guid, int product_ID, DVR.Services.Support.DeviceType type,
			DVR.Services.Support.LanguageCode language, int knownVersion)
		{
            return null;
		}

		public static StringResponse GetParameters(string guid, int product_ID)
		{
            return null;
		}

		public static QueryResponse GetOemInfo(string guid, int oem_ID, FunctionType function, int handling_ID, int receiver_ID,
			int product_ID, int amountFunctionCalls)
		{
            return null;
		}

		public static StringResponse GetSupportVideo(string guid, LanguageCode language, SearchOperatorType searchOperator,
			string searchString, int product_ID)
		{
            return null;
		}

		public static QueryResponse GetUpdateInfo(string guid, int product_ID, DVR.Services.Support.LanguageCode language,
			int oem_ID)
		{
            return null;
		}

		public static StringResponse SendReport(string guid, string subject, string text,
			ReportFormat format, DVR.Services.Support.ReportTo to,
			int priority, string addressor, DVR.Services.Support.ReportType type, string logName)
		{
            return null;
		}

		/// <summary>
		/// deviceIdArr wraps an int array that SOAP may send as null; the method returns null in
		/// either case.
		/// </summary>
		public static StringResponse SendUserDevices(string guid, int user_ID, DVR.Services.Support.ArrayOfDeviceIds deviceIdArr)
		{
            return null;
		}

		public static StringResponse SendUserSetUp(string guid, int user_ID, int oem_ID, int cd_ID)
		{
            return null;
		}

		public static StringResponse GetServerDatetime(string guid, DVR.Services.Support.DatetimeFormat formatConst)
		{
            return null;
		}

		/// <summary>
		/// Takes reseller_id before product_id, while GetParameters and GetLicence take the product
		/// right after guid, so keep the order when calling it.
		/// </summary>
		public static StringResponse GetOemData(string guid, int reseller_id, int product_id)
		{
            return null;
		}
    }
}
