namespace SLBestPractices.Web {
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ServiceModel;
    using System.ServiceModel.DomainServices.Client;
    using System.ServiceModel.Web;
    
    
    /// <summary>
    /// Represents the DomainService context wrapper for the 'WCFRiaServiceDS' DomainService.
    /// </summary>
    public sealed class WCFRiaServiceDS : DomainContext {
        /// <summary>
        /// Initializes a new instance of the <see cref="WCFRiaServiceDS"/> class.
        /// </summary>
        public WCFRiaServiceDS() : 
                this(new WebDomainClient<IWCFRiaServiceDSContract>(new Uri("SLBestPractices-Web-WCFRiaServiceDS.svc", UriKind.Relative))) {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="WCFRiaServiceDS"/> class with the
        /// specified service URI.
        /// </summary>
        /// <param name="serviceUri">URI of the service.</param>
        public WCFRiaServiceDS(System.Uri serviceUri) : 
                this(new WebDomainClient<IWCFRiaServiceDSContract>(serviceUri)) {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="WCFRiaServiceDS"/> class with the
        /// specified <see cref="DomainClient"/> instance.
        /// </summary>
        /// <param name="domainClient">The <see cref="DomainClient"/> instance to be used by this <see cref="WCFRiaServiceDS"/> instance.</param>
        public WCFRiaServiceDS(DomainClient domainClient) : 
                base(domainClient) {
        }
        
        /// <summary>
        /// Gets the set of <see cref="Customer"/> entities retrieved via invocations of the service operations represented by <see cref="GetCustomersQuery"/>.
        /// </summary>
        public EntitySet<Customer> Customers {
            get {
                // GetEntitySet throws if Customer is not registered in the container, so this
                // property must stay in step with the CreateEntitySet calls below. Query results
                // and added entities share this one set.
                return this.EntityContainer.GetEntitySet<Customer>();
            }
        }
        
        /// <summary>
        /// Gets the set of <see cref="Item"/> entities retrieved via invocations of the service operations represented by <see cref="GetItemsQuery"/>.
        /// </summary>
        public EntitySet<Item> Items {
            get {
                return this.EntityContainer.GetEntitySet<Item>();
            }
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{Customer}"/> representing invocations of the 'GetCustomers' query method.
        /// </summary>
        /// <returns>An <see cref="EntityQuery{Customer}"/>.</returns>
        public EntityQuery<Customer> GetCustomersQuery() {
            // The string names this client method for parameter validation and must change with it
            // if the method is renamed; null means there are no parameters.
            this.ValidateMethod("GetCustomersQuery", null);
            // "GetCustomers" is the server query name and must match the BeginGetCustomers
            // contract; false marks the query as having no side effects, matching its [WebGet]
            // contract, and true makes it composable, so Where or OrderBy added on the client are
            // sent to the server.
            return base.CreateQuery<Customer>("GetCustomers", null, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{Item}"/> representing invocations of the 'GetItems' query method.
        /// </summary>
        /// <returns>An <see cref="EntityQuery{Item}"/>.</returns>
        public EntityQuery<Item> GetItemsQuery() {
            this.ValidateMethod("GetItemsQuery", null);
            // The same rules as GetCustomersQuery apply: the name must match the GetItems
            // contract, and the query is side-effect free and composable.
            return base.CreateQuery<Item>("GetItems", null, false, true);
        }
        
        protected override EntityContainer CreateEntityContainer() {
            // The base class calls this to build its container; both entity sets are declared in
            // the container's constructor.
            return new WCFRiaServiceDSEntityContainer();
        }
        
        #region Nested Types
        
        /// <summary>
        /// Service contract used to invoke this <see cref="WCFRiaServiceDS"/> DomainService from Silverlight client applications.
        /// Apart from the standard method contract, the asynchronous version of each method is also generated.
        /// To support this implementation, DomainClient classes requires that this service interface inherit from <see cref="IServiceContract"/> and all methods return type <see cref="QueryResult{T}"/>.
        /// </summary>
        [ServiceContract()]
        public interface IWCFRiaServiceDSContract {
            
            /// <summary>
            /// Asynchronous method contract that begins the invocation of the query method 'GetCustomers'.
            /// </summary>
            /// <param name="callback">User-provided asynchronous callback method.</para>
            /// <param name="asyncState">Custom data to be handled by user-implemented asynchronous callback.</para>
            /// <returns>An <see cref="IAsyncResult"/> representing the asynchronous request.</returns>
            [OperationContract(AsyncPattern=true, Action="http://tempuri.org/WCFRiaServiceDS/GetCustomers", ReplyAction="http://tempuri.org/WCFRiaServiceDS/GetCustomersResponse")]
            [FaultContract(typeof(DomainServiceFault), Action="http://tempuri.org/WCFRiaServiceDS/GetCustomersDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [WebGet()]
            System.IAsyncResult BeginGetCustomers(AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Ends the asynchronous request of the query method 'GetCustomers'.
            /// </summary>
            /// <param name="result">The <see cref="IAsyncResult"/> that was returned by the corresponding Begin method.</param>
            /// <returns>A <see cref="QueryResult{T}"/> representing the results of the query.</returns>
            QueryResult<Customer> EndGetCustomers(System.IAsyncResult result);
            
            /// <summary>
            /// Asynchronous method contract that begins the invocation of the query method 'GetItems'.
            /// </summary>
            /// <param name="callback">User-provided asynchronous callback method.</para>
            /// <param name="asyncState">Custom data to be handled by user-implemented asynchronous callback.</para>
            /// <returns>An <see cref="IAsyncResult"/> representing the asynchronous request.</returns>
            [WebGet()]
            [OperationContract(AsyncPattern=true, Action="http://tempuri.org/WCFRiaServiceDS/GetItems", ReplyAction="http://tempuri.org/WCFRiaServiceDS/GetItemsResponse")]
            [FaultContract(typeof(DomainServiceFault), Action="http://tempuri.org/WCFRiaServiceDS/GetItemsDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            System.IAsyncResult BeginGetItems(AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Ends the asynchronous request of the query method 'GetItems'.
            /// </summary>
            /// <param name="result">The <see cref="IAsyncResult"/> that was returned by the corresponding Begin method.</param>
            /// <returns>A <see cref="QueryResult{T}"/> representing the results of the query.</returns>
            QueryResult<Item> EndGetItems(System.IAsyncResult result);
            
            /// <summary>
            /// Asynchronous method contract that begins the invocation of the named operation 'SubmitChanges'.
            /// </summary>
            /// <param name="changeSet">The list of <see cref="ChangeSetEntry"/> instances representing the set of changes requested by the client.</param>
            /// <param name="callback">User-provided asynchronous callback method.</param>
            /// <param name="asyncState">Custom data to be handled by user-implemented asynchronous callback.</param>
            /// <returns>An <see cref="IAsyncResult"/> representing the asynchronous request.</returns>
            [OperationContract(AsyncPattern=true, Action="http://tempuri.org/WCFRiaServiceDS/SubmitChanges", ReplyAction="http://tempuri.org/WCFRiaServiceDS/SubmitChangesResponse")]
            [FaultContract(typeof(DomainServiceFault), Action="http://tempuri.org/WCFRiaServiceDS/SubmitChangesDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            System.IAsyncResult BeginSubmitChanges(System.Collections.Generic.IEnumerable<ChangeSetEntry> changeSet, AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Ends the asynchronous request of the named operation 'SubmitChanges'.
            /// </summary>
            /// <param name="result">The <see cref="IAsyncResult"/> that was returned by the corresponding Begin method.</param>
            /// <returns>A change set containing any changes made to the given change set by the service.</returns>
            System.Collections.Generic.IEnumerable<ChangeSetEntry> EndSubmitChanges(System.IAsyncResult result);
        }
        
        /// <summary>
        /// Sealed <see cref="EntityContainer"/> subclass used to implement the logical container of all domain-level entity set (<see cref="EntitySet"/>) members
        /// retrieved via service operation results. This <see cref="EntityContainer"/> is returned by the <see cref="DomainContext.CreateEntityContainer()"/> method.
        /// </summary>
        internal sealed class WCFRiaServiceDSEntityContainer : EntityContainer {
            
            /// <summary>
            /// Initializes a new instance of the <see cref="WCFRiaServiceDSEntityContainer"/> class.
            /// </summary>
            public WCFRiaServiceDSEntityContainer() {
                // EntitySetOperations.All lets the client add, edit and remove Customers; with
                // fewer flags, the disallowed kinds of change would throw on the client before any
                // submit.
                this.CreateEntitySet<Customer>(EntitySetOperations.All);
                // Each entity type exposed by a property above needs its own CreateEntitySet call
                // here.
                this.CreateEntitySet<Item>(EntitySetOperations.All);
            }
        }
        #endregion
    }
}
