/*
 * Builds small payroll data sets in memory, writes them to XML and reads them back through the XML
 * source. It then checks the submitter rules and the two ways companies are combined. MakeData and
 * Row are also used by other test classes to build their data. The assembly-wide attribute runs
 * every test one at a time, because the tests share files in the working folder and static
 * settings.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Syvetix;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FormsLite.Tests
{
  public class PayrollDataTests
  {
    // A submitter with one employee (W-2 with a Box 12 code, SUTA), a 1099 vendor and a 941 with Schedule B.
    internal static MagDataSet MakeData(string companyID, string employeeID, string wages)
    {
      MagDataSet mds = new MagDataSet();
      // IsSubmitter is "1", so this company is the single submitter that XMLExport requires.
      mds.CompanyInfoTable.Rows.Add(Row(mds.CompanyInfoTable, "CompanyID", companyID, "IsSubmitter", "1",
        "CompanyName", "Acme Payroll " + companyID, "EIN", "123456789"));
      mds.EmployeeInfoTable.Rows.Add(Row(mds.EmployeeInfoTable, "EmployeeID", employeeID, "CompanyID", companyID,
        "SSN", "111223333", "LastName", "Doe", "FirstName", "Jane"));
      mds.Tables["EmployeeFederalW2Info"].Rows.Add(Row(mds.Tables["EmployeeFederalW2Info"], "EmployeeID", employeeID,
        "CompanyID", companyID, "FederalWages", wages, "Box12DD", "1500.00"));
      mds.Tables["EmployeeSutaInfo"].Rows.Add(Row(mds.Tables["EmployeeSutaInfo"], "EmployeeID", employeeID,
        "CompanyID", companyID, "State", "CA", "AnnualSutaWages", wages));
      mds.Tables["VendorInfo"].Rows.Add(Row(mds.Tables["VendorInfo"], "VendorID", "V1", "CompanyID", companyID,
        "VendorName", "Smith Consulting", "TIN", "987654321"));
      mds.Tables["Vendor1099Info"].Rows.Add(Row(mds.Tables["Vendor1099Info"], "VendorID", "V1", "CompanyID", companyID,
        "State", "", "Type", "MISC", "Box7", "2500.00"));
      // The 941 total uses the same wages as the W-2, so one argument changes both.
      mds.Tables["Company941Info"].Rows.Add(Row(mds.Tables["Company941Info"], "CompanyID", companyID,
        "Total941Wages", wages));
      mds.Tables["Company941ScheduleB"].Rows.Add(Row(mds.Tables["Company941ScheduleB"], "CompanyID", companyID,
        "Month", "1", "Day", "15", "DailyTaxLiability", "812.50"));
      return mds;
    }

    /// <summary>
    /// Pairs alternate column name and value; an odd count makes pairs[i + 1] run past the end and
    /// throw. The row is returned unattached, and the caller adds it to the table.
    /// </summary>
    internal static DataRow Row(DataTable table, params string[] pairs)
    {
      DataRow dr = table.NewRow();
      for (int i = 0; i < pairs.Length; i += 2) {
        dr[pairs[i]] = pairs[i + 1];
      }
      return dr;
    }

    /// <summary>
    /// Reads the one file given through the XML source; Extract reports progress on controls that
    /// are never shown, and a refused file comes back as null.
    /// </summary>
    internal static MagDataSet Load(string path)
    {
      XmlSourceIntegration xsi = new XmlSourceIntegration();
      xsi.Init(new[] { path });
      return xsi.Extract(new ProgressBar(), new ProgressBar(), new Label());
    }

    private static string Value(MagDataSet mds, string table, string column)
    {
      return mds.Tables[table].Rows[0][column].ToString();
    }

    [Fact]
    public void ExportedPayrollDataLoadsBackTheSame()
    {
      MakeData("C1", "E1", "50000.00").XMLExport("export.xml");
      // The submitter flag is written as an attribute of the Company element, following CompanyID.
      Assert.Contains("<Company CompanyID=\"C1\" IsSubmitter=\"1\">", File.ReadAllText("export.xml"));

      MagDataSet back = Load("export.xml");
      Assert.Equal("Acme Payroll C1", Value(back, "CompanyInfo", "CompanyName"));
      Assert.Equal("Jane", Value(back, "EmployeeInfo", "FirstName"));
      Assert.Equal("50000.00", Value(back, "EmployeeFederalW2Info", "FederalWages"));
      Assert.Equal("1500.00", Value(back, "EmployeeFederalW2Info", "Box12DD"));
      Assert.Equal("CA", Value(back, "EmployeeSutaInfo", "State"));
      Assert.Equal("2500.00", Value(back, "Vendor1099Info", "Box7"));
      Assert.Equal("MISC", Value(back, "Vendor1099Info", "Type"));
      Assert.Equal("50000.00", Value(back, "Company941Info", "Total941Wages"));
      Assert.Equal("812.50", Value(back, "Company941ScheduleB", "DailyTaxLiability"));

      // Exporting the loaded data again must give the same text, so a round trip loses, adds or
      // reformats no value.
      back.XMLExport("export2.xml");
      Assert.Equal(File.ReadAllText("export.xml"), File.ReadAllText("export2.xml"));
    }

    [Fact]
    public void LoadingAPathThatIsNotAFileIsLoggedAndRefused()
    {
      // A missing file gives null instead of an exception, and the reason is written to the data
      // set's log file.
      Assert.Null(Load("no-such-data.xml"));
      MagDataSet.logwriter.Close();
      Assert.Contains("('no-such-data.xml') is not a valid file", File.ReadAllText("xmlfile1.log"));
    }

    [Fact]
    public void ExportNeedsExactlyOneSubmitter()
    {
      MagDataSet none = MakeData("C1", "E1", "1.00");
      // Clearing the only submitter flag leaves no submitter, which export refuses.
      none.CompanyInfoTable.Rows[0]["IsSubmitter"] = "0";
      Exception ex = Assert.Throws<Exception>(() => none.XMLExport("none.xml"));
      Assert.Contains("no submitter companies", ex.Message);

      MagDataSet two = MakeData("C1", "E1", "1.00");
      // A second company flagged "1" makes two submitters, which export also refuses with an
      // exception.
      two.CompanyInfoTable.Rows.Add(Row(two.CompanyInfoTable, "CompanyID", "C2", "IsSubmitter", "1"));
      ex = Assert.Throws<Exception>(() => two.XMLExport("two.xml"));
      Assert.Contains("more then one submitter", ex.Message);
    }

    [Fact]
    public void CombiningCompaniesFoldsTheirRowsIntoTheSubmitter()
    {
      MagDataSet mds = MakeData("C1", "E1", "100.00");
      MagDataSet other = MakeData("C2", "E2", "200.00");
      // Copies every row of the second data set into the first, so C1 and C2 both exist and both
      // are flagged as submitters.
      foreach (DataTable t in other.Tables) {
        foreach (DataRow dr in t.Rows) {
          mds.Tables[t.TableName].ImportRow(dr);
        }
      }
      // C2 is unflagged, so C1 is the one submitter that CombineCompanies folds the others into.
      mds.CompanyInfoTable.Rows[1]["IsSubmitter"] = "0";

      mds.CombineCompanies();

      // After folding, only the submitter's company row remains, both employees are kept and every
      // W-2 row carries C1.
      Assert.Equal(1, mds.CompanyInfoTable.Rows.Count);
      Assert.Equal(2, mds.EmployeeInfoTable.Rows.Count);
      foreach (DataRow dr in mds.Tables["EmployeeFederalW2Info"].Rows) {
        Assert.Equal("C1", dr["CompanyID"]);
      }
    }

    [Fact]
    public void CombiningDataSetsKeepsEveryCompanyAndMarksTheSubmitter()
    {
      // Both data sets use company C1, and the second argument names the submitter.
      MagDataSet combined = MagDataSet.CombineMagDataSets(
        new[] { MakeData("C1", "E1", "100.00"), MakeData("C1", "E1", "200.00") }, "C1");

      Assert.True(combined.combined);
      Assert.Equal(2, combined.CompanyInfoTable.Rows.Count);
      Assert.Equal("C1", combined.CompanyInfoTable.Rows[0]["CompanyID"]);
      Assert.Equal("1", combined.CompanyInfoTable.Rows[0]["IsSubmitter"]);
      // The clashing company id is kept apart by appending "+", and only the named submitter keeps
      // the flag "1".
      Assert.Equal("C1+", combined.CompanyInfoTable.Rows[1]["CompanyID"]);
      Assert.Equal("0", combined.CompanyInfoTable.Rows[1]["IsSubmitter"]);
    }
  }
}
