// Stand-in for Telerik RadControls for Silverlight (a renderer: plain, it draws nothing). Only what the client
// project calls: the grid holds its items, the pager moves its paged source, the view loads a page at a time.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.ServiceModel.DomainServices.Client;
using System.Windows;

namespace Telerik.Windows.Controls
{
    public class RadGridView : FrameworkElement
    {
        public IEnumerable ItemsSource { get; set; }
    }

    public class RadDataPager : FrameworkElement
    {
        public IEnumerable Source { get; set; }

        public int PageIndex
        {
            get { return ((IPagedCollectionView)this.Source).PageIndex; }
            set { ((IPagedCollectionView)this.Source).MoveToPage(value); }
        }
    }
}

namespace Telerik.Windows.Data
{
    /// <summary>
    /// Telerik's view is a collection view that announces its changes; this stub raises no change
    /// notifications, so a reader sees a new page only by enumerating again after the load callback
    /// has run.
    /// </summary>
    public class QueryableDomainServiceCollectionView<TEntity> : IEnumerable<TEntity>, IPagedCollectionView where TEntity : Entity
    {
        private readonly DomainContext domainContext;
        private readonly EntityQuery<TEntity> entityQuery;
        private IEnumerable<TEntity> entities = new TEntity[0];
        private bool autoLoad;

        public QueryableDomainServiceCollectionView(DomainContext domainContext, EntityQuery<TEntity> entityQuery)
        {
            this.domainContext = domainContext;
            this.entityQuery = entityQuery;
        }

        public int PageIndex { get; private set; }

        public int PageSize { get; set; }

        public int TotalItemCount { get; private set; }

        // Once true, loads the current page, and again whenever the page moves.
        public bool AutoLoad
        {
            get
            {
                return this.autoLoad;
            }
            set
            {
                this.autoLoad = value;
                if (value)
                {
                    this.Load();
                }
            }
        }

        public bool MoveToPage(int pageIndex)
        {
            this.PageIndex = pageIndex;
            if (this.AutoLoad)
            {
                this.Load();
            }
            return true;
        }

        public IEnumerator<TEntity> GetEnumerator()
        {
            return this.entities.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        private void Load()
        {
            EntityQuery<TEntity> page = this.entityQuery.Skip(this.PageIndex * this.PageSize).Take(this.PageSize);
            page.IncludeTotalCount = true;
            this.domainContext.Load(page, this.Loaded, null);
        }

        private void Loaded(LoadOperation<TEntity> operation)
        {
            if (operation.Error == null)
            {
                this.entities = operation.Entities.ToList();
                this.TotalItemCount = operation.TotalEntityCount;
            }
        }
    }
}
