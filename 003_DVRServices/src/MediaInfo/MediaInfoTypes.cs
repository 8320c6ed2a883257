using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace DVR.Services.MediaInfo
{
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:MediaInfo")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class UserResponse {
        
        private ResponseInfo responseField;
        
        private int user_IDField;
        
        private string passCodeField;
        
        private int delayField;
        
        private string expireDateField;

        public ResponseInfo Response {
            get {
                return this.responseField;
            }
            set {
                this.responseField = value;
            }
        }

        public int User_ID {
            get {
                return this.user_IDField;
            }
            set {
                this.user_IDField = value;
            }
        }

        public string PassCode {
            get {
                return this.passCodeField;
            }
            set {
                this.passCodeField = value;
            }
        }

        public int Delay {
            get {
                return this.delayField;
            }
            set {
                this.delayField = value;
            }
        }

        public string ExpireDate {
            get {
                return this.expireDateField;
            }
            set {
                this.expireDateField = value;
            }
        }
    }

    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:MediaInfo")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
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

    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:MediaInfo")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class MediaResponse {
        
        private ResponseInfo responseField;
        
        private byte[] dataField;

        public ResponseInfo Response {
            get {
                return this.responseField;
            }
            set {
                this.responseField = value;
            }
        }

        [System.Xml.Serialization.SoapElementAttribute(DataType="base64Binary")]
        public byte[] Data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
            }
        }
    }

	[GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
    public class RequestDemoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal RequestDemoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public UserResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((UserResponse)(this.results[0]));
            }
        }
    }

	[GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
    public class GetUserResponseCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetUserResponseCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public UserResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((UserResponse)(this.results[0]));
            }
        }
    }

	[GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
    public class CheckCustomerLogonCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal CheckCustomerLogonCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public UserResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((UserResponse)(this.results[0]));
            }
        }
    }

	[GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
    public class RequestCustomerCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal RequestCustomerCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public UserResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((UserResponse)(this.results[0]));
            }
        }
    }

	[GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
    public class GetMediaResponseCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetMediaResponseCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public MediaResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((MediaResponse)(this.results[0]));
            }
        }
    }

	[GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
    public class GetAuthoringResponseCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetAuthoringResponseCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public MediaResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((MediaResponse)(this.results[0]));
            }
        }
    }

    [GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    public delegate void RequestDemoCompletedEventHandler(object sender, RequestDemoCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    public delegate void GetUserResponseCompletedEventHandler(object sender, GetUserResponseCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    public delegate void CheckCustomerLogonCompletedEventHandler(object sender, CheckCustomerLogonCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    public delegate void RequestCustomerCompletedEventHandler(object sender, RequestCustomerCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    public delegate void GetMediaResponseCompletedEventHandler(object sender, GetMediaResponseCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    public delegate void GetAuthoringResponseCompletedEventHandler(object sender, GetAuthoringResponseCompletedEventArgs e);

    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:MediaInfo")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    public enum SearchOperatorType {}
}
