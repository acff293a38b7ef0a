/*
 * Builds the empty schema of this DataSet: one DataTableEx per kind of company, employee or vendor
 * record, then the relations that tie them together, then constraint checking. Each table block
 * follows the same steps. It adds named columns, sets a primary key, passes column names to
 * DataTableEx's filter, hide, read-only and total registers, sets AllowNew and AllowDelete where
 * given, and only then adds the table to Tables. The hideorig field is read but not set here, and
 * it decides whether the or-prefixed twin columns are registered as hidden. Relations come after
 * every Tables.Add because both ends of a DataRelation must already belong to this DataSet. No
 * rows are created; callers load data into the finished schema.
 */
using System;

namespace Syvetix
{
    public partial class MagDataSet
    {
        /// <summary>
        /// Each table name is added to Tables exactly once here, and DataTableCollection.Add throws
        /// DuplicateNameException for a name already present. This method can therefore only run
        /// against a DataSet that does not yet hold these tables; a second call on the same
        /// instance would fail at the first Tables.Add, before any relation is touched.
        /// </summary>
        private void ConstructDataSet()
        {
            // One local serves every table. Each block must finish all of its settings before the
            // next new DataTableEx, because after reassignment the earlier table can only be
            // reached through Tables by name, and any call left on dTable would land on the next
            // table instead.
            DataTableEx dTable;

            // CompanyInfo is the root of the schema. Its CompanyID is the parent column of every
            // company-level relation built at the end of this method, so each linked table can
            // only hold rows whose CompanyID already exists here while constraints are enforced.
            dTable = new DataTableEx("CompanyInfo");
            // Each column is created from a name alone, so its DataType is the DataColumn default
            // of string. Amounts, dates, codes and yes/no indicators in this and every other table
            // are held as text, and no range or format check happens at the schema level; an empty
            // string is as acceptable as a well-formed value.
            dTable.Columns.Add(new System.Data.DataColumn("CompanyID"));
            dTable.Columns.Add(new System.Data.DataColumn("IsSubmitter"));
            dTable.Columns.Add(new System.Data.DataColumn("CompanyName"));
            dTable.Columns.Add(new System.Data.DataColumn("CompanyName2"));
            dTable.Columns.Add(new System.Data.DataColumn("EIN"));
            // orEIN is the first of the or-prefixed columns. In every table below that has them,
            // each or-prefixed column is handed to AddHideColumn when hideorig is true, while its
            // unprefixed counterpart, here EIN, never is.
            dTable.Columns.Add(new System.Data.DataColumn("orEIN"));
            dTable.Columns.Add(new System.Data.DataColumn("cAddress1"));
            dTable.Columns.Add(new System.Data.DataColumn("cAddress2"));
            dTable.Columns.Add(new System.Data.DataColumn("cCity"));
            dTable.Columns.Add(new System.Data.DataColumn("cState"));
            dTable.Columns.Add(new System.Data.DataColumn("cZip"));
            dTable.Columns.Add(new System.Data.DataColumn("cZipExtension"));
            dTable.Columns.Add(new System.Data.DataColumn("cCountyCode"));
            // ReportingDate and CreationDate are string columns like the rest, so sorting or
            // comparing them in the DataSet works on text: "10/01" sorts before "9/30" because '1'
            // comes before '9'.
            dTable.Columns.Add(new System.Data.DataColumn("ReportingDate"));
            dTable.Columns.Add(new System.Data.DataColumn("CreationDate"));
            dTable.Columns.Add(new System.Data.DataColumn("cForeignAddressIndicator"));
            dTable.Columns.Add(new System.Data.DataColumn("cForeignState"));
            dTable.Columns.Add(new System.Data.DataColumn("cForeignPostal"));
            dTable.Columns.Add(new System.Data.DataColumn("cCountryCode"));
            dTable.Columns.Add(new System.Data.DataColumn("TerminatingBusinessIndicator"));
            dTable.Columns.Add(new System.Data.DataColumn("ContactName"));
            dTable.Columns.Add(new System.Data.DataColumn("ContactTitle"));
            dTable.Columns.Add(new System.Data.DataColumn("ContactPhone"));
            dTable.Columns.Add(new System.Data.DataColumn("ContactPhoneExt"));
            dTable.Columns.Add(new System.Data.DataColumn("ContactFax"));
            dTable.Columns.Add(new System.Data.DataColumn("ContactEmail"));
            dTable.Columns.Add(new System.Data.DataColumn("PreferredNotification"));
            dTable.Columns.Add(new System.Data.DataColumn("PreparerCode"));
            // PeoAsoDyn is registered as hidden further down with no condition, unlike orEIN,
            // whose registration depends on hideorig.
            dTable.Columns.Add(new System.Data.DataColumn("PeoAsoDyn"));
            dTable.Columns.Add(new System.Data.DataColumn("DefaultHealthInsuranceIndicator"));
            dTable.Columns.Add(new System.Data.DataColumn("DefaultHealthInsuranceAvailableIndicator"));
            dTable.Columns.Add(new System.Data.DataColumn("DefaultDependentHealthInsuranceAvailableIndicator"));
            dTable.Columns.Add(new System.Data.DataColumn("DefaultDependentHealthInsuranceCoveredIndicator"));
            dTable.Columns.Add(new System.Data.DataColumn("Language"));
            dTable.Columns.Add(new System.Data.DataColumn("PRAccessCode"));
            dTable.Columns.Add(new System.Data.DataColumn("BusinessNameControlCode"));
            dTable.Columns.Add(new System.Data.DataColumn("ReadOnlyFormsIndicator"));

            // The hideorig check sits in the middle of the column list, but it names only orEIN,
            // which already exists at this point. Splitting the column additions around it does
            // not change which columns the table ends up with or their order.
            if (hideorig)
            {
                dTable.AddHideColumn("orEIN");
            }

            // The payment, bank and credit-card columns belong to the same CompanyInfo row.
            // Because CompanyID alone is the key, a company carries at most one set of these
            // values at a time, and adding a second set means overwriting the first.
            dTable.Columns.Add(new System.Data.DataColumn("PayFrequency"));
            dTable.Columns.Add(new System.Data.DataColumn("BankName"));
            dTable.Columns.Add(new System.Data.DataColumn("BankAccountNumber"));
            dTable.Columns.Add(new System.Data.DataColumn("BankRoutingNumber"));
            dTable.Columns.Add(new System.Data.DataColumn("BankAccountType"));
            dTable.Columns.Add(new System.Data.DataColumn("BankFractionNumber"));
            dTable.Columns.Add(new System.Data.DataColumn("PaymentAmount"));
            dTable.Columns.Add(new System.Data.DataColumn("LiabilityPreviouslyPaidThrough"));
            dTable.Columns.Add(new System.Data.DataColumn("LiabilityNowPaidThrough"));
            dTable.Columns.Add(new System.Data.DataColumn("DueDate"));
            dTable.Columns.Add(new System.Data.DataColumn("PaymentFrequency"));
            dTable.Columns.Add(new System.Data.DataColumn("ConvenienceFee"));
            dTable.Columns.Add(new System.Data.DataColumn("CreditCardNameOnCard"));
            dTable.Columns.Add(new System.Data.DataColumn("CreditCardNumber"));
            dTable.Columns.Add(new System.Data.DataColumn("CreditCardExpiration"));
            dTable.Columns.Add(new System.Data.DataColumn("CreditCardCCVNumber"));
            dTable.Columns.Add(new System.Data.DataColumn("CreditCardBillingCity"));
            dTable.Columns.Add(new System.Data.DataColumn("CreditCardBillingState"));
            dTable.Columns.Add(new System.Data.DataColumn("CreditCardZip"));
            dTable.Columns.Add(new System.Data.DataColumn("BankNameOnAccount"));
            dTable.Columns.Add(new System.Data.DataColumn("ApprovedProcessingFee"));
            dTable.Columns.Add(new System.Data.DataColumn("CreditCardBillingAddress"));
            dTable.Columns.Add(new System.Data.DataColumn("cPSDCode"));

            // CompanyID alone is the key. Setting PrimaryKey adds a unique constraint and makes
            // the column reject DBNull, so a second row with CompanyID "A" is refused and a row
            // with no CompanyID cannot be added. The relations at the end use this column as their
            // parent side, which requires it to be unique.
            dTable.PrimaryKey = new System.Data.DataColumn[1]
                { dTable.Columns["CompanyID"] };

            // Only PeoAsoDyn is registered here unconditionally, so it goes to AddHideColumn
            // whatever the value of hideorig.
            dTable.AddHideColumn("PeoAsoDyn");

            // The relations added at the end cascade key updates by default. Changing a
            // CompanyInfo row's CompanyID through the DataSet API, rather than through whatever
            // DataTableEx does with its read-only list, would rewrite that ID in every linked
            // child row.
            dTable.AddReadOnlyColumn("CompanyID");

            // AllowNew and AllowDelete are DataTableEx members. Most tables in this method set the
            // same pair, false and true, while the few that skip these lines keep whatever
            // DataTableEx starts with.
            dTable.AllowNew = false;
            dTable.AllowDelete = true;

            // Adding the table to Tables attaches it to this DataSet, which the relation calls at
            // the end need. A table that was built but not added here could not take part in a
            // relation and would not be reachable through Tables by name.
            Tables.Add(dTable);

            // EmployeeInfo is both a child of CompanyInfo and the parent of the per-employee tax
            // tables. It is joined on the pair EmployeeID plus CompanyID rather than on EmployeeID
            // alone, so employee numbers only need to be unique within one company.
            dTable = new DataTableEx("EmployeeInfo");
            dTable.Columns.Add(new System.Data.DataColumn("EmployeeID"));
            dTable.Columns.Add(new System.Data.DataColumn("CompanyID"));
            // SSN and each of the three name columns have an or twin beside them, and these four
            // twins are exactly the columns listed in the hideorig block below.
            dTable.Columns.Add(new System.Data.DataColumn("SSN"));
            dTable.Columns.Add(new System.Data.DataColumn("orSSN"));
            dTable.Columns.Add(new System.Data.DataColumn("LastName"));
            dTable.Columns.Add(new System.Data.DataColumn("orLastName"));
            dTable.Columns.Add(new System.Data.DataColumn("FirstName"));
            dTable.Columns.Add(new System.Data.DataColumn("orFirstName"));
            dTable.Columns.Add(new System.Data.DataColumn("MiddleName"));
            dTable.Columns.Add(new System.Data.DataColumn("orMiddleName"));
            dTable.Columns.Add(new System.Data.DataColumn("eAddress1"));
            dTable.Columns.Add(new System.Data.DataColumn("eAddress2"));
            dTable.Columns.Add(new System.Data.DataColumn("eCity"));
            dTable.Columns.Add(new System.Data.DataColumn("eState"));
            dTable.Columns.Add(new System.Data.DataColumn("eZip"));
            dTable.Columns.Add(new System.Data.DataColumn("eZipExtension"));
            dTable.Columns.Add(new System.Data.DataColumn("BirthDate"));
            dTable.Columns.Add(new System.Data.DataColumn("HireDate"));
            dTable.Columns.Add(new System.Data.DataColumn("TerminationDate"));
            dTable.Columns.Add(new System.Data.DataColumn("MaritalStatus"));
            dTable.Columns.Add(new System.Data.DataColumn("Gender"));
            dTable.Columns.Add(new System.Data.DataColumn("HealthInsuranceAvailableIndicator"));
            dTable.Columns.Add(new System.Data.DataColumn("HealthInsuranceAvailableDate"));
            dTable.Columns.Add(new System.Data.DataColumn("HealthInsuranceIndicator"));
            dTable.Columns.Add(new System.Data.DataColumn("HealthInsuranceAmount"));
            dTable.Columns.Add(new System.Data.DataColumn("DependentHealthInsuranceAvailableIndicator"));
            dTable.Columns.Add(new System.Data.DataColumn("DependentHealthInsuranceCoveredIndicator"));
            // The DriversLicenseNumber, SpouseSSN and PRSerialNumber columns are plain string
            // columns with no key, uniqueness or format rule attached. Two employees may carry the
            // same value, and the schema accepts text of any length.
            dTable.Columns.Add(new System.Data.DataColumn("DriversLicenseNumber"));
            dTable.Columns.Add(new System.Data.DataColumn("Suffix"));
            dTable.Columns.Add(new System.Data.DataColumn("eCountyCode"));
            dTable.Columns.Add(new System.Data.DataColumn("eCountryCode"));
            dTable.Columns.Add(new System.Data.DataColumn("eForeignAddressIndicator"));
            dTable.Columns.Add(new System.Data.DataColumn("eForeignPostal"));
            dTable.Columns.Add(new System.Data.DataColumn("eForeignState"));
            dTable.Columns.Add(new System.Data.DataColumn("eForeignCountryName"));
            dTable.Columns.Add(new System.Data.DataColumn("HourlySalary"));
            dTable.Columns.Add(new System.Data.DataColumn("Salary"));
            dTable.Columns.Add(new System.Data.DataColumn("SalaryFrequency"));
            dTable.Columns.Add(new System.Data.DataColumn("eHomePhone"));
            dTable.Columns.Add(new System.Data.DataColumn("eWorkPhone"));
            dTable.Columns.Add(new System.Data.DataColumn("eWorkPhoneExt"));
            dTable.Columns.Add(new System.Data.DataColumn("Occupation"));
            dTable.Columns.Add(new System.Data.DataColumn("StateEmployed"));
            dTable.Columns.Add(new System.Data.DataColumn("IncomeTaxCreditIndicator"));
            dTable.Columns.Add(new System.Data.DataColumn("OfficerIndicator"));
            dTable.Columns.Add(new System.Data.DataColumn("NewHireIndicator"));
            dTable.Columns.Add(new System.Data.DataColumn("SpouseSSN"));
            dTable.Columns.Add(new System.Data.DataColumn("PRSerialNumber"));
            dTable.Columns.Add(new System.Data.DataColumn("Department"));
            dTable.Columns.Add(new System.Data.DataColumn("RehireDate"));
            dTable.Columns.Add(new System.Data.DataColumn("EmployeeStatus"));
            // LocationID and WorksiteID are ordinary columns here. No relation ties WorksiteID to
            // CompanyWorksiteInfo, so an employee can name a worksite that has no row in that
            // table and the DataSet will not object.
            dTable.Columns.Add(new System.Data.DataColumn("LocationID"));
            dTable.Columns.Add(new System.Data.DataColumn("WorksiteID"));
            // From here some columns are added with Columns.Add(string) instead of a new
            // DataColumn. Both forms create a string column with the given name, so the mix has no
            // effect on the resulting schema.
            dTable.Columns.Add("ccCompanyID");
            dTable.Columns.Add("eUserDef1");
            dTable.Columns.Add("eUserDef2");
            dTable.Columns.Add("ExemptFromFederalTaxes");
            dTable.Columns.Add("NumberOfExemptions");
            dTable.Columns.Add("AdditionalWithholding");
            dTable.Columns.Add("EstimatedWithholding");
            dTable.Columns.Add("HIREQualifiedIndicator");
            dTable.Columns.Add("ReasonEmployeeInactivated");
            dTable.Columns.Add("LastDayWorked");
            dTable.Columns.Add(new System.Data.DataColumn("Ethnicity"));
            dTable.Columns.Add(new System.Data.DataColumn("JobClass"));
            dTable.Columns.Add(new System.Data.DataColumn("Division"));
            dTable.Columns.Add(new System.Data.DataColumn("EmploymentType"));
            dTable.Columns.Add(new System.Data.DataColumn("Email"));
            dTable.Columns.Add(new System.Data.DataColumn("ePSDCode"));

            // All four or-prefixed columns of this table are listed here. A new or column added to
            // the list above would need its own entry in this block to be treated the same way.
            if (hideorig)
            {
                dTable.AddHideColumn("orSSN");
                dTable.AddHideColumn("orLastName");
                dTable.AddHideColumn("orFirstName");
                dTable.AddHideColumn("orMiddleName");
            }

            // The key pairs EmployeeID with CompanyID, so employee "100" can exist under company
            // "A" and under company "B", but a second ("100","A") row is refused. The employee
            // relations below list EmployeeID first and CompanyID second, and a relation compares
            // its columns by position, so the order on both sides must stay aligned.
            dTable.PrimaryKey = new System.Data.DataColumn[2]
                { 
                    dTable.Columns["EmployeeID"],
                    dTable.Columns["CompanyID"]
                };

            // Most employee-level tables repeat this split: the company column is both filtered
            // and hidden, and the record's own ID is read-only.
            dTable.AddFilterColumn("CompanyID");
            dTable.AddHideColumn("CompanyID");
            dTable.AddReadOnlyColumn("EmployeeID");

            // EmployeeInfo is the only table in this method whose primchoice list receives an
            // entry.
            dTable.primchoice.Add("CompanyID");

            // The flags are set after the key and the column registrations; they are independent
            // DataTableEx members, so their position inside the block does not affect the key.
            dTable.AllowNew = false;
            dTable.AllowDelete = true;

            Tables.Add(dTable);

            // VendorInfo mirrors EmployeeInfo. It is keyed by VendorID plus CompanyID and serves
            // as the parent of Vendor1099Info, Vendor1042Info and VendorContractInfo through
            // two-column relations.
            dTable = new DataTableEx("VendorInfo");
            dTable.Columns.Add(new System.Data.DataColumn("VendorID"));
            dTable.Columns.Add(new System.Data.DataColumn("CompanyID"));
            dTable.Columns.Add(new System.Data.DataColumn("TIN"));
            dTable.Columns.Add(new System.Data.DataColumn("VendorName"));
            dTable.Columns.Add(new System.Data.DataColumn("VendorName2"));
            dTable.Columns.Add(new System.Data.DataColumn("TINType"));
            dTable.Columns.Add(new System.Data.DataColumn("vAddress1"));
            dTable.Columns.Add(new System.Data.DataColumn("vAddress2"));
            dTable.Columns.Add(new System.Data.DataColumn("vCity"));
            dTable.Columns.Add(new System.Data.DataColumn("vState"));
            dTable.Columns.Add(new System.Data.DataColumn("vZip"));
            dTable.Columns.Add(new System.Data.DataColumn("vZipExtension"));
            dTable.Columns.Add(new System.Data.DataColumn("vPhone"));
            dTable.Columns.Add(new System.Data.DataColumn("vForeignAddressIndicator"));
            // vForeignAddress, vForeignCountry, vCountryCode, vCountryName and the province
            // columns are all free text. The schema does not tie vForeignAddressIndicator to
            // whether these are filled in.
            dTable.Columns.Add(new System.Data.DataColumn("vForeignAddress"));
            dTable.Columns.Add(new System.Data.DataColumn("vForeignCountry"));
            dTable.Columns.Add(new System.Data.DataColumn("vCountryCode"));
            dTable.Columns.Add(new System.Data.DataColumn("vCountryName"));
            dTable.Columns.Add(new System.Data.DataColumn("vProvinceCode"));
            dTable.Columns.Add(new System.Data.DataColumn("vStateTINNO"));
            dTable.Columns.Add(new System.Data.DataColumn("vProvinceName"));
            dTable.Columns.Add(new System.Data.DataColumn("NameControlCode"));
            dTable.Columns.Add(new System.Data.DataColumn("vUserDefined1"));
            dTable.Columns.Add(new System.Data.DataColumn("vUserDefined2"));
            dTable.Columns.Add(new System.Data.DataColumn("VendorClass"));

            dTable.AddFilterColumn("CompanyID");

            // Vendor "V1" under company "A" and vendor "V1" under company "B" are separate rows,
            // while a second ("V1","A") row is refused. The three vendor relations at the end
            // match VendorID then CompanyID in this same order.
            dTable.PrimaryKey = new System.Data.DataColumn[2] 
                { 
                    dTable.Columns["VendorID"],
                    dTable.Columns["CompanyID"] 
                };

            dTable.AddHideColumn("CompanyID");

            dTable.AddReadOnlyColumn("VendorID");

            dTable.AllowNew = false;
            dTable.AllowDelete = true;

            Tables.Add(dTable);

            // CompanyFederalW2Info holds at most one row per company because CompanyID alone is
            // its key. It is linked to CompanyInfo by the Company Federal W2 Info relation, so its
            // CompanyID must exist there while constraints are enforced.
            dTable = new DataTableEx("CompanyFederalW2Info");
            dTable.Columns.Add(new System.Data.DataColumn("CompanyID"));
            dTable.Columns.Add(new System.Data.DataColumn("MMREFPin"));
            dTable.Columns.Add(new System.Data.DataColumn("ResubIndicator"));
            dTable.Columns.Add(new System.Data.DataColumn("ResubWFID"));
            dTable.Columns.Add(new System.Data.DataColumn("SoftwareCode"));
            dTable.Columns.Add(new System.Data.DataColumn("EmploymentCode"));
            // orEmploymentCode, orEstablishmentNumber and orCompanyThirdPartySickPayIndicator each
            // sit next to their base column. All three are the ones named in the hideorig block
            // below.
            dTable.Columns.Add(new System.Data.DataColumn("orEmploymentCode"));
            dTable.Columns.Add(new System.Data.DataColumn("EstablishmentNumber"));
            dTable.Columns.Add(new System.Data.DataColumn("orEstablishmentNumber"));
            dTable.Columns.Add(new System.Data.DataColumn("LimitedLiabilityIndicator"));
            dTable.Columns.Add(new System.Data.DataColumn("AgentIndicatorCode"));
            dTable.Columns.Add(new System.Data.DataColumn("AgentForEIN"));
            dTable.Columns.Add(new System.Data.DataColumn("OtherEIN"));
            dTable.Columns.Add(new System.Data.DataColumn("TaxJurisdictionCode"));
            dTable.Columns.Add(new System.Data.DataColumn("CompanyThirdPartySickPayIndicator"));
            dTable.Columns.Add(new System.Data.DataColumn("orCompanyThirdPartySickPayIndicator"));
            dTable.Columns.Add(new System.Data.DataColumn("RequesterIDCode"));
            dTable.Columns.Add(new System.Data.DataColumn("KindOfEmployer"));

            // Only the three or columns are listed. EmploymentCode, EstablishmentNumber and
            // CompanyThirdPartySickPayIndicator themselves are never passed to AddHideColumn.
            if (hideorig)
            {
                dTable.AddHideColumn("orEmploymentCode");
                dTable.AddHideColumn("orEstablishmentNumber");
                dTable.AddHideColumn("orCompanyThirdPartySickPayIndicator");
            }

            dTable.PrimaryKey = new System.Data.DataColumn[1] 
                { dTable.Columns["CompanyID"] };

            dTable.AddFilterColumn("CompanyID");
            // CompanyID is both the key and the only column registered as filter and read-only
            // here.
            dTable.AddReadOnlyColumn("CompanyID");

            dTable.AllowNew = false;
            dTable.AllowDelete = true;

            Tables.Add(dTable);

            // CompanyStateW2Info allows one row per company per state. ("A","NY") and ("A","NJ")
            // can coexist, but a second ("A","NY") is refused.
            dTable = new DataTableEx("CompanyStateW2Info");
            dTable.Columns.Add(new System.Data.DataColumn("CompanyID"));
            dTable.Columns.Add(new System.Data.DataColumn("State"));
            dTable.Columns.Add(new System.Data.DataColumn("StateW2ID"));
            dTable.Columns.Add(new System.Data.DataColumn("DisabilityPlanTypeCode"));
            dTable.Columns.Add(new System.Data.DataColumn("PrivateDisabilityPlanNumber"));
            dTable.Columns.Add(new System.Data.DataColumn("FamilyLeaveInsurancePlanNumber"));

            // State is part of the key and so rejects DBNull. A state-level row cannot be stored
            // without some State value, even an empty string.
            dTable.PrimaryKey = new System.Data.DataColumn[2] 
                { 
                    dTable.Columns["CompanyID"],
                    dTable.Columns["State"] 
                };

            // Both key columns go to the filter and read-only registers, which is the same
            // treatment CompanySutaInfo gives its identical key.
            dTable.AddFilterColumn("CompanyID");
            dTable.AddFilterColumn("State");
            dTable.AddReadOnlyColumn("CompanyID");
            dTable.AddReadOnlyColumn("State");

            dTable.AllowNew = false;
            dTable.AllowDelete = true;

            Tables.Add(dTable);

            // CompanyLocalW2Info goes one level below state. The same company, state and local
            // code may repeat once for each distinct MunicipalityCode.
            dTable = new DataTableEx("CompanyLocalW2Info");
            dTable.Columns.Add(new System.Data.DataColumn("CompanyID"));
            dTable.Columns.Add(new System.Data.DataColumn("State"));
            dTable.Columns.Add(new System.Data.DataColumn("LocalCode"));
            dTable.Columns.Add(new System.Data.DataColumn("MunicipalityCode"));
            dTable.Columns.Add(new System.Data.DataColumn("LocalW2ID"));
            dTable.Columns.Add(new System.Data.DataColumn("FemaleCount"));
            dTable.Columns.Add(new System.Data.DataColumn("MaleCount"));

            // Four columns form the key, and each of them rejects DBNull. A locality with no
            // municipality therefore needs a non-null placeholder such as an empty string in
            // MunicipalityCode, and ("A","PA","X","") and ("A","PA","X","001") are distinct rows.
            dTable.PrimaryKey = new System.Data.DataColumn[4] 
                { 
                    dTable.Columns["CompanyID"],
                    dTable.Columns["State"],
                    dTable.Columns["LocalCode"],
                    dTable.Columns["MunicipalityCode"] 
                };

            // MunicipalityCode is the only key column that is not passed to the filter and
            // read-only registers.
            dTable.AddFilterColumn("CompanyID");
            dTable.AddFilterColumn("State");
            dTable.AddFilterColumn("LocalCode");
            dTable.AddReadOnlyColumn("CompanyID");
            dTable.AddReadOnlyColumn("State");
            dTable.AddReadOnlyColumn("LocalCode");

            dTable.AllowNew = false;
            dTable.AllowDelete = true;

            Tables.Add(dTable);

            // CompanySutaInfo carries one row per company per state, holding that state's IDs,
            // default codes, rates and amounts for the company.
            dTable = new DataTableEx("CompanySutaInfo");
            dTable.Columns.Add(new System.Data.DataColumn("CompanyID"));
            dTable.Columns.Add(new System.Data.DataColumn("State"));
            dTable.Columns.Add(new System.Data.DataColumn("StateSutaID"));
            dTable.Columns.Add(new System.Data.DataColumn("LocationNumber"));
            dTable.Columns.Add(new System.Data.DataColumn("DefaultSeasonalIndicator"));
            dTable.Columns.Add(new System.Data.DataColumn("DocControlNumber"));
            dTable.Columns.Add(new System.Data.DataColumn("TaxTypeCode"));
            dTable.Columns.Add(new System.Data.DataColumn("MediaType"));
            dTable.Columns.Add(new System.Data.DataColumn("DefaultPlantCode"));
            dTable.Columns.Add(new System.Data.DataColumn("SuffixCode"));
            // SutaTaxRate, SutaWageBase and the remittance, interest and penalty amounts are
            // string columns. Any arithmetic on them happens where they are read, not in the
            // schema.
            dTable.Columns.Add(new System.Data.DataColumn("SutaTaxRate"));
            dTable.Columns.Add(new System.Data.DataColumn("C3Indicator"));
            dTable.Columns.Add(new System.Data.DataColumn("AllocationListIndicator"));
            dTable.Columns.Add(new System.Data.DataColumn("AllocationAmount"));
            dTable.Columns.Add(new System.Data.DataColumn("ServiceAgentID"));
            dTable.Columns.Add(new System.Data.DataColumn("DefaultCountyCode"));
            dTable.Columns.Add(new System.Data.DataColumn("OutsideCountyEmployees"));
            dTable.Columns.Add(new System.Data.DataColumn("RemitterNumber"));
            dTable.Columns.Add(new System.Data.DataColumn("DefaultBranchCode"));
            dTable.Columns.Add(new System.Data.DataColumn("MagneticAuthorizationNumber"));
            dTable.Columns.Add(new System.Data.DataColumn("OccupationalCode"));
            dTable.Columns.Add(new System.Data.DataColumn("DefaultAreaCode"));
            dTable.Columns.Add(new System.Data.DataColumn("DefaultUnitCode"));
            dTable.Columns.Add(new System.Data.DataColumn("DefaultWagePlanCode"));
            dTable.Columns.Add(new System.Data.DataColumn("LocationCode"));
            dTable.Columns.Add(new System.Data.DataColumn("MultiCountyIndicator"));
            dTable.Columns.Add(new System.Data.DataColumn("MultiWorkSite1Location"));
            dTable.Columns.Add(new System.Data.DataColumn("MultiWorkSite1Indicator"));
            dTable.Columns.Add(new System.Data.DataColumn("EFTIndicator"));
            dTable.Columns.Add(new System.Data.DataColumn("DefaultUnitNumber"));
            dTable.Columns.Add(new System.Data.DataColumn("DefaultIndustryCode"));
            dTable.Columns.Add(new System.Data.DataColumn("FilingEntityCode"));
            dTable.Columns.Add(new System.Data.DataColumn("SutaVoucherPayments"));
            dTable.Columns.Add(new System.Data.DataColumn("WCEmployerNumber"));
            dTable.Columns.Add(new System.Data.DataColumn("DefaultWorkSite"));
            dTable.Columns.Add(new System.Data.DataColumn("ProviderID"));
            dTable.Columns.Add(new System.Data.DataColumn("DefaultWCClassCode"));
            dTable.Columns.Add(new System.Data.DataColumn("EmployerAssessmentRate"));
            dTable.Columns.Add(new System.Data.DataColumn("InterestDue"));
            dTable.Columns.Add(new System.Data.DataColumn("PreviousOverpayment"));
            dTable.Columns.Add(new System.Data.DataColumn("PreviousUnderpayment"));
            dTable.Columns.Add(new System.Data.DataColumn("PenaltiesDue"));
            dTable.Columns.Add(new System.Data.DataColumn("DefaultSeasonalCode"));
            dTable.Columns.Add(new System.Data.DataColumn("SutaRemittanceAmount"));
            dTable.Columns.Add(new System.Data.DataColumn("SutaWageBase"));
            dTable.Columns.Add(new System.Data.DataColumn("DefaultProjectCode"));
            dTable.Columns.Add(new System.Data.DataColumn("ExemptCorporateOfficers"));
            dTable.Columns.Add(new System.Data.DataColumn("DefaultCoverageType"));
            // The ACH account type, routing number and account number for a state are stored here
            // as plain text, on the same per-company-per-state row as the tax settings.
            dTable.Columns.Add(new System.Data.DataColumn("ACHAccountType"));
            dTable.Columns.Add(new System.Data.DataColumn("ACHBankRoutingNumber"));
            dTable.Columns.Add(new System.Data.DataColumn("ACHBankAccountNumber"));
            dTable.Columns.Add(new System.Data.DataColumn("EmploymentTrainingTaxRate"));

            // The key matches CompanyStateW2Info's (CompanyID, State), but no relation links the
            // two tables to each other. Each is tied only to CompanyInfo, so a SUTA row can exist
            // for a state that has no state W2 row.
            dTable.PrimaryKey = new System.Data.DataColumn[2] 
                { 
                    dTable.Columns["CompanyID"],
                    dTable.Columns["State"] 
                };

            dTable.AddFilterColumn("CompanyID");
            dTable.AddFilterColumn("State");
            dTable.AddReadOnlyColumn("CompanyID");
            dTable.AddReadOnlyColumn("State");
            dTable.AddReadOnlyColumn("CompanyID");


            dTable.AllowNew = false;
            dTable.AllowDelete = true;

            Tables.Add(dTable);

            // CompanyCanadaInfo holds one row per company, keyed on CompanyID alone, and is linked
            // to CompanyInfo by the Company Canada Info relation.
            dTable = new DataTableEx("CompanyCanadaInfo");
            dTable.Columns.Add(new System.Data.DataColumn("CompanyID"));
            dTable.Columns.Add(new System.Data.DataColumn("BusinessNumber"));
            dTable.Columns.Add(new System.Data.DataColumn("FirstProprietorSIN"));
            dTable.Columns.Add(new System.Data.DataColumn("SecondProprietorSIN"));
            dTable.Columns.Add(new System.Data.DataColumn("YouthHiresProgramIndicator"));
            dTable.Columns.Add(new System.Data.DataColumn("CCRATransmitterNumber"));
            dTable.Columns.Add(new System.Data.DataColumn("SubmissionReferenceID"));
            dTable.Columns.Add(new System.Data.DataColumn("ReportTypeCode"));

            dTable.PrimaryKey = new System.Data.DataColumn[1] 
                { dTable.Columns["CompanyID"] };

            dTable.AddFilterColumn("CompanyID");
            dTable.AddReadOnlyColumn("CompanyID");


            dTable.AllowNew = false;
            dTable.AllowDelete = true;

            Tables.Add(dTable);

            // CompanyNewHireInfo also holds one row per company. Its StartDate and EndDate are
            // text, so the schema does not check that EndDate follows StartDate.
            dTable = new DataTableEx("CompanyNewHireInfo");
            dTable.Columns.Add(new System.Data.DataColumn("CompanyID"));
            dTable.Columns.Add(new System.Data.DataColumn("StartDate"));
            dTable.Columns.Add(new System.Data.DataColumn("EndDate"));
            dTable.Columns.Add(new System.Data.DataColumn("BatchNumber"));
            dTable.Columns.Add(new System.Data.DataColumn("HealthInsuranceAvailableWaitingPeriod"));
            dTable.Columns.Add(new System.Data.DataColumn("IowaEINSuffix"));

            // Here the filter registration comes before the PrimaryKey assignment, while in
            // several other blocks it comes after.
            dTable.AddFilterColumn("CompanyID");

            dTable.PrimaryKey = new System.Data.DataColumn[1] 
                { dTable.Columns["CompanyID"] };

            dTable.AddReadOnlyColumn("CompanyID");


            dTable.AllowNew = false;
            dTable.AllowDelete = true;

            Tables.Add(dTable);

            // CompanyContribution401kInfo allows several rows per company, one per Type value.
            dTable = new DataTableEx("CompanyContribution401kInfo");
            dTable.Columns.Add(new System.Data.DataColumn("CompanyID"));
            dTable.Columns.Add(new System.Data.DataColumn("Type"));
            dTable.Columns.Add(new System.Data.DataColumn("PlanNumber"));
            dTable.Columns.Add(new System.Data.DataColumn("FileDescription"));
            dTable.Columns.Add(new System.Data.DataColumn("ContributionLabel1"));
            dTable.Columns.Add(new System.Data.DataColumn("ContributionLabel2"));
            dTable.Columns.Add(new System.Data.DataColumn("ContributionLabel3"));
            dTable.Columns.Add(new System.Data.DataColumn("ContributionLabel4"));
            dTable.Columns.Add(new System.Data.DataColumn("ContributionLabel5"));
            dTable.Columns.Add(new System.Data.DataColumn("ContributionLabel6"));
            dTable.Columns.Add(new System.Data.DataColumn("ContributionStartDate"));
            dTable.Columns.Add(new System.Data.DataColumn("ContributionEndDate"));
            dTable.Columns.Add(new System.Data.DataColumn("CycleDate"));
            dTable.Columns.Add(new System.Data.DataColumn("ContributionIndicator"));
            dTable.Columns.Add(new System.Data.DataColumn("PayCheckDate"));
            dTable.Columns.Add(new System.Data.DataColumn("DefaultRule144Indicator"));
            dTable.Columns.Add(new System.Data.DataColumn("DefaultUnionIndicator"));
            dTable.Columns.Add(new System.Data.DataColumn("DefaultEligibilityIndicator"));
            dTable.Columns.Add(new System.Data.DataColumn("DefaultKeyEmployeeIndicator"));
            dTable.Columns.Add(new System.Data.DataColumn("DefaultPayrollFrequency"));

            dTable.AddFilterColumn("CompanyID");

            // ("A","401k") and ("A","Roth") would be separate rows under this key, but two rows of
            // the same Type for one company are refused.
            dTable.PrimaryKey = new System.Data.DataColumn[2] 
                { 
                    dTable.Columns["CompanyID"],
                    dTable.Columns["Type"] 
                };

            dTable.AddReadOnlyColumn("CompanyID");


            dTable.AllowNew = false;
            dTable.AllowDelete = true;

            Tables.Add(dTable);

            // Company1099Info holds one row per company. Its relation at the end is named Company
            // Vendor Info, not after this table, so a lookup of this relation by name must use
            // that string.
            dTable = new DataTableEx("Company1099Info");
            dTable.Columns.Add(new System.Data.DataColumn("CompanyID"));
            dTable.Columns.Add(new System.Data.DataColumn("TransmitterControlCode"));
            dTable.Columns.Add(new System.Data.DataColumn("ReplacementAlphaCharacters"));
            dTable.Columns.Add(new System.Data.DataColumn("DefaultPayerOfficeCode"));
            dTable.Columns.Add(new System.Data.DataColumn("LastYearIndicator"));
            dTable.Columns.Add(new System.Data.DataColumn("PayerNameControl"));
            dTable.Columns.Add(new System.Data.DataColumn("DefaultProRataIndicator"));
            dTable.Columns.Add(new System.Data.DataColumn("EINType"));

            dTable.AddFilterColumn("CompanyID");

            dTable.PrimaryKey = new System.Data.DataColumn[1] 
                { dTable.Columns["CompanyID"] };

            dTable.AddReadOnlyColumn("CompanyID");


            dTable.AllowNew = false;
            dTable.AllowDelete = true;

            Tables.Add(dTable);

            // PayrollTaxDeposits records deposits per company, state and wage date. It sets
            // neither AllowNew nor AllowDelete, so both stay at DataTableEx's starting values.
            dTable = new DataTableEx("PayrollTaxDeposits");
            dTable.Columns.Add(new System.Data.DataColumn("CompanyID"));
            dTable.Columns.Add(new System.Data.DataColumn("State"));
            dTable.Columns.Add(new System.Data.DataColumn("WagesPaidDate"));
            dTable.Columns.Add(new System.Data.DataColumn("AmountWithheld"));
            dTable.Columns.Add(new System.Data.DataColumn("AmountDeposited"));

            // WagesPaidDate is a string key column, so the key compares text. "01/05" and "1/5"
            // would count as two different dates and could both be stored for the same company and
            // state.
            dTable.PrimaryKey = new System.Data.DataColumn[3]
                { 
                    dTable.Columns["CompanyID"],
                    dTable.Columns["State"],
                    dTable.Columns["WagesPaidDate"]
                };

            dTable.AddFilterColumn("CompanyID");
            dTable.AddFilterColumn("State");
            dTable.AddReadOnlyColumn("CompanyID");
            dTable.AddReadOnlyColumn("State");

            // AmountWithheld and AmountDeposited are the two totalled columns, each paired with
            // "c", which is .NET's standard currency format string.
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("AmountWithheld", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("AmountDeposited", "c"));

            Tables.Add(dTable);

            // SpecialInfo is a field-by-field store: each row names one field for a company,
            // jurisdiction and media type, together with its value, length and description.
            dTable = new DataTableEx("SpecialInfo");
            dTable.Columns.Add(new System.Data.DataColumn("CompanyID"));
            dTable.Columns.Add(new System.Data.DataColumn("Jurisdiction"));
            dTable.Columns.Add(new System.Data.DataColumn("MagMediaType"));
            dTable.Columns.Add(new System.Data.DataColumn("Length"));
            dTable.Columns.Add(new System.Data.DataColumn("FieldName"));
            dTable.Columns.Add(new System.Data.DataColumn("Value"));
            dTable.Columns.Add(new System.Data.DataColumn("Description"));

            // FieldName is the last key column, so the same field name may appear once under each
            // combination of company, jurisdiction and media type; a second row for
            // ("A","CA","X","F1") is refused.
            dTable.PrimaryKey = new System.Data.DataColumn[4]
                { 
                    dTable.Columns["CompanyID"],
                    dTable.Columns["Jurisdiction"],
                    dTable.Columns["MagMediaType"],
                    dTable.Columns["FieldName"] 
                };

            dTable.AddFilterColumn("CompanyID");
            dTable.AddFilterColumn("Jurisdiction");
            dTable.AddFilterColumn("MagMediaType");
            dTable.AddReadOnlyColumn("CompanyID");
            dTable.AddReadOnlyColumn("Jurisdiction");
            dTable.AddReadOnlyColumn("MagMediaType");
            dTable.AddReadOnlyColumn("FieldName");
            // Description and Length are the only columns of SpecialInfo registered as hidden, and
            // FieldName is read-only without being a filter.
            dTable.AddHideColumn("Description");
            dTable.AddHideColumn("Length");

            dTable.AllowNew = false;
            dTable.AllowDelete = true;

            Tables.Add(dTable);

            // CompanyChildSupportInfo is keyed by CompanyID plus Type. No relation at the end
            // names this table, so its CompanyID is not checked against CompanyInfo and its rows
            // are not removed when a company row is deleted.
            dTable = new DataTableEx("CompanyChildSupportInfo");
            dTable.Columns.Add(new System.Data.DataColumn("CompanyID"));
            dTable.Columns.Add(new System.Data.DataColumn("Type"));
            dTable.Columns.Add(new System.Data.DataColumn("ServiceClassCode"));
            dTable.Columns.Add(new System.Data.DataColumn("MessageAuthenticationCode"));
            dTable.Columns.Add(new System.Data.DataColumn("PriorityCode"));
            dTable.Columns.Add(new System.Data.DataColumn("OriginABA"));
            dTable.Columns.Add(new System.Data.DataColumn("DestinationABA"));
            dTable.Columns.Add(new System.Data.DataColumn("OriginName"));
            dTable.Columns.Add(new System.Data.DataColumn("DestinationName"));
            dTable.Columns.Add(new System.Data.DataColumn("TransmissionDate"));
            dTable.Columns.Add(new System.Data.DataColumn("EffectiveEntryDate"));
            dTable.Columns.Add(new System.Data.DataColumn("FileIdModifier"));
            dTable.Columns.Add(new System.Data.DataColumn("DiscretionaryData"));
            dTable.Columns.Add(new System.Data.DataColumn("TransactionNumber"));
            dTable.Columns.Add(new System.Data.DataColumn("CheckDigit"));
            dTable.Columns.Add(new System.Data.DataColumn("OriginAccountNumber"));
            dTable.Columns.Add(new System.Data.DataColumn("GroupControlNumber"));
            dTable.Columns.Add(new System.Data.DataColumn("TransactionControlNumber"));

            dTable.PrimaryKey = new System.Data.DataColumn[2] 
                { 
                    dTable.Columns["CompanyID"],
                    dTable.Columns["Type"] 
                };

            // Type is registered as both filter and read-only, while CompanyID is only read-only.
            dTable.AddFilterColumn("Type");
            dTable.AddReadOnlyColumn("Type");
            dTable.AddReadOnlyColumn("CompanyID");


            dTable.AllowNew = false;
            dTable.AllowDelete = true;

            Tables.Add(dTable);

            //4.0
            dTable = new DataTableEx("Company941Info");
            // Company941Info keeps one row per company, keyed on CompanyID alone. All of its
            // columns are added by name only and so hold text, like the DataColumn-based tables.
            dTable.Columns.Add("CompanyID");
            dTable.Columns.Add("DepositStateCode");
            dTable.Columns.Add("DifferentAddressIndicator");
            dTable.Columns.Add("Final941ReturnIndicator");
            dTable.Columns.Add("FinalWagesPaidDate");
            dTable.Columns.Add("SeasonalEmployerIndicator");
            dTable.Columns.Add("Total941Employees");
            dTable.Columns.Add("Total941Wages");
            dTable.Columns.Add("Total941IncomeTaxWithheld");
            dTable.Columns.Add("IncomeTaxWithheldAdjustment");
            dTable.Columns.Add("TaxableSocialSecurityWages");
            dTable.Columns.Add("TaxableSocialSecurityTips");
            dTable.Columns.Add("TaxableMedicareWagesTips");
            dTable.Columns.Add("NotSubjectToIndicator");
            dTable.Columns.Add("SickPayAdjustment");
            dTable.Columns.Add("FractionOfCentsAdjustment");
            dTable.Columns.Add("OtherAdjustment");
            dTable.Columns.Add("AdvancedEICPayments");
            dTable.Columns.Add("Total941Deposits");
            // ApplyToNextIndicator and RefundIndicator, like the depositor indicators below, are
            // independent string columns. The schema does not make them exclusive of each other.
            dTable.Columns.Add("ApplyToNextIndicator");
            dTable.Columns.Add("RefundIndicator");
            dTable.Columns.Add("SemiweeklyDepositorIndicator");
            dTable.Columns.Add("MonthlyDepositorIndicator");
            dTable.Columns.Add("FirstMonthLiability");
            dTable.Columns.Add("SecondMonthLiability");
            dTable.Columns.Add("ThirdMonthLiability");
            dTable.Columns.Add("ThirdPartyDesigneeIndicator");
            dTable.Columns.Add("ThirdPartyDesigneePin");
            dTable.Columns.Add("ThirdPartyDesigneeName");
            dTable.Columns.Add("ThirdPartyDesigneePhone");
            dTable.Columns.Add("CobraPayments");
            dTable.Columns.Add("TotalCobraRecipients");
            // The HIRE counts and wages, CobraPayments and TaxOnUnreportedTips follow the same
            // text typing. None of them is passed to AddTotalColumn below.
            dTable.Columns.Add("HIREQualEmployeesFirstPaidQtr");
            dTable.Columns.Add("HIREQualEmployeesPaidQtr");
            dTable.Columns.Add("HIREexemptWagesPaidQtr");
            dTable.Columns.Add("HIREQualEmployeesPaidMar19");
            dTable.Columns.Add("HIREQualEmployeesFirstPaidMar19");
            dTable.Columns.Add("HIREexemptWagesPaidMar19");
            dTable.Columns.Add("TaxOnUnreportedTips");
            dTable.Columns.Add("SocialSecurityTaxRate");
            dTable.Columns.Add("MedicareTaxRate");

            // With CompanyID as the only key, a company has at most one row of this table at a
            // time.
            dTable.PrimaryKey = new System.Data.DataColumn[1]
                { 
                    dTable.Columns["CompanyID"]
                };

            dTable.AddFilterColumn("CompanyID");

            // "F0" and "c" are .NET standard numeric format strings, meaning fixed-point with no
            // decimals and currency. The head count Total941Employees is paired with the first,
            // and every money column in this list with the second.
            dTable.AddTotalColumn
                (new DataTableEx.TotalColumn("Total941Employees", "F0"));
            dTable.AddTotalColumn
                (new DataTableEx.TotalColumn("Total941Wages", "c"));
            dTable.AddTotalColumn
                (new DataTableEx.TotalColumn("Total941IncomeTaxWithheld", "c"));
            dTable.AddTotalColumn
                (new DataTableEx.TotalColumn("IncomeTaxWithheldAdjustment", "c"));
            dTable.AddTotalColumn
                (new DataTableEx.TotalColumn("TaxableSocialSecurityWages", "c"));
            dTable.AddTotalColumn
                (new DataTableEx.TotalColumn("TaxableSocialSecurityTips", "c"));
            dTable.AddTotalColumn
                (new DataTableEx.TotalColumn("TaxableMedicareWagesTips", "c"));
            dTable.AddTotalColumn
                (new DataTableEx.TotalColumn("SickPayAdjustment", "c"));
            dTable.AddTotalColumn
                (new DataTableEx.TotalColumn("FractionOfCentsAdjustment", "c"));
            dTable.AddTotalColumn
                (new DataTableEx.TotalColumn("OtherAdjustment", "c"));
            dTable.AddTotalColumn
                (new DataTableEx.TotalColumn("AdvancedEICPayments", "c"));
            dTable.AddTotalColumn
                (new DataTableEx.TotalColumn("Total941Deposits", "c"));
            // The three monthly liability columns close the total list. SocialSecurityTaxRate and
            // MedicareTaxRate, added last above, get no total.
            dTable.AddTotalColumn
                (new DataTableEx.TotalColumn("FirstMonthLiability", "c"));
            dTable.AddTotalColumn
                (new DataTableEx.TotalColumn("SecondMonthLiability", "c"));
            dTable.AddTotalColumn
                (new DataTableEx.TotalColumn("ThirdMonthLiability", "c"));

            // Like PayrollTaxDeposits, this table sets neither AllowNew nor AllowDelete and keeps
            // DataTableEx's starting values.
            Tables.Add(dTable);

            // Company941ScheduleB holds one daily liability per company, month and day.
            dTable = new DataTableEx("Company941ScheduleB");
            dTable.Columns.Add("CompanyID");
            dTable.Columns.Add("Month");
            dTable.Columns.Add("Day");
            dTable.Columns.Add("DailyTaxLiability");

            // Month and Day are text key columns. ("A","3","15") and ("A","03","15") are different
            // keys, so loaders need to use one consistent form to avoid two rows for the same day.
            dTable.PrimaryKey = new System.Data.DataColumn[3]
                { 
                    dTable.Columns["CompanyID"],
                    dTable.Columns["Month"],
                    dTable.Columns["Day"]
                };

            dTable.AddFilterColumn("CompanyID");

            // Only CompanyID is read-only here; Month and Day remain part of the key without being
            // registered.
            dTable.AddReadOnlyColumn("CompanyID");

            // DailyTaxLiability is the only totalled column, using the "c" currency format.
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("DailyTaxLiability", "c"));
            Tables.Add(dTable);

            // Company941ScheduleR carries both CompanyID and a separate CompID column. No relation
            // at the end names this table, so neither column is checked against CompanyInfo.
            dTable = new DataTableEx("Company941ScheduleR");
            dTable.Columns.Add("CompanyID");
            dTable.Columns.Add("CompID");
            dTable.Columns.Add("Number");
            dTable.Columns.Add("EIN");
            dTable.Columns.Add("TotalWages");
            dTable.Columns.Add("TotalWithheld");
            dTable.Columns.Add("TotalSSMCTaxes");
            dTable.Columns.Add("TotalAEIPayments");
            dTable.Columns.Add("TotalPayments");
            dTable.Columns.Add("TotalLiability");


            // The key combines CompanyID, Number and CompID in that order, so one company can hold
            // several rows differing by Number or by CompID.
            dTable.PrimaryKey = new System.Data.DataColumn[3]
                { 
                    dTable.Columns["CompanyID"],
                    dTable.Columns["Number"],
                    dTable.Columns["CompID"]
                };

            // CompanyID is the only registration for this table. Nothing is read-only, hidden or
            // totalled, and AllowNew and AllowDelete are left unset.
            dTable.AddFilterColumn("CompanyID");

            Tables.Add(dTable);

            // Company940Info keeps one row per company, keyed on CompanyID, and is linked to
            // CompanyInfo by the Company 940 Info relation.
            dTable = new DataTableEx("Company940Info");
            dTable.Columns.Add("CompanyID");
            dTable.Columns.Add("TotalPayments");
            dTable.Columns.Add("ExemptPayments");
            dTable.Columns.Add("PaymentsMoreThan7000");
            dTable.Columns.Add("QuarterFUTALiability1");
            dTable.Columns.Add("QuarterFUTALiability2");
            dTable.Columns.Add("QuarterFUTALiability3");
            dTable.Columns.Add("QuarterFUTALiability4");
            dTable.Columns.Add("FUTAAmendedIndicator");
            dTable.Columns.Add("FUTASuccessorEmployerIndicator");
            dTable.Columns.Add("FUTANoPaymentsIndicator");
            dTable.Columns.Add("FUTAFringeBenefitsIndicator");
            dTable.Columns.Add("FUTAGroupTermLifeIndicator");
            dTable.Columns.Add("FUTARetirementIndicator");
            dTable.Columns.Add("FUTADependentCareIndicator");
            dTable.Columns.Add("FUTAOtherIndicator");
            dTable.Columns.Add("FUTATaxAllIncrease");
            dTable.Columns.Add("FUTATaxSomeIncrease");
            dTable.Columns.Add("TotalDeposits");
            dTable.Columns.Add("SendARefundIndicator");
            dTable.Columns.Add("ApplyToNextReturnIndicator");
            dTable.Columns.Add("DesigneeIndicator");
            dTable.Columns.Add("DesigneeName");
            dTable.Columns.Add("DesigneePin");
            dTable.Columns.Add("DesigneePhone");
            dTable.Columns.Add("DesigneePhoneExt");
            dTable.Columns.Add("UnemploymentContributionsToOneStateIndicator");
            dTable.Columns.Add("UnemploymentContributionsByJan31Indicator");
            dTable.Columns.Add("FUTATaxableSUTAIndicator");
            dTable.Columns.Add("WagesPaidInNYIndicator");
            dTable.Columns.Add("Final940ReturnIndicator");
            dTable.Columns.Add("AmendedReturnIndicator");
            // CreditReductionNY, FutaWagesBeforeJuly and FutaWagesAfterJune are per-company text
            // values here. The per-state breakdown lives in Company940StateCreditReductions, which
            // is keyed separately.
            dTable.Columns.Add("CreditReductionNY");
            dTable.Columns.Add("FutaWagesBeforeJuly");
            dTable.Columns.Add("FutaWagesAfterJune");

            dTable.PrimaryKey = new System.Data.DataColumn[1]
                { 
                    dTable.Columns["CompanyID"]
                };

            dTable.AddFilterColumn("CompanyID");

            dTable.AddReadOnlyColumn("CompanyID");

            // TotalPayments, ExemptPayments and PaymentsMoreThan7000 are the only totalled
            // columns, all with "c". The quarterly FUTA liabilities and TotalDeposits are not
            // totalled.
            dTable.AddTotalColumn
                (new DataTableEx.TotalColumn("TotalPayments", "c"));
            dTable.AddTotalColumn
                (new DataTableEx.TotalColumn("ExemptPayments", "c"));
            dTable.AddTotalColumn
                (new DataTableEx.TotalColumn("PaymentsMoreThan7000", "c"));

            Tables.Add(dTable);

            // Company940StateCreditReductions allows one row per company per state, such as
            // ("A","CA") and ("A","NY"), and is linked to CompanyInfo by its own relation.
            dTable = new DataTableEx("Company940StateCreditReductions");
            dTable.Columns.Add("CompanyID");
            dTable.Columns.Add("State");
            dTable.Columns.Add("FutaTaxableWages");
            dTable.Columns.Add("ReductionRate");
            dTable.Columns.Add("CreditReduction");

            dTable.PrimaryKey = new System.Data.DataColumn[2]
                { 
                    dTable.Columns["CompanyID"],
                    dTable.Columns["State"]
                };

            dTable.AddFilterColumn("CompanyID");

            dTable.AddReadOnlyColumn("CompanyID");

            // FutaTaxableWages and CreditReduction are totalled with "c", while ReductionRate,
            // being a rate, is left out of the totals.
            dTable.AddTotalColumn
                (new DataTableEx.TotalColumn("FutaTaxableWages", "c"));
            dTable.AddTotalColumn
                (new DataTableEx.TotalColumn("CreditReduction", "c"));

            Tables.Add(dTable);

            //TW10281 - Trasmission Control Totals Not Complete
            dTable = new DataTableEx("CompanyW3Info");
            // CompanyW3Info keeps one row per company. No relation at the end names this table, so
            // its CompanyID is not checked against CompanyInfo and a company deletion leaves its
            // rows in place.
            dTable.Columns.Add("CompanyID");
            dTable.Columns.Add("kop941Indicator");
            dTable.Columns.Add("kopMilitaryIndicator");
            dTable.Columns.Add("kop943Indicator");
            dTable.Columns.Add("kopCT1Indicator");
            dTable.Columns.Add("kopHouseholdIndicator");
            dTable.Columns.Add("kopMedicareIndicator");
            dTable.Columns.Add("TotalW2s");
            // The column style switches from name strings to new DataColumn midway. Both create
            // string columns, so the table is uniform despite the mix.
            dTable.Columns.Add(new System.Data.DataColumn("TotalFederalWages"));
            dTable.Columns.Add(new System.Data.DataColumn("TotalFederalTaxWithheld"));
            dTable.Columns.Add(new System.Data.DataColumn("TotalSocialSecurityWages"));
            dTable.Columns.Add(new System.Data.DataColumn("TotalSocialSecurityTaxWithheld"));
            dTable.Columns.Add(new System.Data.DataColumn("TotalMedicareWages"));
            dTable.Columns.Add(new System.Data.DataColumn("TotalMedicareTaxWithheld"));
            dTable.Columns.Add(new System.Data.DataColumn("TotalSocialSecurityTips"));
            dTable.Columns.Add(new System.Data.DataColumn("TotalAllocatedTips"));
            dTable.Columns.Add(new System.Data.DataColumn("TotalAdvancedEarnedIncomeCredit"));
            dTable.Columns.Add(new System.Data.DataColumn("TotalDependentCareBenefits"));
            dTable.Columns.Add(new System.Data.DataColumn("TotalNonQualifiedPlan"));
            dTable.Columns.Add(new System.Data.DataColumn("TotalDeferredCompensation"));
            dTable.Columns.Add(new System.Data.DataColumn("ThirdPartySickPayRecap"));
            dTable.Columns.Add(new System.Data.DataColumn("OverallW2State"));
            dTable.Columns.Add(new System.Data.DataColumn("OverallW2StateID"));
            dTable.Columns.Add(new System.Data.DataColumn("TotalStateWages"));
            dTable.Columns.Add(new System.Data.DataColumn("TotalStateTax"));
            dTable.Columns.Add(new System.Data.DataColumn("TotalLocalWages"));
            dTable.Columns.Add(new System.Data.DataColumn("TotalLocalTax"));

            // Keyed on CompanyID alone, so a company has a single set of W3 totals at a time.
            dTable.PrimaryKey = new System.Data.DataColumn[1]
                { 
                    dTable.Columns["CompanyID"]
                };

            dTable.AddFilterColumn("CompanyID");
            dTable.AddReadOnlyColumn("CompanyID");

            Tables.Add(dTable);

            // 22540 - SSNV
            dTable = new DataTableEx("CompanySSNVInfo");
            // CompanySSNVInfo holds one row per company and is linked to CompanyInfo by the
            // Company SSNV Info relation.
            dTable.Columns.Add("CompanyID");
            dTable.Columns.Add("SSNVStartDate");
            dTable.Columns.Add("SSNVEndDate");
            dTable.Columns.Add("RequesterID");
            // IncludeInactiveIndicator is plain text; the schema attaches no meaning to its
            // values.
            dTable.Columns.Add("IncludeInactiveIndicator");

            dTable.PrimaryKey = new System.Data.DataColumn[1]
                { 
                    dTable.Columns["CompanyID"]
                };

            dTable.AddFilterColumn("CompanyID");

            dTable.AddReadOnlyColumn("CompanyID");

            Tables.Add(dTable);

            dTable = new DataTableEx("CompanyWorksiteInfo");
            // CompanyWorksiteInfo lists a company's worksites, one row per WorksiteID, each with
            // its own EIN, name and address columns.
            dTable.Columns.Add("CompanyID");
            dTable.Columns.Add("WorksiteID");
            dTable.Columns.Add("wEIN");
            dTable.Columns.Add("wCompanyName");
            dTable.Columns.Add("wAddress");
            dTable.Columns.Add("wAddress2");
            dTable.Columns.Add("wAddress3");
            dTable.Columns.Add("wCity");
            dTable.Columns.Add("wState");
            dTable.Columns.Add("wZip");
            dTable.Columns.Add("wZipExtension");
            dTable.Columns.Add("wCounty");
            dTable.Columns.Add("wPhone");
            dTable.Columns.Add("wReportingUnit");
            dTable.Columns.Add("wPSDCode");
            dTable.Columns.Add("EEOUnitNumber");
            dTable.Columns.Add("EEOFirstTimeIndicator");
            dTable.Columns.Add("EmployeesWorkedMonth1");
            dTable.Columns.Add("EmployeesWorkedMonth2");
            dTable.Columns.Add("EmployeesWorkedMonth3");
            dTable.Columns.Add("QuarterlyWages");

            // ("A","W1") and ("A","W2") are separate worksites of company A. The same WorksiteID
            // under another company is a different row.
            dTable.PrimaryKey = new System.Data.DataColumn[2]
                { 
                    dTable.Columns["CompanyID"],
                    dTable.Columns["WorksiteID"]
                };

            dTable.AddFilterColumn("CompanyID");

            dTable.AddReadOnlyColumn("CompanyID");

            Tables.Add(dTable);

            dTable = new DataTableEx("CompanyCurrentEmploymentStatisticsInfo");
            // CompanyCurrentEmploymentStatisticsInfo uses the same (CompanyID, WorksiteID) key as
            // CompanyWorksiteInfo, but the two tables are not linked to each other. Each relates
            // only to CompanyInfo.
            dTable.Columns.Add("CompanyID");
            dTable.Columns.Add("WorksiteID");
            dTable.Columns.Add("FirmCode");
            dTable.Columns.Add("DivisionCode");
            dTable.Columns.Add("EstablishmentCode");
            dTable.Columns.Add("SubEstablishmentCode");
            dTable.Columns.Add("CESStartDate");
            dTable.Columns.Add("CESEndDate");
            dTable.Columns.Add("CESCommissionsStartDate");
            dTable.Columns.Add("CESCommissionsEndDate");
            // The employee counts, payroll, hours, overtime and commission columns for all
            // employees and for the PCNS subset are all text. None is passed to AddTotalColumn.
            dTable.Columns.Add("AllEmployees");
            dTable.Columns.Add("AllEmployeesPayroll");
            dTable.Columns.Add("AllEmployeesHours");
            dTable.Columns.Add("AllEmployeesOvertimeHours");
            dTable.Columns.Add("AllEmployeesCommissions");
            dTable.Columns.Add("AllFemaleEmployees");
            dTable.Columns.Add("PreviousMonthsEarnings");
            dTable.Columns.Add("PCNSEmployees");
            dTable.Columns.Add("PCNSEmployeesPayroll");
            dTable.Columns.Add("PCNSEmployeesHours");
            dTable.Columns.Add("PCNSEmployeesOvertimeHours");
            dTable.Columns.Add("PCNSEmployeesCommissions");

            dTable.PrimaryKey = new System.Data.DataColumn[2]
                { 
                    dTable.Columns["CompanyID"],
                    dTable.Columns["WorksiteID"]
                };

            dTable.AddFilterColumn("CompanyID");

            dTable.AddReadOnlyColumn("CompanyID");

            Tables.Add(dTable);

            dTable = new DataTableEx("CompanyEEOInfo");
            // CompanyEEOInfo keeps one row per company. No relation names it, so its rows are
            // neither checked against CompanyInfo nor cascade-deleted with it.
            dTable.Columns.Add("CompanyID");
            dTable.Columns.Add("EEOStartDate");
            dTable.Columns.Add("EEOEndDate");
            dTable.Columns.Add("EEO11AIndicator");
            dTable.Columns.Add("EEO11BIndicator");
            dTable.Columns.Add("EEO11CIndicator");
            dTable.Columns.Add("EEOCompanyNumber");
            dTable.Columns.Add("EEOMainUnitNumber");
            dTable.Columns.Add("EEOSingleFilerIndicator");
            dTable.Columns.Add("EEOPrimaryLocationID");
            // NAICS is stored as text alongside the other EEO settings.
            dTable.Columns.Add("NAICS");

            dTable.PrimaryKey = new System.Data.DataColumn[1]
                { 
                    dTable.Columns["CompanyID"]
                };

            dTable.AddFilterColumn("CompanyID");
            dTable.AddReadOnlyColumn("CompanyID");

            Tables.Add(dTable);

            // 10940/11556
            dTable = new DataTableEx("Company8027Info");
            // Company8027Info has one row per company and establishment. No filter column is
            // registered, and no relation names this table.
            dTable.Columns.Add(new System.Data.DataColumn("CompanyID"));
            dTable.Columns.Add(new System.Data.DataColumn("EstablishmentID"));
            dTable.Columns.Add(new System.Data.DataColumn("EstablishmentSerialNumber"));
            dTable.Columns.Add(new System.Data.DataColumn("EstablishmentType"));
            dTable.Columns.Add(new System.Data.DataColumn("EstablishmentName"));
            dTable.Columns.Add(new System.Data.DataColumn("EstablishmentAddress1"));
            dTable.Columns.Add(new System.Data.DataColumn("EstablishmentAddress2"));
            dTable.Columns.Add(new System.Data.DataColumn("EstablishmentCity"));
            dTable.Columns.Add(new System.Data.DataColumn("EstablishmentState"));
            dTable.Columns.Add(new System.Data.DataColumn("EstablishmentZip"));
            dTable.Columns.Add(new System.Data.DataColumn("ChargedTips"));
            dTable.Columns.Add(new System.Data.DataColumn("ChargeReceipts"));
            dTable.Columns.Add(new System.Data.DataColumn("ServiceChargeLessThan10Percent"));
            dTable.Columns.Add(new System.Data.DataColumn("IndirectTipsReported"));
            dTable.Columns.Add(new System.Data.DataColumn("DirectTipsReported"));
            dTable.Columns.Add(new System.Data.DataColumn("GrossReceipts"));
            dTable.Columns.Add(new System.Data.DataColumn("TipPercentageRate"));
            dTable.Columns.Add(new System.Data.DataColumn("AllocatedTips8027"));
            dTable.Columns.Add(new System.Data.DataColumn("AllocationMethod"));
            dTable.Columns.Add(new System.Data.DataColumn("NumberOfDirectlyTippedEmployees"));
            dTable.Columns.Add(new System.Data.DataColumn("Corrected8027Indicator"));
            dTable.Columns.Add(new System.Data.DataColumn("Final8027Indicator"));
            dTable.Columns.Add(new System.Data.DataColumn("ChargeCard8027Indicator"));
            dTable.Columns.Add(new System.Data.DataColumn("ATIP8027Indicator"));
            dTable.Columns.Add(new System.Data.DataColumn("NotLiable8027Indicator"));


            // ("A","E1") and ("A","E2") are distinct establishments of company A. A duplicate pair
            // is refused, and both key columns reject DBNull.
            dTable.PrimaryKey = new System.Data.DataColumn[2] 
                { 
                    dTable.Columns["CompanyID"],
                    dTable.Columns["EstablishmentID"] 
                };

            dTable.AddReadOnlyColumn("CompanyID");

            dTable.AllowNew = false;
            dTable.AllowDelete = true;

            Tables.Add(dTable);

            // LiabilityInfo records liability amounts by company, date, jurisdiction, type and
            // subtype.
            dTable = new DataTableEx("LiabilityInfo");
            dTable.Columns.Add(new System.Data.DataColumn("CompanyID"));
            dTable.Columns.Add(new System.Data.DataColumn("LiabilityDate"));
            dTable.Columns.Add(new System.Data.DataColumn("Jurisdiction"));
            dTable.Columns.Add(new System.Data.DataColumn("Type"));
            dTable.Columns.Add(new System.Data.DataColumn("SubType"));
            dTable.Columns.Add(new System.Data.DataColumn("LiabilityAmount"));

            // All five columns form the key. Two rows for company A on the same date, jurisdiction
            // and type may coexist only if their SubType differs. The date is text, so the same
            // day written two ways gives two keys.
            dTable.PrimaryKey = new System.Data.DataColumn[5] 
                { 
                    dTable.Columns["CompanyID"],
                    dTable.Columns["LiabilityDate"],
                    dTable.Columns["Jurisdiction"],
                    dTable.Columns["Type"],
                    dTable.Columns["SubType"]
                };

            dTable.AddFilterColumn("CompanyID");

            dTable.AddReadOnlyColumn("CompanyID");

            dTable.AllowNew = false;
            dTable.AllowDelete = true;

            Tables.Add(dTable);

            // LiabilityDetailInfo adds EmployeeID to the liability key and carries wages,
            // withholding, weeks and hours per employee. It is linked to CompanyInfo only, not to
            // EmployeeInfo, so its EmployeeID is not checked against the employee table.
            dTable = new DataTableEx("LiabilityDetailInfo");
            dTable.Columns.Add(new System.Data.DataColumn("CompanyID"));
            dTable.Columns.Add(new System.Data.DataColumn("EmployeeID"));
            dTable.Columns.Add(new System.Data.DataColumn("LiabilityDate"));
            dTable.Columns.Add(new System.Data.DataColumn("Jurisdiction"));
            dTable.Columns.Add(new System.Data.DataColumn("Type"));
            dTable.Columns.Add(new System.Data.DataColumn("SubType"));
            dTable.Columns.Add(new System.Data.DataColumn("LiabilityAmount"));
            dTable.Columns.Add(new System.Data.DataColumn("GrossWages"));
            dTable.Columns.Add(new System.Data.DataColumn("TaxableWages"));
            dTable.Columns.Add(new System.Data.DataColumn("TaxWithheld"));
            dTable.Columns.Add(new System.Data.DataColumn("WeeksWorked"));
            dTable.Columns.Add(new System.Data.DataColumn("HoursWorked"));

            // The six-column key allows one detail row per employee for each liability key of
            // LiabilityInfo. The two tables are not linked, so a detail row can exist without a
            // matching summary row.
            dTable.PrimaryKey = new System.Data.DataColumn[6] 
                { 
                    dTable.Columns["CompanyID"],
                    dTable.Columns["EmployeeID"],
                    dTable.Columns["LiabilityDate"],
                    dTable.Columns["Jurisdiction"],
                    dTable.Columns["Type"],
                    dTable.Columns["SubType"]
                };

            dTable.AddFilterColumn("CompanyID");

            dTable.AddReadOnlyColumn("CompanyID");

            dTable.AllowNew = false;
            dTable.AllowDelete = true;

            Tables.Add(dTable);

            // PaymentInfo has the same shape and five-column key as LiabilityInfo, with
            // PaymentDate and PaymentAmount in place of the liability columns.
            dTable = new DataTableEx("PaymentInfo");
            dTable.Columns.Add(new System.Data.DataColumn("CompanyID"));
            dTable.Columns.Add(new System.Data.DataColumn("PaymentDate"));
            dTable.Columns.Add(new System.Data.DataColumn("Jurisdiction"));
            dTable.Columns.Add(new System.Data.DataColumn("Type"));
            dTable.Columns.Add(new System.Data.DataColumn("SubType"));
            dTable.Columns.Add(new System.Data.DataColumn("PaymentAmount"));

            dTable.PrimaryKey = new System.Data.DataColumn[5] 
                { 
                    dTable.Columns["CompanyID"],
                    dTable.Columns["PaymentDate"],
                    dTable.Columns["Jurisdiction"],
                    dTable.Columns["Type"],
                    dTable.Columns["SubType"]
                };

            dTable.AddFilterColumn("CompanyID");

            dTable.AddReadOnlyColumn("CompanyID");

            dTable.AllowNew = false;
            dTable.AllowDelete = true;

            Tables.Add(dTable);

            // PaymentHistoryInfo repeats PaymentInfo's columns and key exactly. The two are
            // separate tables, each with its own relation to CompanyInfo, and nothing moves rows
            // between them here.
            dTable = new DataTableEx("PaymentHistoryInfo");
            dTable.Columns.Add(new System.Data.DataColumn("CompanyID"));
            dTable.Columns.Add(new System.Data.DataColumn("PaymentDate"));
            dTable.Columns.Add(new System.Data.DataColumn("Jurisdiction"));
            dTable.Columns.Add(new System.Data.DataColumn("Type"));
            dTable.Columns.Add(new System.Data.DataColumn("SubType"));
            dTable.Columns.Add(new System.Data.DataColumn("PaymentAmount"));

            dTable.PrimaryKey = new System.Data.DataColumn[5] 
                { 
                    dTable.Columns["CompanyID"],
                    dTable.Columns["PaymentDate"],
                    dTable.Columns["Jurisdiction"],
                    dTable.Columns["Type"],
                    dTable.Columns["SubType"]
                };

            dTable.AddFilterColumn("CompanyID");

            dTable.AddReadOnlyColumn("CompanyID");

            dTable.AllowNew = false;
            dTable.AllowDelete = true;

            Tables.Add(dTable);

            // CompanyEParameterInfo stores named parameters per company. DataType is itself a text
            // column describing the value, while ParameterValue is stored as text whatever
            // DataType says.
            dTable = new DataTableEx("CompanyEParameterInfo");
            dTable.Columns.Add(new System.Data.DataColumn("CompanyID"));
            dTable.Columns.Add(new System.Data.DataColumn("ParameterName"));
            dTable.Columns.Add(new System.Data.DataColumn("DataType"));
            dTable.Columns.Add(new System.Data.DataColumn("ParameterValue"));

            // The key (CompanyID, ParameterName) allows one value per parameter name per company;
            // setting a parameter twice means updating the row, since adding a second row is
            // refused.
            dTable.PrimaryKey = new System.Data.DataColumn[2] 
                { 
                    dTable.Columns["CompanyID"],
                    dTable.Columns["ParameterName"]
                };

            dTable.AddFilterColumn("CompanyID");

            dTable.AddReadOnlyColumn("CompanyID");

            dTable.AllowNew = false;
            dTable.AllowDelete = true;

            Tables.Add(dTable);

            // CompanyEncryptedFieldInfo lists, per company, field names together with a KeyType
            // value. Only names and the type label are stored here, and no key material is held in
            // this table.
            dTable = new DataTableEx("CompanyEncryptedFieldInfo");
            dTable.Columns.Add(new System.Data.DataColumn("CompanyID"));
            dTable.Columns.Add(new System.Data.DataColumn("FieldName"));
            dTable.Columns.Add(new System.Data.DataColumn("KeyType"));

            dTable.PrimaryKey = new System.Data.DataColumn[2] 
                { 
                    dTable.Columns["CompanyID"],
                    dTable.Columns["FieldName"]
                };

            // Both key columns are registered as filter and read-only, matching the treatment of
            // CompanyStateW2Info's key.
            dTable.AddFilterColumn("CompanyID");
            dTable.AddFilterColumn("FieldName");
            dTable.AddReadOnlyColumn("CompanyID");
            dTable.AddReadOnlyColumn("FieldName");

            dTable.AllowNew = false;
            dTable.AllowDelete = true;

            Tables.Add(dTable);

            // TotalInfo holds named totals per company and state. TotalValue is text, so any
            // summing or comparison happens where it is read.
            dTable = new DataTableEx("TotalInfo");
            dTable.Columns.Add(new System.Data.DataColumn("CompanyID"));
            dTable.Columns.Add(new System.Data.DataColumn("State"));
            dTable.Columns.Add(new System.Data.DataColumn("TotalName"));
            dTable.Columns.Add(new System.Data.DataColumn("TotalValue"));

            // ("A","NY","Wages") and ("A","NJ","Wages") coexist, while a repeat of the same three
            // values is refused.
            dTable.PrimaryKey = new System.Data.DataColumn[3] 
                { 
                    dTable.Columns["CompanyID"],
                    dTable.Columns["State"],
                    dTable.Columns["TotalName"]
                };

            dTable.AddFilterColumn("CompanyID");

            dTable.AddReadOnlyColumn("CompanyID");

            dTable.AllowNew = false;
            dTable.AllowDelete = true;

            Tables.Add(dTable);


            // EmployeeFederalW2Info holds one federal W2 row per employee per company and is the
            // first child of EmployeeInfo in the relations below.
            dTable = new DataTableEx("EmployeeFederalW2Info");
            dTable.Columns.Add(new System.Data.DataColumn("EmployeeID"));
            dTable.Columns.Add(new System.Data.DataColumn("CompanyID"));
            dTable.Columns.Add(new System.Data.DataColumn("FederalWages"));
            // Each federal amount and indicator is followed by its or twin, and the Box12 codes
            // get twins further down. All of these twins appear in the hideorig block.
            dTable.Columns.Add(new System.Data.DataColumn("orFederalWages"));
            dTable.Columns.Add(new System.Data.DataColumn("FederalTaxWithheld"));
            dTable.Columns.Add(new System.Data.DataColumn("orFederalTaxWithheld"));
            dTable.Columns.Add(new System.Data.DataColumn("SocialSecurityWages"));
            dTable.Columns.Add(new System.Data.DataColumn("orSocialSecurityWages"));
            dTable.Columns.Add(new System.Data.DataColumn("SocialSecurityTaxWithheld"));
            dTable.Columns.Add(new System.Data.DataColumn("orSocialSecurityTaxWithheld"));
            dTable.Columns.Add(new System.Data.DataColumn("MedicareWages"));
            dTable.Columns.Add(new System.Data.DataColumn("orMedicareWages"));
            dTable.Columns.Add(new System.Data.DataColumn("MedicareTaxWithheld"));
            dTable.Columns.Add(new System.Data.DataColumn("orMedicareTaxWithheld"));
            dTable.Columns.Add(new System.Data.DataColumn("SocialSecurityTips"));
            dTable.Columns.Add(new System.Data.DataColumn("orSocialSecurityTips"));
            dTable.Columns.Add(new System.Data.DataColumn("AllocatedTips"));
            dTable.Columns.Add(new System.Data.DataColumn("orAllocatedTips"));
            dTable.Columns.Add(new System.Data.DataColumn("AdvancedEarnedIncomeCredit"));
            dTable.Columns.Add(new System.Data.DataColumn("orAdvancedEarnedIncomeCredit"));
            dTable.Columns.Add(new System.Data.DataColumn("DependentCareBenefits"));
            dTable.Columns.Add(new System.Data.DataColumn("orDependentCareBenefits"));
            dTable.Columns.Add(new System.Data.DataColumn("NonQualifiedPlan457"));
            dTable.Columns.Add(new System.Data.DataColumn("orNonQualifiedPlan457"));
            dTable.Columns.Add(new System.Data.DataColumn("NonQualifiedPlanNot457"));
            dTable.Columns.Add(new System.Data.DataColumn("orNonQualifiedPlanNot457"));
            dTable.Columns.Add(new System.Data.DataColumn("StatutoryEmployeeIndicator"));
            dTable.Columns.Add(new System.Data.DataColumn("orStatutoryEmployeeIndicator"));
            dTable.Columns.Add(new System.Data.DataColumn("RetirementPlanIndicator"));
            dTable.Columns.Add(new System.Data.DataColumn("orRetirementPlanIndicator"));
            dTable.Columns.Add(new System.Data.DataColumn("ThirdPartySickPayIndicator"));
            dTable.Columns.Add(new System.Data.DataColumn("orThirdPartySickPayIndicator"));
            // Box12 columns exist only for the letters listed here and below. A Box12 code with no
            // column of its own has nowhere to go in this table.
            dTable.Columns.Add(new System.Data.DataColumn("Box12A"));
            dTable.Columns.Add(new System.Data.DataColumn("Box12B"));
            dTable.Columns.Add(new System.Data.DataColumn("Box12C"));
            dTable.Columns.Add(new System.Data.DataColumn("Box12D"));
            dTable.Columns.Add(new System.Data.DataColumn("Box12E"));
            dTable.Columns.Add(new System.Data.DataColumn("Box12F"));
            dTable.Columns.Add(new System.Data.DataColumn("Box12G"));
            dTable.Columns.Add(new System.Data.DataColumn("Box12H"));
            dTable.Columns.Add(new System.Data.DataColumn("Box12M"));
            dTable.Columns.Add(new System.Data.DataColumn("Box12N"));
            dTable.Columns.Add(new System.Data.DataColumn("Box12Q"));
            dTable.Columns.Add(new System.Data.DataColumn("Box12R"));
            dTable.Columns.Add(new System.Data.DataColumn("Box12S"));
            dTable.Columns.Add(new System.Data.DataColumn("Box12T"));
            dTable.Columns.Add(new System.Data.DataColumn("Box12V"));
            dTable.Columns.Add(new System.Data.DataColumn("orBox12A"));
            dTable.Columns.Add(new System.Data.DataColumn("orBox12B"));
            dTable.Columns.Add(new System.Data.DataColumn("orBox12C"));
            dTable.Columns.Add(new System.Data.DataColumn("orBox12D"));
            dTable.Columns.Add(new System.Data.DataColumn("orBox12E"));
            dTable.Columns.Add(new System.Data.DataColumn("orBox12F"));
            dTable.Columns.Add(new System.Data.DataColumn("orBox12G"));
            dTable.Columns.Add(new System.Data.DataColumn("orBox12H"));
            dTable.Columns.Add(new System.Data.DataColumn("orBox12M"));
            dTable.Columns.Add(new System.Data.DataColumn("orBox12N"));
            dTable.Columns.Add(new System.Data.DataColumn("orBox12Q"));
            dTable.Columns.Add(new System.Data.DataColumn("orBox12R"));
            dTable.Columns.Add(new System.Data.DataColumn("orBox12S"));
            dTable.Columns.Add(new System.Data.DataColumn("orBox12T"));
            dTable.Columns.Add(new System.Data.DataColumn("orBox12V"));
            // The Box12 J, K, L, P and W columns and their twins are added by name string rather
            // than as new DataColumn objects, with the same string result.
            dTable.Columns.Add("Box12J");
            dTable.Columns.Add("Box12K");
            dTable.Columns.Add("Box12L");
            dTable.Columns.Add("Box12P");
            dTable.Columns.Add("Box12W");
            dTable.Columns.Add("orBox12J");
            dTable.Columns.Add("orBox12K");
            dTable.Columns.Add("orBox12L");
            dTable.Columns.Add("orBox12P");
            dTable.Columns.Add("orBox12W");
            dTable.Columns.Add("Box12Y");
            dTable.Columns.Add("Box12Z");
            dTable.Columns.Add("Box12AA");
            dTable.Columns.Add("Box12BB");
            dTable.Columns.Add("Box12CC");
            dTable.Columns.Add("Box12DD");
            dTable.Columns.Add("Box12EE");
            dTable.Columns.Add("orBox12Y");
            dTable.Columns.Add("orBox12Z");
            dTable.Columns.Add("orBox12AA");
            dTable.Columns.Add("orBox12BB");
            dTable.Columns.Add("orBox12CC");
            dTable.Columns.Add("orBox12DD");
            dTable.Columns.Add("orBox12EE");
            // Box14 holds up to ten label and amount pairs as separate columns. An eleventh entry
            // has no column, and none of the amounts is totalled.
            dTable.Columns.Add(new System.Data.DataColumn("Box14Label1"));
            dTable.Columns.Add(new System.Data.DataColumn("Box14Amount1"));
            dTable.Columns.Add(new System.Data.DataColumn("Box14Label2"));
            dTable.Columns.Add(new System.Data.DataColumn("Box14Amount2"));
            dTable.Columns.Add(new System.Data.DataColumn("Box14Label3"));
            dTable.Columns.Add(new System.Data.DataColumn("Box14Amount3"));
            dTable.Columns.Add(new System.Data.DataColumn("Box14Label4"));
            dTable.Columns.Add(new System.Data.DataColumn("Box14Amount4"));
            dTable.Columns.Add(new System.Data.DataColumn("Box14Label5"));
            dTable.Columns.Add(new System.Data.DataColumn("Box14Amount5"));
            dTable.Columns.Add(new System.Data.DataColumn("Box14Label6"));
            dTable.Columns.Add(new System.Data.DataColumn("Box14Amount6"));
            dTable.Columns.Add(new System.Data.DataColumn("Box14Label7"));
            dTable.Columns.Add(new System.Data.DataColumn("Box14Amount7"));
            dTable.Columns.Add(new System.Data.DataColumn("Box14Label8"));
            dTable.Columns.Add(new System.Data.DataColumn("Box14Amount8"));
            dTable.Columns.Add(new System.Data.DataColumn("Box14Label9"));
            dTable.Columns.Add(new System.Data.DataColumn("Box14Amount9"));
            dTable.Columns.Add(new System.Data.DataColumn("Box14Label10"));
            dTable.Columns.Add(new System.Data.DataColumn("Box14Amount10"));
            // The Puerto Rico, retirement fund and VI/Guam columns sit on the same per-employee
            // row as the federal values, so one employee has at most one set of each.
            dTable.Columns.Add(new System.Data.DataColumn("PuertoRicoWages"));
            dTable.Columns.Add(new System.Data.DataColumn("PuertoRicoCommisions"));
            dTable.Columns.Add(new System.Data.DataColumn("PuertoRicoAllowances"));
            dTable.Columns.Add(new System.Data.DataColumn("PuertoRicoTips"));
            dTable.Columns.Add(new System.Data.DataColumn("PuertoRicoTotalIncome"));
            dTable.Columns.Add(new System.Data.DataColumn("PuertoRicoTaxWithheld"));
            dTable.Columns.Add(new System.Data.DataColumn("RetirementFundAnnualContributions"));
            dTable.Columns.Add(new System.Data.DataColumn("VIGuamOtherWages"));
            dTable.Columns.Add(new System.Data.DataColumn("VIGuamOtherTaxWithheld"));
            dTable.Columns.Add(new System.Data.DataColumn("ControlNumberW2"));

            // The key lists CompanyID before EmployeeID, the reverse of EmployeeInfo. The relation
            // below names its columns explicitly in EmployeeID, CompanyID order on both sides, so
            // the key order here does not affect the match.
            dTable.PrimaryKey = new System.Data.DataColumn[2] 
                { 
                    dTable.Columns["CompanyID"],
                    dTable.Columns["EmployeeID"] 
                };

            dTable.AddFilterColumn("CompanyID");
            // The list covers all 42 or-prefixed columns of this table. A new or column added
            // above would need a matching line here to be registered the same way.
            if (hideorig)
            {
                dTable.AddHideColumn("orFederalWages");
                dTable.AddHideColumn("orFederalTaxWithheld");
                dTable.AddHideColumn("orSocialSecurityWages");
                dTable.AddHideColumn("orSocialSecurityTaxWithheld");
                dTable.AddHideColumn("orMedicareWages");
                dTable.AddHideColumn("orMedicareTaxWithheld");
                dTable.AddHideColumn("orSocialSecurityTips");
                dTable.AddHideColumn("orAllocatedTips");
                dTable.AddHideColumn("orAdvancedEarnedIncomeCredit");
                dTable.AddHideColumn("orDependentCareBenefits");
                dTable.AddHideColumn("orNonQualifiedPlan457");
                dTable.AddHideColumn("orNonQualifiedPlanNot457");
                dTable.AddHideColumn("orStatutoryEmployeeIndicator");
                dTable.AddHideColumn("orRetirementPlanIndicator");
                dTable.AddHideColumn("orThirdPartySickPayIndicator");
                dTable.AddHideColumn("orBox12A");
                dTable.AddHideColumn("orBox12B");
                dTable.AddHideColumn("orBox12C");
                dTable.AddHideColumn("orBox12D");
                dTable.AddHideColumn("orBox12E");
                dTable.AddHideColumn("orBox12F");
                dTable.AddHideColumn("orBox12G");
                dTable.AddHideColumn("orBox12H");
                dTable.AddHideColumn("orBox12M");
                dTable.AddHideColumn("orBox12N");
                dTable.AddHideColumn("orBox12Q");
                dTable.AddHideColumn("orBox12R");
                dTable.AddHideColumn("orBox12S");
                dTable.AddHideColumn("orBox12T");
                dTable.AddHideColumn("orBox12V");
                dTable.AddHideColumn("orBox12J");
                dTable.AddHideColumn("orBox12K");
                dTable.AddHideColumn("orBox12L");
                dTable.AddHideColumn("orBox12P");
                dTable.AddHideColumn("orBox12W");
                dTable.AddHideColumn("orBox12Y");
                dTable.AddHideColumn("orBox12Z");
                dTable.AddHideColumn("orBox12AA");
                dTable.AddHideColumn("orBox12BB");
                dTable.AddHideColumn("orBox12CC");
                dTable.AddHideColumn("orBox12DD");
                dTable.AddHideColumn("orBox12EE");
            }

            // Totals cover FederalWages through NonQualifiedPlan457 and the Box12 codes A through
            // V. NonQualifiedPlanNot457, the later Box12 letters from J onward and the Box14
            // amounts are not totalled.
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("FederalWages", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("FederalTaxWithheld", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("SocialSecurityWages", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("SocialSecurityTaxWithheld", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("MedicareWages", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("MedicareTaxWithheld", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("SocialSecurityTips", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("AllocatedTips", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("AdvancedEarnedIncomeCredit", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("DependentCareBenefits", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("NonQualifiedPlan457", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box12A", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box12B", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box12C", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box12D", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box12E", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box12F", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box12G", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box12H", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box12M", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box12N", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box12Q", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box12R", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box12S", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box12T", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box12V", "c"));

            // EmployeeID is read-only and CompanyID hidden, following the EmployeeInfo pattern for
            // the company column and the record's own ID.
            dTable.AddReadOnlyColumn("EmployeeID");
            dTable.AddHideColumn("CompanyID");

            dTable.AllowNew = false;
            dTable.AllowDelete = true;

            Tables.Add(dTable);

            // EmployeeStateW2Info keeps one row per employee, company and state, holding annual,
            // quarterly and period wages and withholding side by side.
            dTable = new DataTableEx("EmployeeStateW2Info");
            dTable.Columns.Add(new System.Data.DataColumn("EmployeeID"));
            dTable.Columns.Add(new System.Data.DataColumn("CompanyID"));
            dTable.Columns.Add(new System.Data.DataColumn("State"));
            dTable.Columns.Add(new System.Data.DataColumn("AnnualStateWages"));
            dTable.Columns.Add(new System.Data.DataColumn("AnnualStateTaxWithheld"));
            dTable.Columns.Add(new System.Data.DataColumn("QuarterlyStateWages"));
            dTable.Columns.Add(new System.Data.DataColumn("QuarterlyStateTaxWithheld"));
            dTable.Columns.Add(new System.Data.DataColumn("PeriodStateWages"));
            dTable.Columns.Add(new System.Data.DataColumn("PeriodStateTaxWithheld"));
            dTable.Columns.Add(new System.Data.DataColumn("StateW2Misc1"));
            dTable.Columns.Add(new System.Data.DataColumn("StateW2Misc2"));
            dTable.Columns.Add(new System.Data.DataColumn("StateW2MiscMoney1"));
            dTable.Columns.Add(new System.Data.DataColumn("StateW2MiscMoney2"));
            dTable.Columns.Add(new System.Data.DataColumn("StateW2MiscMoney3"));
            dTable.Columns.Add(new System.Data.DataColumn("StateW2MiscMoney4"));

            // Employee "100" of company "A" can have rows for "NY" and "NJ", but not two for "NY".
            // The relation below matches this table to EmployeeInfo on EmployeeID and CompanyID
            // only, so all of these state rows hang off the same employee.
            dTable.PrimaryKey = new System.Data.DataColumn[3] 
                { 
                    dTable.Columns["EmployeeID"],
                    dTable.Columns["CompanyID"],
                    dTable.Columns["State"]
                };

            dTable.AddFilterColumn("CompanyID");
            // State is both a filter and read-only, while CompanyID is a filter and hidden.
            dTable.AddFilterColumn("State");

            dTable.AddReadOnlyColumn("State");
            dTable.AddReadOnlyColumn("EmployeeID");
            dTable.AddHideColumn("CompanyID");

            // Every money column, including the four StateW2MiscMoney values, is totalled with
            // "c". StateW2Misc1 and StateW2Misc2 are not.
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("AnnualStateWages", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("AnnualStateTaxWithheld", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("QuarterlyStateWages", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("QuarterlyStateTaxWithheld", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("PeriodStateWages", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("PeriodStateTaxWithheld", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("StateW2MiscMoney1", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("StateW2MiscMoney2", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("StateW2MiscMoney3", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("StateW2MiscMoney4", "c"));

            dTable.AllowNew = false;
            dTable.AllowDelete = true;

            Tables.Add(dTable);

            // EmployeeLocalW2Info goes down to local code and municipality. It holds monthly,
            // quarterly, period and annual local wages and withholding, plus a PSDCode.
            dTable = new DataTableEx("EmployeeLocalW2Info");
            dTable.Columns.Add(new System.Data.DataColumn("EmployeeID"));
            dTable.Columns.Add(new System.Data.DataColumn("CompanyID"));
            dTable.Columns.Add(new System.Data.DataColumn("State"));
            dTable.Columns.Add(new System.Data.DataColumn("LocalCode"));
            dTable.Columns.Add(new System.Data.DataColumn("MunicipalityCode"));
            dTable.Columns.Add(new System.Data.DataColumn("LocalTaxType"));
            dTable.Columns.Add(new System.Data.DataColumn("LocalityName"));
            dTable.Columns.Add(new System.Data.DataColumn("AnnualLocalWages"));
            dTable.Columns.Add(new System.Data.DataColumn("AnnualLocalTaxWithheld"));
            dTable.Columns.Add(new System.Data.DataColumn("QuarterlyLocalWages"));
            dTable.Columns.Add(new System.Data.DataColumn("QuarterlyLocalTaxWithheld"));
            dTable.Columns.Add(new System.Data.DataColumn("PeriodLocalWages"));
            dTable.Columns.Add(new System.Data.DataColumn("PeriodLocalTaxWithheld"));
            dTable.Columns.Add(new System.Data.DataColumn("PSDCode"));
            dTable.Columns.Add(new System.Data.DataColumn("MonthlyLocalWages"));
            dTable.Columns.Add(new System.Data.DataColumn("MonthlyLocalTaxWithheld"));

            // Five key columns, each rejecting DBNull. An employee taxed by two municipalities
            // under the same local code needs two rows that differ only in MunicipalityCode.
            dTable.PrimaryKey = new System.Data.DataColumn[5] 
                { 
                    dTable.Columns["EmployeeID"],
                    dTable.Columns["CompanyID"],
                    dTable.Columns["State"],
                    dTable.Columns["LocalCode"],
                    dTable.Columns["MunicipalityCode"]
                };

            // MunicipalityCode is in the key but is not a filter or read-only column, matching
            // CompanyLocalW2Info.
            dTable.AddFilterColumn("CompanyID");
            dTable.AddFilterColumn("State");
            dTable.AddFilterColumn("LocalCode");
            dTable.AddReadOnlyColumn("State");
            dTable.AddReadOnlyColumn("LocalCode");
            dTable.AddReadOnlyColumn("EmployeeID");
            dTable.AddHideColumn("CompanyID");

            dTable.AddTotalColumn(new DataTableEx.TotalColumn("AnnualLocalWages", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("AnnualLocalTaxWithheld", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("QuarterlyLocalWages", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("QuarterlyLocalTaxWithheld", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("PeriodLocalWages", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("PeriodLocalTaxWithheld", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("MonthlyLocalWages", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("MonthlyLocalTaxWithheld", "c"));

            dTable.AllowNew = false;
            dTable.AllowDelete = true;

            Tables.Add(dTable);

            // EmployeeStateOtherInfo holds per-state disability, workers' compensation and family
            // leave figures per employee. It registers no filter, hide or read-only columns.
            dTable = new DataTableEx("EmployeeStateOtherInfo");
            dTable.Columns.Add(new System.Data.DataColumn("EmployeeID"));
            dTable.Columns.Add(new System.Data.DataColumn("CompanyID"));
            dTable.Columns.Add(new System.Data.DataColumn("State"));
            dTable.Columns.Add(new System.Data.DataColumn("AnnualDisabilityWages"));
            dTable.Columns.Add(new System.Data.DataColumn("AnnualDisabilityTaxWithheld"));
            dTable.Columns.Add(new System.Data.DataColumn("QuarterlyDisabilityWages"));
            dTable.Columns.Add(new System.Data.DataColumn("QuarterlyDisabilityTaxWithheld"));
            dTable.Columns.Add(new System.Data.DataColumn("QuarterlyWorkersCompensationInsurance"));
            dTable.Columns.Add(new System.Data.DataColumn("QuarterlyFamilyLeaveInsurance"));
            dTable.Columns.Add(new System.Data.DataColumn("QuarterlyWorkersCompensationWages"));
            dTable.Columns.Add(new System.Data.DataColumn("QuarterlyFamilyLeaveWages"));
            dTable.Columns.Add(new System.Data.DataColumn("QuarterlyOtherWages"));

            // Here the totals are registered before the primary key is set, while most blocks set
            // the key first.
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("QuarterlyDisabilityWages", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("QuarterlyDisabilityTaxWithheld", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("AnnualDisabilityWages", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("AnnualDisabilityTaxWithheld", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("QuarterlyWorkersCompensationInsurance", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("QuarterlyFamilyLeaveInsurance", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("QuarterlyWorkersCompensationWages", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("QuarterlyFamilyLeaveWages", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("QuarterlyOtherWages", "c"));

            // One row per employee, company and state, the same key as EmployeeStateW2Info. The
            // two tables are not linked to each other, only each to EmployeeInfo.
            dTable.PrimaryKey = new System.Data.DataColumn[3] 
                { 
                    dTable.Columns["EmployeeID"],
                    dTable.Columns["CompanyID"],
                    dTable.Columns["State"]
                };

            dTable.AllowNew = false;
            dTable.AllowDelete = true;

            Tables.Add(dTable);

            // EmployeeSutaInfo keeps one row per employee, company and state, carrying wages,
            // taxable and excess amounts, SUTA tax to date, and per-state codes.
            dTable = new DataTableEx("EmployeeSutaInfo");
            dTable.Columns.Add(new System.Data.DataColumn("EmployeeID"));
            dTable.Columns.Add(new System.Data.DataColumn("CompanyID"));
            dTable.Columns.Add(new System.Data.DataColumn("State"));
            dTable.Columns.Add(new System.Data.DataColumn("QuarterlySutaWages"));
            dTable.Columns.Add(new System.Data.DataColumn("AnnualSutaWages"));
            dTable.Columns.Add(new System.Data.DataColumn("QuarterlyTaxableWages"));
            dTable.Columns.Add(new System.Data.DataColumn("AnnualTaxableWages"));
            dTable.Columns.Add(new System.Data.DataColumn("WeeksWorked"));
            dTable.Columns.Add(new System.Data.DataColumn("HoursWorked"));
            // WorkedOn12th1 through WorkedOn12th3 are three separate text columns, each totalled
            // below with "F0".
            dTable.Columns.Add(new System.Data.DataColumn("WorkedOn12th1"));
            dTable.Columns.Add(new System.Data.DataColumn("WorkedOn12th2"));
            dTable.Columns.Add(new System.Data.DataColumn("WorkedOn12th3"));
            dTable.Columns.Add(new System.Data.DataColumn("QuarterlySutaExcessWages"));
            dTable.Columns.Add(new System.Data.DataColumn("AnnualSutaExcessWages"));
            dTable.Columns.Add(new System.Data.DataColumn("QuarterlyTipIncome"));
            dTable.Columns.Add(new System.Data.DataColumn("PeriodSutaWages"));
            dTable.Columns.Add(new System.Data.DataColumn("PeriodTaxableWages"));
            dTable.Columns.Add(new System.Data.DataColumn("PeriodSutaExcessWages"));
            dTable.Columns.Add(new System.Data.DataColumn("PeriodSutaTax"));
            dTable.Columns.Add(new System.Data.DataColumn("QTDSutaTax"));
            dTable.Columns.Add(new System.Data.DataColumn("YTDSutaTax"));
            // The per-employee codes here, from PlantCode through ProjectCode, sit beside the
            // Default... codes in CompanySutaInfo, but nothing in the schema fills one from the
            // other.
            dTable.Columns.Add(new System.Data.DataColumn("PlantCode"));
            dTable.Columns.Add(new System.Data.DataColumn("OfficerIndicator"));
            dTable.Columns.Add(new System.Data.DataColumn("UnitNumber"));
            dTable.Columns.Add(new System.Data.DataColumn("IndustryCode"));
            dTable.Columns.Add(new System.Data.DataColumn("HourlyWages"));
            dTable.Columns.Add(new System.Data.DataColumn("OfficerTitle"));
            dTable.Columns.Add(new System.Data.DataColumn("WCClassCode"));
            dTable.Columns.Add(new System.Data.DataColumn("UnitCode"));
            dTable.Columns.Add(new System.Data.DataColumn("WagePlanCode"));
            dTable.Columns.Add(new System.Data.DataColumn("BranchCode"));
            dTable.Columns.Add(new System.Data.DataColumn("AreaCode"));
            dTable.Columns.Add(new System.Data.DataColumn("SeasonalCode"));
            dTable.Columns.Add(new System.Data.DataColumn("ReportingUnitNumber"));
            dTable.Columns.Add(new System.Data.DataColumn("ProjectCode"));

            // Same (EmployeeID, CompanyID, State) key as the other per-state employee tables, so
            // each employee has at most one SUTA row per state.
            dTable.PrimaryKey = new System.Data.DataColumn[3] 
                { 
                    dTable.Columns["EmployeeID"],
                    dTable.Columns["CompanyID"],
                    dTable.Columns["State"]
                };

            dTable.AddFilterColumn("CompanyID");
            dTable.AddFilterColumn("State");
            dTable.AddHideColumn("CompanyID");
            dTable.AddReadOnlyColumn("State");
            dTable.AddReadOnlyColumn("EmployeeID");

            dTable.AddTotalColumn(new DataTableEx.TotalColumn("QuarterlySutaWages", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("AnnualSutaWages", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("QuarterlyTaxableWages", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("AnnualTaxableWages", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("QuarterlySutaExcessWages", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("AnnualSutaExcessWages", "c"));
            // WeeksWorked, HoursWorked and the three WorkedOn12th columns are counts and get "F0",
            // a whole-number format; every money column gets "c".
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("WeeksWorked", "F0"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("HoursWorked", "F0"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("WorkedOn12th1", "F0"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("WorkedOn12th2", "F0"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("WorkedOn12th3", "F0"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("PeriodSutaWages", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("PeriodTaxableWages", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("PeriodSutaExcessWages", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("PeriodSutaTax", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("QTDSutaTax", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("YTDSutaTax", "c"));

            dTable.AllowNew = false;
            dTable.AllowDelete = true;

            Tables.Add(dTable);

            // EmployeeCanadaInfo holds one row per employee with Canadian earnings, deductions,
            // exemption indicators and province.
            dTable = new DataTableEx("EmployeeCanadaInfo");
            dTable.Columns.Add(new System.Data.DataColumn("CompanyID"));
            dTable.Columns.Add(new System.Data.DataColumn("EmployeeID"));
            dTable.Columns.Add(new System.Data.DataColumn("SIN"));
            dTable.Columns.Add(new System.Data.DataColumn("CanadaWages"));
            dTable.Columns.Add(new System.Data.DataColumn("CanadaIncomeTax"));
            dTable.Columns.Add(new System.Data.DataColumn("CPP"));
            dTable.Columns.Add(new System.Data.DataColumn("QPP"));
            dTable.Columns.Add(new System.Data.DataColumn("CanadaEI"));
            dTable.Columns.Add(new System.Data.DataColumn("RPP"));
            dTable.Columns.Add(new System.Data.DataColumn("CanadaEIInsurableEarnings"));
            dTable.Columns.Add(new System.Data.DataColumn("PPPensionableEarnings"));
            dTable.Columns.Add(new System.Data.DataColumn("PPExemptCodeIndicator"));
            dTable.Columns.Add(new System.Data.DataColumn("EIExemptCodeIndicator"));
            dTable.Columns.Add(new System.Data.DataColumn("CPPQPPExemptCodeIndicator"));
            dTable.Columns.Add(new System.Data.DataColumn("CanadaUnionDues"));
            dTable.Columns.Add(new System.Data.DataColumn("CanadaCharitableDonations"));
            dTable.Columns.Add(new System.Data.DataColumn("PPRegistrationNumber"));
            dTable.Columns.Add(new System.Data.DataColumn("CanadaPensionAdjustment"));
            dTable.Columns.Add(new System.Data.DataColumn("CanadaEmploymentCode"));
            dTable.Columns.Add(new System.Data.DataColumn("CanadaProvinceEmployed"));
            dTable.Columns.Add(new System.Data.DataColumn("PPIPPremiums"));
            dTable.Columns.Add(new System.Data.DataColumn("PPIPInsurableEarnings"));

            // The key is (CompanyID, EmployeeID). The relation below names the columns in
            // EmployeeID, CompanyID order on both sides, so this reversed key order does not
            // change the match.
            dTable.PrimaryKey = new System.Data.DataColumn[2] 
                { 
                    dTable.Columns["CompanyID"],
                    dTable.Columns["EmployeeID"] 
                };

            dTable.AddFilterColumn("CompanyID");

            // Eleven money columns are totalled with "c". PPIPPremiums, PPIPInsurableEarnings and
            // the indicator and code columns are not.
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("CanadaWages", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("CanadaIncomeTax", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("CPP", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("QPP", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("CanadaEI", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("RPP", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("CanadaEIInsurableEarnings", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("PPPensionableEarnings", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("CanadaUnionDues", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("CanadaCharitableDonations", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("CanadaPensionAdjustment", "c"));

            dTable.AddReadOnlyColumn("EmployeeID");
            dTable.AddHideColumn("CompanyID");



            dTable.AllowNew = false;
            dTable.AllowDelete = true;

            Tables.Add(dTable);

            // EmployeeCanadaOtherInfo stores coded extra amounts per employee. No relation names
            // this table, so its rows are not checked against EmployeeInfo or removed with it.
            dTable = new DataTableEx("EmployeeCanadaOtherInfo");
            dTable.Columns.Add(new System.Data.DataColumn("CompanyID"));
            dTable.Columns.Add(new System.Data.DataColumn("EmployeeID"));
            dTable.Columns.Add(new System.Data.DataColumn("OtherInfoCode"));
            dTable.Columns.Add(new System.Data.DataColumn("OtherInfoAmount"));

            // One amount per OtherInfoCode per employee. ("A","100","X1") and ("A","100","X2")
            // coexist, while a repeat of either is refused.
            dTable.PrimaryKey = new System.Data.DataColumn[3] 
                { 
                    dTable.Columns["CompanyID"],
                    dTable.Columns["EmployeeID"],
                    dTable.Columns["OtherInfoCode"]
                };

            dTable.AddFilterColumn("CompanyID");

            dTable.AddReadOnlyColumn("EmployeeID");
            dTable.AddHideColumn("CompanyID");

            dTable.AllowNew = false;
            dTable.AllowDelete = true;

            Tables.Add(dTable);

            // EmployeeCanadaROEInfo holds one row per employee, keyed by CompanyID and EmployeeID.
            // Like EmployeeCanadaOtherInfo, it is not named in any relation.
            dTable = new DataTableEx("EmployeeCanadaROEInfo");
            dTable.Columns.Add(new System.Data.DataColumn("CompanyID"));
            dTable.Columns.Add(new System.Data.DataColumn("EmployeeID"));
            dTable.Columns.Add(new System.Data.DataColumn("SerialNumber"));
            dTable.Columns.Add(new System.Data.DataColumn("SerialNumberAmmended"));
            dTable.Columns.Add(new System.Data.DataColumn("PayrollReferenceNumber"));
            dTable.Columns.Add(new System.Data.DataColumn("PayPeriodType"));
            dTable.Columns.Add(new System.Data.DataColumn("LastPaidDate"));
            dTable.Columns.Add(new System.Data.DataColumn("FinalPayPeriodEndingDate"));
            dTable.Columns.Add(new System.Data.DataColumn("InsurableHours"));
            dTable.Columns.Add(new System.Data.DataColumn("InsurableEarnings"));
            dTable.Columns.Add(new System.Data.DataColumn("RecallDateUnknownIndicator"));
            dTable.Columns.Add(new System.Data.DataColumn("NotReturningIndicator"));
            dTable.Columns.Add(new System.Data.DataColumn("RecallDate"));
            dTable.Columns.Add(new System.Data.DataColumn("ReasonCode"));
            dTable.Columns.Add(new System.Data.DataColumn("PreferredLanguage"));
            dTable.Columns.Add(new System.Data.DataColumn("VacationPay"));
            // Holiday pay, other pay and comments each come in three fixed numbered slots. A
            // fourth entry has no column.
            dTable.Columns.Add(new System.Data.DataColumn("HolidayPay1"));
            dTable.Columns.Add(new System.Data.DataColumn("HolidayPay2"));
            dTable.Columns.Add(new System.Data.DataColumn("HolidayPay3"));
            dTable.Columns.Add(new System.Data.DataColumn("HolidayPayDate1"));
            dTable.Columns.Add(new System.Data.DataColumn("HolidayPayDate2"));
            dTable.Columns.Add(new System.Data.DataColumn("HolidayPayDate3"));
            dTable.Columns.Add(new System.Data.DataColumn("OtherPayInfo1"));
            dTable.Columns.Add(new System.Data.DataColumn("OtherPayInfo2"));
            dTable.Columns.Add(new System.Data.DataColumn("OtherPayInfo3"));
            dTable.Columns.Add(new System.Data.DataColumn("OtherPay1"));
            dTable.Columns.Add(new System.Data.DataColumn("OtherPay2"));
            dTable.Columns.Add(new System.Data.DataColumn("OtherPay3"));
            dTable.Columns.Add(new System.Data.DataColumn("Comments1"));
            dTable.Columns.Add(new System.Data.DataColumn("Comments2"));
            dTable.Columns.Add(new System.Data.DataColumn("Comments3"));
            dTable.Columns.Add(new System.Data.DataColumn("SickLeavePay"));
            dTable.Columns.Add(new System.Data.DataColumn("SickLeaveDate"));
            dTable.Columns.Add(new System.Data.DataColumn("SickLeavePerDayIndicator"));
            dTable.Columns.Add(new System.Data.DataColumn("SickLeavePerWeekIndicator"));

            dTable.PrimaryKey = new System.Data.DataColumn[2] 
                { 
                    dTable.Columns["CompanyID"],
                    dTable.Columns["EmployeeID"] 
                };

            dTable.AddFilterColumn("CompanyID");

            dTable.AddReadOnlyColumn("EmployeeID");
            dTable.AddHideColumn("CompanyID");

            dTable.AllowNew = false;
            dTable.AllowDelete = true;

            Tables.Add(dTable);

            // EmployeeContribution401kInfo holds per-employee plan data for each Type, from status
            // and eligibility dates through compensation, deferrals, matches, loans and pay
            // breakdowns.
            dTable = new DataTableEx("EmployeeContribution401kInfo");
            dTable.Columns.Add(new System.Data.DataColumn("CompanyID"));
            dTable.Columns.Add(new System.Data.DataColumn("EmployeeID"));
            dTable.Columns.Add(new System.Data.DataColumn("Type"));
            dTable.Columns.Add(new System.Data.DataColumn("ContributionStatusCode"));
            dTable.Columns.Add(new System.Data.DataColumn("FirstEligibleDate"));
            dTable.Columns.Add(new System.Data.DataColumn("MatchEligibleDate"));
            dTable.Columns.Add(new System.Data.DataColumn("AlternateVestDate"));
            dTable.Columns.Add(new System.Data.DataColumn("PayrollFrequency"));
            dTable.Columns.Add(new System.Data.DataColumn("InsiderIndicator"));
            dTable.Columns.Add(new System.Data.DataColumn("Rule144Indicator"));
            dTable.Columns.Add(new System.Data.DataColumn("EligibilityIndicator"));
            dTable.Columns.Add(new System.Data.DataColumn("UnionIndicator"));
            dTable.Columns.Add(new System.Data.DataColumn("KeyEmployeeIndicator"));
            dTable.Columns.Add(new System.Data.DataColumn("HighlyCompensatedIndicator"));
            dTable.Columns.Add(new System.Data.DataColumn("HighlyCompensatedDesc"));
            dTable.Columns.Add(new System.Data.DataColumn("OwnerIndicator"));
            dTable.Columns.Add(new System.Data.DataColumn("OwnerPercentage"));
            dTable.Columns.Add(new System.Data.DataColumn("FamilyCode"));
            dTable.Columns.Add(new System.Data.DataColumn("HoursPaid"));
            dTable.Columns.Add(new System.Data.DataColumn("HoursPaidYTD"));
            dTable.Columns.Add(new System.Data.DataColumn("GrossCompensation"));
            dTable.Columns.Add(new System.Data.DataColumn("GrossCompensationYTD"));
            dTable.Columns.Add(new System.Data.DataColumn("ExcludedCompensation"));
            dTable.Columns.Add(new System.Data.DataColumn("ExcludedCompensationYTD"));
            dTable.Columns.Add(new System.Data.DataColumn("EligibleCompensation"));
            dTable.Columns.Add(new System.Data.DataColumn("EligibleCompensationYTD"));
            dTable.Columns.Add(new System.Data.DataColumn("SalaryDeferralAmount"));
            dTable.Columns.Add(new System.Data.DataColumn("SalaryDeferralAmountYTD"));
            dTable.Columns.Add(new System.Data.DataColumn("ProfitSharingAmount"));
            dTable.Columns.Add(new System.Data.DataColumn("MatchAmount"));
            dTable.Columns.Add(new System.Data.DataColumn("MatchAmountYTD"));
            // Contribution amounts come in six numbered slots, each with a YTD companion column.
            // Loan repayments come in twelve ID and amount pairs.
            dTable.Columns.Add(new System.Data.DataColumn("ContributionAmount1"));
            dTable.Columns.Add(new System.Data.DataColumn("ContributionAmount1YTD"));
            dTable.Columns.Add(new System.Data.DataColumn("ContributionAmount2"));
            dTable.Columns.Add(new System.Data.DataColumn("ContributionAmount2YTD"));
            dTable.Columns.Add(new System.Data.DataColumn("ContributionAmount3"));
            dTable.Columns.Add(new System.Data.DataColumn("ContributionAmount3YTD"));
            dTable.Columns.Add(new System.Data.DataColumn("ContributionAmount4"));
            dTable.Columns.Add(new System.Data.DataColumn("ContributionAmount4YTD"));
            dTable.Columns.Add(new System.Data.DataColumn("ContributionAmount5"));
            dTable.Columns.Add(new System.Data.DataColumn("ContributionAmount5YTD"));
            dTable.Columns.Add(new System.Data.DataColumn("ContributionAmount6"));
            dTable.Columns.Add(new System.Data.DataColumn("ContributionAmount6YTD"));
            dTable.Columns.Add(new System.Data.DataColumn("LoanRepaymentID1"));
            dTable.Columns.Add(new System.Data.DataColumn("LoanRepaymentAmount1"));
            dTable.Columns.Add(new System.Data.DataColumn("LoanRepaymentID2"));
            dTable.Columns.Add(new System.Data.DataColumn("LoanRepaymentAmount2"));
            dTable.Columns.Add(new System.Data.DataColumn("LoanRepaymentID3"));
            dTable.Columns.Add(new System.Data.DataColumn("LoanRepaymentAmount3"));
            dTable.Columns.Add(new System.Data.DataColumn("LoanRepaymentID4"));
            dTable.Columns.Add(new System.Data.DataColumn("LoanRepaymentAmount4"));
            dTable.Columns.Add(new System.Data.DataColumn("LoanRepaymentID5"));
            dTable.Columns.Add(new System.Data.DataColumn("LoanRepaymentAmount5"));
            dTable.Columns.Add(new System.Data.DataColumn("LoanRepaymentID6"));
            dTable.Columns.Add(new System.Data.DataColumn("LoanRepaymentAmount6"));
            dTable.Columns.Add(new System.Data.DataColumn("LoanRepaymentID7"));
            dTable.Columns.Add(new System.Data.DataColumn("LoanRepaymentAmount7"));
            dTable.Columns.Add(new System.Data.DataColumn("LoanRepaymentID8"));
            dTable.Columns.Add(new System.Data.DataColumn("LoanRepaymentAmount8"));
            dTable.Columns.Add(new System.Data.DataColumn("LoanRepaymentID9"));
            dTable.Columns.Add(new System.Data.DataColumn("LoanRepaymentAmount9"));
            dTable.Columns.Add(new System.Data.DataColumn("LoanRepaymentID10"));
            dTable.Columns.Add(new System.Data.DataColumn("LoanRepaymentAmount10"));
            dTable.Columns.Add(new System.Data.DataColumn("LoanRepaymentID11"));
            dTable.Columns.Add(new System.Data.DataColumn("LoanRepaymentAmount11"));
            dTable.Columns.Add(new System.Data.DataColumn("LoanRepaymentID12"));
            dTable.Columns.Add(new System.Data.DataColumn("LoanRepaymentAmount12"));
            dTable.Columns.Add(new System.Data.DataColumn("BeforeTaxDeferralPercentage"));
            dTable.Columns.Add(new System.Data.DataColumn("AfterTaxContributionPercentage"));
            dTable.Columns.Add(new System.Data.DataColumn("ContributionPercentage1"));
            dTable.Columns.Add(new System.Data.DataColumn("ContributionPercentage2"));
            dTable.Columns.Add(new System.Data.DataColumn("ContributionPercentage3"));
            dTable.Columns.Add(new System.Data.DataColumn("ContributionPercentage4"));
            dTable.Columns.Add(new System.Data.DataColumn("ContributionPercentage5"));
            dTable.Columns.Add(new System.Data.DataColumn("ContributionPercentage6"));
            dTable.Columns.Add(new System.Data.DataColumn("NonDiscriminationTesting"));
            dTable.Columns.Add(new System.Data.DataColumn("CalendarGrossCompensationYTD"));
            dTable.Columns.Add(new System.Data.DataColumn("CalendarGrossCompensationPTD"));
            dTable.Columns.Add(new System.Data.DataColumn("CalendarGrossCompensationFromEntryYTD"));
            dTable.Columns.Add(new System.Data.DataColumn("EligiblePlanCompensationYTD"));
            dTable.Columns.Add(new System.Data.DataColumn("EligiblePlanCompensationPTD"));
            dTable.Columns.Add(new System.Data.DataColumn("PlanCompensationYTD"));
            dTable.Columns.Add(new System.Data.DataColumn("SafeHarborNonElectiveAmount"));
            dTable.Columns.Add(new System.Data.DataColumn("SafeHarborMatchAmount"));
            // Correction to 14557
            dTable.Columns.Add(new System.Data.DataColumn("LastCheckDate"));
            dTable.Columns.Add(new System.Data.DataColumn("GrossSalary1"));
            dTable.Columns.Add(new System.Data.DataColumn("GrossOvertime1"));
            dTable.Columns.Add(new System.Data.DataColumn("GrossBonus1"));
            dTable.Columns.Add(new System.Data.DataColumn("GrossCommission1"));
            dTable.Columns.Add(new System.Data.DataColumn("GrossOther1"));
            dTable.Columns.Add(new System.Data.DataColumn("GrossTotal1"));
            dTable.Columns.Add(new System.Data.DataColumn("GrossSalary2"));
            dTable.Columns.Add(new System.Data.DataColumn("GrossOvertime2"));
            dTable.Columns.Add(new System.Data.DataColumn("GrossBonus2"));
            dTable.Columns.Add(new System.Data.DataColumn("GrossCommission2"));
            dTable.Columns.Add(new System.Data.DataColumn("GrossOther2"));
            dTable.Columns.Add(new System.Data.DataColumn("GrossTotal2"));
            dTable.Columns.Add(new System.Data.DataColumn("GrossSalary3"));
            dTable.Columns.Add(new System.Data.DataColumn("GrossOvertime3"));
            dTable.Columns.Add(new System.Data.DataColumn("GrossBonus3"));
            dTable.Columns.Add(new System.Data.DataColumn("GrossCommission3"));
            dTable.Columns.Add(new System.Data.DataColumn("GrossOther3"));
            dTable.Columns.Add(new System.Data.DataColumn("GrossTotal3"));
            dTable.Columns.Add(new System.Data.DataColumn("HoursYTD"));
            dTable.Columns.Add(new System.Data.DataColumn("TipsYTD"));
            dTable.Columns.Add(new System.Data.DataColumn("AdvancedEICYTD"));
            dTable.Columns.Add(new System.Data.DataColumn("WagesYTD"));
            dTable.Columns.Add(new System.Data.DataColumn("WorkedWagesYTD"));
            dTable.Columns.Add(new System.Data.DataColumn("SutaWages"));
            dTable.Columns.Add(new System.Data.DataColumn("RegularGross"));
            dTable.Columns.Add(new System.Data.DataColumn("RegularNet"));
            dTable.Columns.Add(new System.Data.DataColumn("RegularHours"));
            dTable.Columns.Add(new System.Data.DataColumn("OvertimeGross"));
            dTable.Columns.Add(new System.Data.DataColumn("OvertimeNet"));
            dTable.Columns.Add(new System.Data.DataColumn("OvertimeHours"));
            dTable.Columns.Add(new System.Data.DataColumn("VacationGross"));
            dTable.Columns.Add(new System.Data.DataColumn("VacationNet"));
            dTable.Columns.Add(new System.Data.DataColumn("VacationHours"));
            dTable.Columns.Add(new System.Data.DataColumn("SickGross"));
            dTable.Columns.Add(new System.Data.DataColumn("SickNet"));
            dTable.Columns.Add(new System.Data.DataColumn("SickHours"));
            dTable.Columns.Add(new System.Data.DataColumn("HolidayGross"));
            dTable.Columns.Add(new System.Data.DataColumn("HolidayNet"));
            dTable.Columns.Add(new System.Data.DataColumn("HolidayHours"));
            dTable.Columns.Add(new System.Data.DataColumn("PensionGross"));
            dTable.Columns.Add(new System.Data.DataColumn("PensionNet"));
            dTable.Columns.Add(new System.Data.DataColumn("PensionHours"));
            dTable.Columns.Add(new System.Data.DataColumn("TipsGross"));
            dTable.Columns.Add(new System.Data.DataColumn("TipsNet"));
            dTable.Columns.Add(new System.Data.DataColumn("TipsHours"));
            dTable.Columns.Add(new System.Data.DataColumn("MiscGross"));
            dTable.Columns.Add(new System.Data.DataColumn("MiscNet"));
            dTable.Columns.Add(new System.Data.DataColumn("MiscHours"));
            dTable.Columns.Add(new System.Data.DataColumn("TotalGross"));
            dTable.Columns.Add(new System.Data.DataColumn("TotalNet"));
            dTable.Columns.Add(new System.Data.DataColumn("TotalHours"));
            dTable.Columns.Add(new System.Data.DataColumn("RetirementID"));
            dTable.Columns.Add(new System.Data.DataColumn("RetirementDate"));

            dTable.AddFilterColumn("CompanyID");

            // With Type in the key, one employee can have a row per plan type. The relation to
            // EmployeeInfo matches only EmployeeID and CompanyID, so all of an employee's Type
            // rows belong to that one employee row.
            dTable.PrimaryKey = new System.Data.DataColumn[3] 
                { 
                    dTable.Columns["CompanyID"],
                    dTable.Columns["EmployeeID"],
                    dTable.Columns["Type"]
                };

            // Both CompanyID and EmployeeID are read-only here, and CompanyID is not hidden,
            // unlike most employee-level tables.
            dTable.AddReadOnlyColumn("CompanyID");
            dTable.AddReadOnlyColumn("EmployeeID");

            dTable.AddTotalColumn(new DataTableEx.TotalColumn("GrossCompensation", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("GrossCompensationYTD", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("ExcludedCompensation", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("ExcludedCompensationYTD", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("MatchAmount", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("MatchAmountYTD", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("SalaryDeferralAmount", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("ProfitSharingAmount", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("ContributionAmount1", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("ContributionAmount2", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("ContributionAmount3", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("ContributionAmount4", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("ContributionAmount5", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("ContributionAmount6", "c"));
            // Totals cover LoanRepaymentAmount1 through LoanRepaymentAmount5 only; amounts 6
            // through 12 are not totalled, nor are the YTD companions other than
            // GrossCompensationYTD, ExcludedCompensationYTD and MatchAmountYTD.
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("LoanRepaymentAmount1", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("LoanRepaymentAmount2", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("LoanRepaymentAmount3", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("LoanRepaymentAmount4", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("LoanRepaymentAmount5", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("NonDiscriminationTesting", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("SafeHarborNonElectiveAmount", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("SafeHarborMatchAmount", "c"));
           

            dTable.AllowNew = false;
            dTable.AllowDelete = true;

            Tables.Add(dTable);

            // EmployeeOtherDeductionInfo records up to four deduction amounts per employee for a
            // type, municipality and deduction code.
            dTable = new DataTableEx("EmployeeOtherDeductionInfo");
            dTable.Columns.Add(new System.Data.DataColumn("EmployeeID"));
            dTable.Columns.Add(new System.Data.DataColumn("CompanyID"));
            dTable.Columns.Add(new System.Data.DataColumn("Type"));
            dTable.Columns.Add(new System.Data.DataColumn("OtherDeductionCode"));
            dTable.Columns.Add(new System.Data.DataColumn("MunicipalityCode"));
            dTable.Columns.Add(new System.Data.DataColumn("DeductionAmount1"));
            dTable.Columns.Add(new System.Data.DataColumn("DeductionAmount2"));
            dTable.Columns.Add(new System.Data.DataColumn("DeductionAmount3"));
            dTable.Columns.Add(new System.Data.DataColumn("DeductionAmount4"));

            // MunicipalityCode is part of the five-column key and rejects DBNull. A deduction that
            // applies to no municipality still needs a non-null value there, and each distinct
            // code gives a separate row.
            dTable.PrimaryKey = new System.Data.DataColumn[5] 
                { 
                    dTable.Columns["EmployeeID"],
                    dTable.Columns["CompanyID"],
                    dTable.Columns["Type"],
                    dTable.Columns["MunicipalityCode"],
                    dTable.Columns["OtherDeductionCode"]
                };

            dTable.AddFilterColumn("CompanyID");

            // Type and OtherDeductionCode are both filters, but only OtherDeductionCode is
            // read-only.
            dTable.AddFilterColumn("Type");
            dTable.AddFilterColumn("OtherDeductionCode");

            dTable.AddReadOnlyColumn("OtherDeductionCode");
            dTable.AddReadOnlyColumn("EmployeeID");
            dTable.AddHideColumn("CompanyID");

            dTable.AddTotalColumn(new DataTableEx.TotalColumn("DeductionAmount1", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("DeductionAmount2", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("DeductionAmount3", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("DeductionAmount4", "c"));

            dTable.AllowNew = false;
            dTable.AllowDelete = true;

            Tables.Add(dTable);

            // EmployeeChildSupportInfo records child support payments per employee, type, case and
            // date. No relation names this table, so its EmployeeID is not checked against
            // EmployeeInfo.
            dTable = new DataTableEx("EmployeeChildSupportInfo");
            dTable.Columns.Add(new System.Data.DataColumn("EmployeeID"));
            dTable.Columns.Add(new System.Data.DataColumn("CompanyID"));
            dTable.Columns.Add(new System.Data.DataColumn("Type"));
            dTable.Columns.Add(new System.Data.DataColumn("FipsCode"));
            dTable.Columns.Add(new System.Data.DataColumn("CaseNumber"));
            dTable.Columns.Add(new System.Data.DataColumn("ChildSupportPayment"));
            dTable.Columns.Add(new System.Data.DataColumn("MedicalSupportIndicator"));
            dTable.Columns.Add(new System.Data.DataColumn("ChildSupportDate"));

            // ChildSupportDate is in the key, so one case can hold one payment per date:
            // ("100","A","T","C1","01/15") and ("100","A","T","C1","02/15") coexist. The date is
            // text, so a date written two ways makes two rows.
            dTable.PrimaryKey = new System.Data.DataColumn[5] 
                { 
                    dTable.Columns["EmployeeID"],
                    dTable.Columns["CompanyID"],
                    dTable.Columns["Type"],
                    dTable.Columns["CaseNumber"],
                    dTable.Columns["ChildSupportDate"]
                };

            dTable.AddFilterColumn("CompanyID");

            dTable.AddFilterColumn("Type");
            dTable.AddReadOnlyColumn("Type");

            dTable.AddHideColumn("CompanyID");

            // ChildSupportPayment is the only totalled column.
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("ChildSupportPayment", "c"));

            dTable.AllowNew = false;
            dTable.AllowDelete = true;

            Tables.Add(dTable);

            // EmployeeDependentInfo lists dependents per employee with their own SSN, name,
            // address and status columns. It is not named in any relation.
            dTable = new DataTableEx("EmployeeDependentInfo");
            dTable.Columns.Add(new System.Data.DataColumn("EmployeeID"));
            dTable.Columns.Add(new System.Data.DataColumn("CompanyID"));
            dTable.Columns.Add(new System.Data.DataColumn("DependentID"));
            dTable.Columns.Add(new System.Data.DataColumn("dSSN"));
            dTable.Columns.Add(new System.Data.DataColumn("dLastName"));
            dTable.Columns.Add(new System.Data.DataColumn("dFirstName"));
            dTable.Columns.Add(new System.Data.DataColumn("dMiddleName"));
            dTable.Columns.Add(new System.Data.DataColumn("dAddress1"));
            dTable.Columns.Add(new System.Data.DataColumn("dAddress2"));
            dTable.Columns.Add(new System.Data.DataColumn("dCity"));
            dTable.Columns.Add(new System.Data.DataColumn("dState"));
            dTable.Columns.Add(new System.Data.DataColumn("dZip"));
            dTable.Columns.Add(new System.Data.DataColumn("dZipExtension"));
            dTable.Columns.Add(new System.Data.DataColumn("dHomePhone"));
            dTable.Columns.Add(new System.Data.DataColumn("dBirthDate"));
            dTable.Columns.Add(new System.Data.DataColumn("dGender"));
            dTable.Columns.Add(new System.Data.DataColumn("dMaritalStatus"));
            dTable.Columns.Add(new System.Data.DataColumn("dRelationship"));
            dTable.Columns.Add(new System.Data.DataColumn("dBenefitStatus"));
            dTable.Columns.Add(new System.Data.DataColumn("dStudentStatusIndicator"));
            dTable.Columns.Add(new System.Data.DataColumn("dHandicapIndicator"));

            // DependentID distinguishes dependents of one employee. Two dependents of employee
            // "100" in company "A" need different DependentID values, and dSSN carries no
            // uniqueness rule.
            dTable.PrimaryKey = new System.Data.DataColumn[3] 
                { 
                    dTable.Columns["EmployeeID"],
                    dTable.Columns["CompanyID"],
                    dTable.Columns["DependentID"]
                };

            dTable.AddFilterColumn("CompanyID");

            dTable.AddReadOnlyColumn("EmployeeID");
            dTable.AddHideColumn("CompanyID");

            dTable.AllowNew = false;
            dTable.AllowDelete = true;

            Tables.Add(dTable);

            // EmployeeInsuranceInfo records coverage per employee by type and provider, and is not
            // named in any relation.
            dTable = new DataTableEx("EmployeeInsuranceInfo");
            dTable.Columns.Add(new System.Data.DataColumn("EmployeeID"));
            dTable.Columns.Add(new System.Data.DataColumn("CompanyID"));
            dTable.Columns.Add(new System.Data.DataColumn("Type"));
            dTable.Columns.Add(new System.Data.DataColumn("Provider"));
            dTable.Columns.Add(new System.Data.DataColumn("PolicyNumber"));
            dTable.Columns.Add(new System.Data.DataColumn("BeginCoverageDate"));
            dTable.Columns.Add(new System.Data.DataColumn("EndCoverageDate"));
            dTable.Columns.Add(new System.Data.DataColumn("PCPsNPI"));
            dTable.Columns.Add(new System.Data.DataColumn("PatientStatus"));

            // ("100","A","Dental","P1") and ("100","A","Dental","P2") coexist, but a second policy
            // of the same type with the same provider for one employee is refused, since
            // PolicyNumber is not part of the key.
            dTable.PrimaryKey = new System.Data.DataColumn[4] 
                { 
                    dTable.Columns["EmployeeID"],
                    dTable.Columns["CompanyID"],
                    dTable.Columns["Type"],
                    dTable.Columns["Provider"]
                };

            dTable.AddFilterColumn("CompanyID");

            dTable.AddReadOnlyColumn("EmployeeID");
            dTable.AddHideColumn("CompanyID");

            dTable.AllowNew = false;
            dTable.AllowDelete = true;

            Tables.Add(dTable);

            // Vendor1099Info holds one row per vendor, company, state and 1099 Type. The columns
            // cover named income fields of many kinds alongside generic numbered Box columns.
            dTable = new DataTableEx("Vendor1099Info");
            dTable.Columns.Add(new System.Data.DataColumn("VendorID"));
            dTable.Columns.Add(new System.Data.DataColumn("CompanyID"));
            dTable.Columns.Add(new System.Data.DataColumn("State"));
            dTable.Columns.Add(new System.Data.DataColumn("Type"));
            dTable.Columns.Add(new System.Data.DataColumn("Corrected1099Indicator"));
            dTable.Columns.Add(new System.Data.DataColumn("AccountNumber"));
            dTable.Columns.Add(new System.Data.DataColumn("PayerOfficeCode"));
            dTable.Columns.Add(new System.Data.DataColumn("SecondTINNotice"));
            dTable.Columns.Add(new System.Data.DataColumn("CUSIPNumber"));
            // FederalIncomeTaxWithheld and the named income columns that follow are not totalled;
            // only the generic Box columns at the end are.
            dTable.Columns.Add(new System.Data.DataColumn("FederalIncomeTaxWithheld"));
            dTable.Columns.Add(new System.Data.DataColumn("ForeignTaxPaid"));
            dTable.Columns.Add(new System.Data.DataColumn("ForeignCountry"));
            dTable.Columns.Add(new System.Data.DataColumn("StateIncome"));
            dTable.Columns.Add(new System.Data.DataColumn("StateTaxWithheld"));
            dTable.Columns.Add(new System.Data.DataColumn("StatePayerNumber"));
            dTable.Columns.Add(new System.Data.DataColumn("LocalIncome"));
            dTable.Columns.Add(new System.Data.DataColumn("LocalTaxWithheld"));
            dTable.Columns.Add(new System.Data.DataColumn("LocalPayerNumber"));
            dTable.Columns.Add(new System.Data.DataColumn("InvestmentExpenses"));
            dTable.Columns.Add(new System.Data.DataColumn("Rents"));
            dTable.Columns.Add(new System.Data.DataColumn("Royalties"));
            dTable.Columns.Add(new System.Data.DataColumn("OtherIncome"));
            dTable.Columns.Add(new System.Data.DataColumn("FishingBoatProceeds"));
            dTable.Columns.Add(new System.Data.DataColumn("MedicalAndHealthCarePayments"));
            dTable.Columns.Add(new System.Data.DataColumn("NonEmployeeCompensation"));
            dTable.Columns.Add(new System.Data.DataColumn("SubstitutePaymentsInLieuOfDividends"));
            dTable.Columns.Add(new System.Data.DataColumn("CropInsuranceProceeds"));
            dTable.Columns.Add(new System.Data.DataColumn("ExcessGoldenParachutePayments"));
            dTable.Columns.Add(new System.Data.DataColumn("GrossProceedsPaidToAttorney"));
            dTable.Columns.Add(new System.Data.DataColumn("Section409ADeferrals"));
            dTable.Columns.Add(new System.Data.DataColumn("Section409AIncome"));
            dTable.Columns.Add(new System.Data.DataColumn("DirectSalesIndicator"));
            //TW10983
            dTable.Columns.Add(new System.Data.DataColumn("OrdinaryDividends"));
            dTable.Columns.Add(new System.Data.DataColumn("QualifiedDividends"));
            dTable.Columns.Add(new System.Data.DataColumn("CapitalGainDistribution"));
            dTable.Columns.Add(new System.Data.DataColumn("UnrecapturedSection1250Gain"));
            dTable.Columns.Add(new System.Data.DataColumn("Section1202Gain"));
            dTable.Columns.Add(new System.Data.DataColumn("CollectiblesGain"));
            dTable.Columns.Add(new System.Data.DataColumn("NondividendDistributions"));
            dTable.Columns.Add(new System.Data.DataColumn("CashLiquidationDistributions"));
            dTable.Columns.Add(new System.Data.DataColumn("InterestIncome"));
            dTable.Columns.Add(new System.Data.DataColumn("InterestOnBonds"));
            dTable.Columns.Add(new System.Data.DataColumn("TaxExemptInterest"));
            dTable.Columns.Add(new System.Data.DataColumn("SpecifiedPrivateBondInterest"));
            dTable.Columns.Add(new System.Data.DataColumn("GrossWinnings"));
            dTable.Columns.Add(new System.Data.DataColumn("WinningsFromIdenticalWagers"));
            dTable.Columns.Add(new System.Data.DataColumn("TypeOfWager"));
            dTable.Columns.Add(new System.Data.DataColumn("DateWon"));
            dTable.Columns.Add(new System.Data.DataColumn("Transaction"));
            dTable.Columns.Add(new System.Data.DataColumn("Race"));
            dTable.Columns.Add(new System.Data.DataColumn("Cashier"));
            dTable.Columns.Add(new System.Data.DataColumn("Window"));
            dTable.Columns.Add(new System.Data.DataColumn("FirstID"));
            dTable.Columns.Add(new System.Data.DataColumn("SecondID"));
            dTable.Columns.Add(new System.Data.DataColumn("GrossDistribution"));
            dTable.Columns.Add(new System.Data.DataColumn("TaxableAmount"));
            dTable.Columns.Add(new System.Data.DataColumn("CapitalGain"));
            dTable.Columns.Add(new System.Data.DataColumn("EmployeeContributions"));
            dTable.Columns.Add(new System.Data.DataColumn("NetUnrealizedAppreciation"));
            dTable.Columns.Add(new System.Data.DataColumn("Other"));
            dTable.Columns.Add(new System.Data.DataColumn("TotalEmployeeContributions"));
            dTable.Columns.Add(new System.Data.DataColumn("TraditionalDistributionOrConversion"));
            dTable.Columns.Add(new System.Data.DataColumn("DistributionCodes"));
            dTable.Columns.Add(new System.Data.DataColumn("PercentageOfTotalDistribution"));
            dTable.Columns.Add(new System.Data.DataColumn("FirstYearRothContribution"));
            dTable.Columns.Add(new System.Data.DataColumn("OtherPercentage"));
            dTable.Columns.Add(new System.Data.DataColumn("AmountAllocableToIRR"));
            dTable.Columns.Add(new System.Data.DataColumn("NameOfLocality"));
            dTable.Columns.Add(new System.Data.DataColumn("StateDistribution"));
            dTable.Columns.Add(new System.Data.DataColumn("LocalDistribution"));
            dTable.Columns.Add(new System.Data.DataColumn("TaxableAmountNotDeterminedIndicator"));
            dTable.Columns.Add(new System.Data.DataColumn("IraSepSimpleIndicator"));
            dTable.Columns.Add(new System.Data.DataColumn("TotalDistributionIndicator"));
            dTable.Columns.Add(new System.Data.DataColumn("StocksBonds"));
            dTable.Columns.Add(new System.Data.DataColumn("Bartering"));
            dTable.Columns.Add(new System.Data.DataColumn("WashSaleLossDisallowed"));
            dTable.Columns.Add(new System.Data.DataColumn("Description"));
            dTable.Columns.Add(new System.Data.DataColumn("RealizedProfit"));
            dTable.Columns.Add(new System.Data.DataColumn("UnrealizedProfitPreviousYear"));
            dTable.Columns.Add(new System.Data.DataColumn("UnrealizedProfitCurrentYear"));
            dTable.Columns.Add(new System.Data.DataColumn("AggregateProfit"));
            dTable.Columns.Add(new System.Data.DataColumn("CostOrOtherBasis"));
            dTable.Columns.Add(new System.Data.DataColumn("GrossProceedsSalesPriceIndicator"));
            dTable.Columns.Add(new System.Data.DataColumn("GrossProceedsPriceLessComissionsIndicator"));
            dTable.Columns.Add(new System.Data.DataColumn("RecipientClaimLossAllowedIndicator"));
            dTable.Columns.Add(new System.Data.DataColumn("ShortTermGainLossIndicator"));
            dTable.Columns.Add(new System.Data.DataColumn("LongTermGainLossIndicator"));
            dTable.Columns.Add(new System.Data.DataColumn("NoncoveredSecurityIndicator"));
            dTable.Columns.Add(new System.Data.DataColumn("DateOfSaleOrExchange"));
            dTable.Columns.Add(new System.Data.DataColumn("DateOfAquisition"));
            dTable.Columns.Add(new System.Data.DataColumn("NumberOfSharesExchanged"));
            dTable.Columns.Add(new System.Data.DataColumn("ClassesOfStockExchanged"));
            dTable.Columns.Add(new System.Data.DataColumn("DateOfClosing"));
            dTable.Columns.Add(new System.Data.DataColumn("GrossProceeds"));
            dTable.Columns.Add(new System.Data.DataColumn("EstateAddress1"));
            dTable.Columns.Add(new System.Data.DataColumn("EstateAddress2"));
            dTable.Columns.Add(new System.Data.DataColumn("EstateAddress3"));
            dTable.Columns.Add(new System.Data.DataColumn("PropertyOrServicesIndicator"));
            dTable.Columns.Add(new System.Data.DataColumn("BuyersPartOfRealEstateTax"));
            dTable.Columns.Add(new System.Data.DataColumn("GrossMerchantPayments"));
            // The twelve monthly gross payment columns are separate text fields on the row.
            // Nothing in the schema sums them into GrossMerchantPayments.
            dTable.Columns.Add(new System.Data.DataColumn("JanuaryGrossPayments"));
            dTable.Columns.Add(new System.Data.DataColumn("FebruaryGrossPayments"));
            dTable.Columns.Add(new System.Data.DataColumn("MarchGrossPayments"));
            dTable.Columns.Add(new System.Data.DataColumn("AprilGrossPayments"));
            dTable.Columns.Add(new System.Data.DataColumn("MayGrossPayments"));
            dTable.Columns.Add(new System.Data.DataColumn("JuneGrossPayments"));
            dTable.Columns.Add(new System.Data.DataColumn("JulyGrossPayments"));
            dTable.Columns.Add(new System.Data.DataColumn("AugustGrossPayments"));
            dTable.Columns.Add(new System.Data.DataColumn("SeptemberGrossPayments"));
            dTable.Columns.Add(new System.Data.DataColumn("OctoberGrossPayments"));
            dTable.Columns.Add(new System.Data.DataColumn("NovemberGrossPayments"));
            dTable.Columns.Add(new System.Data.DataColumn("DecemberGrossPayments"));
            //TW10983
            dTable.Columns.Add(new System.Data.DataColumn("PatronageDividends"));
            dTable.Columns.Add(new System.Data.DataColumn("NonPatronageDividends"));
            dTable.Columns.Add(new System.Data.DataColumn("PerUnitRetainAllocations"));
            dTable.Columns.Add(new System.Data.DataColumn("RedemptionOfNonqualifiedNotices"));
            dTable.Columns.Add(new System.Data.DataColumn("DomesticProductionActivitiesDeduction"));
            dTable.Columns.Add(new System.Data.DataColumn("InvestmentCredit"));
            dTable.Columns.Add(new System.Data.DataColumn("WorkOpportunityCredit"));
            dTable.Columns.Add(new System.Data.DataColumn("PatronsAMTAdjustment"));
            dTable.Columns.Add(new System.Data.DataColumn("OtherCreditsAndDeductions"));
            dTable.Columns.Add(new System.Data.DataColumn("OriginalIssueDiscountCurrentYear"));
            dTable.Columns.Add(new System.Data.DataColumn("OtherPeriodicInterest"));
            dTable.Columns.Add(new System.Data.DataColumn("EarlyWithdrawalPenalty"));
            dTable.Columns.Add(new System.Data.DataColumn("OriginalIssueDiscount"));
            dTable.Columns.Add(new System.Data.DataColumn("DateOfVehicleSale"));
            dTable.Columns.Add(new System.Data.DataColumn("GrossProceedsFromSales"));
            dTable.Columns.Add(new System.Data.DataColumn("ValueOfGoodsAndServiceProvided"));
            dTable.Columns.Add(new System.Data.DataColumn("DateOfContribution"));
            dTable.Columns.Add(new System.Data.DataColumn("MakeModelYear"));
            dTable.Columns.Add(new System.Data.DataColumn("VehicleIdentificationNumber"));
            dTable.Columns.Add(new System.Data.DataColumn("TransactionIndicator"));
            dTable.Columns.Add(new System.Data.DataColumn("TransferAfterImprovementsIndicator"));
            dTable.Columns.Add(new System.Data.DataColumn("TransferBelowFairMarketValueIndicator"));
            dTable.Columns.Add(new System.Data.DataColumn("VehicleDescription"));
            dTable.Columns.Add(new System.Data.DataColumn("DoneeProvidedGoodsOrServicesIndicator"));
            dTable.Columns.Add(new System.Data.DataColumn("IntangibleReligiousBenefitsIndicator"));
            dTable.Columns.Add(new System.Data.DataColumn("Deduction500OrLessIndicator"));
            dTable.Columns.Add(new System.Data.DataColumn("OriginationFeesIndicator"));
            dTable.Columns.Add(new System.Data.DataColumn("StudentLoanInterest"));
            dTable.Columns.Add(new System.Data.DataColumn("PaymentsReceivedForQualifiedTuition"));
            dTable.Columns.Add(new System.Data.DataColumn("AmountsBilledForQualifiedTuitionAndExpenses"));
            dTable.Columns.Add(new System.Data.DataColumn("AdjustmentsMadeForPriorYear"));
            dTable.Columns.Add(new System.Data.DataColumn("ScholarshipsOrGrants"));
            dTable.Columns.Add(new System.Data.DataColumn("AdjustmentsToScholarshipsOrGrantsForPriorYear"));
            dTable.Columns.Add(new System.Data.DataColumn("ReimbursementsOfQualifiedTuitionFromInsurance"));
            dTable.Columns.Add(new System.Data.DataColumn("HalfTimeStudentIndicator"));
            dTable.Columns.Add(new System.Data.DataColumn("GraduateStudentIndicator"));
            dTable.Columns.Add(new System.Data.DataColumn("AcademicPeriodIndicator"));
            dTable.Columns.Add(new System.Data.DataColumn("MethodOfReportingIndicator"));
            dTable.Columns.Add(new System.Data.DataColumn("PaymentSettlementEntityName"));
            dTable.Columns.Add(new System.Data.DataColumn("PaymentSettlementEntityPhone"));
            dTable.Columns.Add(new System.Data.DataColumn("NonCashLiquidationDistributions"));
            // Each Box column is followed at once by its total registration. The pattern runs over
            // Box1 to Box25 and then the a, b, c and d suffixes, which makes 125 totalled columns,
            // all with "c".
            dTable.Columns.Add(new System.Data.DataColumn("Box1"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box1", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box2"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box2", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box3"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box3", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box4"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box4", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box5"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box5", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box6"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box6", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box7"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box7", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box8"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box8", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box9"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box9", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box10"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box10", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box11"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box11", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box12"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box12", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box13"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box13", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box14"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box14", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box15"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box15", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box16"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box16", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box17"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box17", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box18"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box18", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box19"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box19", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box20"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box20", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box21"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box21", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box22"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box22", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box23"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box23", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box24"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box24", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box25"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box25", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box1a"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box1a", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box2a"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box2a", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box3a"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box3a", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box4a"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box4a", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box5a"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box5a", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box6a"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box6a", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box7a"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box7a", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box8a"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box8a", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box9a"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box9a", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box10a"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box10a", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box11a"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box11a", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box12a"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box12a", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box13a"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box13a", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box14a"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box14a", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box15a"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box15a", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box16a"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box16a", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box17a"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box17a", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box18a"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box18a", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box19a"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box19a", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box20a"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box20a", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box21a"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box21a", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box22a"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box22a", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box23a"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box23a", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box24a"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box24a", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box25a"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box25a", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box1b"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box1b", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box2b"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box2b", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box3b"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box3b", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box4b"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box4b", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box5b"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box5b", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box6b"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box6b", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box7b"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box7b", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box8b"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box8b", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box9b"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box9b", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box10b"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box10b", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box11b"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box11b", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box12b"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box12b", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box13b"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box13b", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box14b"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box14b", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box15b"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box15b", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box16b"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box16b", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box17b"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box17b", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box18b"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box18b", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box19b"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box19b", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box20b"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box20b", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box21b"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box21b", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box22b"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box22b", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box23b"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box23b", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box24b"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box24b", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box25b"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box25b", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box1c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box1c", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box2c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box2c", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box3c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box3c", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box4c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box4c", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box5c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box5c", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box6c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box6c", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box7c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box7c", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box8c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box8c", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box9c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box9c", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box10c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box10c", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box11c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box11c", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box12c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box12c", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box13c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box13c", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box14c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box14c", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box15c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box15c", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box16c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box16c", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box17c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box17c", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box18c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box18c", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box19c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box19c", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box20c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box20c", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box21c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box21c", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box22c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box22c", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box23c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box23c", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box24c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box24c", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box25c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box25c", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box1d"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box1d", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box2d"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box2d", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box3d"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box3d", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box4d"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box4d", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box5d"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box5d", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box6d"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box6d", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box7d"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box7d", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box8d"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box8d", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box9d"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box9d", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box10d"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box10d", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box11d"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box11d", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box12d"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box12d", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box13d"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box13d", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box14d"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box14d", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box15d"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box15d", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box16d"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box16d", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box17d"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box17d", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box18d"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box18d", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box19d"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box19d", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box20d"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box20d", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box21d"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box21d", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box22d"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box22d", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box23d"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box23d", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box24d"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box24d", "c"));
            dTable.Columns.Add(new System.Data.DataColumn("Box25d"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("Box25d", "c"));
            // Under600Indicator closes the column list and is not totalled.
            dTable.Columns.Add(new System.Data.DataColumn("Under600Indicator"));

            // State and Type are both in the key, so vendor "V1" of company "A" can have one row
            // per state per form type. The relation below matches only VendorID and CompanyID, so
            // all of those rows belong to the same vendor.
            dTable.PrimaryKey = new System.Data.DataColumn[4] 
                { 
                    dTable.Columns["VendorID"],
                    dTable.Columns["CompanyID"],
                    dTable.Columns["State"],
                    dTable.Columns["Type"]
                };

            dTable.AddFilterColumn("CompanyID");
            dTable.AddFilterColumn("State");
            dTable.AddFilterColumn("Type");
            dTable.AddReadOnlyColumn("State");
            dTable.AddReadOnlyColumn("Type");

            // VendorID is read-only, and State and Type are both filter and read-only, while
            // CompanyID is a filter and hidden.
            dTable.AddReadOnlyColumn("VendorID");
            dTable.AddHideColumn("CompanyID");

            dTable.AllowNew = false;
            dTable.AllowDelete = true;

            Tables.Add(dTable);

            // VendorContractInfo holds contracts per vendor, keyed by ContractID and State
            // together with the vendor pair.
            dTable = new DataTableEx("VendorContractInfo");
            dTable.Columns.Add(new System.Data.DataColumn("VendorID"));
            dTable.Columns.Add(new System.Data.DataColumn("CompanyID"));
            dTable.Columns.Add(new System.Data.DataColumn("ContractID"));
            dTable.Columns.Add(new System.Data.DataColumn("State"));
            dTable.Columns.Add(new System.Data.DataColumn("ContractStartDate"));
            dTable.Columns.Add(new System.Data.DataColumn("ContractAmount"));
            dTable.Columns.Add(new System.Data.DataColumn("ContractEndDate"));

            dTable.AddFilterColumn("CompanyID");
            dTable.AddFilterColumn("State");
            dTable.AddHideColumn("CompanyID");
            // Totals and filters are registered before the key here; ContractAmount is the only
            // totalled column.
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("ContractAmount", "c"));

            // ("V1","A","K1","CA") and ("V1","A","K1","NV") are separate rows, so the same
            // contract ID can repeat across states.
            dTable.PrimaryKey = new System.Data.DataColumn[4] 
                { 
                    dTable.Columns["VendorID"],
                    dTable.Columns["CompanyID"],
                    dTable.Columns["ContractID"],
                    dTable.Columns["State"]
                };

            dTable.AllowNew = false;
            dTable.AllowDelete = true;

            Tables.Add(dTable);

            // Vendor1042Info holds foreign income rows per vendor, keyed by IncomeCode and
            // CountryCode.
            dTable = new DataTableEx("Vendor1042Info");
            dTable.Columns.Add(new System.Data.DataColumn("VendorID"));
            dTable.Columns.Add(new System.Data.DataColumn("CompanyID"));
            dTable.Columns.Add(new System.Data.DataColumn("IncomeCode"));
            dTable.Columns.Add(new System.Data.DataColumn("CountryCode"));
            dTable.Columns.Add(new System.Data.DataColumn("Country1042"));
            dTable.Columns.Add(new System.Data.DataColumn("State1042"));
            dTable.Columns.Add(new System.Data.DataColumn("RecipientAccountNumber"));
            dTable.Columns.Add(new System.Data.DataColumn("RecipientCode"));
            dTable.Columns.Add(new System.Data.DataColumn("ProRateIndicator"));
            dTable.Columns.Add(new System.Data.DataColumn("ForeignExemptionCode"));
            dTable.Columns.Add(new System.Data.DataColumn("ForeignTaxRate"));
            dTable.Columns.Add(new System.Data.DataColumn("ForeignGrossIncome"));
            dTable.Columns.Add(new System.Data.DataColumn("ForeignNetIncome"));
            dTable.Columns.Add(new System.Data.DataColumn("ForeignFederalTaxWithheld"));
            dTable.Columns.Add(new System.Data.DataColumn("ForeignStateTaxWithheld"));
            dTable.Columns.Add(new System.Data.DataColumn("ForeignAmountRepaid"));
            dTable.Columns.Add(new System.Data.DataColumn("ForeignWithholdingAllowed"));

            // IncomeCode and CountryCode are both filters and key columns, but neither is
            // read-only; only VendorID is.
            dTable.AddFilterColumn("CompanyID");
            dTable.AddFilterColumn("IncomeCode");
            dTable.AddFilterColumn("CountryCode");
            dTable.AddReadOnlyColumn("VendorID");
            dTable.AddHideColumn("CompanyID");

            dTable.AddTotalColumn(new DataTableEx.TotalColumn("ForeignFederalTaxWithheld", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("ForeignWithholdingAllowed", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("ForeignNetIncome", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("ForeignGrossIncome", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("ForeignStateTaxWithheld", "c"));
            dTable.AddTotalColumn(new DataTableEx.TotalColumn("ForeignAmountRepaid", "c"));

            // One row per income code and country per vendor: ("V1","A","06","CA") and
            // ("V1","A","06","MX") coexist.
            dTable.PrimaryKey = new System.Data.DataColumn[4] 
                { 
                    dTable.Columns["VendorID"],
                    dTable.Columns["CompanyID"],
                    dTable.Columns["IncomeCode"],
                    dTable.Columns["CountryCode"]
                };

            dTable.AllowNew = false;
            dTable.AllowDelete = true;

            Tables.Add(dTable);


            // TW8009 & TW6815 - ADDED TO ADDRESS NULL ERROR
            Relations.Add("Employee Info",
                Tables["CompanyInfo"].Columns["CompanyID"],
                Tables["EmployeeInfo"].Columns["CompanyID"]);

            // Each Relations.Add here also creates constraints. A unique constraint covers the
            // parent side, which CompanyInfo's key already provides, and a foreign key covers the
            // child, with update and delete rules that default to Cascade. Deleting company A's
            // CompanyInfo row therefore also deletes its rows in every linked table, and through
            // EmployeeInfo and VendorInfo in their own linked tables.
            Relations.Add("Company Federal W2 Info",
                Tables["CompanyInfo"].Columns["CompanyID"],
                Tables["CompanyFederalW2Info"].Columns["CompanyID"]);

            // Every column pair here is string typed on both sides, which Relations.Add requires.
            // Changing one side's DataType without the other would make this call throw.
            Relations.Add("Company State W2 Info",
                Tables["CompanyInfo"].Columns["CompanyID"],
                Tables["CompanyStateW2Info"].Columns["CompanyID"]);

            // Table and column names are looked up by string. A misspelled or renamed table or
            // column above makes the lookup return null or fail, and this call then throws, so
            // renaming anything used as a key must be mirrored here.
            Relations.Add("Company Local W2 Info",
                Tables["CompanyInfo"].Columns["CompanyID"],
                Tables["CompanyLocalW2Info"].Columns["CompanyID"]);

            // With constraints enforced, adding a CompanySutaInfo row for company "B" fails unless
            // CompanyInfo already holds "B". Loads must insert CompanyInfo rows before their
            // children.
            Relations.Add("Company Suta Info",
                Tables["CompanyInfo"].Columns["CompanyID"],
                Tables["CompanySutaInfo"].Columns["CompanyID"]);

            // Relation names must be unique within the DataSet; adding a second relation with one
            // of these names throws DuplicateNameException.
            Relations.Add("Company New Hire Info",
                Tables["CompanyInfo"].Columns["CompanyID"],
                Tables["CompanyNewHireInfo"].Columns["CompanyID"]);

            // This and the other single-row-per-company tables relate one-to-one in practice, but
            // the relation itself only requires each child CompanyID to exist in CompanyInfo.
            Relations.Add("Company SSNV Info",
                Tables["CompanyInfo"].Columns["CompanyID"],
                Tables["CompanySSNVInfo"].Columns["CompanyID"]);

            // Worksite rows for a company are removed along with the company row, by the default
            // Cascade delete rule.
            Relations.Add("Company Worksite Info",
                Tables["CompanyInfo"].Columns["CompanyID"],
                Tables["CompanyWorksiteInfo"].Columns["CompanyID"]);

            // The CES table is linked only here, to CompanyInfo, and not to CompanyWorksiteInfo,
            // even though both carry WorksiteID.
            Relations.Add("Company Current Employment Statistics Info",
                Tables["CompanyInfo"].Columns["CompanyID"],
                Tables["CompanyCurrentEmploymentStatisticsInfo"].Columns["CompanyID"]);

            // CompanyCanadaInfo is linked to the company, while the Canadian employee tables are
            // linked (or not) through EmployeeInfo separately.
            Relations.Add("Company Canada Info",
                Tables["CompanyInfo"].Columns["CompanyID"],
                Tables["CompanyCanadaInfo"].Columns["CompanyID"]);

            // Several rows per company, one per Type, may sit under one CompanyInfo row through
            // this relation.
            Relations.Add("Company Contribution 401k Info",
                Tables["CompanyInfo"].Columns["CompanyID"],
                Tables["CompanyContribution401kInfo"].Columns["CompanyID"]);

            // Company940Info and Company940StateCreditReductions each get their own relation to
            // CompanyInfo, with no link between the two.
            Relations.Add("Company 940 Info",
                Tables["CompanyInfo"].Columns["CompanyID"],
                Tables["Company940Info"].Columns["CompanyID"]);

            Relations.Add("Company 940 State Credit Reductions Info",
                Tables["CompanyInfo"].Columns["CompanyID"],
                Tables["Company940StateCreditReductions"].Columns["CompanyID"]);

            // Company941Info and Company941ScheduleB are linked here, while Company941ScheduleR is
            // not named in any relation.
            Relations.Add("Company 941 Info",
                Tables["CompanyInfo"].Columns["CompanyID"],
                Tables["Company941Info"].Columns["CompanyID"]);

            Relations.Add("Company 941 Schedule B Info",
                Tables["CompanyInfo"].Columns["CompanyID"],
                Tables["Company941ScheduleB"].Columns["CompanyID"]);

            // PayrollTaxDeposits rows are tied to the company only. Their State value is not
            // checked against any state table.
            Relations.Add("Payroll Tax Deposits",
                Tables["CompanyInfo"].Columns["CompanyID"],
                Tables["PayrollTaxDeposits"].Columns["CompanyID"]);

            // SpecialInfo rows for a company go with that company on delete, whatever their
            // jurisdiction or media type.
            Relations.Add("Special Info",
                Tables["CompanyInfo"].Columns["CompanyID"],
                Tables["SpecialInfo"].Columns["CompanyID"]);

            Relations.Add("Company EParameter Info",
                Tables["CompanyInfo"].Columns["CompanyID"],
                Tables["CompanyEParameterInfo"].Columns["CompanyID"]);

            // Removing a company removes its encrypted field list through this relation's Cascade
            // rule.
            Relations.Add("Company Encrypted Field Info",
                Tables["CompanyInfo"].Columns["CompanyID"],
                Tables["CompanyEncryptedFieldInfo"].Columns["CompanyID"]);

            // PaymentInfo and PaymentHistoryInfo are separate children of CompanyInfo. Deleting a
            // company clears both.
            Relations.Add("Company Payment Info",
                Tables["CompanyInfo"].Columns["CompanyID"],
                Tables["PaymentInfo"].Columns["CompanyID"]);

            Relations.Add("Company Payment History Info",
                Tables["CompanyInfo"].Columns["CompanyID"],
                Tables["PaymentHistoryInfo"].Columns["CompanyID"]);

            // LiabilityInfo and LiabilityDetailInfo each relate only to CompanyInfo, so detail
            // rows are not checked against summary rows or against EmployeeInfo.
            Relations.Add("Company Liability Info",
                Tables["CompanyInfo"].Columns["CompanyID"],
                Tables["LiabilityInfo"].Columns["CompanyID"]);

            Relations.Add("Company Liability Details Info",
                Tables["CompanyInfo"].Columns["CompanyID"],
                Tables["LiabilityDetailInfo"].Columns["CompanyID"]);

            // TotalInfo rows for any state follow their company's CompanyInfo row.
            Relations.Add("Company Total Info",
                Tables["CompanyInfo"].Columns["CompanyID"],
                Tables["TotalInfo"].Columns["CompanyID"]);

            // VendorInfo is a child of CompanyInfo here and the parent of three vendor tables
            // below. Deleting a company cascades first to its vendors and then to their 1099, 1042
            // and contract rows.
            Relations.Add("Vendor Info",
                Tables["CompanyInfo"].Columns["CompanyID"],
                Tables["VendorInfo"].Columns["CompanyID"]);

            // This relation's name mentions vendors, but its child is Company1099Info, the
            // per-company 1099 settings table.
            Relations.Add("Company Vendor Info",
                Tables["CompanyInfo"].Columns["CompanyID"],
                Tables["Company1099Info"].Columns["CompanyID"]);

            // The first two-column relation. EmployeeInfo's EmployeeID and CompanyID are matched
            // by position to the same two columns in the child, so a child row ("100","A") needs
            // an EmployeeInfo row ("100","A"), which in turn needs CompanyInfo "A".
            Relations.Add("Employee Federal W2 Info",
                new System.Data.DataColumn[2] 
                { 
                    Tables["EmployeeInfo"].Columns["EmployeeID"], 
                    Tables["EmployeeInfo"].Columns["CompanyID"] 
                },
                new System.Data.DataColumn[2] 
                { 
                    Tables["EmployeeFederalW2Info"].Columns["EmployeeID"], 
                    Tables["EmployeeFederalW2Info"].Columns["CompanyID"]  
                }
                );

            // The child key also includes State, but the relation uses only the employee pair, so
            // one employee row can have many state rows beneath it.
            Relations.Add("Employee State W2 Info",
                new System.Data.DataColumn[2] 
                { 
                    Tables["EmployeeInfo"].Columns["EmployeeID"], 
                    Tables["EmployeeInfo"].Columns["CompanyID"] 
                },
                new System.Data.DataColumn[2] 
                { 
                    Tables["EmployeeStateW2Info"].Columns["EmployeeID"], 
                    Tables["EmployeeStateW2Info"].Columns["CompanyID"] 
                }
                );

            // Local W2 rows for every state, local code and municipality of an employee hang off
            // the single EmployeeInfo row for that employee and company.
            Relations.Add("Employee Local W2 Info",
                new System.Data.DataColumn[2] 
                { 
                    Tables["EmployeeInfo"].Columns["EmployeeID"], 
                    Tables["EmployeeInfo"].Columns["CompanyID"] 
                },
                new System.Data.DataColumn[2] 
                { 
                    Tables["EmployeeLocalW2Info"].Columns["EmployeeID"], 
                    Tables["EmployeeLocalW2Info"].Columns["CompanyID"] 
                }
                );

            // SUTA rows per state for an employee are removed when that employee's row is deleted,
            // and changes to the employee's ID pair cascade into them.
            Relations.Add("Employee Suta Info",
                new System.Data.DataColumn[2] 
                { 
                    Tables["EmployeeInfo"].Columns["EmployeeID"], 
                    Tables["EmployeeInfo"].Columns["CompanyID"] 
                },
                new System.Data.DataColumn[2] 
                { 
                    Tables["EmployeeSutaInfo"].Columns["EmployeeID"], 
                    Tables["EmployeeSutaInfo"].Columns["CompanyID"] 
                }
                );

            // EmployeeStateOtherInfo is linked here even though it registers no filter or hide
            // columns.
            Relations.Add("Employee State Other Info",
                new System.Data.DataColumn[2] 
                { 
                    Tables["EmployeeInfo"].Columns["EmployeeID"], 
                    Tables["EmployeeInfo"].Columns["CompanyID"] 
                },
                new System.Data.DataColumn[2] 
                { 
                    Tables["EmployeeStateOtherInfo"].Columns["EmployeeID"], 
                    Tables["EmployeeStateOtherInfo"].Columns["CompanyID"] 
                }
                );

            // Only EmployeeCanadaInfo among the Canadian employee tables is linked; the other-info
            // and ROE tables are not named in any relation.
            Relations.Add("Employee Canada Info",
                new System.Data.DataColumn[2] 
                { 
                    Tables["EmployeeInfo"].Columns["EmployeeID"], 
                    Tables["EmployeeInfo"].Columns["CompanyID"] 
                },
                new System.Data.DataColumn[2] 
                { 
                    Tables["EmployeeCanadaInfo"].Columns["EmployeeID"], 
                    Tables["EmployeeCanadaInfo"].Columns["CompanyID"] 
                }
                );

            // All of an employee's plan-type rows belong to the one parent row found through this
            // pair.
            Relations.Add("Employee Contribution 401k Info",
                new System.Data.DataColumn[2] 
                { 
                    Tables["EmployeeInfo"].Columns["EmployeeID"], 
                    Tables["EmployeeInfo"].Columns["CompanyID"] 
                },
                new System.Data.DataColumn[2] 
                { 
                    Tables["EmployeeContribution401kInfo"].Columns["EmployeeID"], 
                    Tables["EmployeeContribution401kInfo"].Columns["CompanyID"] 
                }
                );

            // Other deduction rows for every type, municipality and code follow their employee.
            // Child support, dependent and insurance rows are not linked in this way.
            Relations.Add("Employee Other Deduction Info",
                new System.Data.DataColumn[2] 
                { 
                    Tables["EmployeeInfo"].Columns["EmployeeID"], 
                    Tables["EmployeeInfo"].Columns["CompanyID"] 
                },
                new System.Data.DataColumn[2] 
                { 
                    Tables["EmployeeOtherDeductionInfo"].Columns["EmployeeID"], 
                    Tables["EmployeeOtherDeductionInfo"].Columns["CompanyID"]  
                }
                );

            // Vendor relations follow the employee pattern, matching VendorID then CompanyID by
            // position. A Vendor1099Info row ("V1","A",…) needs a VendorInfo row ("V1","A").
            Relations.Add("Vendor 1099 Info",
                new System.Data.DataColumn[2] 
                { 
                    Tables["VendorInfo"].Columns["VendorID"], 
                    Tables["VendorInfo"].Columns["CompanyID"] 
                },
                new System.Data.DataColumn[2] 
                { 
                    Tables["Vendor1099Info"].Columns["VendorID"], 
                    Tables["Vendor1099Info"].Columns["CompanyID"]  
                }
                );
            // Vendor1042Info rows for every income code and country belong to the vendor row found
            // through this pair.
            Relations.Add("Vendor 1042 Info",
                new System.Data.DataColumn[2] 
                { 
                    Tables["VendorInfo"].Columns["VendorID"], 
                    Tables["VendorInfo"].Columns["CompanyID"] 
                },
                new System.Data.DataColumn[2] 
                { 
                    Tables["Vendor1042Info"].Columns["VendorID"], 
                    Tables["Vendor1042Info"].Columns["CompanyID"]  
                }
            );

            // Contracts in every state for a vendor are removed with the vendor row by the default
            // Cascade rule.
            Relations.Add("Vendor Contract Info",
                new System.Data.DataColumn[2] 
                { 
                    Tables["VendorInfo"].Columns["VendorID"], 
                    Tables["VendorInfo"].Columns["CompanyID"] 
                },
                new System.Data.DataColumn[2] 
                { 
                    Tables["VendorContractInfo"].Columns["VendorID"], 
                    Tables["VendorContractInfo"].Columns["CompanyID"] 
                }
                );


            // When EnforceConstraints changes from false to true, ADO.NET checks every row against
            // the keys and relations and throws ConstraintException on a violation; with no rows
            // here there is nothing to fail. While it is on, later loads must add parent rows
            // first, or switch it off during a bulk load and back on afterwards to have everything
            // checked at once.
            EnforceConstraints = true;

            // AcceptChanges marks all rows as Unchanged and clears pending-change state. Since
            // this method adds no rows, the DataSet leaves construction empty and with no pending
            // changes, so change tracking starts only with edits made afterwards.
            AcceptChanges();

        }
    }
}
