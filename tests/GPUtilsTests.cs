/*
 * Tests the payroll package's database helpers without a database server. The example program is
 * started as a child process and must fail cleanly. The connection check, the ledger where-clause
 * builder and the pay code values are tested directly, since none of them needs a server.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using Syvetix.GPUtils;
using Syvetix.GSUtils.GreatPlains;
using Xunit;

namespace FormsLite.Tests
{
  // 007, the accounting package's SQL Server data: no server runs here, so its example is run without one
  // and the rules that need none are tested.
  public class GPUtilsTests
  {
    [Fact]
    public void TheExampleStartsAndReportsThatItCannotReachAServer()
    {
      // The example is found through its assembly, so the test reaches the built executable
      // wherever the tests run from.
      string exe = typeof(GPUtilsExample.Program).Assembly.Location;
      // Under Mono an .exe is not started directly, so the runtime is launched with the quoted
      // assembly path as its argument; elsewhere the executable itself is started with no
      // arguments.
      bool mono = Type.GetType("Mono.Runtime") != null;
      ProcessStartInfo start = new ProcessStartInfo(mono ? "mono" : exe, mono ? "\"" + exe + "\"" : "") {
        UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true
      };
      using (Process example = Process.Start(start)) {
        // Output and error are both read to the end before waiting, and joined so the message is
        // found whichever stream carries it.
        string output = example.StandardOutput.ReadToEnd() + example.StandardError.ReadToEnd();
        // Sixty seconds bounds the wait, so a hanging example fails the test instead of blocking
        // the run.
        Assert.True(example.WaitForExit(60000));
        Assert.Equal(1, example.ExitCode);
        Assert.StartsWith("Cannot reach the SQL Server \"127.0.0.1\"", output);
      }
    }

    [Fact]
    public void AConnectionWhoseCompanyIsNotGivenAsInitialCatalogIsRefusedBeforeAnyQuery()
    {
      // The connection names its database only through the Database keyword, and the constructor
      // must throw before opening anything, as no server listens at this address.
      Exception ex = Assert.Throws<Exception>(() => new Company(new SqlConnection("Data Source=127.0.0.1;Database=TWO")));
      Assert.Contains("lacked a database", ex.Message);
    }

    [Fact]
    public void LedgerLookUpsSelectTheGivenAccountIndexes()
    {
      Assert.Equal(" = 12", PayrollAccount.GetAcccountIndexWhereClause(new List<int> { 12 }));
      // Several indexes become an IN list in the order given, one index becomes a plain equality,
      // and an empty list throws.
      Assert.Equal(" IN (12, 7, 30)", PayrollAccount.GetAcccountIndexWhereClause(new List<int> { 12, 7, 30 }));
      Assert.Throws<ArgumentException>(() => PayrollAccount.GetAcccountIndexWhereClause(new List<int>()));
    }

    [Fact]
    public void PayCodesAreWrittenWithThePackagesStoredCodes()
    {
      Assert.Equal(new[] { 1, 2, 6, 16 },
        new[] { (int)PayType.Hourly, (int)PayType.Salary, (int)PayType.Overtime, (int)PayType.MinimumWageBalance });
      Assert.Equal(new[] { 1, 2, 3, 4, 8 }, new[] { (int)Frequency.Weekly, (int)Frequency.Biweekly,
        (int)Frequency.Semimonthly, (int)Frequency.Monthly, (int)Frequency.DailyMiscellaneous });
      Assert.Equal(new[] { 1, 2 }, new[] { (int)TipType.Directly, (int)TipType.Indirectly });
    }
  }
}
