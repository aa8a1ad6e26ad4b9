namespace RDDSQueryParameterValue
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ServiceModel.DomainServices.Client;
    using System.ServiceModel.DomainServices.Client.ApplicationServices;
    
    
    /// <summary>
    /// The WebContext class is the client representation of the application's
    /// hosting context.
    /// </summary>
    public sealed class WebContext : WebContextBase
    {
        
        /// <summary>
        /// Initializes a new instance of the <see cref="WebContext"/> class.
        /// </summary>
        public WebContext()
        {
        }
        
        /// <summary>
        /// Gets WebContext.Current.  This is the default implementation of the current
        /// WebContext on the client.
        /// </summary>
        public static WebContext Current
        {
            get
            {
                return ((WebContext)(WebContextBase.Current));
            }
        }
    }
}

namespace RDDSQueryParameterValue.Web
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using System.ServiceModel.DomainServices;
    using System.ServiceModel.DomainServices.Client;
    using System.ServiceModel.Web;
    
    
    /// <summary>
    /// The DomainService1 DomainContext.
    /// </summary>
    public sealed class DomainService1 : DomainContext
    {
        
        /// <summary>
        /// Initializes a new instance of the <see cref="DomainService1"/> class.
        /// </summary>
        public DomainService1() : 
                this(new WebDomainClient<DomainService1.IDomainService1Contract>(new Uri("RDDSQueryParameterValue-Web-DomainService1.svc", UriKind.Relative)))
        {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="DomainService1"/> class.
        /// </summary>
        /// <param name="serviceUri">The service base URI.</param>
        public DomainService1(Uri serviceUri) : 
                this(new WebDomainClient<DomainService1.IDomainService1Contract>(serviceUri))
        {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="DomainService1"/> class.
        /// </summary>
        /// <param name="domainClient">
        /// An instance of a <see cref="DomainClient"/> derived class that will be used
        /// to communicate with a DomainService.
        /// </param>
        public DomainService1(DomainClient domainClient) : 
                base(domainClient)
        {
        }
        
        /// <summary>
        /// Gets the <see cref="EntitySet{T}"/> of Employee entities that have 
        /// been loaded into this DomainContext instance, or added via the
        /// <see cref="DomainContext.EntityContainer"/> property.
        /// </summary>
        public EntitySet<Employee> Employees
        {
            get
            {
                return this.EntityContainer.GetEntitySet<Employee>();
            }
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}"/> based on the GetEmployees operation.
        /// </summary>
        /// <returns>The EntityQuery.</returns>
        public EntityQuery<Employee> GetEmployeesQuery()
        {
            this.ValidateMethod("GetEmployeesQuery", null);
            return base.CreateQuery<Employee>("GetEmployees", null, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}"/> based on the GetEmployeesByTitle operation.
        /// </summary>
        /// <returns>The EntityQuery.</returns>
        public EntityQuery<Employee> GetEmployeesByTitleQuery(string title)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("title", title);
            this.ValidateMethod("GetEmployeesByTitleQuery", parameters);
            return base.CreateQuery<Employee>("GetEmployeesByTitle", parameters, false, true);
        }
        
        /// <summary>
        /// Creates the entity container that contains entity sets for each type of
        /// entity exposed as queryable from end point.
        /// </summary>
        /// <returns>An entity container instance.</returns>
        protected override EntityContainer CreateEntityContainer()
        {
            return new DomainService1EntityContainer();
        }
        
        /// <summary>
        /// Defines the service contract as defined in the originating assembly:
        /// RDDSQueryParameterValue.Web.DomainService1
        /// </summary>
        [ServiceContractAttribute]
        public interface IDomainService1Contract
        {
            
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/DomainService1/GetEmployees", ReplyAction="http://tempuri.org/DomainService1/GetEmployeesResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(DomainServiceFault), Action="http://tempuri.org/DomainService1/GetEmployeesDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.Web.WebGetAttribute]
            IAsyncResult BeginGetEmployees(AsyncCallback callback, object asyncState);
            
            QueryResult<Employee> EndGetEmployees(IAsyncResult result);
            
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/DomainService1/GetEmployeesByTitle", ReplyAction="http://tempuri.org/DomainService1/GetEmployeesByTitleResponse")]
            [System.ServiceModel.Web.WebGetAttribute]
            [System.ServiceModel.FaultContractAttribute(typeof(DomainServiceFault), Action="http://tempuri.org/DomainService1/GetEmployeesByTitleDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            IAsyncResult BeginGetEmployeesByTitle(string title, AsyncCallback callback, object asyncState);
            
            QueryResult<Employee> EndGetEmployeesByTitle(IAsyncResult result);
        }
        
        /// <summary>
        /// Contains the entity sets for the entities exposed by the
        /// RDDSQueryParameterValue.Web.DomainService1 domain service.
        /// </summary>
        internal sealed class DomainService1EntityContainer : EntityContainer
        {
            
            public DomainService1EntityContainer()
            {
                this.CreateEntitySet<Employee>(EntitySetOperations.None);
            }
        }
    }
}
