/*
 * Binds the company's row in the system table SY01500 to properties, using the base class's
 * reflection logic. The table is given as DYNAMICS.dbo.SY01500, and the base constructor re-points
 * it to SystemDB, so a fake company reads its own copy. The row is chosen by the INTERID parsed
 * from the connection string, so the connection passed in decides which company is loaded. Every
 * mapped property is a settable string, so Fill reads each column with GetString, and Update and
 * Insert write every one of them.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace Syvetix.GPUtils
{
    public class Company : GPDataBound
    {
        private string companyName;
        private string eIN;
        private string locationName;
        private string contact;
        private string address1;
        private string address2;
        private string city;
        private string state;
        private string zip;
        private string county;
        private string countryCode;
        private string country;
        private string phone1;
        private string phone2;
        private string phone3;
        private string fax;
        private string salesTaxSchedule;
        private string purchasesTaxSchedule;

        /// <summary>
        /// Filled on the first read of PropertyColumnMap and reused after that.
        /// </summary>
        private Dictionary<string, string> propertyColumnMap = new Dictionary<string, string>();
        /// <summary>
        /// Public list behind KeyProperties, filled on its first read.
        /// </summary>
        public List<string> keyProperties = new List<string>();

        /// <summary>
        /// Only the connection is needed, because the key comes from the InterID that GPCommon
        /// parses.
        /// </summary>
        public Company(SqlConnection con)
            : base("DYNAMICS.dbo.SY01500", con)
        {

        }

        #region Properties

        public string CompanyName
        {
            get { return companyName; }
            set { companyName = value; }
        }
        public string EIN
        {
            get { return eIN; }
            set { eIN = value; }
        }
        public string LocationName
        {
            get { return locationName; }
            set { locationName = value; }
        }
        public string Contact
        {
            get { return contact; }
            set { contact = value; }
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
        public string Country
        {
            get { return country; }
            set { country = value; }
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
        public string Fax
        {
            get { return fax; }
            set { fax = value; }
        }
        public string SalesTaxSchedule
        {
            get { return salesTaxSchedule; }
            set { salesTaxSchedule = value; }
        }
        public string PurchasesTaxSchedule
        {
            get { return purchasesTaxSchedule; }
            set { purchasesTaxSchedule = value; }
        }

        #endregion

        /// <summary>
        /// Only these columns are mapped, so Insert supplies no other SY01500 columns and Update
        /// leaves them unchanged.
        /// </summary>
        public override Dictionary<string, string> PropertyColumnMap
        {
            get 
            {
                // Returns the cached map, so the Add calls run once; a second run would throw on
                // duplicate keys.
                if (this.propertyColumnMap.Count > 0)
                    return propertyColumnMap;
                propertyColumnMap.Add("CompanyName", "CMPNYNAM");
                propertyColumnMap.Add("EIN", "TAXREGTN");
                propertyColumnMap.Add("LocationName", "LOCATNNM");
                propertyColumnMap.Add("Contact", "ADRCNTCT");
                propertyColumnMap.Add("Address1", "ADDRESS1");
                propertyColumnMap.Add("Address2", "ADDRESS2");
                propertyColumnMap.Add("City", "CITY");
                propertyColumnMap.Add("State", "STATE");
                propertyColumnMap.Add("Zip", "ZIPCODE");
                propertyColumnMap.Add("County", "COUNTY");
                propertyColumnMap.Add("CountryCode", "CCode");
                propertyColumnMap.Add("Country", "CMPCNTRY");
                propertyColumnMap.Add("Phone1", "PHONE1");
                propertyColumnMap.Add("Phone2", "PHONE2");
                propertyColumnMap.Add("Phone3", "PHONE3");
                propertyColumnMap.Add("Fax", "FAXNUMBR");
                propertyColumnMap.Add("SalesTaxSchedule", "COSTXSCH");
                propertyColumnMap.Add("PurchasesTaxSchedule", "COPTXSCH");
                return propertyColumnMap; 
            }
        }

        public override List<string> KeyProperties
        {
            get 
            {
                if (keyProperties.Count > 0)
                    return keyProperties;
                // The key is the inherited read-only InterID, which has no entry in
                // PropertyColumnMap, so Update and Insert treat every mapped property as non-key.
                keyProperties.Add("InterID");
                return keyProperties; 
            }
        }

        public override string Where
        {
            get
            {
                // Filters on the upper-cased catalog name with quotes doubled, without consulting
                // KeyProperties or column types. Catalog TWO gives WHERE INTERID = 'TWO'.
                return "WHERE INTERID = '" + (this.InterID ?? "").Replace("'", "''") + "'";
            }
        }
    }
}
