/*
 * Drives the client App against hosted services and checks what its main page shows. The first
 * test serves a freshly made database and reads the grid's items, which come two at a time from
 * the sales representatives' query. The second points the app at a port where nothing listens,
 * checks the error report the app writes to the console, and checks that the page is still
 * created.
 */
extern alias Client;

using System;
using System.IO;
using System.Linq;
using System.Net;
using System.ServiceModel.DomainServices.Hosting;
using Client::RDDSQueryParameterValue;
using Telerik.Windows.Controls;
using Xunit;
using ClientEmployee = Client::RDDSQueryParameterValue.Web.Employee;

namespace RDDSQueryParameterValue.Tests
{
    public class AppTests
    {
        [Fact]
        public void MainPageShowsSalesRepresentativesTwoAPage()
        {
            DomainServiceHost host = Database.Serve();
            try
            {
                App app = new App();
                app.Host.Source = new Uri(Database.Address);
                app.Start();
                MainPage page = (MainPage)app.RootVisual;
                RadGridView grid = (RadGridView)page.FindName("radGridView");
                // The sales representatives are 3, 4, 6, 7 and 8, so with two a page, page 0 holds
                // 3 and 4, page 1 holds 6 and 7, and page 2 holds only 8.
                Assert.Equal(new[] { 3, 4 }, grid.ItemsSource.Cast<ClientEmployee>().Select(e => e.EmployeeID));
                ((RadDataPager)page.FindName("radDataPager")).PageIndex = 2;
                Assert.Equal(new[] { 8 }, grid.ItemsSource.Cast<ClientEmployee>().Select(e => e.EmployeeID));
                app.Stop();
            }
            finally
            {
                host.Close();
            }
        }

        [Fact]
        public void ErrorReportReachesThePage()
        {
            // Fetching the dead address directly proves that nothing listens there and gives the
            // exact error text that the app's report must carry.
            string message = Assert.Throws<WebException>(() => new WebClient().DownloadString("http://localhost:18081/")).Message;
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            App app = new App();
            try
            {
                app.Host.Source = new Uri("http://localhost:18081/");
                app.Start();
            }
            finally
            {
                // Restored in finally so that a throwing Start cannot leave the shared console
                // captured for later tests.
                Console.SetOut(console);
            }
            string script = output.ToString().TrimEnd();
            // The report must be one line of script: double quotes in the message become single
            // quotes and line breaks become the two characters \n, so the string literal stays
            // closed.
            Assert.StartsWith("throw new Error(\"Unhandled Error in Silverlight Application " + message.Replace('"', '\''), script);
            Assert.EndsWith("\");", script);
            Assert.Contains("\\n", script);
            Assert.DoesNotContain("\n", script);
            Assert.IsType<MainPage>(app.RootVisual);
        }
    }
}
