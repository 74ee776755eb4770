namespace ServiceReference.SLBestPractices.Web.WCFExampleService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LinkItem", Namespace="http://schemas.datacontract.org/2004/07/SLBestPractices.Web.Classes")]
    public class LinkItem : object {
        
        private string aDescriptionField;
        
        private string aLinkUriField;
        
        private string aNameField;
        
        private int idField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string aDescription {
            get {
                return this.aDescriptionField;
            }
            set {
                this.aDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string aLinkUri {
            get {
                return this.aLinkUriField;
            }
            set {
                this.aLinkUriField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string aName {
            get {
                return this.aNameField;
            }
            set {
                this.aNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
    }
}

namespace ServiceReference.SLBestPractices.Web.WCFExampleService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class GetLinkItemsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetLinkItemsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ServiceReference.SLBestPractices.Web.WCFExampleService.LinkItem[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ServiceReference.SLBestPractices.Web.WCFExampleService.LinkItem[])(this.results[0]));
            }
        }
    }
}
