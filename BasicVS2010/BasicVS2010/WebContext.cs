/*
 * Wraps the RIA Services application context as a strongly typed singleton by casting the base
 * class's shared current context to this sealed type.
 */
namespace BasicVS2010 {
    using System.ComponentModel.DataAnnotations;
    using System.ServiceModel;
    using System.ServiceModel.DomainServices.Client;
    using System.ServiceModel.DomainServices.Client.ApplicationServices;
    using System.Windows;


    // Contains application-specific WCF RIA services and factory methods.
    public sealed class WebContext : WebContextBase {
        public WebContext() {
        }

        // Gets the current System.ServiceModel.DomainServices.Client.ApplicationServices.WebContextBase.
        public static WebContext Current {
            get {
                // The cast throws InvalidCastException if the current context is some other
                // WebContextBase type.
                return ((WebContext)(WebContextBase.Current));
            }
        }
    }
}
