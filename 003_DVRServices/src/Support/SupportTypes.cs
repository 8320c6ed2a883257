using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace DVR.Services.Support
{
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:Support")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class LicenceResponse {
        
        private ResponseInfo responseField;
        
        private string licenceKeyField;
        
        private string licenceNameField;
        
        private int invoicePosition_IDField;

        public ResponseInfo Response {
            get {
                return this.responseField;
            }
            set {
                this.responseField = value;
            }
        }

        public string LicenceKey {
            get {
                return this.licenceKeyField;
            }
            set {
                this.licenceKeyField = value;
            }
        }

        public string LicenceName {
            get {
                return this.licenceNameField;
            }
            set {
                this.licenceNameField = value;
            }
        }

        public int InvoicePosition_ID {
            get {
                return this.invoicePosition_IDField;
            }
            set {
                this.invoicePosition_IDField = value;
            }
        }
    }

    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:Support")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ResponseInfo {
        
        private int codeField;
        
        private string textField;
        
        private string langField;

        public int Code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }

        public string Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }

        public string Lang {
            get {
                return this.langField;
            }
            set {
                this.langField = value;
            }
        }
    }

    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:Support")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ArrayOfDeviceIds {
        
        private int[] deviceIdArrField;

        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public int[] deviceIdArr {
            get {
                return this.deviceIdArrField;
            }
            set {
                this.deviceIdArrField = value;
            }
        }
    }

    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:Support")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class QueryResponse {
        
        private ResponseInfo responseField;
        
        private string xmlField;

        public ResponseInfo Response {
            get {
                return this.responseField;
            }
            set {
                this.responseField = value;
            }
        }

        public string Xml {
            get {
                return this.xmlField;
            }
            set {
                this.xmlField = value;
            }
        }
    }

    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:Support")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class StringResponse {
        
        private ResponseInfo responseField;
        
        private string stringField;

        public ResponseInfo Response {
            get {
                return this.responseField;
            }
            set {
                this.responseField = value;
            }
        }

        public string String {
            get {
                return this.stringField;
            }
            set {
                this.stringField = value;
            }
        }
    }

    [GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetLicenceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetLicenceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public LicenceResponse[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((LicenceResponse[])(this.results[0]));
            }
        }
    }

    [GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetOfflineLicenceKeyCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetOfflineLicenceKeyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public StringResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((StringResponse)(this.results[0]));
            }
        }
    }

    [GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class SelectLicenceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal SelectLicenceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ResponseInfo Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ResponseInfo)(this.results[0]));
            }
        }
    }

    [GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class SelectReceiverCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal SelectReceiverCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ResponseInfo Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ResponseInfo)(this.results[0]));
            }
        }
    }

    [GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class RequestCustomerPasswordCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal RequestCustomerPasswordCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ResponseInfo Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ResponseInfo)(this.results[0]));
            }
        }
    }

    [GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetDeviceListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetDeviceListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public QueryResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((QueryResponse)(this.results[0]));
            }
        }
    }

    [GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetOemDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetOemDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public StringResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((StringResponse)(this.results[0]));
            }
        }
    }

    [GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetParametersCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetParametersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public StringResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((StringResponse)(this.results[0]));
            }
        }
    }

    [GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetOemInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetOemInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public QueryResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((QueryResponse)(this.results[0]));
            }
        }
    }

    [GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetSupportVideoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetSupportVideoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public StringResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((StringResponse)(this.results[0]));
            }
        }
    }

    [GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetUpdateInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetUpdateInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public QueryResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((QueryResponse)(this.results[0]));
            }
        }
    }

    [GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class SendReportCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal SendReportCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public StringResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((StringResponse)(this.results[0]));
            }
        }
    }

    [GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class SendUserDevicesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal SendUserDevicesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public StringResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((StringResponse)(this.results[0]));
            }
        }
    }

    [GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class SendUserSetUpCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal SendUserSetUpCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public StringResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((StringResponse)(this.results[0]));
            }
        }
    }

    [GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetServerDatetimeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetServerDatetimeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public StringResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((StringResponse)(this.results[0]));
            }
        }
    }

    [GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    public delegate void GetLicenceCompletedEventHandler(object sender, GetLicenceCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    public delegate void GetOfflineLicenceKeyCompletedEventHandler(object sender, GetOfflineLicenceKeyCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    public delegate void SelectLicenceCompletedEventHandler(object sender, SelectLicenceCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    public delegate void SelectReceiverCompletedEventHandler(object sender, SelectReceiverCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    public delegate void RequestCustomerPasswordCompletedEventHandler(object sender, RequestCustomerPasswordCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    public delegate void GetDeviceListCompletedEventHandler(object sender, GetDeviceListCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    public delegate void GetOemDataCompletedEventHandler(object sender, GetOemDataCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    public delegate void GetParametersCompletedEventHandler(object sender, GetParametersCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    public delegate void GetOemInfoCompletedEventHandler(object sender, GetOemInfoCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    public delegate void GetSupportVideoCompletedEventHandler(object sender, GetSupportVideoCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    public delegate void GetUpdateInfoCompletedEventHandler(object sender, GetUpdateInfoCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    public delegate void SendReportCompletedEventHandler(object sender, SendReportCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    public delegate void SendUserDevicesCompletedEventHandler(object sender, SendUserDevicesCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    public delegate void SendUserSetUpCompletedEventHandler(object sender, SendUserSetUpCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    public delegate void GetServerDatetimeCompletedEventHandler(object sender, GetServerDatetimeCompletedEventArgs e);

    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:Support")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    public enum DeviceType {}

    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:Support")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    public enum LanguageCode {}

    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:Support")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    public enum FunctionType { general }

    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:Support")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    public enum SearchOperatorType {}

    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:Support")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    public enum ReportFormat {}

    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:Support")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    public enum ReportTo {}

    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:Support")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    public enum ReportType {}

    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:Support")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    public enum DatetimeFormat {}
}
