// Stand-in for WCF RIA Services (client): the base of an application's WebContext. The context
// created last is the current one; before any is created, Current is null.
namespace System.ServiceModel.DomainServices.Client.ApplicationServices {

    public abstract class WebContextBase {

        private static WebContextBase current;

        protected WebContextBase() {
            current = this;
        }

        public static WebContextBase Current {
            get {
                return current;
            }
        }
    }
}
