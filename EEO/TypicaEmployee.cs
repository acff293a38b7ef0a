/*
 * Plain data holder for one employee: names, address, phones, identifiers, several dates, the
 * Ethnicity, Gender, JobClass and MaritalStatus enums, and the Include and Inactive flags.
 */
using System;

namespace Syvetix.EEO
{
    public class TypicaEmployee
    {
        public string Address1;
        public string Address2;
        public DateTime BirthDate;
        public string City;
        public string EmployeeID;
        public EthnicOrigin Ethnicity;
        public string FirstName;
        public string FirstAndLastName {
			get {
				// Concatenation turns a null part into an empty string. FirstName "A" with a null
				// LastName gives "A " with a trailing space. MiddleName is left out.
				return FirstName + " " + LastName;
			}
		}
        public Gender Gender;
        public DateTime HireDate;
        public string HomePhone;
        public bool Inactive;
        public bool Include;
        public JobClassification JobClass;
        public string LastName;
        public string LocationID;
        public MaritalStatus MaritalStatus;
        public string MiddleName;
        public string Occupation;
        public string RegistrationID;
        public DateTime RehireDate;
        public string SSN;
        public string State;
        public string StateEmployed;
        public DateTime TerminationDate;
        public string WorkPhone;
        public string WorkPhoneExt;
        public string Zip;
        public string ZipExtension;
    }
}
