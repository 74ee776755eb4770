// Stand-in for WCF RIA Services (server): the base of a domain service, the change set it is handed,
// and the attribute that opens a service to clients.
namespace System.ServiceModel.DomainServices.Server {
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;

    public abstract class DomainService : IDisposable {

        protected ChangeSet ChangeSet { get; private set; }

        // Applies each entry through this service's public method whose name begins with the entry's
        // operation (InsertCustomer, UpdateCustomer, DeleteCustomer) and that takes the entry's
        // entity type, then persists them all.
        public virtual bool Submit(ChangeSet changeSet) {
            this.ChangeSet = changeSet;
            foreach (ChangeSetEntry entry in changeSet.ChangeSetEntries) {
                MethodInfo method = this.GetType().GetMethods().FirstOrDefault(candidate =>
                    candidate.Name.StartsWith(entry.Operation.ToString(), StringComparison.Ordinal)
                    && candidate.GetParameters().Select(parameter => parameter.ParameterType).SequenceEqual(new[] { entry.Entity.GetType() }));
                if (method == null) {
                    throw new InvalidOperationException(this.GetType().Name + " has no " + entry.Operation + " method for " + entry.Entity.GetType().Name + ".");
                }
                method.Invoke(this, new[] { entry.Entity });
            }
            return this.PersistChangeSet();
        }

        protected virtual bool PersistChangeSet() {
            return true;
        }

        public void Dispose() {
            this.Dispose(true);
        }

        protected virtual void Dispose(bool disposing) {
        }
    }

    public sealed class ChangeSet {

        public ChangeSet(IEnumerable<ChangeSetEntry> changeSetEntries) {
            this.ChangeSetEntries = changeSetEntries.ToList();
        }

        public IEnumerable<ChangeSetEntry> ChangeSetEntries { get; private set; }

        public TEntity GetOriginal<TEntity>(TEntity clientEntity) where TEntity : class {
            return (TEntity)this.ChangeSetEntries.First(entry => entry.Entity == clientEntity).OriginalEntity;
        }
    }

    public sealed class ChangeSetEntry {

        public ChangeSetEntry(int id, object entity, object originalEntity, DomainOperation operation) {
            this.Id = id;
            this.Entity = entity;
            this.OriginalEntity = originalEntity;
            this.Operation = operation;
        }

        public int Id { get; private set; }

        public object Entity { get; private set; }

        public object OriginalEntity { get; private set; }

        public DomainOperation Operation { get; private set; }
    }

    public enum DomainOperation {
        Insert,
        Update,
        Delete
    }
}

namespace System.ServiceModel.DomainServices.Hosting {

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public sealed class EnableClientAccessAttribute : Attribute {
    }
}
