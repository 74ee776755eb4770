namespace ServiceReference.SLBestPractices.Web.WCFExampleService {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LinkItem", Namespace="http://schemas.datacontract.org/2004/07/SLBestPractices.Web.Classes")]
    public class LinkItem {
        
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
