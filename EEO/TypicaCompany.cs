/*
 * Plain data holder for a company's name, address, contact details, identifiers, start and end
 * dates, and the list of employees it includes. Nothing in this class validates or fills any
 * field, and IncludedEmployees stays null until assigned.
 */
using System;
using System.Collections.Generic;

namespace Syvetix.EEO
{
    public class TypicaCompany
    {
        public string Address1;
        public string Address2;
        public string City;
        public string CompanyName;
        public string CompanyID;
        public string Contact;
        public string ContactTitle;
        public string County;
        public string EIN;
        public string Email;
        public DateTime EndDate;
        public string Fax;
        public List<TypicaEmployee> IncludedEmployees;
        public string Phone;
        public DateTime StartDate;
        public string State;
        public string StateSubmitTo;
        public string StateSUTAid;
        public string Zip;
    }
}
