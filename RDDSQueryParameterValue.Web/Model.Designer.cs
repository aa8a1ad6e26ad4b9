namespace RDDSQueryParameterValue.Web
{
    using System;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Data.Entity.Core.EntityClient;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    
    
    public class AdventureWorksEntities : ObjectContext
    {
        private ObjectSet<Employee> _Employees;
        public AdventureWorksEntities() : 
                base("name=AdventureWorksEntities", "AdventureWorksEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
        public AdventureWorksEntities(string connectionString) : 
                base(connectionString, "AdventureWorksEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
        public AdventureWorksEntities(EntityConnection connection) : 
                base(connection, "AdventureWorksEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
        public ObjectSet<Employee> Employees
        {
            get
            {
                if ((this._Employees == null))
                {
                    this._Employees = base.CreateObjectSet<Employee>("Employees");
                }
                return this._Employees;
            }
        }
        public void AddToEmployees(Employee employee)
        {
            base.AddObject("Employees", employee);
        }
    }
    
    [EdmEntityTypeAttribute(NamespaceName="AdventureWorksModel", Name="Employee")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Employee : EntityObject
    {
        private int _EmployeeID;
        private string _NationalIDNumber;
        private int _ContactID;
        private string _LoginID;
        private Nullable<int> _ManagerID;
        private string _Title;
        private System.DateTime _BirthDate;
        private string _MaritalStatus;
        private string _Gender;
        private System.DateTime _HireDate;
        private bool _SalariedFlag;
        private short _VacationHours;
        private short _SickLeaveHours;
        private bool _CurrentFlag;
        private System.Guid _rowguid;
        private System.DateTime _ModifiedDate;
        public static Employee CreateEmployee(int employeeID, string nationalIDNumber, int contactID, string loginID, string title, System.DateTime birthDate, string maritalStatus, string gender, System.DateTime hireDate, bool salariedFlag, short vacationHours, short sickLeaveHours, bool currentFlag, System.Guid rowguid, System.DateTime modifiedDate)
        {
            Employee employee = new Employee();
            employee.EmployeeID = employeeID;
            employee.NationalIDNumber = nationalIDNumber;
            employee.ContactID = contactID;
            employee.LoginID = loginID;
            employee.Title = title;
            employee.BirthDate = birthDate;
            employee.MaritalStatus = maritalStatus;
            employee.Gender = gender;
            employee.HireDate = hireDate;
            employee.SalariedFlag = salariedFlag;
            employee.VacationHours = vacationHours;
            employee.SickLeaveHours = sickLeaveHours;
            employee.CurrentFlag = currentFlag;
            employee.rowguid = rowguid;
            employee.ModifiedDate = modifiedDate;
            return employee;
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int EmployeeID
        {
            get
            {
                return this._EmployeeID;
            }
            set
            {
                if ((this._EmployeeID != value))
                {
                    this.ReportPropertyChanging("EmployeeID");
                    this._EmployeeID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("EmployeeID");
                }
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string NationalIDNumber
        {
            get
            {
                return this._NationalIDNumber;
            }
            set
            {
                this.ReportPropertyChanging("NationalIDNumber");
                this._NationalIDNumber = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("NationalIDNumber");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int ContactID
        {
            get
            {
                return this._ContactID;
            }
            set
            {
                this.ReportPropertyChanging("ContactID");
                this._ContactID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ContactID");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string LoginID
        {
            get
            {
                return this._LoginID;
            }
            set
            {
                this.ReportPropertyChanging("LoginID");
                this._LoginID = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("LoginID");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> ManagerID
        {
            get
            {
                return this._ManagerID;
            }
            set
            {
                this.ReportPropertyChanging("ManagerID");
                this._ManagerID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ManagerID");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Title
        {
            get
            {
                return this._Title;
            }
            set
            {
                this.ReportPropertyChanging("Title");
                this._Title = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Title");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public System.DateTime BirthDate
        {
            get
            {
                return this._BirthDate;
            }
            set
            {
                this.ReportPropertyChanging("BirthDate");
                this._BirthDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("BirthDate");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string MaritalStatus
        {
            get
            {
                return this._MaritalStatus;
            }
            set
            {
                this.ReportPropertyChanging("MaritalStatus");
                this._MaritalStatus = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("MaritalStatus");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Gender
        {
            get
            {
                return this._Gender;
            }
            set
            {
                this.ReportPropertyChanging("Gender");
                this._Gender = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Gender");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public System.DateTime HireDate
        {
            get
            {
                return this._HireDate;
            }
            set
            {
                this.ReportPropertyChanging("HireDate");
                this._HireDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("HireDate");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool SalariedFlag
        {
            get
            {
                return this._SalariedFlag;
            }
            set
            {
                this.ReportPropertyChanging("SalariedFlag");
                this._SalariedFlag = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SalariedFlag");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public short VacationHours
        {
            get
            {
                return this._VacationHours;
            }
            set
            {
                this.ReportPropertyChanging("VacationHours");
                this._VacationHours = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("VacationHours");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public short SickLeaveHours
        {
            get
            {
                return this._SickLeaveHours;
            }
            set
            {
                this.ReportPropertyChanging("SickLeaveHours");
                this._SickLeaveHours = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SickLeaveHours");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool CurrentFlag
        {
            get
            {
                return this._CurrentFlag;
            }
            set
            {
                this.ReportPropertyChanging("CurrentFlag");
                this._CurrentFlag = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CurrentFlag");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public System.Guid rowguid
        {
            get
            {
                return this._rowguid;
            }
            set
            {
                this.ReportPropertyChanging("rowguid");
                this._rowguid = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("rowguid");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public System.DateTime ModifiedDate
        {
            get
            {
                return this._ModifiedDate;
            }
            set
            {
                this.ReportPropertyChanging("ModifiedDate");
                this._ModifiedDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ModifiedDate");
            }
        }
        [EdmRelationshipNavigationPropertyAttribute("AdventureWorksModel", "FK_Employee_Employee_ManagerID", "Employee1")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
		[DataMember()]
        public EntityCollection<Employee> Employee1
        {
            get
            {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<Employee>("AdventureWorksModel.FK_Employee_Employee_ManagerID", "Employee1");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<Employee>("AdventureWorksModel.FK_Employee_Employee_ManagerID", "Employee1", value);
                }
            }
        }
        [EdmRelationshipNavigationPropertyAttribute("AdventureWorksModel", "FK_Employee_Employee_ManagerID", "Employee")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
		[DataMember()]
        public Employee Employee2
        {
            get
            {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Employee>("AdventureWorksModel.FK_Employee_Employee_ManagerID", "Employee").Value;
            }
            set
            {
                ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Employee>("AdventureWorksModel.FK_Employee_Employee_ManagerID", "Employee").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Employee> Employee2Reference
        {
            get
            {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Employee>("AdventureWorksModel.FK_Employee_Employee_ManagerID", "Employee");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<Employee>("AdventureWorksModel.FK_Employee_Employee_ManagerID", "Employee", value);
                }
            }
        }
    }
}
