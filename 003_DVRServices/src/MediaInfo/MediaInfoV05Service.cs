namespace DVR.Services.MediaInfo {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="MediaInfoBinding", Namespace="urn:MediaInfo")]
    public class MediaInfoV05Service : System.Web.Services.Protocols.SoapHttpClientProtocol {
        private System.Threading.SendOrPostCallback RequestDemoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserResponseOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckCustomerLogonOperationCompleted;
        
        private System.Threading.SendOrPostCallback RequestCustomerOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMediaResponseOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAuthoringResponseOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public MediaInfoV05Service() {
        }
        
        /// <remarks/>
        public string Url {
            get {
                return null;
            }
            set {
            }
        }
        
        /// <remarks/>
        public bool UseDefaultCredentials {
            get {
                return false;
            }
            set {
            }
        }
        
        /// <remarks/>
        public event RequestDemoCompletedEventHandler RequestDemoCompleted;
        
        /// <remarks/>
        public event GetUserResponseCompletedEventHandler GetUserResponseCompleted;
        
        /// <remarks/>
        public event CheckCustomerLogonCompletedEventHandler CheckCustomerLogonCompleted;
        
        /// <remarks/>
        public event RequestCustomerCompletedEventHandler RequestCustomerCompleted;
        
        /// <remarks/>
        public event GetMediaResponseCompletedEventHandler GetMediaResponseCompleted;
        
        /// <remarks/>
        public event GetAuthoringResponseCompletedEventHandler GetAuthoringResponseCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:MediaInfoAction", RequestNamespace="urn:MediaInfo", ResponseNamespace="urn:MediaInfo")]
        [return: System.Xml.Serialization.SoapElementAttribute("Response")]
        public UserResponse RequestDemo(string guid, int product_ID, int extend, string pc_ID) {
            return null;
        }
        
        /// <remarks/>
        public void RequestDemoAsync(string guid, int product_ID, int extend, string pc_ID) {
        }
        
        /// <remarks/>
        public void RequestDemoAsync(string guid, int product_ID, int extend, string pc_ID, object userState) {
        }
        
        private void OnRequestDemoOperationCompleted(object arg) {
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:MediaInfoAction", RequestNamespace="urn:MediaInfo", ResponseNamespace="urn:MediaInfo")]
        [return: System.Xml.Serialization.SoapElementAttribute("Response")]
        public UserResponse GetUserResponse(string guid, int product_ID, string pc_ID, int user_ID) {
            return null;
        }
        
        /// <remarks/>
        public void GetUserResponseAsync(string guid, int product_ID, string pc_ID, int user_ID) {
        }
        
        /// <remarks/>
        public void GetUserResponseAsync(string guid, int product_ID, string pc_ID, int user_ID, object userState) {
        }
        
        private void OnGetUserResponseOperationCompleted(object arg) {
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:MediaInfoAction", RequestNamespace="urn:MediaInfo", ResponseNamespace="urn:MediaInfo")]
        [return: System.Xml.Serialization.SoapElementAttribute("Response")]
        public UserResponse CheckCustomerLogon(string guid, int product_ID, string pc_ID, int user_ID, int customer_ID, string password) {
            return null;
        }
        
        /// <remarks/>
        public void CheckCustomerLogonAsync(string guid, int product_ID, string pc_ID, int user_ID, int customer_ID, string password) {
        }
        
        /// <remarks/>
        public void CheckCustomerLogonAsync(string guid, int product_ID, string pc_ID, int user_ID, int customer_ID, string password, object userState) {
        }
        
        private void OnCheckCustomerLogonOperationCompleted(object arg) {
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:MediaInfoAction", RequestNamespace="urn:MediaInfo", ResponseNamespace="urn:MediaInfo")]
        [return: System.Xml.Serialization.SoapElementAttribute("Response")]
        public UserResponse RequestCustomer(string guid, int product_ID, string pc_ID, int user_ID, int customer_ID, string password) {
            return null;
        }
        
        /// <remarks/>
        public void RequestCustomerAsync(string guid, int product_ID, string pc_ID, int user_ID, int customer_ID, string password) {
        }
        
        /// <remarks/>
        public void RequestCustomerAsync(string guid, int product_ID, string pc_ID, int user_ID, int customer_ID, string password, object userState) {
        }
        
        private void OnRequestCustomerOperationCompleted(object arg) {
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:MediaInfoAction", RequestNamespace="urn:MediaInfo", ResponseNamespace="urn:MediaInfo")]
        [return: System.Xml.Serialization.SoapElementAttribute("Response")]
        public MediaResponse GetMediaResponse(string guid, int checksum, int product_ID, string pc_ID, int user_ID, string passCode, string xml, string target) {
            return null;
        }
        
        /// <remarks/>
        public void GetMediaResponseAsync(string guid, int checksum, int product_ID, string pc_ID, int user_ID, string passCode, string xml, string target) {
        }
        
        /// <remarks/>
        public void GetMediaResponseAsync(string guid, int checksum, int product_ID, string pc_ID, int user_ID, string passCode, string xml, string target, object userState) {
        }
        
        private void OnGetMediaResponseOperationCompleted(object arg) {
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:MediaInfoAction", RequestNamespace="urn:MediaInfo", ResponseNamespace="urn:MediaInfo")]
        [return: System.Xml.Serialization.SoapElementAttribute("Response")]
        public MediaResponse GetAuthoringResponse(string guid, int checksum, int product_ID, string pc_ID, int user_ID, string passCode, string xml) {
            return null;
        }
        
        /// <remarks/>
        public void GetAuthoringResponseAsync(string guid, int checksum, int product_ID, string pc_ID, int user_ID, string passCode, string xml) {
        }
        
        /// <remarks/>
        public void GetAuthoringResponseAsync(string guid, int checksum, int product_ID, string pc_ID, int user_ID, string passCode, string xml, object userState) {
        }
        
        private void OnGetAuthoringResponseOperationCompleted(object arg) {
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            return false;
        }
    }
}
