// Stand-in for WCF RIA Services' server (System.ServiceModel.DomainServices.Server,
// .Hosting and .EntityFramework), which no package registry serves: only what the web project calls.
using System;
using System.Data.Entity.Core.Objects;

namespace System.ServiceModel.DomainServices.Server
{
    public abstract class DomainService : IDisposable
    {
        public void Dispose()
        {
            this.Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }
}

namespace System.ServiceModel.DomainServices.Hosting
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class EnableClientAccessAttribute : Attribute
    {
    }
}

namespace System.ServiceModel.DomainServices.EntityFramework
{
    public abstract class LinqToEntitiesDomainService<TContext> : System.ServiceModel.DomainServices.Server.DomainService
        where TContext : ObjectContext, new()
    {
        private TContext objectContext;

        /// <summary>
        /// Built with new TContext() on first use; RIA Services' version calls an overridable
        /// CreateObjectContext, which this stub lacks.
        /// </summary>
        protected TContext ObjectContext
        {
            get
            {
                if (this.objectContext == null)
                {
                    this.objectContext = new TContext();
                }
                return this.objectContext;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.objectContext != null)
            {
                this.objectContext.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
