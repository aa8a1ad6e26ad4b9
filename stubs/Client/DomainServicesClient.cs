// Stand-in for WCF RIA Services' client (System.ServiceModel.DomainServices.Client), which no package registry
// serves: only what the client project calls. A load is one GET to the service, answered in XML, and completes
// on the Silverlight dispatcher.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows;
using System.Xml.Linq;

namespace System.ServiceModel.DomainServices.Client
{
    public abstract class DomainContext
    {
        private readonly DomainClient domainClient;
        private EntityContainer entityContainer;

        protected DomainContext(DomainClient domainClient)
        {
            this.domainClient = domainClient;
        }

        public EntityContainer EntityContainer
        {
            get
            {
                if (this.entityContainer == null)
                {
                    this.entityContainer = this.CreateEntityContainer();
                }
                return this.entityContainer;
            }
        }

        protected abstract EntityContainer CreateEntityContainer();

        /// <summary>
        /// hasSideEffects and isComposable are ignored, so every query goes out as the same GET,
        /// whereas RIA Services sends a query that has side effects as a POST.
        /// </summary>
        protected EntityQuery<TEntity> CreateQuery<TEntity>(string queryName, IDictionary<string, object> parameters, bool hasSideEffects, bool isComposable) where TEntity : Entity
        {
            return new EntityQuery<TEntity>(queryName, parameters);
        }

        // The parameters of this context's query methods carry no validation attributes: nothing to check.
        protected void ValidateMethod(string methodName, IDictionary<string, object> parameters)
        {
        }

        public LoadOperation<TEntity> Load<TEntity>(EntityQuery<TEntity> query, Action<LoadOperation<TEntity>> callback, object userState) where TEntity : Entity
        {
            LoadOperation<TEntity> operation = new LoadOperation<TEntity>();
            // When the Dispatcher is idle it runs this at once, so the load has finished before
            // Load returns; when it is already running an action, this runs right after that one.
            // RIA Services' Load, in contrast, returns at once and completes later on the UI
            // thread.
            System.Windows.Deployment.Current.Dispatcher.BeginInvoke(delegate
            {
                try
                {
                    QueryResult<TEntity> result = this.domainClient.Query(query);
                    EntitySet<TEntity> entitySet = this.EntityContainer.GetEntitySet<TEntity>();
                    operation.Entities = result.RootResults.Select(entitySet.Merge).ToList();
                    operation.TotalEntityCount = query.IncludeTotalCount ? result.TotalCount : -1;
                }
                catch (Exception e)
                {
                    operation.Error = e;
                }
                if (callback != null)
                {
                    callback(operation);
                }
                if (operation.Error != null && !operation.IsErrorHandled)
                {
                    throw operation.Error;
                }
            });
            return operation;
        }
    }

    public abstract class DomainClient
    {
        public abstract QueryResult<TEntity> Query<TEntity>(EntityQuery<TEntity> query) where TEntity : Entity;
    }

    public class WebDomainClient<TContract> : DomainClient where TContract : class
    {
        private readonly Uri serviceUri;

        public WebDomainClient(Uri serviceUri)
        {
            this.serviceUri = serviceUri;
        }

        // A relative service URI is resolved against the Silverlight application's address.
        public Uri ServiceUri
        {
            get { return this.serviceUri.IsAbsoluteUri ? this.serviceUri : new Uri(Application.Current.Host.Source, this.serviceUri); }
        }

        // GET <service>/binary/<query>?<parameter>=<value>&$skip=<n>&$take=<m>
        public override QueryResult<TEntity> Query<TEntity>(EntityQuery<TEntity> query)
        {
            List<string> arguments = new List<string>();
            foreach (KeyValuePair<string, object> parameter in query.Parameters ?? new Dictionary<string, object>())
            {
                if (parameter.Value != null)
                {
                    arguments.Add(parameter.Key + "=" + Uri.EscapeDataString(TypeDescriptor.GetConverter(parameter.Value).ConvertToInvariantString(parameter.Value)));
                }
            }
            if (query.SkipCount.HasValue)
            {
                arguments.Add("$skip=" + query.SkipCount);
            }
            if (query.TakeCount.HasValue)
            {
                arguments.Add("$take=" + query.TakeCount);
            }
            XElement result;
            using (WebClient client = new WebClient())
            {
                result = XElement.Parse(client.DownloadString(this.ServiceUri + "/binary/" + query.QueryName + "?" + string.Join("&", arguments)));
            }
            List<TEntity> entities = new List<TEntity>();
            foreach (XElement element in result.Elements())
            {
                TEntity entity = Activator.CreateInstance<TEntity>();
                entity.IsDeserializing = true;
                foreach (XAttribute attribute in element.Attributes())
                {
                    PropertyInfo property = typeof(TEntity).GetProperty(attribute.Name.LocalName);
                    property.SetValue(entity, TypeDescriptor.GetConverter(property.PropertyType).ConvertFromInvariantString(attribute.Value));
                }
                entity.IsDeserializing = false;
                entities.Add(entity);
            }
            return new QueryResult<TEntity>(entities, (int)result.Attribute("TotalCount"));
        }
    }

    public abstract class EntityContainer
    {
        private readonly Dictionary<Type, object> entitySets = new Dictionary<Type, object>();

        /// <summary>
        /// supportedOperations is ignored here, while in RIA Services it decides whether the set
        /// accepts adds, edits and removals.
        /// </summary>
        protected void CreateEntitySet<TEntity>(EntitySetOperations supportedOperations) where TEntity : Entity
        {
            this.entitySets.Add(typeof(TEntity), new EntitySet<TEntity>());
        }

        public EntitySet<TEntity> GetEntitySet<TEntity>() where TEntity : Entity
        {
            return (EntitySet<TEntity>)this.entitySets[typeof(TEntity)];
        }
    }

    public enum EntitySetOperations
    {
        /// <summary>
        /// Only None is defined here, while RIA Services' enum also has Add, Edit, Remove and All.
        /// </summary>
        None = 0
    }

    // The loaded entities, one per identity.
    public sealed class EntitySet<TEntity> : IEnumerable<TEntity> where TEntity : Entity
    {
        private readonly List<TEntity> entities = new List<TEntity>();

        internal EntitySet()
        {
        }

        // Keeps an entity already loaded under the same identity, else adds the new one.
        internal TEntity Merge(TEntity entity)
        {
            TEntity loaded = this.entities.FirstOrDefault(e => Equals(e.GetIdentity(), entity.GetIdentity()));
            if (loaded != null)
            {
                return loaded;
            }
            entity.EntitySet = this;
            this.entities.Add(entity);
            return entity;
        }

        public IEnumerator<TEntity> GetEnumerator()
        {
            return this.entities.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }

    public abstract class Entity : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        // The entity set that loaded this entity; none, so empty, before it is loaded.
        internal IEnumerable EntitySet { get; set; } = new Entity[0];

        internal bool IsDeserializing { get; set; }

        public abstract object GetIdentity();

        protected void RaiseDataMemberChanging(string propertyName)
        {
        }

        protected void RaiseDataMemberChanged(string propertyName)
        {
            this.RaisePropertyChanged(propertyName);
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        protected void ValidateProperty(string propertyName, object value)
        {
            if (!this.IsDeserializing)
            {
                Validator.ValidateProperty(value, new ValidationContext(this, null, null) { MemberName = propertyName });
            }
        }
    }

    // The entities of the parent's entity set that pass the filter.
    public sealed class EntityCollection<TEntity> : IEnumerable<TEntity> where TEntity : Entity
    {
        private readonly Entity parent;
        private readonly Func<TEntity, bool> entityPredicate;
        private readonly Action<TEntity> attachAction;
        private readonly Action<TEntity> detachAction;

        public EntityCollection(Entity parent, string memberName, Func<TEntity, bool> entityPredicate, Action<TEntity> attachAction, Action<TEntity> detachAction)
        {
            this.parent = parent;
            this.entityPredicate = entityPredicate;
            this.attachAction = attachAction;
            this.detachAction = detachAction;
        }

        public void Add(TEntity entity)
        {
            if (!this.Contains(entity))
            {
                this.attachAction(entity);
            }
        }

        public void Remove(TEntity entity)
        {
            if (this.Contains(entity))
            {
                this.detachAction(entity);
            }
        }

        public IEnumerator<TEntity> GetEnumerator()
        {
            return this.parent.EntitySet.OfType<TEntity>().Where(this.entityPredicate).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }

    // The entity that was set, else the first of the parent's entity set that passes the filter.
    public sealed class EntityRef<TEntity> where TEntity : Entity
    {
        private readonly Entity parent;
        private readonly Func<TEntity, bool> entityPredicate;
        private TEntity entity;
        private bool isSet;

        public EntityRef(Entity parent, string memberName, Func<TEntity, bool> entityPredicate)
        {
            this.parent = parent;
            this.entityPredicate = entityPredicate;
        }

        public TEntity Entity
        {
            get
            {
                return this.isSet ? this.entity : this.parent.EntitySet.OfType<TEntity>().FirstOrDefault(this.entityPredicate);
            }
            set
            {
                this.entity = value;
                this.isSet = true;
            }
        }
    }

    public sealed class EntityQuery<TEntity> where TEntity : Entity
    {
        internal EntityQuery(string queryName, IDictionary<string, object> parameters)
        {
            this.QueryName = queryName;
            this.Parameters = parameters;
        }

        public string QueryName { get; private set; }

        public IDictionary<string, object> Parameters { get; private set; }

        public bool IncludeTotalCount { get; set; }

        internal int? SkipCount { get; private set; }

        internal int? TakeCount { get; private set; }

        public EntityQuery<TEntity> Skip(int count)
        {
            return new EntityQuery<TEntity>(this.QueryName, this.Parameters) { IncludeTotalCount = this.IncludeTotalCount, SkipCount = count, TakeCount = this.TakeCount };
        }

        public EntityQuery<TEntity> Take(int count)
        {
            return new EntityQuery<TEntity>(this.QueryName, this.Parameters) { IncludeTotalCount = this.IncludeTotalCount, SkipCount = this.SkipCount, TakeCount = count };
        }
    }

    public sealed class LoadOperation<TEntity> where TEntity : Entity
    {
        public IEnumerable<TEntity> Entities { get; internal set; }

        public int TotalEntityCount { get; internal set; }

        public Exception Error { get; internal set; }

        public bool IsErrorHandled { get; private set; }

        public void MarkErrorAsHandled()
        {
            this.IsErrorHandled = true;
        }
    }

    public sealed class QueryResult<T>
    {
        public QueryResult(IEnumerable<T> results, int totalCount)
        {
            this.RootResults = results;
            this.TotalCount = totalCount;
        }

        public IEnumerable<T> RootResults { get; private set; }

        public int TotalCount { get; private set; }
    }

    /// <summary>
    /// This class has no members here, while RIA Services' fault carries the error code, the
    /// message and the validation errors.
    /// </summary>
    public sealed class DomainServiceFault
    {
    }

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class RoundtripOriginalAttribute : Attribute
    {
    }
}

namespace System.ServiceModel.DomainServices.Client.ApplicationServices
{
    public abstract class WebContextBase
    {
        protected WebContextBase()
        {
            Current = this;
        }

        public static WebContextBase Current { get; private set; }
    }
}
