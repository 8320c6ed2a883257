namespace DVR.Services.Support {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="SupportBinding", Namespace="urn:Support")]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(LicenceResponse))]
    public class SupportV05Service : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GetLicenceOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetOfflineLicenceKeyOperationCompleted;
        
        private System.Threading.SendOrPostCallback SelectLicenceOperationCompleted;
        
        private System.Threading.SendOrPostCallback SelectReceiverOperationCompleted;
        
        private System.Threading.SendOrPostCallback RequestCustomerPasswordOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDeviceListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetOemDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetParametersOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetOemInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSupportVideoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUpdateInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendReportOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendUserDevicesOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendUserSetUpOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetServerDatetimeOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public SupportV05Service() {
        }
        
        public new string Url {
            get {
                return null;
            }
            set {
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return false;
            }
            set {
            }
        }
        
        public event GetLicenceCompletedEventHandler GetLicenceCompleted;
        
        public event GetOfflineLicenceKeyCompletedEventHandler GetOfflineLicenceKeyCompleted;
        
        public event SelectLicenceCompletedEventHandler SelectLicenceCompleted;
        
        public event SelectReceiverCompletedEventHandler SelectReceiverCompleted;
        
        public event RequestCustomerPasswordCompletedEventHandler RequestCustomerPasswordCompleted;
        
        public event GetDeviceListCompletedEventHandler GetDeviceListCompleted;
        
        public event GetOemDataCompletedEventHandler GetOemDataCompleted;
        
        public event GetParametersCompletedEventHandler GetParametersCompleted;
        
        public event GetOemInfoCompletedEventHandler GetOemInfoCompleted;
        
        public event GetSupportVideoCompletedEventHandler GetSupportVideoCompleted;
        
        public event GetUpdateInfoCompletedEventHandler GetUpdateInfoCompleted;
        
        public event SendReportCompletedEventHandler SendReportCompleted;
        
        public event SendUserDevicesCompletedEventHandler SendUserDevicesCompleted;
        
        public event SendUserSetUpCompletedEventHandler SendUserSetUpCompleted;
        
        public event GetServerDatetimeCompletedEventHandler GetServerDatetimeCompleted;
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:SupportAction", RequestNamespace="urn:Support", ResponseNamespace="urn:Support")]
        [return: System.Xml.Serialization.SoapElementAttribute("Response")]
        public LicenceResponse[] GetLicence(string guid, int product_ID, int customer_ID, string password) {
            return null;
        }
        
        public void GetLicenceAsync(string guid, int product_ID, int customer_ID, string password) {
        }
        
        public void GetLicenceAsync(string guid, int product_ID, int customer_ID, string password, object userState) {
        }
        
        private void OnGetLicenceOperationCompleted(object arg) {
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:SupportAction", RequestNamespace="urn:Support", ResponseNamespace="urn:Support")]
        [return: System.Xml.Serialization.SoapElementAttribute("Response")]
        public StringResponse GetOfflineLicenceKey(string guid, int product_ID, int customer_ID, string password, string serialNumber, bool flagOnlineReg) {
            return null;
        }
        
        public void GetOfflineLicenceKeyAsync(string guid, int product_ID, int customer_ID, string password, string serialNumber, bool flagOnlineReg) {
        }
        
        public void GetOfflineLicenceKeyAsync(string guid, int product_ID, int customer_ID, string password, string serialNumber, bool flagOnlineReg, object userState) {
        }
        
        private void OnGetOfflineLicenceKeyOperationCompleted(object arg) {
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:SupportAction", RequestNamespace="urn:Support", ResponseNamespace="urn:Support")]
        [return: System.Xml.Serialization.SoapElementAttribute("Response")]
        public ResponseInfo SelectLicence(string guid, int product_ID, int customer_ID, string password, string pc_ID, int user_ID, int InvoicePosition_ID) {
            return null;
        }
        
        public void SelectLicenceAsync(string guid, int product_ID, int customer_ID, string password, string pc_ID, int user_ID, int InvoicePosition_ID) {
        }
        
        public void SelectLicenceAsync(string guid, int product_ID, int customer_ID, string password, string pc_ID, int user_ID, int InvoicePosition_ID, object userState) {
        }
        
        private void OnSelectLicenceOperationCompleted(object arg) {
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:SupportAction", RequestNamespace="urn:Support", ResponseNamespace="urn:Support")]
        [return: System.Xml.Serialization.SoapElementAttribute("Response")]
        public ResponseInfo SelectReceiver(string guid, int product_ID, int user_ID, string pc_ID, int receiver_ID) {
            return null;
        }
        
        public void SelectReceiverAsync(string guid, int product_ID, int user_ID, string pc_ID, int receiver_ID) {
        }
        
        public void SelectReceiverAsync(string guid, int product_ID, int user_ID, string pc_ID, int receiver_ID, object userState) {
        }
        
        private void OnSelectReceiverOperationCompleted(object arg) {
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:SupportAction", RequestNamespace="urn:Support", ResponseNamespace="urn:Support")]
        [return: System.Xml.Serialization.SoapElementAttribute("Response")]
        public ResponseInfo RequestCustomerPassword(string guid, int product_ID, string email) {
            return null;
        }
        
        public void RequestCustomerPasswordAsync(string guid, int product_ID, string email) {
        }
        
        public void RequestCustomerPasswordAsync(string guid, int product_ID, string email, object userState) {
        }
        
        private void OnRequestCustomerPasswordOperationCompleted(object arg) {
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:SupportAction", RequestNamespace="urn:Support", ResponseNamespace="urn:Support")]
        [return: System.Xml.Serialization.SoapElementAttribute("Response")]
        public QueryResponse GetDeviceList(string guid, int product_ID, DeviceType type, LanguageCode language, int knownVersion) {
            return null;
        }
        
        public void GetDeviceListAsync(string guid, int product_ID, DeviceType type, LanguageCode language, int knownVersion) {
        }
        
        public void GetDeviceListAsync(string guid, int product_ID, DeviceType type, LanguageCode language, int knownVersion, object userState) {
        }
        
        private void OnGetDeviceListOperationCompleted(object arg) {
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:SupportAction", RequestNamespace="urn:Support", ResponseNamespace="urn:Support")]
        [return: System.Xml.Serialization.SoapElementAttribute("Response")]
        public StringResponse GetOemData(string guid, int reseller_ID, int product_ID) {
            return null;
        }
        
        public void GetOemDataAsync(string guid, int reseller_ID, int product_ID) {
        }
        
        public void GetOemDataAsync(string guid, int reseller_ID, int product_ID, object userState) {
        }
        
        private void OnGetOemDataOperationCompleted(object arg) {
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:SupportAction", RequestNamespace="urn:Support", ResponseNamespace="urn:Support")]
        [return: System.Xml.Serialization.SoapElementAttribute("Response")]
        public StringResponse GetParameters(string guid, int product_ID) {
            return null;
        }
        
        public void GetParametersAsync(string guid, int product_ID) {
        }
        
        public void GetParametersAsync(string guid, int product_ID, object userState) {
        }
        
        private void OnGetParametersOperationCompleted(object arg) {
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:SupportAction", RequestNamespace="urn:Support", ResponseNamespace="urn:Support")]
        [return: System.Xml.Serialization.SoapElementAttribute("Response")]
        public QueryResponse GetOemInfo(string guid, int oem_ID, FunctionType function, int handling_ID, int receiver_ID, int product_ID, int amountFunctionCalls) {
            return null;
        }
        
        public void GetOemInfoAsync(string guid, int oem_ID, FunctionType function, int handling_ID, int receiver_ID, int product_ID, int amountFunctionCalls) {
        }
        
        public void GetOemInfoAsync(string guid, int oem_ID, FunctionType function, int handling_ID, int receiver_ID, int product_ID, int amountFunctionCalls, object userState) {
        }
        
        private void OnGetOemInfoOperationCompleted(object arg) {
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:SupportAction", RequestNamespace="urn:Support", ResponseNamespace="urn:Support")]
        [return: System.Xml.Serialization.SoapElementAttribute("Response")]
        public StringResponse GetSupportVideo(string guid, LanguageCode language, SearchOperatorType searchOperator, string searchString, int product_ID) {
            return null;
        }
        
        public void GetSupportVideoAsync(string guid, LanguageCode language, SearchOperatorType searchOperator, string searchString, int product_ID) {
        }
        
        public void GetSupportVideoAsync(string guid, LanguageCode language, SearchOperatorType searchOperator, string searchString, int product_ID, object userState) {
        }
        
        private void OnGetSupportVideoOperationCompleted(object arg) {
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:SupportAction", RequestNamespace="urn:Support", ResponseNamespace="urn:Support")]
        [return: System.Xml.Serialization.SoapElementAttribute("Response")]
        public QueryResponse GetUpdateInfo(string guid, int product_ID, LanguageCode language, int oem_ID) {
            return null;
        }
        
        public void GetUpdateInfoAsync(string guid, int product_ID, LanguageCode language, int oem_ID) {
        }
        
        public void GetUpdateInfoAsync(string guid, int product_ID, LanguageCode language, int oem_ID, object userState) {
        }
        
        private void OnGetUpdateInfoOperationCompleted(object arg) {
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:SupportAction", RequestNamespace="urn:Support", ResponseNamespace="urn:Support")]
        [return: System.Xml.Serialization.SoapElementAttribute("Response")]
        public StringResponse SendReport(string guid, string subject, string text, ReportFormat format, ReportTo to, int priority, string addressor, ReportType type, string logName) {
            return null;
        }
        
        public void SendReportAsync(string guid, string subject, string text, ReportFormat format, ReportTo to, int priority, string addressor, ReportType type, string logName) {
        }
        
        public void SendReportAsync(string guid, string subject, string text, ReportFormat format, ReportTo to, int priority, string addressor, ReportType type, string logName, object userState) {
        }
        
        private void OnSendReportOperationCompleted(object arg) {
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:SupportAction", RequestNamespace="urn:Support", ResponseNamespace="urn:Support")]
        [return: System.Xml.Serialization.SoapElementAttribute("Response")]
        public StringResponse SendUserDevices(string guid, int user_ID, ArrayOfDeviceIds deviceIdArr) {
            return null;
        }
        
        public void SendUserDevicesAsync(string guid, int user_ID, ArrayOfDeviceIds deviceIdArr) {
        }
        
        public void SendUserDevicesAsync(string guid, int user_ID, ArrayOfDeviceIds deviceIdArr, object userState) {
        }
        
        private void OnSendUserDevicesOperationCompleted(object arg) {
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:SupportAction", RequestNamespace="urn:Support", ResponseNamespace="urn:Support")]
        [return: System.Xml.Serialization.SoapElementAttribute("Response")]
        public StringResponse SendUserSetUp(string guid, int user_ID, int oem_ID, int cd_ID) {
            return null;
        }
        
        public void SendUserSetUpAsync(string guid, int user_ID, int oem_ID, int cd_ID) {
        }
        
        public void SendUserSetUpAsync(string guid, int user_ID, int oem_ID, int cd_ID, object userState) {
        }
        
        private void OnSendUserSetUpOperationCompleted(object arg) {
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:SupportAction", RequestNamespace="urn:Support", ResponseNamespace="urn:Support")]
        [return: System.Xml.Serialization.SoapElementAttribute("Response")]
        public StringResponse GetServerDatetime(string guid, DatetimeFormat formatConst) {
            return null;
        }
        
        public void GetServerDatetimeAsync(string guid, DatetimeFormat formatConst) {
        }
        
        public void GetServerDatetimeAsync(string guid, DatetimeFormat formatConst, object userState) {
        }
        
        private void OnGetServerDatetimeOperationCompleted(object arg) {
        }
        
        public new void CancelAsync(object userState) {
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            return false;
        }
    }
}
