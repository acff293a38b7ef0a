/*
 * Maps one employee address row to properties for loading and writing through the GPDataBound
 * base. The row is picked by the employee ID and address code pair, both fixed at construction;
 * that pair makes up the key list and the WHERE clause. The property-to-column map covers those
 * two keys and the street, city, state, zip, county, country code and three phone fields. Employee
 * creates and drives these objects, handing over its own connection.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;



namespace Syvetix.GPUtils
{
    public class EmployeeAddress : GPDataBound
    {

        private string employeeID;
        private string addressCode;
        private string address1;
        private string address2;
        private string city;
        private string state;
        private string zip;
        private string county;
        private string countryCode;
        private string phone1;
        private string phone2;
        private string phone3;

        private Dictionary<string, string> propertyColumnMap = new Dictionary<string, string>();
        public List<string> keyProperties = new List<string>();

        /// <summary>
        /// Neither key part has a setter, so a different address code needs a new instance; null
        /// key parts become empty strings in Where.
        /// </summary>
        public EmployeeAddress(string employeeID, string addressCode, SqlConnection con) : base("UPR00102", con)
        {
            this.employeeID = employeeID;
            this.addressCode = addressCode;
        }
        public override Dictionary<string, string> PropertyColumnMap
        {
            get
            {
                // Filled on the first read and reused after, since adding the same keys a second
                // time would make Dictionary.Add throw.
                if (this.propertyColumnMap.Count > 0)
                {
                    return this.propertyColumnMap;
                }
                // EMPLOYEEID
                this.propertyColumnMap.Add("EmployeeID", "EMPLOYID");
                // ADDRESS CODE
                this.propertyColumnMap.Add("AddressCode", "ADRSCODE");
                // ADDRESS 1
                this.propertyColumnMap.Add("Address1", "ADDRESS1");
                // ADDRESS 2
                this.propertyColumnMap.Add("Address2", "ADDRESS2");
                // CITY
                this.propertyColumnMap.Add("City", "CITY");
                // STATE 
                this.propertyColumnMap.Add("State", "STATE");
                // ZIP 
                this.propertyColumnMap.Add("Zip", "ZIPCODE");
                
                // COUNTY
                this.propertyColumnMap.Add("County", "COUNTY");
                // COUNTRY CODE
                this.propertyColumnMap.Add("CountryCode", "CCode");
                // PHONE 1
                this.propertyColumnMap.Add("Phone1", "PHONE1");
                // PHONE 2
                this.propertyColumnMap.Add("Phone2", "PHONE2");
                // PHONE 3
                this.propertyColumnMap.Add("Phone3", "PHONE3");

				// Each key names a property of this class and each value its column, for example
				// Zip with ZIPCODE and CountryCode with CCode.
				return this.propertyColumnMap;
            }
        }

        public override List<string> KeyProperties
        {
            get
            {
                // Unlike Employee, no row id column is listed; the key is the employee ID and
                // address code pair alone.
                if (this.keyProperties.Count > 0)
                {
                    return this.keyProperties;
                }
                // EMPLOYEEID
                this.keyProperties.Add("EMPLOYID");
                // ADDRESS CODE (needed for updates)
                this.keyProperties.Add("ADRSCODE");

                return this.keyProperties;
            }
        }

        public override string Where 
        {
            // Both parts get single quotes doubled and null taken as empty, so ID AB'C with code
            // HOME gives WHERE EMPLOYID = 'AB''C' AND ADRSCODE = 'HOME'.
            get { return "WHERE EMPLOYID = '" + (this.EmployeeID ?? "").Replace("'", "''") + "' AND ADRSCODE = '"  + (this.AddressCode ?? "").Replace("'", "''") + "'";}
        }

        public string EmployeeID
        {
            get { return employeeID; }
        }

        /// <summary>
        /// No setter: the value comes from the constructor argument, which Employee fills with its
        /// own address code.
        /// </summary>
        public string AddressCode
        {
            get { return addressCode; }
        }

        public string Address1
        {
            get { return address1; }
            set { address1 = value; }
        }
        public string Address2
        {
            get { return address2; }
            set { address2 = value; }
        }
        public string City 
        {
            get { return city; }
            set { city = value; }
        }
        public string State
        {
            get { return state; }
            set { state = value; }
        }
        public string Zip
        {
            get { return zip; }
            set { zip = value; }
        }

        public string County
        {
            get { return county; }
            set { county = value; }
        }
        public string CountryCode
        {
            get { return countryCode; }
            set { countryCode = value; }
        }
        public string Phone1
        {
            get { return phone1; }
            set { phone1 = value; }
        }
        public string Phone2
        {
            get { return phone2; }
            set { phone2 = value; }
        }
        public string Phone3
        {
            get { return phone3; }
            set { phone3 = value; }
        }

    }
}
