/*
 * Serves Employee rows from the Entity Framework context to clients. One query returns every
 * employee. The other filters by a case-insensitive title substring and orders by EmployeeID.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.ServiceModel.DomainServices.Hosting;
using System.ServiceModel.DomainServices.Server;

namespace RDDSQueryParameterValue.Web
{
    // Implements application logic using the AdventureWorksEntities context.
    [EnableClientAccess]
    public class DomainService1 : System.ServiceModel.DomainServices.EntityFramework.LinqToEntitiesDomainService<AdventureWorksEntities>
    {
        /// <summary>
        /// Returns records from the database
        /// </summary>
        /// <returns></returns>
        public IQueryable<Employee> GetEmployees()
        {
            return ObjectContext.Employees;
        }


        public IQueryable<Employee> GetEmployeesByTitle(string title)
        {
            // A null or empty title applies no filter and returns every employee, still sorted by
            // ID.
            if (string.IsNullOrEmpty(title))
            {
                return ObjectContext.Employees.OrderBy(employee => employee.EmployeeID);
            }
            // Both sides are lowercased, so "manager" matches "Production Manager".
            return ObjectContext.Employees
                 .Where(employee => employee.Title.ToLower().Contains(title.ToLower()))
                 .OrderBy(employee => employee.EmployeeID);
        }
    }
}
