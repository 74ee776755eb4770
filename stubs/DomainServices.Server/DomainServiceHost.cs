// Stand-in for WCF RIA Services (server): the host of a domain service, serving it at
// <base>/<its full type name with dots as dashes>.svc in the XML of stubs/README.md: a query as
// GET <svc>/<query name>, a change set as POST <svc>/SubmitChanges, a failure as a DomainServiceFault.
// Each request gets a new instance of the service.
namespace System.ServiceModel.DomainServices.Hosting {
    using System.Collections;
    using System.Linq;
    using System.Net;
    using System.ServiceModel.DomainServices.Server;
    using System.Text;
    using System.Threading;
    using System.Xml.Linq;

    /// <summary>
    /// Unlike the library's DomainServiceHost, which derives from ServiceHost and is opened through
    /// WCF, this one answers HTTP itself with an HttpListener on a background thread.
    /// </summary>
    public sealed class DomainServiceHost : IDisposable {

        private readonly Type serviceType;

        private readonly HttpListener listener = new HttpListener();

        public DomainServiceHost(Type serviceType, Uri baseAddress) {
            if (!serviceType.IsDefined(typeof(EnableClientAccessAttribute), true)) {
                throw new InvalidOperationException(serviceType.Name + " is not marked [EnableClientAccess].");
            }
            this.serviceType = serviceType;
            this.Address = new Uri(baseAddress, serviceType.FullName.Replace('.', '-') + ".svc");
            this.listener.Prefixes.Add(this.Address + "/");
        }

        public Uri Address { get; private set; }

        public void Open() {
            this.listener.Start();
            new Thread(this.Serve) { IsBackground = true }.Start();
        }

        public void Dispose() {
            this.listener.Close();
        }

        private void Serve() {
            while (true) {
                HttpListenerContext context;
                try {
                    context = this.listener.GetContext();
                } catch (Exception) {
                    if (this.listener.IsListening) {
                        continue;
                    }
                    return;
                }
                XElement reply;
                try {
                    string operationName = context.Request.Url.Segments.Last();
                    using (DomainService service = (DomainService)Activator.CreateInstance(this.serviceType)) {
                        reply = operationName == "SubmitChanges" && context.Request.HttpMethod == "POST"
                            ? this.Submit(service, XElement.Load(context.Request.InputStream))
                            : this.Query(service, operationName);
                    }
                } catch (Exception e) {
                    context.Response.StatusCode = (int)HttpStatusCode.InternalServerError;
                    reply = DomainServiceWire.WriteFault(e);
                }
                byte[] body = Encoding.UTF8.GetBytes(reply.ToString());
                context.Response.ContentType = "application/xml; charset=utf-8";
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        private XElement Query(DomainService service, string queryName) {
            System.Reflection.MethodInfo query = this.serviceType.GetMethod(queryName, Type.EmptyTypes);
            if (query == null || !typeof(IEnumerable).IsAssignableFrom(query.ReturnType)) {
                throw new InvalidOperationException(this.serviceType.Name + " has no query " + queryName + ".");
            }
            return new XElement("QueryResult", ((IEnumerable)query.Invoke(service, null)).Cast<object>()
                .Select(entity => DomainServiceWire.WriteEntity(entity.GetType().Name, entity)));
        }

        // Entity types are found by name among the parameters of the service's public methods. The
        // reply holds every entry with its entity as stored, generated values included.
        private XElement Submit(DomainService service, XElement request) {
            ChangeSet changeSet = new ChangeSet(request.Elements("ChangeSetEntry").Select(element => {
                string typeName = (string)element.Attribute("Type");
                Type entityType = this.serviceType.GetMethods().SelectMany(method => method.GetParameters())
                    .Select(parameter => parameter.ParameterType).First(type => type.Name == typeName);
                XElement original = element.Element("OriginalEntity");
                return new ChangeSetEntry(
                    (int)element.Attribute("Id"),
                    DomainServiceWire.ReadEntity(element.Element("Entity"), entityType),
                    original == null ? null : DomainServiceWire.ReadEntity(original, entityType),
                    (DomainOperation)Enum.Parse(typeof(DomainOperation), (string)element.Attribute("Operation")));
            }));
            service.Submit(changeSet);
            return new XElement("ChangeSet", changeSet.ChangeSetEntries.Select(entry =>
                DomainServiceWire.WriteEntry(entry.Id, entry.Operation.ToString(), entry.Entity, null)));
        }
    }
}
