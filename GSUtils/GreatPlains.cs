// The accounting package's (Dynamics GP) stored codes, as the payroll tables hold them; the code writes them
// as their integer values (PayrollSetup: UPR00400 PAYTYPE, PAYPEROD, TipType).
namespace Syvetix.GSUtils.GreatPlains
{
  /// <summary>
  /// The pay type of a pay code (UPR00400.PAYTYPE).
  /// </summary>
  public enum PayType
  {
    Hourly = 1, Salary, Piecework, Commission, BusinessExpense, Overtime, DoubleTime, Vacation, Sick, Holiday,
    Pension, Other, EarnedIncomeCredit, ChargedTips, ReportedTips, MinimumWageBalance
  }

  /// <summary>
  /// A pay period (UPR00400.PAYPEROD).
  /// </summary>
  public enum Frequency
  {
    Weekly = 1, Biweekly, Semimonthly, Monthly, Quarterly, Semiannually, Annually, DailyMiscellaneous
  }

  /// <summary>
  /// How tips are received (UPR00400.TipType).
  /// </summary>
  public enum TipType
  {
    Directly = 1, Indirectly
  }
}
