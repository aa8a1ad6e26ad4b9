/*
 * Loads employees through the client-side DomainService1 over HTTP from the hosted database. It
 * checks that a query parameter set after the query was built is the value sent, that paging and
 * the total count survive the trip, and that loaded employees link to their managers both ways.
 */
extern alias Client;

using System;
using System.Linq;
using System.ServiceModel.DomainServices.Client;
using System.ServiceModel.DomainServices.Hosting;
using Xunit;
using ClientDomainService1 = Client::RDDSQueryParameterValue.Web.DomainService1;
using ClientEmployee = Client::RDDSQueryParameterValue.Web.Employee;

namespace RDDSQueryParameterValue.Tests
{
    public class ClientContextTests
    {
        [Fact]
        public void ClientContextLoadsEmployeesOverHttp()
        {
            DomainServiceHost host = Database.Serve();
            try
            {
                ClientDomainService1 context = new ClientDomainService1(new Uri(Database.Address + "RDDSQueryParameterValue-Web-DomainService1.svc"));
                EntityQuery<ClientEmployee> query = context.GetEmployeesByTitleQuery(string.Empty);
                // Overwrites the empty title the query was built with; the five matches asserted
                // below show that the new value is the one sent.
                query.Parameters["title"] = "Sales Representative";
                EntityQuery<ClientEmployee> page = query.Skip(2).Take(2);
                page.IncludeTotalCount = true;
                LoadOperation<ClientEmployee> load = context.Load(page, null, null);
                // Of the matches 3, 4, 6, 7 and 8, skipping two and taking two leaves 6 and 7,
                // while the total of 5 counts every match and not just the page.
                Assert.Equal(new[] { 6, 7 }, load.Entities.Select(e => e.EmployeeID).ToArray());
                Assert.Equal(5, load.TotalEntityCount);

                context.Load(context.GetEmployeesQuery(), null, null);
                Assert.Equal(8, context.Employees.Count());
                ClientEmployee representative = context.Employees.Single(e => e.EmployeeID == 3);
                Assert.Same(context.Employees.Single(e => e.EmployeeID == 2), representative.Employee2);
                Assert.Contains(representative, representative.Employee2.Employee1);
                // Setting the manager reference updates the key ManagerID to the new manager's ID,
                // 1.
                representative.Employee2 = context.Employees.Single(e => e.EmployeeID == 1);
                Assert.Equal(1, representative.ManagerID);
            }
            finally
            {
                host.Close();
            }
        }
    }
}
