/*
 * Defines client-side copies of two server entities and a domain context that loads them and
 * submits changes to them over an RIA Services endpoint. Each entity setter ignores an unchanged
 * value, then wraps validation and the store in change notifications so that edits are tracked.
 * The context builds a container with one entity set per type. Its query methods only describe a
 * server call: a caller passes that query to Load, and the results land in the Customers or Items
 * set, matched by GetIdentity.
 */
namespace SLBestPractices.Web {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.ServiceModel.DomainServices.Client;
    using System.ServiceModel.DomainServices.Client.ApplicationServices;
    
    
    /// <summary>
    /// The contract namespace must match the server type's namespace so that serialized customers
    /// map onto this class.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/SLBestPractices.Web")]
    public sealed class Customer : Entity {
        
        private string _customerCity;
        
        private string _customerName;
        
        private int _id;
        
        private bool _isActive;
        
        private System.DateTime _joinedDate;
        
        public Customer() {
        }
        
        /// <summary>
        /// ValidateProperty enforces these attributes in the setter below, so a null or empty city
        /// fails, and so does a 51-character one.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.ComponentModel.DataAnnotations.StringLengthAttribute(50)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomerCity {
            get {
                return this._customerCity;
            }
            set {
                // An equal value returns early, so assigning the same city again raises no
                // notification and runs no validation.
                if ((this._customerCity != value)) {
                    // Changing is raised before validation and the store, and Changed after them,
                    // so change tracking sees the old value before it is overwritten.
                    this.RaiseDataMemberChanging("CustomerCity");
                    // Checks the new value against the attributes above before it reaches the
                    // field.
                    this.ValidateProperty("CustomerCity", value);
                    this._customerCity = value;
                    this.RaiseDataMemberChanged("CustomerCity");
                }
            }
        }
        
        /// <summary>
        /// Uses the same rules as CustomerCity: the name is required, holds at most 50 characters
        /// and is checked before the field changes.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.ComponentModel.DataAnnotations.StringLengthAttribute(50)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public string CustomerName {
            get {
                return this._customerName;
            }
            set {
                if ((this._customerName != value)) {
                    this.RaiseDataMemberChanging("CustomerName");
                    this.ValidateProperty("CustomerName", value);
                    this._customerName = value;
                    this.RaiseDataMemberChanged("CustomerName");
                }
            }
        }
        
        /// <summary>
        /// Key makes this the entity's identity. Editable(false, AllowInitialValue = true) lets the
        /// key be set on a new entity but not edited afterwards. RoundtripOriginal sends the
        /// original value back with submitted changes.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.ComponentModel.DataAnnotations.EditableAttribute(false, AllowInitialValue=true)]
        [System.ComponentModel.DataAnnotations.KeyAttribute()]
        [System.ComponentModel.DataAnnotations.RoundtripOriginalAttribute()]
        public int id {
            get {
                return this._id;
            }
            set {
                // Unlike the other setters, this one skips the DataMemberChanging/Changed pair and
                // raises only PropertyChanged.
                if ((this._id != value)) {
                    this.ValidateProperty("id", value);
                    this._id = value;
                    this.RaisePropertyChanged("id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsActive {
            get {
                return this._isActive;
            }
            set {
                if ((this._isActive != value)) {
                    this.RaiseDataMemberChanging("IsActive");
                    this.ValidateProperty("IsActive", value);
                    this._isActive = value;
                    this.RaiseDataMemberChanged("IsActive");
                }
            }
        }
        
        /// <summary>
        /// No attribute limits the range, so the default DateTime.MinValue passes validation as
        /// well.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime JoinedDate {
            get {
                return this._joinedDate;
            }
            set {
                if ((this._joinedDate != value)) {
                    this.RaiseDataMemberChanging("JoinedDate");
                    this.ValidateProperty("JoinedDate", value);
                    this._joinedDate = value;
                    this.RaiseDataMemberChanged("JoinedDate");
                }
            }
        }
        
        /// <summary>
        /// Returns the boxed key so the entity set can match a loaded customer to one it already
        /// holds; a new customer reports 0 until id is set.
        /// </summary>
        public override object GetIdentity() {
            return this._id;
        }
    }
    
    /// <summary>
    /// Follows the Customer pattern: a key that can be set once, and validated, change-tracked
    /// string properties.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/SLBestPractices.Web")]
    public sealed class Item : Entity {
        
        private int _id;
        
        private string _itemColor;
        
        private string _itemDescription;
        
        private string _itemName;
        
        public Item() {
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.ComponentModel.DataAnnotations.KeyAttribute()]
        [System.ComponentModel.DataAnnotations.EditableAttribute(false, AllowInitialValue=true)]
        [System.ComponentModel.DataAnnotations.RoundtripOriginalAttribute()]
        public int id {
            get {
                return this._id;
            }
            set {
                if ((this._id != value)) {
                    this.ValidateProperty("id", value);
                    this._id = value;
                    this.RaisePropertyChanged("id");
                }
            }
        }
        
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.ComponentModel.DataAnnotations.StringLengthAttribute(50)]
        public string ItemColor {
            get {
                return this._itemColor;
            }
            set {
                if ((this._itemColor != value)) {
                    this.RaiseDataMemberChanging("ItemColor");
                    this.ValidateProperty("ItemColor", value);
                    this._itemColor = value;
                    this.RaiseDataMemberChanged("ItemColor");
                }
            }
        }
        
        /// <summary>
        /// The description may hold up to 200 characters; the other Item strings allow 50.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.ComponentModel.DataAnnotations.StringLengthAttribute(200)]
        public string ItemDescription {
            get {
                return this._itemDescription;
            }
            set {
                if ((this._itemDescription != value)) {
                    this.RaiseDataMemberChanging("ItemDescription");
                    this.ValidateProperty("ItemDescription", value);
                    this._itemDescription = value;
                    this.RaiseDataMemberChanged("ItemDescription");
                }
            }
        }
        
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.ComponentModel.DataAnnotations.StringLengthAttribute(50)]
        public string ItemName {
            get {
                return this._itemName;
            }
            set {
                if ((this._itemName != value)) {
                    this.RaiseDataMemberChanging("ItemName");
                    this.ValidateProperty("ItemName", value);
                    this._itemName = value;
                    this.RaiseDataMemberChanged("ItemName");
                }
            }
        }
        
        /// <summary>
        /// Items are matched by id alone, within their own entity set.
        /// </summary>
        public override object GetIdentity() {
            return this._id;
        }
    }

    /// <summary>
    /// Holds the entity container and builds queries, and through the base class it loads and
    /// submits data using the domain client it is given.
    /// </summary>
    public sealed class WCFRiaServiceDS : DomainContext {
        
        /// <summary>
        /// The default endpoint is a relative .svc address, so where the call goes depends on the
        /// location the application is loaded from.
        /// </summary>
        public WCFRiaServiceDS() : 
                this(new WebDomainClient<IWCFRiaServiceDSContract>(new Uri("SLBestPractices-Web-WCFRiaServiceDS.svc", UriKind.Relative))) {
        }
        
        public WCFRiaServiceDS(Uri serviceUri) : 
                this(new WebDomainClient<IWCFRiaServiceDSContract>(serviceUri)) {
        }
        
        /// <summary>
        /// Every constructor ends here, so any DomainClient can be supplied, not only a
        /// WebDomainClient.
        /// </summary>
        public WCFRiaServiceDS(DomainClient domainClient) : 
                base(domainClient) {
        }
        
        /// <summary>
        /// Both sets come from the container that CreateEntityContainer builds, so they stay empty
        /// until a query is loaded or entities are added.
        /// </summary>
        public EntitySet<Customer> Customers {
            get {
                return this.EntityContainer.GetEntitySet<Customer>();
            }
        }
        
        public EntitySet<Item> Items {
            get {
                return this.EntityContainer.GetEntitySet<Item>();
            }
        }

        /// <summary>
        /// CreateQuery names the server operation, which must match BeginGetCustomers, and passes
        /// no parameters. It marks the query free of side effects and composable, so a caller can
        /// add LINQ clauses before Load runs it.
        /// </summary>
        public EntityQuery<Customer> GetCustomersQuery() {
            this.ValidateMethod("GetCustomersQuery", null);
            return this.CreateQuery<Customer>("GetCustomers", null, false, true);
        }
        
        /// <summary>
        /// Same shape as GetCustomersQuery, aimed at GetItems; nothing is sent until the query is
        /// loaded.
        /// </summary>
        public EntityQuery<Item> GetItemsQuery() {
            this.ValidateMethod("GetItemsQuery", null);
            return this.CreateQuery<Item>("GetItems", null, false, true);
        }
        
        /// <summary>
        /// The base class calls this to build the container; if the nested type did not register
        /// both sets, the GetEntitySet calls above would fail.
        /// </summary>
        protected override EntityContainer CreateEntityContainer() {
            return new WCFRiaServiceDSEntityContainer();
        }
        
        internal sealed class WCFRiaServiceDSEntityContainer : EntityContainer {
            
            public WCFRiaServiceDSEntityContainer() {
                // EntitySetOperations.All allows adding, editing and removing, so SubmitChanges
                // can carry all three kinds of change.
                this.CreateEntitySet<Customer>(EntitySetOperations.All);
                this.CreateEntitySet<Item>(EntitySetOperations.All);
            }
        }
        
        /// <summary>
        /// Asynchronous Begin/End pairs that the domain client calls; each End call collects the
        /// result of its matching Begin call.
        /// </summary>
        [ServiceContract()]
        public interface IWCFRiaServiceDSContract {
            
            /// <summary>
            /// WebGet sends this query as an HTTP GET, and server failures come back as
            /// DomainServiceFault.
            /// </summary>
            [System.ServiceModel.Web.WebGetAttribute()]
            [FaultContract(typeof(DomainServiceFault), Action="http://tempuri.org/WCFRiaServiceDS/GetCustomersDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [OperationContract(AsyncPattern=true, Action="http://tempuri.org/WCFRiaServiceDS/GetCustomers", ReplyAction="http://tempuri.org/WCFRiaServiceDS/GetCustomersResponse")]
            IAsyncResult BeginGetCustomers(AsyncCallback callback, object asyncState);
            
            QueryResult<Customer> EndGetCustomers(IAsyncResult result);
            
            [OperationContract(AsyncPattern=true, Action="http://tempuri.org/WCFRiaServiceDS/GetItems", ReplyAction="http://tempuri.org/WCFRiaServiceDS/GetItemsResponse")]
            [FaultContract(typeof(DomainServiceFault), Action="http://tempuri.org/WCFRiaServiceDS/GetItemsDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.Web.WebGetAttribute()]
            IAsyncResult BeginGetItems(AsyncCallback callback, object asyncState);
            
            QueryResult<Item> EndGetItems(IAsyncResult result);
            
            /// <summary>
            /// This operation has no WebGet, so change sets are not sent as GET requests;
            /// EndSubmitChanges returns the entries the server sends back.
            /// </summary>
            [OperationContract(AsyncPattern=true, Action="http://tempuri.org/WCFRiaServiceDS/SubmitChanges", ReplyAction="http://tempuri.org/WCFRiaServiceDS/SubmitChangesResponse")]
            [FaultContract(typeof(DomainServiceFault), Action="http://tempuri.org/WCFRiaServiceDS/SubmitChangesDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            IAsyncResult BeginSubmitChanges(IEnumerable<ChangeSetEntry> changeSet, AsyncCallback callback, object asyncState);
            
            IEnumerable<ChangeSetEntry> EndSubmitChanges(IAsyncResult result);
        }
    }
}
