/*
 * Calls DomainService1 directly, with no hosting, on a freshly made database. The title filter
 * ignores case and matches part of a title, so "sales REP" finds the five sales representatives
 * and an empty title finds all eight employees.
 */
using System.Linq;
using RDDSQueryParameterValue.Web;
using Xunit;

namespace RDDSQueryParameterValue.Tests
{
    public class EmployeeQueryTests
    {
        [Fact]
        public void EmployeesByTitleAndAllEmployees()
        {
            Database.Make();
            using (DomainService1 service = new DomainService1())
            {
                Assert.Equal(new[] { 3, 4, 6, 7, 8 }, service.GetEmployeesByTitle("sales REP").Select(e => e.EmployeeID).ToArray());
                Assert.Equal(Enumerable.Range(1, 8), service.GetEmployeesByTitle("").Select(e => e.EmployeeID).ToArray());
                Assert.Equal(8, service.GetEmployees().ToList().Count);
            }
        }
    }
}
