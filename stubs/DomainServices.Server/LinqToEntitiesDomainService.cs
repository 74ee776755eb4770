// Stand-in for WCF RIA Services (server): a domain service over an Entity Framework ObjectContext.
namespace System.ServiceModel.DomainServices.EntityFramework {
    using System.Data.Entity.Core.Objects;
    using System.ServiceModel.DomainServices.Server;

    public abstract class LinqToEntitiesDomainService<TContext> : DomainService where TContext : ObjectContext, new() {

        private TContext objectContext;

        protected TContext ObjectContext {
            get {
                if (this.objectContext == null) {
                    this.objectContext = new TContext();
                }
                return this.objectContext;
            }
        }

        protected override bool PersistChangeSet() {
            this.ObjectContext.SaveChanges();
            return true;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && this.objectContext != null) {
                this.objectContext.Dispose();
            }
        }
    }

    public static class ObjectContextExtensions {

        // Attaches the entity as it came from the client and marks as modified each property whose
        // value differs from the original.
        public static void AttachAsModified<TEntity>(this ObjectSet<TEntity> objectSet, TEntity current, TEntity original) where TEntity : class {
            objectSet.Attach(current);
            objectSet.ApplyOriginalValues(original);
        }
    }
}
