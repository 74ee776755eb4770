// Stand-in for WCF RIA Services (client): the base of a generated domain context. Load and
// SubmitChanges do their network work on the thread pool, then merge, call back and complete on
// the SynchronizationContext of the caller, where there is one, as a UI thread expects.
namespace System.ServiceModel.DomainServices.Client {
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;
    using System.Reflection;
    using System.Threading;

    public abstract class DomainContext {

        private readonly DomainClient domainClient;

        private EntityContainer entityContainer;

        protected DomainContext(DomainClient domainClient) {
            if (domainClient == null) {
                throw new ArgumentNullException("domainClient");
            }
            this.domainClient = domainClient;
        }

        public EntityContainer EntityContainer {
            get {
                if (this.entityContainer == null) {
                    this.entityContainer = this.CreateEntityContainer();
                }
                return this.entityContainer;
            }
        }

        protected abstract EntityContainer CreateEntityContainer();

        // Checks that the named method is this context's, and each given parameter value against the
        // validation attributes of that parameter.
        protected void ValidateMethod(string methodName, IDictionary<string, object> parameters) {
            MethodInfo method = this.GetType().GetMethod(methodName);
            if (method == null) {
                throw new MissingMethodException(this.GetType().Name, methodName);
            }
            foreach (ParameterInfo parameter in method.GetParameters()) {
                ValidationContext context = new ValidationContext(this, null, null) { MemberName = parameter.Name };
                Validator.ValidateValue(parameters[parameter.Name], context, parameter.GetCustomAttributes<ValidationAttribute>());
            }
        }

        protected EntityQuery<TEntity> CreateQuery<TEntity>(string queryName, IDictionary<string, object> parameters, bool hasSideEffects, bool isComposable) where TEntity : Entity {
            // The parameters and isComposable are ignored here, unlike in RIA Services, where the
            // query carries its parameters to the service.
            return new EntityQuery<TEntity>(queryName, hasSideEffects);
        }

        public LoadOperation<TEntity> Load<TEntity>(EntityQuery<TEntity> query) where TEntity : Entity {
            return this.Load(query, null, null);
        }

        public LoadOperation<TEntity> Load<TEntity>(EntityQuery<TEntity> query, Action<LoadOperation<TEntity>> callback, object userState) where TEntity : Entity {
            // The callback and userState are handled unlike in RIA Services: userState is dropped,
            // and this operation exposes neither UserState nor the loaded Entities.
            LoadOperation<TEntity> operation = new LoadOperation<TEntity>();
            EntitySet<TEntity> entitySet = this.EntityContainer.GetEntitySet<TEntity>();
            Run(() => this.domainClient.Query(query), results => {
                foreach (Entity entity in results) {
                    entitySet.Merge(entity);
                }
            }, operation, callback);
            return operation;
        }

        // Sends every entity changed since it was loaded as an update with its original values.
        public SubmitOperation SubmitChanges(Action<SubmitOperation> callback, object userState) {
            SubmitOperation operation = new SubmitOperation();
            List<Entity> changed = this.EntityContainer.EntitySets.SelectMany(set => set.Entities).Where(entity => entity.Original != null).ToList();
            // Only updates are sent here, whereas RIA Services also submits added and removed
            // entities.
            List<ChangeSetEntry> changeSet = changed.Select((entity, id) => new ChangeSetEntry(id, entity, entity.Original, EntityOperationType.Update)).ToList();
            // The entities the service returns are discarded and only the originals are cleared,
            // unlike RIA Services, which merges server-side values back into the client entities.
            Run(() => this.domainClient.Submit(changeSet), results => changed.ForEach(entity => entity.Original = null), operation, callback);
            return operation;
        }

        // Does the work on the thread pool; back on the caller's context, applies a success, then
        // completes the operation and calls back.
        private static void Run<TResult, TOperation>(Func<TResult> work, Action<TResult> succeeded, TOperation operation, Action<TOperation> callback) where TOperation : OperationBase {
            SynchronizationContext caller = SynchronizationContext.Current;
            ThreadPool.QueueUserWorkItem(state => {
                TResult result = default(TResult);
                Exception error = null;
                try {
                    result = work();
                } catch (Exception e) {
                    error = e;
                }
                SendOrPostCallback done = posted => {
                    if (error == null) {
                        succeeded(result);
                    }
                    operation.Complete(error);
                    if (callback != null) {
                        callback(operation);
                    }
                };
                if (caller == null) {
                    done(null);
                } else {
                    caller.Post(done, null);
                }
            });
        }
    }

    public abstract class EntityQuery {

        internal EntityQuery(string queryName, Type entityType, bool hasSideEffects) {
            this.QueryName = queryName;
            this.EntityType = entityType;
            this.HasSideEffects = hasSideEffects;
        }

        public string QueryName { get; private set; }

        public Type EntityType { get; private set; }

        public bool HasSideEffects { get; private set; }
    }

    public sealed class EntityQuery<TEntity> : EntityQuery where TEntity : Entity {

        internal EntityQuery(string queryName, bool hasSideEffects) : base(queryName, typeof(TEntity), hasSideEffects) {
        }
    }

    public abstract class OperationBase {

        public bool IsComplete { get; private set; }

        public Exception Error { get; private set; }

        /// <summary>
        /// The error is only stored here, whereas RIA Services throws it when no callback marks it
        /// as handled.
        /// </summary>
        internal void Complete(Exception error) {
            this.Error = error;
            this.IsComplete = true;
        }
    }

    public sealed class LoadOperation<TEntity> : OperationBase where TEntity : Entity {

        internal LoadOperation() {
        }
    }

    public sealed class SubmitOperation : OperationBase {

        internal SubmitOperation() {
        }
    }
}
