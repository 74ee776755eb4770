// Stand-in for WCF RIA Services (client): what carries a domain context's queries and change sets to
// its service, and the kind that does it over HTTP in the XML of stubs/README.md.
namespace System.ServiceModel.DomainServices.Client {
    using System.Collections.Generic;
    using System.Configuration;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Text;
    using System.Xml.Linq;

    public abstract class DomainClient {

        public abstract IEnumerable<Entity> Query(EntityQuery query);

        // Returns the entries with their entities as the service stored them.
        public abstract IEnumerable<ChangeSetEntry> Submit(IEnumerable<ChangeSetEntry> changeSet);
    }

    public sealed class WebDomainClient<TContract> : DomainClient where TContract : class {

        private readonly Uri serviceUri;

        // A relative address is resolved against the address the application was loaded from: the
        // calling program's appSettings value ApplicationSourceUri.
        public WebDomainClient(Uri serviceUri) {
            if (!serviceUri.IsAbsoluteUri) {
                string source = ConfigurationManager.AppSettings["ApplicationSourceUri"];
                if (source == null) {
                    throw new InvalidOperationException("The appSettings value ApplicationSourceUri is missing, so " + serviceUri + " can't be resolved.");
                }
                serviceUri = new Uri(new Uri(source), serviceUri);
            }
            this.serviceUri = serviceUri;
        }

        public override IEnumerable<Entity> Query(EntityQuery query) {
            XElement reply = this.Send(query.QueryName, query.HasSideEffects ? new XElement("Query") : null);
            return reply.Elements().Select(element => (Entity)DomainServiceWire.ReadEntity(element, query.EntityType)).ToList();
        }

        public override IEnumerable<ChangeSetEntry> Submit(IEnumerable<ChangeSetEntry> changeSet) {
            Dictionary<int, ChangeSetEntry> entries = changeSet.ToDictionary(entry => entry.Id);
            XElement request = new XElement("ChangeSet",
                entries.Values.Select(entry => DomainServiceWire.WriteEntry(entry.Id, entry.Operation.ToString(), entry.Entity, entry.OriginalEntity)));
            return this.Send("SubmitChanges", request).Elements().Select(element => {
                ChangeSetEntry sent = entries[(int)element.Attribute("Id")];
                Entity stored = (Entity)DomainServiceWire.ReadEntity(element.Element("Entity"), sent.Entity.GetType());
                return new ChangeSetEntry(sent.Id, stored, sent.OriginalEntity, sent.Operation);
            }).ToList();
        }

        // A GET without a body, a POST with one; a DomainServiceFault in the reply becomes an exception.
        private XElement Send(string operationName, XElement body) {
            Uri address = new Uri(this.serviceUri + "/" + operationName);
            using (WebClient web = new WebClient() { Encoding = Encoding.UTF8 }) {
                try {
                    return XElement.Parse(body == null ? web.DownloadString(address) : web.UploadString(address, body.ToString()));
                } catch (WebException e) {
                    if (e.Response == null) {
                        throw;
                    }
                    using (StreamReader reader = new StreamReader(e.Response.GetResponseStream())) {
                        throw new InvalidOperationException((string)XElement.Parse(reader.ReadToEnd()).Element("ErrorMessage"));
                    }
                }
            }
        }
    }

    public sealed class ChangeSetEntry {

        public ChangeSetEntry(int id, Entity entity, Entity originalEntity, EntityOperationType operation) {
            this.Id = id;
            this.Entity = entity;
            this.OriginalEntity = originalEntity;
            this.Operation = operation;
        }

        public int Id { get; private set; }

        public Entity Entity { get; private set; }

        public Entity OriginalEntity { get; private set; }

        public EntityOperationType Operation { get; private set; }
    }

    public enum EntityOperationType {
        Insert,
        Update,
        Delete
    }

    // Names a query's reply in the generated contracts; the host writes it as a QueryResult element.
    public sealed class QueryResult<T> {
    }

    // Names the fault in the generated contracts; the host writes one as the XML element of that name.
    public sealed class DomainServiceFault {
    }
}
