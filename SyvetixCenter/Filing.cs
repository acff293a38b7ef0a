/*
 * Declares the data types and interfaces that "center" components implement. ICenterBase carries
 * identity, display, update key, initialization and registration members, and every other
 * interface here extends it. The numbered variants each extend an earlier interface and add
 * members, so an object declared against a base interface may also implement a richer one.
 */
using System.Collections.Generic;

namespace Syvetix.SyvetixCenter
{
    /// <summary>
    /// Holds one payment-due entry; IPaymentWizard2.GetPaymentsDue returns a list of these.
    /// </summary>
    public class AddedPaymentCalendarItem
    {
        #region Members
        public string jurisdiction;
        public string taxtype;
        public System.DateTime dueDate;
        public decimal amount;
        #endregion
        #region Constructors
        /// <summary>
        /// Copies the arguments into the fields without checks, so null strings or a default date
        /// are stored unchanged.
        /// </summary>
        public AddedPaymentCalendarItem(string jurisdiction, string taxtype, System.DateTime dueDate, decimal amount)
        {
            this.jurisdiction = jurisdiction;
            this.taxtype = taxtype;
            this.dueDate = dueDate;
            this.amount = amount;
        }
        #endregion
    }

    /// <summary>
    /// The parameterless constructor leaves all three fields null. Arrays of this type are exposed
    /// by IFilingWizard4.TheirCompanyIDsForForms.
    /// </summary>
    public class CompanyInformation
    {
        #region Members
        public string TheirID;
        public string TheirName;
        public string TheirTaxID;
        #endregion
        #region Constructors
        public CompanyInformation()
        {
        }

        public CompanyInformation(string theirID, string theirName, string theirTaxID)
        {
            this.TheirID = theirID;
            this.TheirName = theirName;
            this.TheirTaxID = theirTaxID;
        }
        #endregion
    }

    public interface ICenterBase
    {
        string ID { get; }
        bool SupportsPackage(string ID);
        string DisplayName { get; }
        string UpdateKey { get; }
        void Init(string[] args);
        void SetRegistration(object ri);
    }

    public interface ICenterCore : ICenterBase
    {
        /// <summary>
        /// Implementations must assign both out lists before returning. The lists are untyped
        /// ArrayLists, so element types are not enforced at compile time.
        /// </summary>
        void GetUploadFiles(string year, out System.Collections.ArrayList files, out System.Collections.ArrayList filenames, System.Windows.Forms.ProgressBar pb);
        int ZipCode { get; }
        string CompanyName { get; }
        string CompanyID { get; }
        string PackageDisplayName { get; }
        bool RegistrationIsForPackage(int packageid, string vendor, string packagename, string packageversion);
        string[] SupportedForms { get; }
        void RunNewSQL(string fname, string sapassword);
        string ExtraInformation { get; }
        System.DateTime GetFirstHireAfter(System.DateTime cutoff);
    }

    public interface ICenterCore2 : ICenterCore, ICenterBase
    {
        void GetDatabaseInformationForUpdates(out string server, out string database);
    }

    public interface IFilingWizard : ICenterBase
    {
        void ShowWizard();
        object GetNextPageOfPortion(int year, string portion, string currentpage);
        object GetWizardState();
        System.IO.Stream GetFinalXML();
    }

    public interface IFilingWizard2 : IFilingWizard, ICenterBase
    {
        bool IsAbleToCombineCompanies { get; }
    }

    public interface IFilingWizard3 : IFilingWizard, ICenterBase
    {
        object GetNextPageOfPortionWithDetail(int year, string portion, string currentpage, string taxtype, string subtype, object[] otherInformation);
    }

    public interface IFilingWizard4 : IFilingWizard, ICenterBase
    {
        CompanyInformation[] TheirCompanyIDsForForms { get; }
        /// <summary>
        /// Takes a string, the same type as CompanyInformation.TheirID.
        /// </summary>
        void SetCompanyIDForForms(string theirCompanyID);
    }

    /// <summary>
    /// Gets GetNextPageOfPortionWithDetail through IFilingWizard3, but not the members of
    /// IFilingWizard2 or IFilingWizard4.
    /// </summary>
    public interface IFilingWizard5 : IFilingWizard3, IFilingWizard, ICenterBase
    {
        object GetFormCount(int year, string taxtype);
        string GetSqlConnectionString();
    }

    public interface IPaymentWizard : ICenterBase
    {
        void ShowWizard();
    }

    /// <summary>
    /// Adds GetPaymentsDue on top of IPaymentWizard's ShowWizard.
    /// </summary>
    public interface IPaymentWizard2 : IPaymentWizard, ICenterBase
    {
        List<AddedPaymentCalendarItem> GetPaymentsDue();
    }
}
