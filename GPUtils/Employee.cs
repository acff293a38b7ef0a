/*
 * Loads, inserts and updates one employee row together with its address row. Employee gives the
 * GPDataBound base a property-to-column map, its key columns and a WHERE clause that picks the row
 * by employee ID. Fill, Insert and Update each run the base step first and then the same step on
 * an EmployeeAddress built from this employee's ID and address code, sharing this employee's
 * connection. Fill has to call base.Fill before creating the address so that the address code read
 * from the row is in place when the address is keyed.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace Syvetix.GPUtils
{
    /// <summary>
    /// One instance stands for one employee, fixed by the ID given at construction, in the table
    /// named in the base constructor call.
    /// </summary>
    public class Employee : GPDataBound
    {

        /// <summary>
        /// Null until Fill or Insert creates it or a caller assigns Address; Update skips the
        /// address while it is null.
        /// </summary>
        private EmployeeAddress address;

        private string employeeID;
        private string employeeClass;
        private string inactive;
        private string lastName;
        private string firstName;
        private string middleName;
        private string sSN;
        private string addressCode;
        private string division;
        private string department;
        private string position;
        private string location;
        private string supervisor;
        private string sutaState;
        private string workersComp;
        private string reasonInactivated;
        private int dEX_ROW_ID;

        /// <summary>
        /// Each date starts at SqlUtils.DateMinValue rather than default(DateTime) and keeps that
        /// value until assigned or filled.
        /// </summary>
        private DateTime hireDate = SqlUtils.DateMinValue;
        private DateTime adjustedHireDate = SqlUtils.DateMinValue;
        private DateTime lastDayWorked = SqlUtils.DateMinValue;
        private DateTime dateInactivated = SqlUtils.DateMinValue;

        /// <summary>
        /// Both collections are filled lazily by their getters and then reused for the object's
        /// life.
        /// </summary>
        private Dictionary<string, string> propertyColumnMap = new Dictionary<string, string>();
        public List<string> keyProperties = new List<string>();


        /// <summary>
        /// Only the ID is stored here; every other field keeps its default until Fill or a setter
        /// changes it.
        /// </summary>
        public Employee(string employeeID, SqlConnection con) : base("UPR00100", con)
        {
				this.employeeID = employeeID;
        }



        public override Dictionary<string, string> PropertyColumnMap
        {
            get
            {
                // Built on the first read only; a second build would call Dictionary.Add with keys
                // already present, which throws.
                if (this.propertyColumnMap.Count > 0)
                {
                    return this.propertyColumnMap;
                }

                // EMPLOYEEID
                this.propertyColumnMap.Add("EmployeeID", "EMPLOYID");
                // EMPLOYEE CLASS
                this.propertyColumnMap.Add("EmployeeClass", "EMPLCLAS");
                // STATUS (INACTIVE)
                this.propertyColumnMap.Add("Inactive", "INACTIVE");
                // EMPLOYEE LAST NAME
                this.propertyColumnMap.Add("LastName", "LASTNAME");
                // EMPLOYEE FIRST NAME
                this.propertyColumnMap.Add("FirstName", "FRSTNAME");
                // EMPLOYEE MIDDLE NANE
                this.propertyColumnMap.Add("MiddleName", "MIDLNAME");
                // EMPLOYEE SSN
                this.propertyColumnMap.Add("SSN", "SOCSCNUM");
                // ADDRESS CODE 
                this.propertyColumnMap.Add("AddressCode", "ADRSCODE");
                // DIVISION
                this.propertyColumnMap.Add("Division", "DIVISIONCODE_I");
                // DEPARTMENT
                this.propertyColumnMap.Add("Department", "DEPRTMNT");
                // POSITION (JOB TITLE)
                this.propertyColumnMap.Add("Position", "JOBTITLE");
                //LOCATION
                this.propertyColumnMap.Add("Location", "LOCATNID");
                // SUPERVISOR
                this.propertyColumnMap.Add("Supervisor", "SUPERVISORCODE_I");
                // SUTA STATE 
                this.propertyColumnMap.Add("SutaState", "SUTASTAT");
                //Worker's COMP
                this.propertyColumnMap.Add("WorkersComp", "WRKRCOMP");
                // HIRE DATE
                this.propertyColumnMap.Add("HireDate", "STRTDATE");
                // ADJUSTED HIRED DATE
                this.propertyColumnMap.Add("AdjustedHireDate", "BENADJDATE");
                // LAST DAY WORKED 
                this.propertyColumnMap.Add("LastDayWorked", "LASTDAYWORKED_I");
                // INACTIVE DATE
                this.propertyColumnMap.Add("DateInactivated", "DEMPINAC");
                // REASON INACTIVATED
                this.propertyColumnMap.Add("ReasonInactivated", "RSNEMPIN");
                // DEX_ROW_ID
                this.propertyColumnMap.Add("DEX_ROW_ID", "DEX_ROW_ID");


                // Keys are the names of this class's public properties and values the columns they
                // pair with, for example HireDate with STRTDATE and SSN with SOCSCNUM.
                return this.propertyColumnMap;
            }
        }

        /// <summary>
        /// Always builds a fresh EmployeeAddress keyed by the ID and the address code held after
        /// the base load, replacing any Address set earlier, and then loads it.
        /// </summary>
        public override void Fill()
        {
            base.Fill();
            this.address = new EmployeeAddress(this.employeeID, this.addressCode, this.Connection);
            this.address.Fill();
        }

        /// <summary>
        /// An Address set or filled earlier is inserted as it is; otherwise a new one is made from
        /// the current ID and address code, so its non-key fields stay unset.
        /// </summary>
        public override void Insert()
        {
            base.Insert();

			if (this.address == null)
				this.address = new EmployeeAddress(this.employeeID, this.addressCode, this.Connection);
			this.address.Insert();
        }

        public override void Update()
        {
            base.Update();
            // An employee built without Fill or Insert has no address loaded, so there is none to
            // write back.
            if (this.address != null)
                this.address.Update();
        }

        /// <summary>
        /// Built once like PropertyColumnMap, but its entries are column names, not property names.
        /// Because the list is a public field, entries placed in it before the first read are
        /// returned instead of these two.
        /// </summary>
        public override List<string> KeyProperties
        {
            get
            {
                if (this.keyProperties.Count > 0)
                {
                    return this.keyProperties;
                }
                // EMPLOYEEID
                this.keyProperties.Add("EMPLOYID");
                // The row id is the table's identity column: SQL Server assigns it, so Update and
                // Insert must not write it (Fill still reads it).
                this.keyProperties.Add("DEX_ROW_ID");

                return this.keyProperties;
            }
        }


        public override string Where
        {
            // Doubles each single quote and treats a null ID as empty, so ID AB'C gives WHERE
            // EMPLOYID = 'AB''C' and a null ID gives WHERE EMPLOYID = ''.
            get { return "WHERE EMPLOYID = '" + (this.EmployeeID ?? "").Replace("'", "''") + "'"; }
        }

        /// <summary>
        /// Lets a caller attach an address before Insert; a later Fill replaces whatever was set
        /// here.
        /// </summary>
        public EmployeeAddress Address
        {
            get { return this.address; }
            set { this.address = value; }
        }

        public string Inactive
        {
            get { return this.inactive; }
            set { this.inactive = value; }
        }

        /// <summary>
        /// No setter: the value comes only from the constructor, so Where always targets the same
        /// row.
        /// </summary>
        public string EmployeeID
        {
            get { return this.employeeID; }
        }

        public string EmployeeClass
        {
            get { return this.employeeClass; }
            set { this.employeeClass = value; }
        }

        public string LastName
        {
            get { return this.lastName; }
            set { this.lastName = value; }
        }

        public string FirstName
        {
            get { return this.firstName; }
            set { this.firstName = value; }
        }

        public string MiddleName
        {
            get { return this.middleName; }
            set { this.middleName = value; }
        }

        public string SSN
        {
            get { return this.sSN; }
            set { this.sSN = value; }
        }

        /// <summary>
        /// Changing this after Fill or Insert does not re-key the existing Address; only an address
        /// built later by Fill, or by Insert when none exists, uses the new code.
        /// </summary>
        public string AddressCode
        {
            get { return this.addressCode; }
            set { this.addressCode = value; }
        }

        public string Division
        {
            get { return this.division; }
            set { this.division = value; }
        }

        public string Department
        {
            get { return this.department; }
            set { this.department = value; }
        }

        public string Position
        {
            get { return this.position; }
            set { this.position = value; }
        }

        public string Location
        {
            get { return this.location; }
            set { this.location = value; }
        }
        public string Supervisor
        {
            get { return this.supervisor; }
            set { this.supervisor = value; }
        }

        public string SutaState
        {
            get { return this.sutaState; }
            set { this.sutaState = value; }
        }

        public string WorkersComp
        {
            get { return this.workersComp; }
            set { this.workersComp = value; }
        }

        public DateTime HireDate
        {
            get { return this.hireDate; }
            set { hireDate = value; }
        }

        public DateTime AdjustedHireDate
        {
            get { return this.adjustedHireDate; }
            set { adjustedHireDate = value; }
        }

        public DateTime LastDayWorked
        {
            get { return this.lastDayWorked; }
            set { lastDayWorked = value; }
        }

        public DateTime DateInactivated
        {
            get { return this.dateInactivated; }
            set { dateInactivated = value; }
        }

        public string ReasonInactivated
        {
            get { return this.reasonInactivated; }
            set { this.reasonInactivated = value; }
        }

        /// <summary>
        /// Holds the identity value that Fill reads; KeyProperties lists its column.
        /// </summary>
        public int DEX_ROW_ID
        {
            get { return this.dEX_ROW_ID; }
            set { this.dEX_ROW_ID = value; }
        }


    }
}
