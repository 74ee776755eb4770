namespace ServiceReference.SLBestPractices.Web.WCFExampleService {
    using System;
    using System.Diagnostics;
    using System.ComponentModel;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace="", ConfigurationName="ServiceReference.SLBestPractices.Web.WCFExampleService.WCFExampleService")]
    public interface WCFExampleService {
        
        [OperationContractAttribute(AsyncPattern=true, Action="urn:WCFExampleService/GetLinkItems", ReplyAction="urn:WCFExampleService/GetLinkItemsResponse")]
        System.IAsyncResult BeginGetLinkItems(int itemCount, System.AsyncCallback callback, object asyncState);
        
        LinkItem[] EndGetLinkItems(System.IAsyncResult result);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class GetLinkItemsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        public GetLinkItemsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public LinkItem[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((LinkItem[])(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class WCFExampleServiceClient : System.ServiceModel.ClientBase<WCFExampleService>, WCFExampleService {
        
        private BeginOperationDelegate onBeginGetLinkItemsDelegate;
        
        private EndOperationDelegate onEndGetLinkItemsDelegate;
        
        private System.Threading.SendOrPostCallback onGetLinkItemsCompletedDelegate;
        
        private BeginOperationDelegate onBeginOpenDelegate;
        
        private EndOperationDelegate onEndOpenDelegate;
        
        private System.Threading.SendOrPostCallback onOpenCompletedDelegate;
        
        private BeginOperationDelegate onBeginCloseDelegate;
        
        private EndOperationDelegate onEndCloseDelegate;
        
        private System.Threading.SendOrPostCallback onCloseCompletedDelegate;
        
        public WCFExampleServiceClient() {
        }
        
        public WCFExampleServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public WCFExampleServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public WCFExampleServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public WCFExampleServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.Net.CookieContainer CookieContainer {
            get {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    return httpCookieContainerManager.CookieContainer;
                }
                else {
                    return null;
                }
            }
            set {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    httpCookieContainerManager.CookieContainer = value;
                }
                else {
                    throw new System.InvalidOperationException("Unable to set the CookieContainer. Please make sure the binding contains an HttpC" +
                            "ookieContainerBindingElement.");
                }
            }
        }
        
        public event System.EventHandler<GetLinkItemsCompletedEventArgs> GetLinkItemsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseCompleted;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WCFExampleService.BeginGetLinkItems(int itemCount, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetLinkItems(itemCount, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LinkItem[] WCFExampleService.EndGetLinkItems(System.IAsyncResult result) {
            return base.Channel.EndGetLinkItems(result);
        }

        private System.IAsyncResult OnBeginGetLinkItems(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int itemCount = ((int)(inValues[0]));
            return ((WCFExampleService)(this)).BeginGetLinkItems(itemCount, callback, asyncState);
        }

        private object[] OnEndGetLinkItems(System.IAsyncResult result) {
            LinkItem[] retVal = ((WCFExampleService)(this)).EndGetLinkItems(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetLinkItemsCompleted(object state) {
            if ((this.GetLinkItemsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetLinkItemsCompleted(this, new GetLinkItemsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetLinkItemsAsync(int itemCount) {
            this.GetLinkItemsAsync(itemCount, null);
        }
        
        public void GetLinkItemsAsync(int itemCount, object userState) {
            if ((this.onBeginGetLinkItemsDelegate == null)) {
                this.onBeginGetLinkItemsDelegate = new BeginOperationDelegate(this.OnBeginGetLinkItems);
            }
            if ((this.onEndGetLinkItemsDelegate == null)) {
                this.onEndGetLinkItemsDelegate = new EndOperationDelegate(this.OnEndGetLinkItems);
            }
            if ((this.onGetLinkItemsCompletedDelegate == null)) {
                this.onGetLinkItemsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetLinkItemsCompleted);
            }
            base.InvokeAsync(this.onBeginGetLinkItemsDelegate, new object[] {
                        itemCount}, this.onEndGetLinkItemsDelegate, this.onGetLinkItemsCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginOpen(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(callback, asyncState);
        }
        
        private object[] OnEndOpen(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndOpen(result);
            return null;
        }
        
        private void OnOpenCompleted(object state) {
            if ((this.OpenCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.OpenCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void OpenAsync() {
            this.OpenAsync(null);
        }
        
        public void OpenAsync(object userState) {
            if ((this.onBeginOpenDelegate == null)) {
                this.onBeginOpenDelegate = new BeginOperationDelegate(this.OnBeginOpen);
            }
            if ((this.onEndOpenDelegate == null)) {
                this.onEndOpenDelegate = new EndOperationDelegate(this.OnEndOpen);
            }
            if ((this.onOpenCompletedDelegate == null)) {
                this.onOpenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnOpenCompleted);
            }
            base.InvokeAsync(this.onBeginOpenDelegate, null, this.onEndOpenDelegate, this.onOpenCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginClose(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginClose(callback, asyncState);
        }
        
        private object[] OnEndClose(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndClose(result);
            return null;
        }
        
        private void OnCloseCompleted(object state) {
            if ((this.CloseCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CloseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CloseAsync() {
            this.CloseAsync(null);
        }
        
        public void CloseAsync(object userState) {
            if ((this.onBeginCloseDelegate == null)) {
                this.onBeginCloseDelegate = new BeginOperationDelegate(this.OnBeginClose);
            }
            if ((this.onEndCloseDelegate == null)) {
                this.onEndCloseDelegate = new EndOperationDelegate(this.OnEndClose);
            }
            if ((this.onCloseCompletedDelegate == null)) {
                this.onCloseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseCompleted);
            }
            base.InvokeAsync(this.onBeginCloseDelegate, null, this.onEndCloseDelegate, this.onCloseCompletedDelegate, userState);
        }
        
        protected override WCFExampleService CreateChannel() {
            return new WCFExampleServiceClientChannel(this);
        }
        
        private class WCFExampleServiceClientChannel : ChannelBase<WCFExampleService>, WCFExampleService {

            public WCFExampleServiceClientChannel(System.ServiceModel.ClientBase<WCFExampleService> client) : 
                    base(client) {
            }
            
            public System.IAsyncResult BeginGetLinkItems(int itemCount, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = itemCount;
                System.IAsyncResult _result = base.BeginInvoke("GetLinkItems", _args, callback, asyncState);
                return _result;
            }
            
            public LinkItem[] EndGetLinkItems(System.IAsyncResult result) {
                object[] _args = new object[0];
                LinkItem[] _result = ((LinkItem[])(base.EndInvoke("GetLinkItems", _args, result)));
                return _result;
            }
        }
    }
}
