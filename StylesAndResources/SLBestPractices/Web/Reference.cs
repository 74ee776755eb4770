namespace SLBestPractices.Web {
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.ServiceModel.DomainServices;
    using System.ServiceModel.DomainServices.Client;
    using System.ServiceModel.DomainServices.Client.ApplicationServices;
    using System.ServiceModel.Web;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    
    
    // The DomainContext corresponding to the 'WCFRiaServiceDS' DomainService.
    public sealed class WCFRiaServiceDS : DomainContext {
        
        /// <summary>
        /// Initializes a new instance of the <see cref="WCFRiaServiceDS"/> class.
        /// </summary>
        public WCFRiaServiceDS() : 
                this(new WebDomainClient<IWCFRiaServiceDSContract>(new System.Uri("SLBestPractices-Web-WCFRiaServiceDS.svc", System.UriKind.Relative))) {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="WCFRiaServiceDS"/> class with a service URI.
        /// </summary>
        /// <param name="serviceUri">Uri of the Web service that this <see cref="DomainContext"/> should use.</param>
        public WCFRiaServiceDS(System.Uri serviceUri) : 
                this(new WebDomainClient<IWCFRiaServiceDSContract>(serviceUri)) {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="WCFRiaServiceDS"/> class with a <see cref="DomainClient"/> instance.
        /// </summary>
        /// <param name="domainClient">The <see cref="DomainClient"/> instance to use for this <see cref="DomainContext"/>.</param>
        public WCFRiaServiceDS(DomainClient domainClient) : 
                base(domainClient) {
        }

        #region Query methods
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{Customer}"/> to query <see cref="Customer"/> entities.
        /// Operation GetCustomers associated with the entity type Customer.
        /// </summary>
        /// <returns>Returns a new <see cref="EntityQuery{Customer}"/> instance that can be used to load <see cref="Customer"/> entities.</returns>
        public EntityQuery<Customer> GetCustomersQuery() {
            // Checks the call's parameters against their validation attributes; null means this
            // query takes none.
            this.ValidateMethod("GetCustomersQuery", null);
            // Arguments: no parameters, no side effects, and composable, so LINQ operators can be
            // added before the query is sent. The name must match the service operation.
            return base.CreateQuery<Customer>("GetCustomers", null, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{Item}"/> to query <see cref="Item"/> entities.
        /// Operation GetItems associated with the entity type Item.
        /// </summary>
        /// <returns>Returns a new <see cref="EntityQuery{Item}"/> instance that can be used to load <see cref="Item"/> entities.</returns>
        public EntityQuery<Item> GetItemsQuery() {
            this.ValidateMethod("GetItemsQuery", null);
            // Same shape as GetCustomersQuery; "GetItems" must match the service operation name.
            return base.CreateQuery<Item>("GetItems", null, false, true);
        }
        #endregion

        #region EntitySet properties
        
        /// <summary>
        /// Gets the set of <see cref="Customer"/> entities currently loaded
        /// into this <see cref="DomainContext"/>.
        /// </summary>
        public EntitySet<Customer> Customers {
            get {
                // Returns the set created once in the container constructor, so repeated calls
                // give the same set and bindings to it see later loads.
                return base.EntityContainer.GetEntitySet<Customer>();
            }
        }
        
        /// <summary>
        /// Gets the set of <see cref="Item"/> entities currently loaded
        /// into this <see cref="DomainContext"/>.
        /// </summary>
        public EntitySet<Item> Items {
            get {
                return base.EntityContainer.GetEntitySet<Item>();
            }
        }
        #endregion
        
        /// <summary>
        /// Creates the entity container for the domain context.
        /// </summary>
        /// <returns>The entity container for the <see cref="WCFRiaServiceDS" />.</returns>
        protected override EntityContainer CreateEntityContainer() {
            // Called by the base class; only the entity types registered in this container can be
            // loaded or tracked by this context.
            return new WCFRiaServiceDSEntityContainer();
        }
        
        /// <summary>
        /// Domain service contract
        /// </summary>
        [ServiceContractAttribute()]
        public interface IWCFRiaServiceDSContract {
            
            /// <summary>
            /// Each operation is a Begin/End pair under AsyncPattern; the Action and ReplyAction
            /// strings must match the service's.
            /// </summary>
            [OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WCFRiaServiceDS/GetCustomers", ReplyAction="http://tempuri.org/WCFRiaServiceDS/GetCustomersResponse")]
            [FaultContractAttribute(typeof(DomainServiceFault), Action="http://tempuri.org/WCFRiaServiceDS/GetCustomersDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [WebGetAttribute()]
            System.IAsyncResult BeginGetCustomers(System.AsyncCallback callback, object asyncState);
            
            QueryResult<Customer> EndGetCustomers(System.IAsyncResult result);
            
            [OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WCFRiaServiceDS/GetItems", ReplyAction="http://tempuri.org/WCFRiaServiceDS/GetItemsResponse")]
            [FaultContractAttribute(typeof(DomainServiceFault), Action="http://tempuri.org/WCFRiaServiceDS/GetItemsDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [WebGetAttribute()]
            System.IAsyncResult BeginGetItems(System.AsyncCallback callback, object asyncState);
            
            QueryResult<Item> EndGetItems(System.IAsyncResult result);
            
            /// <summary>
            /// Unlike the two queries, this has no WebGet, so the change set goes out in a POST
            /// body rather than a GET.
            /// </summary>
            [OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WCFRiaServiceDS/SubmitChanges", ReplyAction="http://tempuri.org/WCFRiaServiceDS/SubmitChangesResponse")]
            [FaultContractAttribute(typeof(DomainServiceFault), Action="http://tempuri.org/WCFRiaServiceDS/SubmitChangesDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            System.IAsyncResult BeginSubmitChanges(System.Collections.Generic.IEnumerable<ChangeSetEntry> changeSet, System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// The returned entries carry the server's per-entity results for the submitted
            /// changes.
            /// </summary>
            System.Collections.Generic.IEnumerable<ChangeSetEntry> EndSubmitChanges(System.IAsyncResult result);
        }
        
        /// <summary>
        /// Entity container holding the entity sets of 'WCFRiaServiceDS'.
        /// </summary>
        internal sealed class WCFRiaServiceDSEntityContainer : EntityContainer {
            
            public WCFRiaServiceDSEntityContainer() {
                // EntitySetOperations.All permits add, edit and remove for Customer on the client;
                // narrowing it makes those calls on the set throw.
                this.CreateEntitySet<Customer>(EntitySetOperations.All);
                this.CreateEntitySet<Item>(EntitySetOperations.All);
            }
        }
    }
    
    // The Entity representing 'Customer'.
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/SLBestPractices.Web")]
    public sealed class Customer : Entity {
        
        /// <summary>
        /// Initializes a new instance of the <see cref="Customer"/> class.
        /// </summary>
        public Customer() {
        }
        
        /// <summary>
        /// Gets the identity of this instance.
        /// </summary>
        /// <returns>An object that is the identity of this instance.</returns>
        public override object GetIdentity() {
            // The key id is the identity, so entities loaded with the same id map to one cached
            // instance in the set.
            return this._id;
        }
        
        #region Data property backing fields
        private string _customerCity;
        private string _customerName;
        private int _id;
        private bool _isActive;
        private System.DateTime _joinedDate;
        #endregion
        
        #region CustomerCity
        /// <summary>
        /// Gets or sets the 'CustomerCity' value.
        /// </summary>
        [DataMember()]
        [RequiredAttribute()]
        [StringLengthAttribute(50)]
        public string CustomerCity {
            get {
                return this._customerCity;
            }
            set {
                // Strings compare by value, so assigning an equal value records no change and
                // raises no events.
                if ((this._customerCity != value)) {
                    // Must run before the field changes so the entity can keep the original value
                    // for change tracking and submit.
                    this.RaiseDataMemberChanging("CustomerCity");
                    // Checked against Required and StringLength(50); a 51-character city fails
                    // validation.
                    this.ValidateProperty("CustomerCity", value);
                    this._customerCity = value;
                    this.RaiseDataMemberChanged("CustomerCity");
                }
            }
        }
        #endregion
        
        #region CustomerName
        /// <summary>
        /// Gets or sets the 'CustomerName' value.
        /// </summary>
        [DataMember()]
        [RequiredAttribute()]
        [StringLengthAttribute(50)]
        public string CustomerName {
            get {
                return this._customerName;
            }
            set {
                // Same order as CustomerCity: changing notification, validation, assignment,
                // changed notification.
                if ((this._customerName != value)) {
                    this.RaiseDataMemberChanging("CustomerName");
                    // Required and StringLength(50) apply here as well.
                    this.ValidateProperty("CustomerName", value);
                    this._customerName = value;
                    this.RaiseDataMemberChanged("CustomerName");
                }
            }
        }
        #endregion
        
        #region id
        /// <summary>
        /// Gets or sets the 'id' value.
        /// </summary>
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        public int id {
            get {
                return this._id;
            }
            set {
                // The key uses RaisePropertyChanged rather than the data member change calls, and
                // RoundtripOriginal sends its original value back on submit.
                if ((this._id != value)) {
                    // Editable(false, AllowInitialValue=true) lets validation accept an initial id
                    // but not a later change.
                    this.ValidateProperty("id", value);
                    this._id = value;
                    this.RaisePropertyChanged("id");
                }
            }
        }
        #endregion
        #region IsActive
        /// <summary>
        /// Gets or sets the 'IsActive' value.
        /// </summary>
        [DataMember()]
        public bool IsActive {
            get {
                return this._isActive;
            }
            set {
                // No Required or length attributes here; a bool or DateTime can never be null, so
                // only the change-tracking steps apply.
                if ((this._isActive != value)) {
                    this.RaiseDataMemberChanging("IsActive");
                    this.ValidateProperty("IsActive", value);
                    this._isActive = value;
                    this.RaiseDataMemberChanged("IsActive");
                }
            }
        }
        #endregion
        
        #region JoinedDate
        /// <summary>
        /// Gets or sets the 'JoinedDate' value.
        /// </summary>
        [DataMember()]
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
        #endregion
    }
    
    // The Entity representing 'Item'.
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/SLBestPractices.Web")]
    public sealed class Item : Entity {
        
        /// <summary>
        /// Initializes a new instance of the <see cref="Item"/> class.
        /// </summary>
        public Item() {
        }
        
        /// <summary>
        /// Gets the identity of this instance.
        /// </summary>
        /// <returns>An object that is the identity of this instance.</returns>
        public override object GetIdentity() {
            // Item identity is its key id, on the same rule as Customer.
            return this._id;
        }
        
        #region Data property backing fields
        private int _id;
        private string _itemColor;
        private string _itemDescription;
        private string _itemName;
        #endregion
        
        #region id
        /// <summary>
        /// Gets or sets the 'id' value.
        /// </summary>
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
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
        #endregion
        
        #region ItemColor
        /// <summary>
        /// Gets or sets the 'ItemColor' value.
        /// </summary>
        [DataMember()]
        [RequiredAttribute()]
        [StringLengthAttribute(50)]
        public string ItemColor {
            get {
                return this._itemColor;
            }
            set {
                if ((this._itemColor != value)) {
                    this.RaiseDataMemberChanging("ItemColor");
                    // ItemColor is limited to 50 characters, while ItemDescription allows 200; a
                    // 150-character value would pass there but fail here.
                    this.ValidateProperty("ItemColor", value);
                    this._itemColor = value;
                    this.RaiseDataMemberChanged("ItemColor");
                }
            }
        }
        #endregion
        
        #region ItemDescription
        /// <summary>
        /// Gets or sets the 'ItemDescription' value.
        /// </summary>
        [DataMember()]
        [RequiredAttribute()]
        [StringLengthAttribute(200)]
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
        #endregion
        
        #region ItemName
        /// <summary>
        /// Gets or sets the 'ItemName' value.
        /// </summary>
        [DataMember()]
        [RequiredAttribute()]
        [StringLengthAttribute(50)]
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
        #endregion
    }
}

namespace StylesAndResources {
    using System.ServiceModel.DomainServices.Client.ApplicationServices;
    
    
    /// <summary>
    /// Context used to access enabled services within the Web.
    /// </summary>
    public sealed class WebContext : WebContextBase {
        
        /// <summary>
        /// Initializes a new instance of the <see cref="WebContext"/> class.
        /// </summary>
        public WebContext() {
        }
        
        /// <summary>
        /// Singleton instance for the current Web context.
        /// </summary>
        public static WebContext Current {
            get {
                // The cast assumes the base Current holds a WebContext; any other WebContextBase
                // instance throws InvalidCastException.
                return ((WebContext)(WebContextBase.Current));
            }
        }
    }
}
