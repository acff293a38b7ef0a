/*
 * Tests the Utils helpers: conversions between labels and stored codes, checks on registration
 * keys, and the request for updates, which asks the licence web service for a new key. It also
 * tests the export of a web data grid as a tab-separated .xls file. The licence service writes
 * each request to regkey.log, which the update test reads to see what was asked.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Web.Services.Protocols;
using System.Web.UI.WebControls;
using Syvetix.ProPTO;
using Syvetix.ProPTO.com.syvetix.www;
using Xunit;

namespace FormsLite.Tests
{
  // 009, the ProPTO helpers; the licence server is the stand-in in stubs/Services, which test.sh starts.
  public class ProPTOTests
  {
    // Company 0, updates expired on 2000-01-02, no employees: a key that is no longer valid.
    private const string ExpiredKey = "AAZ54-UCW4K-YCDFZ";
    /// <summary>
    /// The message any malformed or wrongly checked key gives when updates are looked for.
    /// </summary>
    private const string Invalid = "Updates are available, but your registration key is invalid.";

    /// <summary>
    /// A grid of two employees and their hours bound to a table; hideHours makes the Hours column
    /// invisible without removing it.
    /// </summary>
    private static DataGrid Grid(bool hideHours)
    {
      DataTable hours = new DataTable();
      hours.Columns.Add("Name");
      hours.Columns.Add("Hours");
      hours.Rows.Add("Ann Lee", "40");
      hours.Rows.Add("Bo Diaz", "32.5");
      DataGrid grid = new DataGrid { AutoGenerateColumns = false, DataSource = hours };
      grid.Columns.Add(new BoundColumn { HeaderText = "Employee", DataField = "Name" });
      grid.Columns.Add(new BoundColumn { HeaderText = "Hours", DataField = "Hours", Visible = !hideHours });
      grid.DataBind();
      return grid;
    }

    /// <summary>
    /// Gives each test an empty folder under the working directory, deleting whatever an earlier
    /// run left there.
    /// </summary>
    private static string NewFolder(string name)
    {
      string dir = Path.GetFullPath(name);
      if (Directory.Exists(dir)) {
        Directory.Delete(dir, true);
      }
      Directory.CreateDirectory(dir);
      return dir;
    }

    [Fact]
    public void TheTextHelpersTurnLabelsIntoStoredCodesAndBack()
    {
      Assert.Equal("HPW", Utils.GetRateIdFromText("Hours/Week"));
      Assert.Equal("MONXPS", Utils.GetSpanFromText("Monthiversary"));
      Assert.Equal("Monthiversary", Utils.GetTextFromSpan("MONXPS"));
      Assert.Equal("Part Time Temp", Utils.GetEmpTypeName(4));
      // Half a year is six whole months.
      Assert.Equal(6, Utils.GetMonthsFromFractionalYear(0.5m));
    }

    [Fact]
    public void AnUnknownRateTextThrows()
    {
      Assert.Equal("Invalid time rate encountered: Fortnights/Year",
        Assert.Throws<Exception>(() => Utils.GetRateIdFromText("Fortnights/Year")).Message);
      // Rate labels match case-sensitively, so the lower-case form of a known label is refused
      // too.
      Assert.Throws<Exception>(() => Utils.GetRateIdFromText("hours/week"));
    }

    [Fact]
    public void SpansMatchWithoutCaseAndOtherSpansPassThroughTitleCased()
    {
      // Span labels match regardless of case, and a span code with no label of its own comes back
      // title-cased; null passes through as null.
      Assert.Equal("MONEND", Utils.GetSpanFromText("month ends"));
      Assert.Equal("WEEKLY", Utils.GetSpanFromText("Weekly"));
      Assert.Equal("Weekly", Utils.GetTextFromSpan("WEEKLY"));
      Assert.Null(Utils.GetSpanFromText(null));
    }

    [Fact]
    public void EmployeeTypesOutsideOneToSixAreUnknown()
    {
      Assert.Equal("Full Time Regular", Utils.GetEmpTypeName(1));
      Assert.Equal("Other", Utils.GetEmpTypeName(6));
      // Codes 1 through 6 have names; 0 and 7 check both sides of that range.
      Assert.Equal("Unknown", Utils.GetEmpTypeName(0));
      Assert.Equal("Unknown", Utils.GetEmpTypeName(7));
    }

    [Fact]
    public void MonthsComeOnlyFromWholeTwelfthsOfAYear()
    {
      Assert.Equal(12, Utils.GetMonthsFromFractionalYear(1m));
      Assert.Equal(3, Utils.GetMonthsFromFractionalYear(0.25m));
      // 0.55 of a year is 6.6 months, not a whole number, so the result is -1 instead of a rounded
      // value.
      Assert.Equal(-1, Utils.GetMonthsFromFractionalYear(0.55m));
    }

    [Fact]
    public void AnExpiredKeyIsRefusedAfterTheLicenceServerRefusesANewOne()
    {
      string log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "regkey.log");
      // Counts the lines already logged, so only this test's requests are compared as the log
      // grows over the run.
      int asked = File.Exists(log) ? File.ReadAllLines(log).Length : 0;

      string error;
      // An expired key leads to a request for a new key; once the service refuses it, the
      // expired-key message is given.
      Assert.False(Utils.ProPTOEligibleForUpdates(ExpiredKey, out error));

      Assert.Equal("Updates are available, but your registration key has expired.", error);
      // Exactly one request was made, logged as the key name and 0 separated by a tab.
      Assert.Equal(new[] { "ProPTOEncryptKey\t0" }, File.ReadAllLines(log).Skip(asked).ToArray());
    }

    [Fact]
    public void TheLicenceServerStandInRefusesEveryKey()
    {
      // Called directly, the service answers a request with a SOAP fault whose message says it
      // refused.
      SoapException ex = Assert.ThrowsAny<SoapException>(() => new WebServices().GetUpdatedRegKey("ProPTOEncryptKey", 12345));
      Assert.Contains("Refused", ex.Message);
    }

    [Fact]
    public void AKeyMustHaveFifteenSymbolsBesideItsDashes()
    {
      string error;
      // An empty key gives the install message instead of the invalid-key message.
      Assert.False(Utils.ProPTOEligibleForUpdates("", out error));
      Assert.Equal("Pro PTO components have not been correctly installed. Please re-install.", error);
      // The key has fifteen symbols and two dashes, so dropping or adding one character makes its
      // length wrong either way.
      Assert.False(Utils.ProPTOEligibleForUpdates(ExpiredKey.Substring(0, 16), out error));
      Assert.Equal(Invalid, error);
      Assert.False(Utils.ProPTOEligibleForUpdates(ExpiredKey + "A", out error));
      Assert.Equal(Invalid, error);
    }

    [Fact]
    public void AKeyWithABadCheckSymbolIsRefused()
    {
      string compid;
      DateTime expires;
      int maxemps;
      // The intact key decodes and gives its expiry date through the out parameters.
      Assert.True(Utils.ProPTOEncryptKeyValid(ExpiredKey, out compid, out expires, out maxemps));
      Assert.Equal(new DateTime(2000, 1, 2), expires);

      // Replacing the last symbol with A keeps the length, so only the check can reject it.
      string badCheck = ExpiredKey.Substring(0, 16) + "A";
      Assert.False(Utils.ProPTOEncryptKeyValid(badCheck, out compid, out expires, out maxemps));
      string error;
      Assert.False(Utils.ProPTOEligibleForUpdates(badCheck, out error));
      Assert.Equal(Invalid, error);
    }

    [Fact]
    public void TheGridsRowsAreWrittenAsTabSeparatedText()
    {
      string dir = NewFolder("ptoexport");

      // The file is named after the grid name plus .xls and written in the folder of the page
      // path; only the file name is returned.
      string file = Utils.WriteGridToExcel("hours", Path.Combine(dir, "report.aspx"), Grid(false), "Hours this week");

      Assert.Equal("hours.xls", file);
      // Title, date and two blank lines come first; headers are upper-cased, and every cell, the
      // last included, is followed by a tab.
      Assert.Equal(new[] { "Hours this week", "Date: " + DateTime.Now.ToShortDateString(), "", "",
        "EMPLOYEE\tHOURS\t", "Ann Lee\t40\t", "Bo Diaz\t32.5\t" }, File.ReadAllLines(Path.Combine(dir, file)));
    }

    [Fact]
    public void HiddenColumnsAreLeftOut()
    {
      string dir = NewFolder("ptoexport");
      string file = Utils.WriteGridToExcel("names", Path.Combine(dir, "report.aspx"), Grid(true), "Names");
      // After the title, date and blank lines, only the visible Employee column is written.
      Assert.Equal(new[] { "EMPLOYEE\t", "Ann Lee\t", "Bo Diaz\t" }, File.ReadAllLines(Path.Combine(dir, file)).Skip(4));
    }

    [Fact]
    public void AGridNameThatEscapesTheFolderIsRefused()
    {
      string dir = NewFolder(Path.Combine("ptoexport", "inner"));
      // A name leading out of the page's folder throws an ArgumentException with either separator.
      Assert.Throws<ArgumentException>(() => Utils.WriteGridToExcel("../escaped", Path.Combine(dir, "r.aspx"), Grid(false), "t"));
      // MONO_IOMAP=all, as test.sh runs the tests, reads '\\' as a separator, as Windows does.
      Assert.Throws<ArgumentException>(() => Utils.WriteGridToExcel("..\\escaped", Path.Combine(dir, "r.aspx"), Grid(false), "t"));
      // Nothing was written in the parent folder either.
      Assert.False(File.Exists(Path.Combine(Path.GetDirectoryName(dir), "escaped.xls")));
    }
  }
}
