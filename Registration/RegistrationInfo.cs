using System;

namespace Syvetix.Registration
{
  /// <summary>
  /// Who the program is registered to: the company name and registration key the user enters, and what the
  /// registration grants.
  /// </summary>
  [Serializable]
  public class RegistrationInfo
  {
    public int ParentCompanyID;
    public AccountingPackageInfo AccountingPackage = new AccountingPackageInfo();
    public DateTime PurchaseDate;
    public DateTime LastRenewalDate;
    public string GSPackage;
    public string CompanyName;
    public string TheirCompanyName;
    public string DealerName;
    public DateTime serverdate;
    public string RegistrationKey;
    public string TheirID;
    public bool AllowEPay;
  }

  /// <summary>
  /// The accounting package the payroll data comes from.
  /// </summary>
  [Serializable]
  public class AccountingPackageInfo
  {
    public int ID;
    public string Name;
  }
}
