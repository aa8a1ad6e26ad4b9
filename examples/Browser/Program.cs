// Does the Silverlight plug-in's part: starts App on the page's address given as the argument, where
// examples/WebServer serves, and prints MainPage's grid page by page, as text.
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using RDDSQueryParameterValue;
using RDDSQueryParameterValue.Web;
using Telerik.Windows.Controls;

namespace Browser
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            App app = new App();
            app.Host.Source = new Uri(args[0]);
            // Start hands Startup to the Dispatcher. The Dispatcher runs it at once and, before
            // returning, runs every action queued in the meantime, so what Startup sets up is
            // already in place for the lines below.
            app.Start();
            MainPage page = (MainPage)app.RootVisual;
            RadGridView grid = (RadGridView)page.FindName("radGridView");
            RadDataPager pager = (RadDataPager)page.FindName("radDataPager");
            IPagedCollectionView view = (IPagedCollectionView)pager.Source;
            // This rounds up: 23 items at 10 a page give (23 + 9) / 10 = 3 pages, and no items
            // give 0 pages, so nothing is printed.
            int pageCount = (view.TotalItemCount + view.PageSize - 1) / view.PageSize;
            for (int i = 0; i < pageCount; i++)
            {
                pager.PageIndex = i;
                foreach (Employee employee in grid.ItemsSource)
                {
                    // Each employee gets one line, listing every property marked DataMember as
                    // Name=value, joined with commas.
                    Console.WriteLine(string.Join(", ", typeof(Employee).GetProperties()
                        .Where(p => p.IsDefined(typeof(DataMemberAttribute), false))
                        .Select(p => p.Name + "=" + p.GetValue(employee))));
                }
                Console.WriteLine("page " + (i + 1) + " of " + pageCount);
            }
            app.Stop();
        }
    }
}
