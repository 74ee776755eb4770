namespace DataBinding {
    /// <summary>
    /// Exposes authenticated user data and profile properties
    /// and methods for user authentication. This type can be used to
    /// data bind against the current authenticated user's information. This type
    /// supports Microsoft's infrastructure and is not intended to be used directly
    /// from your code.
    /// </summary>
    public sealed class WebContext : System.ServiceModel.DomainServices.Client.ApplicationServices.WebContextBase {
        /// <summary>
        /// Creates a new instance of the <see cref="WebContext"/> class.
        /// </summary>
        public WebContext() {
        }
        
        /// <summary>
        /// Gets the singleton instance of the <see cref="WebContext"/> class
        /// that has already been hooked up to various events. This type supports
        /// Microsoft's infrastructure and is not intended to be used directly from
        /// your code.
        /// </summary>
        public static WebContext Current {
            get {
                // An explicit cast, so a current context of another type throws
                // InvalidCastException instead of yielding null; with no current context set the
                // result is null.
                return ((WebContext)(System.ServiceModel.DomainServices.Client.ApplicationServices.WebContextBase.Current));
            }
        }
    }
}
