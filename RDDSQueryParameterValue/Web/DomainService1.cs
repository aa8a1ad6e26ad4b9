/*
 * Client-side data access for the employee domain service. DomainService1 builds named queries,
 * either all employees or employees by title, which its DomainContext base sends through the WCF
 * contract interface to a relative .svc endpoint. Loaded rows land in the single Employee entity
 * set that the nested container registers. Employee is a change-tracked entity: each data-member
 * setter skips equal values, then raises changing, validates, stores and raises changed. A
 * self-association links each employee to a manager (Employee2, through ManagerID) and to its
 * reports (Employee1), and the attach, detach and filter callbacks keep both sides consistent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.DomainServices.Client;
using System.ServiceModel.DomainServices.Client.ApplicationServices;
using System.Runtime.Serialization;


namespace RDDSQueryParameterValue.Web
{
    // The DomainService1 context provides a client interface to the server's DomainService1 data operations.
    // More information about how to use DomainContext is available at http://go.microsoft.com/fwlink/?LinkID=230230.
    public sealed class DomainService1 : DomainContext
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="DomainService1"/> class.
        /// </summary>
        public DomainService1() : 
                this(new WebDomainClient<IDomainService1Contract>(new System.Uri("RDDSQueryParameterValue-Web-DomainService1.svc", System.UriKind.Relative)))
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DomainService1"/> class.
        /// </summary>
        public DomainService1(System.Uri serviceUri) : 
                this(new WebDomainClient<IDomainService1Contract>(serviceUri))
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DomainService1"/> class.
        /// </summary>
        public DomainService1(DomainClient domainClient) : 
                base(domainClient)
        {
        }

        /// <summary>
        /// Gets the <see cref="EntitySet{Employee}"/> instance used to access the set of <see cref="Employee"/> entities.
        /// </summary>
        public EntitySet<Employee> Employees
        {
            // Every loaded Employee, whichever query produced it, is held in this one set.
            get
            {
                // The set exists because DomainService1EntityContainer registers it in its
                // constructor; asking for an unregistered type would not find one.
                return base.EntityContainer.GetEntitySet<Employee>();
            }
        }

        /// <summary>
        /// Instantiate a new query for <see cref="Employee"/> entities based on the 'GetEmployees' query.
        /// </summary>
        public EntityQuery<Employee> GetEmployeesQuery()
        {
            // Runs the base method-parameter validation; null is passed because this query takes
            // no arguments.
            this.ValidateMethod("GetEmployeesQuery", null);
            // The name must match the Begin/End pair in IDomainService1Contract. false marks the
            // query as free of side effects and true makes it composable, so callers can append
            // filtering, sorting and paging.
            return base.CreateQuery<Employee>("GetEmployees", null, false, true);
        }

        /// <summary>
        /// Unlike GetEmployeesQuery, this query carries one argument, stored in a dictionary rather
        /// than bound directly.
        /// </summary>
        public EntityQuery<Employee> GetEmployeesByTitleQuery(string title)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // The key "title" must match the parameter name of BeginGetEmployeesByTitle. A null
            // title is stored as a null value, and callers can later replace it through
            // query.Parameters["title"].
            parameters.Add("title", title);
            // Validation reads the same dictionary that is then attached to the query.
            this.ValidateMethod("GetEmployeesByTitleQuery", parameters);
            // Same flags as GetEmployeesQuery: no side effects and composable.
            return base.CreateQuery<Employee>("GetEmployeesByTitle", parameters, false, true);
        }

        /// <summary>
        /// Creates the entity container.
        /// </summary>
        protected override EntityContainer CreateEntityContainer()
        {
            // The base calls this to obtain the container that holds the entity sets.
            return new DomainService1EntityContainer();
        }

        /// <summary>
        /// Defines an interface that mirrors the 'DomainService1' DomainService server type.
        /// </summary>
        [ServiceContractAttribute()]
        public interface IDomainService1Contract
        {

            /// <summary>
            /// AsyncPattern splits each operation into Begin and End methods, and WebGet sends the
            /// query as an HTTP GET. Server errors arrive as DomainServiceFault.
            /// </summary>
            [OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/DomainService1/GetEmployees", ReplyAction="http://tempuri.org/DomainService1/GetEmployeesResponse")]
            [FaultContractAttribute(typeof(DomainServiceFault), Action="http://tempuri.org/DomainService1/GetEmployeesDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.Web.WebGetAttribute()]
            System.IAsyncResult BeginGetEmployees(System.AsyncCallback callback, object asyncState);

            /// <summary>
            /// Completes a GetEmployees call and returns the entities produced by that load.
            /// </summary>
            QueryResult<Employee> EndGetEmployees(System.IAsyncResult result);

            /// <summary>
            /// Same shape as GetEmployees, plus the title argument that the query dictionary
            /// supplies.
            /// </summary>
            [OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/DomainService1/GetEmployeesByTitle", ReplyAction="http://tempuri.org/DomainService1/GetEmployeesByTitleResponse")]
            [FaultContractAttribute(typeof(DomainServiceFault), Action="http://tempuri.org/DomainService1/GetEmployeesByTitleDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.Web.WebGetAttribute()]
            System.IAsyncResult BeginGetEmployeesByTitle(string title, System.AsyncCallback callback, object asyncState);

            /// <summary>
            /// Completes a GetEmployeesByTitle call; its results go into the same Employees set.
            /// </summary>
            QueryResult<Employee> EndGetEmployeesByTitle(System.IAsyncResult result);
        }

        /// <summary>
        /// Provides the container for the entity sets exposed by the 'DomainService1' domain service.
        /// </summary>
        internal sealed class DomainService1EntityContainer : EntityContainer
        {

            /// <summary>
            /// Employee is the only type registered, so Employees is the only set this context has.
            /// </summary>
            public DomainService1EntityContainer()
            {
                // EntitySetOperations.None permits no add, edit or remove through this set, so
                // loaded employees are meant to be read here.
                this.CreateEntitySet<Employee>(EntitySetOperations.None);
            }
        }
    }

    /// <summary>
    /// Represents a row of data in the 'Employee' Domain Service.
    /// </summary>
    [DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/RDDSQueryParameterValue.Web")]
    public sealed class Employee : Entity
    {

        /// <summary>
        /// Each private field backs the data member of the same name; the setters compare against
        /// it before raising any events.
        /// </summary>
        private System.DateTime _birthDate;

        private int _contactID;

        private bool _currentFlag;

        /// <summary>
        /// Created lazily by the Employee1 getter; it holds the employees whose ManagerID equals
        /// this EmployeeID.
        /// </summary>
        private EntityCollection<Employee> _employee1;

        /// <summary>
        /// Created lazily by the Employee2 getter; it resolves the manager whose EmployeeID equals
        /// this ManagerID.
        /// </summary>
        private EntityRef<Employee> _employee2;

        /// <summary>
        /// Entity key; GetIdentity returns it directly.
        /// </summary>
        private int _employeeID;

        private string _gender;

        private System.DateTime _hireDate;

        private string _loginID;

        /// <summary>
        /// Null means the employee has no manager, so FilterEmployee2 matches nobody.
        /// </summary>
        private System.Nullable<int> _managerID;

        private string _maritalStatus;

        private System.DateTime _modifiedDate;

        private string _nationalIDNumber;

        private System.Guid _rowguid;

        private bool _salariedFlag;

        private short _sickLeaveHours;

        /// <summary>
        /// Limited to 50 characters by the attribute on Title.
        /// </summary>
        private string _title;

        private short _vacationHours;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public Employee()
        {
        }

        /// <summary>
        /// Gets or sets the 'BirthDate' value.
        /// </summary>
        [DataMemberAttribute()]
        public System.DateTime BirthDate
        {
            get
            {
                return this._birthDate;
            }
            set
            {
                // Assigning an equal value returns early, so no events fire and no validation
                // runs.
                if ((this._birthDate != value))
                {
                    // Raised before the field changes, so the base entity learns of the edit while
                    // the old value is still in place.
                    this.RaiseDataMemberChanging("BirthDate");
                    // Checks the value against the property's attributes before it is stored.
                    this.ValidateProperty("BirthDate", value);
                    this._birthDate = value;
                    // Raised only after the new value is stored, so handlers read the updated
                    // field.
                    this.RaiseDataMemberChanged("BirthDate");
                }
            }
        }

        /// <summary>
        /// Gets or sets the 'ContactID' value.
        /// </summary>
        [DataMemberAttribute()]
        public int ContactID
        {
            get
            {
                return this._contactID;
            }
            set
            {
                // Same guard and event order as BirthDate; the remaining scalar setters repeat it.
                if ((this._contactID != value))
                {
                    this.RaiseDataMemberChanging("ContactID");
                    this.ValidateProperty("ContactID", value);
                    this._contactID = value;
                    this.RaiseDataMemberChanged("ContactID");
                }
            }
        }

        /// <summary>
        /// Gets or sets the 'CurrentFlag' value.
        /// </summary>
        [DataMemberAttribute()]
        public bool CurrentFlag
        {
            get
            {
                return this._currentFlag;
            }
            set
            {
                if ((this._currentFlag != value))
                {
                    this.RaiseDataMemberChanging("CurrentFlag");
                    this.ValidateProperty("CurrentFlag", value);
                    this._currentFlag = value;
                    this.RaiseDataMemberChanged("CurrentFlag");
                }
            }
        }

        /// <summary>
        /// Gets the 'Employee1' association
        /// </summary>
        [AssociationAttribute("Employee_Employee", "EmployeeID", "ManagerID")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public EntityCollection<Employee> Employee1
        {
            get
            {
                // The collection is created on first access and then reused.
                if ((this._employee1 == null))
                {
                    // Filter decides membership by key, while Attach and Detach run when an entity
                    // is added to or removed from this collection.
                    this._employee1 = new EntityCollection<Employee>(this, "Employee1", this.FilterEmployee1, this.AttachEmployee1, this.DetachEmployee1);
                }
                return this._employee1;
            }
        }

        /// <summary>
        /// Gets the 'Employee2' association
        /// </summary>
        [AssociationAttribute("Employee_Employee", "ManagerID", "EmployeeID", IsForeignKey=true)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Employee Employee2
        {
            get
            {
                if ((this._employee2 == null))
                {
                    // Like Employee1, this reference is created once on first use.
                    this._employee2 = new EntityRef<Employee>(this, "Employee2", this.FilterEmployee2);
                }
                // Returns the resolved manager rather than the EntityRef wrapper.
                return this._employee2.Entity;
            }
            set
            {
                // Reads through the getter, so the reference exists before it is compared or
                // cleared.
                Employee current = this.Employee2;
                if ((current != value))
                {
                    // Validation runs only when the manager actually changes.
                    this.ValidateProperty("Employee2", value);
                    if ((current != null))
                    {
                        // The reference is cleared before removal. Removing calls DetachEmployee1,
                        // which sets Employee2 to null again; because the reference is already
                        // null, that nested call sees no change and stops.
                        this._employee2.Entity = null;
                        // Keeps the old manager's Employee1 collection in step with this side.
                        current.Employee1.Remove(this);
                    }
                    if ((value != null))
                    {
                        // The foreign key is written before the reference, so FilterEmployee2
                        // agrees with the new manager. Example: assigning a manager whose
                        // EmployeeID is 3 sets ManagerID to 3.
                        this.ManagerID = value.EmployeeID;
                    }
                    else
                    {
                        // Clearing the manager nulls the foreign key as well.
                        this.ManagerID = null;
                    }
                    // Set before the Add below. Add calls AttachEmployee1, which assigns Employee2
                    // = this manager; since the reference already holds that value, the nested
                    // call returns without recursing.
                    this._employee2.Entity = value;
                    if ((value != null))
                    {
                        // Adds this employee to the new manager's reports so that both sides
                        // match.
                        value.Employee1.Add(this);
                    }
                    // Uses plain PropertyChanged because the association is not a data member.
                    this.RaisePropertyChanged("Employee2");
                }
            }
        }

        /// <summary>
        /// Gets or sets the 'EmployeeID' value.
        /// </summary>
        [KeyAttribute()]
        [RoundtripOriginalAttribute()]
        [DataMemberAttribute()]
        [EditableAttribute(false, AllowInitialValue=true)]
        public int EmployeeID
        {
            get
            {
                return this._employeeID;
            }
            set
            {
                // The key is editable only as an initial value, as the Editable attribute states.
                if ((this._employeeID != value))
                {
                    // Unlike the other scalars, the key setter skips RaiseDataMemberChanging and
                    // RaiseDataMemberChanged and raises only PropertyChanged.
                    this.ValidateProperty("EmployeeID", value);
                    this._employeeID = value;
                    this.RaisePropertyChanged("EmployeeID");
                }
            }
        }

        /// <summary>
        /// Gets or sets the 'Gender' value.
        /// </summary>
        [StringLengthAttribute(1)]
        [RequiredAttribute()]
        [DataMemberAttribute()]
        public string Gender
        {
            get
            {
                return this._gender;
            }
            set
            {
                // String comparison is by value, so assigning "M" over "M" does nothing.
                if ((this._gender != value))
                {
                    this.RaiseDataMemberChanging("Gender");
                    // Required and StringLength(1) apply here: "MF" is too long, and null or an
                    // empty string fails Required.
                    this.ValidateProperty("Gender", value);
                    this._gender = value;
                    this.RaiseDataMemberChanged("Gender");
                }
            }
        }

        /// <summary>
        /// Gets or sets the 'HireDate' value.
        /// </summary>
        [DataMemberAttribute()]
        public System.DateTime HireDate
        {
            get
            {
                return this._hireDate;
            }
            set
            {
                // Same guard and event order as BirthDate.
                if ((this._hireDate != value))
                {
                    this.RaiseDataMemberChanging("HireDate");
                    this.ValidateProperty("HireDate", value);
                    this._hireDate = value;
                    this.RaiseDataMemberChanged("HireDate");
                }
            }
        }

        /// <summary>
        /// Gets or sets the 'LoginID' value.
        /// </summary>
        [RequiredAttribute()]
        [DataMemberAttribute()]
        [StringLengthAttribute(256)]
        public string LoginID
        {
            get
            {
                return this._loginID;
            }
            set
            {
                // Same pattern as Gender, but the length limit is 256 characters.
                if ((this._loginID != value))
                {
                    this.RaiseDataMemberChanging("LoginID");
                    // A null or empty LoginID fails Required, and 257 characters fails
                    // StringLength.
                    this.ValidateProperty("LoginID", value);
                    this._loginID = value;
                    this.RaiseDataMemberChanged("LoginID");
                }
            }
        }

        /// <summary>
        /// Gets or sets the 'ManagerID' value.
        /// </summary>
        [DataMemberAttribute()]
        [RoundtripOriginalAttribute()]
        public System.Nullable<int> ManagerID
        {
            get
            {
                return this._managerID;
            }
            set
            {
                // Nullable comparison: null versus 5 counts as a change, while null versus null
                // does not.
                if ((this._managerID != value))
                {
                    this.RaiseDataMemberChanging("ManagerID");
                    // Changing ManagerID directly does not update the Employee2 reference; only
                    // the Employee2 setter writes both.
                    this.ValidateProperty("ManagerID", value);
                    this._managerID = value;
                    this.RaiseDataMemberChanged("ManagerID");
                }
            }
        }

        /// <summary>
        /// Gets or sets the 'MaritalStatus' value.
        /// </summary>
        [DataMemberAttribute()]
        [RequiredAttribute()]
        [StringLengthAttribute(1)]
        public string MaritalStatus
        {
            get
            {
                return this._maritalStatus;
            }
            set
            {
                // Same single-character rule as Gender.
                if ((this._maritalStatus != value))
                {
                    this.RaiseDataMemberChanging("MaritalStatus");
                    this.ValidateProperty("MaritalStatus", value);
                    this._maritalStatus = value;
                    this.RaiseDataMemberChanged("MaritalStatus");
                }
            }
        }

        /// <summary>
        /// Gets or sets the 'ModifiedDate' value.
        /// </summary>
        [DataMemberAttribute()]
        public System.DateTime ModifiedDate
        {
            get
            {
                return this._modifiedDate;
            }
            set
            {
                if ((this._modifiedDate != value))
                {
                    this.RaiseDataMemberChanging("ModifiedDate");
                    this.ValidateProperty("ModifiedDate", value);
                    this._modifiedDate = value;
                    this.RaiseDataMemberChanged("ModifiedDate");
                }
            }
        }

        /// <summary>
        /// Gets or sets the 'NationalIDNumber' value.
        /// </summary>
        [StringLengthAttribute(15)]
        [RequiredAttribute()]
        [DataMemberAttribute()]
        public string NationalIDNumber
        {
            get
            {
                return this._nationalIDNumber;
            }
            set
            {
                // Validated against StringLength(15) and Required, so a 16-character value is
                // rejected.
                if ((this._nationalIDNumber != value))
                {
                    this.RaiseDataMemberChanging("NationalIDNumber");
                    this.ValidateProperty("NationalIDNumber", value);
                    this._nationalIDNumber = value;
                    this.RaiseDataMemberChanged("NationalIDNumber");
                }
            }
        }

        /// <summary>
        /// Gets or sets the 'rowguid' value.
        /// </summary>
        [DataMemberAttribute()]
        public System.Guid rowguid
        {
            get
            {
                return this._rowguid;
            }
            set
            {
                // Guid values compare by value, so only a different identifier triggers events.
                if ((this._rowguid != value))
                {
                    this.RaiseDataMemberChanging("rowguid");
                    this.ValidateProperty("rowguid", value);
                    this._rowguid = value;
                    this.RaiseDataMemberChanged("rowguid");
                }
            }
        }

        /// <summary>
        /// Gets or sets the 'SalariedFlag' value.
        /// </summary>
        [DataMemberAttribute()]
        public bool SalariedFlag
        {
            get
            {
                return this._salariedFlag;
            }
            set
            {
                // Same guard and event order as the other scalar members.
                if ((this._salariedFlag != value))
                {
                    this.RaiseDataMemberChanging("SalariedFlag");
                    this.ValidateProperty("SalariedFlag", value);
                    this._salariedFlag = value;
                    this.RaiseDataMemberChanged("SalariedFlag");
                }
            }
        }

        /// <summary>
        /// Gets or sets the 'SickLeaveHours' value.
        /// </summary>
        [DataMemberAttribute()]
        public short SickLeaveHours
        {
            get
            {
                return this._sickLeaveHours;
            }
            set
            {
                // A short value is compared directly; equal hour counts raise nothing.
                if ((this._sickLeaveHours != value))
                {
                    this.RaiseDataMemberChanging("SickLeaveHours");
                    this.ValidateProperty("SickLeaveHours", value);
                    this._sickLeaveHours = value;
                    this.RaiseDataMemberChanged("SickLeaveHours");
                }
            }
        }

        /// <summary>
        /// Gets or sets the 'Title' value.
        /// </summary>
        [DataMemberAttribute()]
        [StringLengthAttribute(50)]
        [RequiredAttribute()]
        public string Title
        {
            get
            {
                return this._title;
            }
            set
            {
                // For example, a 51-character title fails StringLength(50).
                if ((this._title != value))
                {
                    this.RaiseDataMemberChanging("Title");
                    // The Title value here is what GetEmployeesByTitle matches on.
                    this.ValidateProperty("Title", value);
                    this._title = value;
                    this.RaiseDataMemberChanged("Title");
                }
            }
        }

        /// <summary>
        /// Gets or sets the 'VacationHours' value.
        /// </summary>
        [DataMemberAttribute()]
        public short VacationHours
        {
            get
            {
                return this._vacationHours;
            }
            set
            {
                // Same pattern as SickLeaveHours.
                if ((this._vacationHours != value))
                {
                    this.RaiseDataMemberChanging("VacationHours");
                    this.ValidateProperty("VacationHours", value);
                    this._vacationHours = value;
                    this.RaiseDataMemberChanged("VacationHours");
                }
            }
        }

        /// <summary>
        /// Attaches a value to the 'Employee1' association.
        /// </summary>
        private void AttachEmployee1(Employee entity)
        {
            // Adding an employee to Employee1 routes through its Employee2 setter, which also sets
            // that employee's ManagerID to this EmployeeID.
            entity.Employee2 = this;
        }

        /// <summary>
        /// Detaches a value from the 'Employee1' association.
        /// </summary>
        private void DetachEmployee1(Employee entity)
        {
            // Removing an employee from Employee1 clears its manager, and with it ManagerID.
            entity.Employee2 = null;
        }

        /// <summary>
        /// Determines whether the specified 'Employee' instance belongs in the 'Employee1' association.
        /// </summary>
        private bool FilterEmployee1(Employee entity)
        {
            // A null ManagerID never equals an int, so employees without a manager belong to no
            // Employee1 collection.
            return (entity.ManagerID == this.EmployeeID);
        }

        /// <summary>
        /// Determines whether the specified 'Employee' instance belongs in the 'Employee2' association.
        /// </summary>
        private bool FilterEmployee2(Employee entity)
        {
            // Returns false for every entity while ManagerID is null.
            return (entity.EmployeeID == this.ManagerID);
        }

        /// <summary>
        /// Returns the key value that identifies this entity instance.
        /// </summary>
        public override object GetIdentity()
        {
            // The entity set uses this value to recognise the same employee; two instances with
            // equal EmployeeID share an identity.
            return this._employeeID;
        }
    }
}
