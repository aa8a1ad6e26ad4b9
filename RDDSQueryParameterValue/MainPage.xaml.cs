/*
 * Builds an employee query filtered by title, wraps it in a Telerik paged view, and binds that one
 * view to both the grid and the pager.
 */
using System.ServiceModel.DomainServices.Client;
using System.Windows;
using System.Windows.Controls;
using RDDSQueryParameterValue.Web;
using Telerik.Windows.Data;

namespace RDDSQueryParameterValue
{
    public partial class MainPage : UserControl
    {
        private DomainService1 context = new DomainService1();
        public MainPage()
        {
            // Required to initialize variables
            InitializeComponent();
            EntityQuery<Employee> query = context.GetEmployeesByTitleQuery(string.Empty);
            // Replaces the empty title the query was created with, so loads carry this title
            // instead.
            query.Parameters["title"] = "Sales Representative";
            var view = new QueryableDomainServiceCollectionView<Employee>(context, query);
            view.PageSize = 2;
            radGridView.ItemsSource = view;
            radDataPager.Source = view;
            view.AutoLoad = true;
        }
    }
}
