// Stand-in for WCF RIA Services (client): the entities of one type that a DomainContext holds, one
// for each identity. Views bind to a set before it is loaded, so it raises a collection change as
// each entity arrives.
namespace System.ServiceModel.DomainServices.Client {
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Linq;

    public abstract class EntitySet : IEnumerable, INotifyCollectionChanged {

        private readonly List<Entity> entities = new List<Entity>();

        private readonly Dictionary<object, Entity> identities = new Dictionary<object, Entity>();

        internal EntitySetOperations Operations;

        public event NotifyCollectionChangedEventHandler CollectionChanged;

        internal IEnumerable<Entity> Entities {
            get {
                return this.entities;
            }
        }

        // Adds a loaded entity unless one with its identity is here already; that one stays as it is.
        internal void Merge(Entity entity) {
            if (this.identities.ContainsKey(entity.GetIdentity())) {
                return;
            }
            entity.EntitySet = this;
            this.identities.Add(entity.GetIdentity(), entity);
            this.entities.Add(entity);
            NotifyCollectionChangedEventHandler handler = this.CollectionChanged;
            if (handler != null) {
                handler(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, entity, this.entities.Count - 1));
            }
        }

        IEnumerator IEnumerable.GetEnumerator() {
            return this.entities.GetEnumerator();
        }
    }

    public sealed class EntitySet<TEntity> : EntitySet, IEnumerable<TEntity> where TEntity : Entity {

        public IEnumerator<TEntity> GetEnumerator() {
            return this.Entities.Cast<TEntity>().GetEnumerator();
        }
    }

    [Flags]
    public enum EntitySetOperations {
        None = 0,
        Add = 1,
        Edit = 2,
        Remove = 4,
        All = Add | Edit | Remove
    }

    public abstract class EntityContainer {

        private readonly Dictionary<Type, EntitySet> entitySets = new Dictionary<Type, EntitySet>();

        internal IEnumerable<EntitySet> EntitySets {
            get {
                return this.entitySets.Values;
            }
        }

        protected void CreateEntitySet<TEntity>(EntitySetOperations setOperations) where TEntity : Entity {
            this.entitySets.Add(typeof(TEntity), new EntitySet<TEntity>() { Operations = setOperations });
        }

        public EntitySet<TEntity> GetEntitySet<TEntity>() where TEntity : Entity {
            EntitySet entitySet;
            if (!this.entitySets.TryGetValue(typeof(TEntity), out entitySet)) {
                throw new InvalidOperationException("This container holds no set of " + typeof(TEntity).Name + ".");
            }
            return (EntitySet<TEntity>)entitySet;
        }
    }
}
