/*
 * Drives InternalDll's build entry points directly against exported payroll data and checks the
 * files they leave in each filing folder. Each test exports a MagDataSet through NewFiling into a
 * freshly emptied folder. It then calls ProduceMM, or the ProduceMerged, ReTotal and Extract
 * chain, with the authorized company name, a spec number and that folder. Afterwards it reads back
 * the e-file, log.tmp, tot.tmp, completelist.xml or usage.log. ThreeEmployees spreads totals over
 * several rows, and Total pulls one named value out of tot.tmp.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Syvetix;
using SyveTix;
using Xunit;

namespace FormsLite.Tests
{
  // The e-file engine with the specs of the stand-in MagNET service (stubs/Services), which test.sh starts.
  public class EngineTests
  {
    /// <summary>
    /// Passed as the authorized company; it must equal the company in MakeData's data, or ProduceMM
    /// refuses the build.
    /// </summary>
    private const string Company = "Acme Payroll C1";

    // A fresh output folder, as FileBuilder makes one for each filing, and the data file in it.
    private static string NewFiling(string name, MagDataSet mds, out string data)
    {
      // Resolved against the current directory; deleting the folder first keeps an earlier run's
      // log, completion list or e-file from being read as this run's output.
      string dir = Path.GetFullPath(name);
      if (Directory.Exists(dir)) {
        Directory.Delete(dir, true);
      }
      Directory.CreateDirectory(dir);
      data = Path.Combine(dir, "data.xml");
      mds.XMLExport(data);
      return dir;
    }

    internal static MagDataSet ThreeEmployees()
    {
      // E2 and E3 each get 1000.50 wages and 100.25 withheld, with SSNs 222334442 and 222334443
      // from the "22233444" + i concatenation, so total wages are 50000.00 + 2 × 1000.50 =
      // 52001.00.
      MagDataSet mds = PayrollDataTests.MakeData("C1", "E1", "50000.00");
      for (int i = 2; i <= 3; i++) {
        mds.EmployeeInfoTable.Rows.Add(PayrollDataTests.Row(mds.EmployeeInfoTable, "EmployeeID", "E" + i, "CompanyID", "C1",
          "SSN", "22233444" + i, "LastName", "Roe" + i, "FirstName", "Rich"));
        mds.Tables["EmployeeFederalW2Info"].Rows.Add(PayrollDataTests.Row(mds.Tables["EmployeeFederalW2Info"], "EmployeeID", "E" + i,
          "CompanyID", "C1", "FederalWages", "1000.50", "FederalTaxWithheld", "100.25"));
      }
      return mds;
    }

    private static string Total(string dir, string name)
    {
      // For Name="Total Employees" Value="3" the second IndexOf skips the seven characters of
      // Value=" and the result runs to the next quote, giving "3"; a missing name fails with the
      // whole file shown.
      string tot = File.ReadAllText(Path.Combine(dir, "tot.tmp"));
      int at = tot.IndexOf("Name=\"" + name + "\" Value=\"");
      Assert.True(at >= 0, name + " is not in " + tot);
      at = tot.IndexOf("Value=\"", at) + 7;
      return tot.Substring(at, tot.IndexOf('"', at) - at);
    }

    [Fact]
    public void ProduceMMWritesTheEFileLogAndTotalsAndReportsTheUse()
    {
      string data;
      string dir = NewFiling("w2", ThreeEmployees(), out data);

      // Spec 356 is the one these tests expect to write W2REPORT.txt; the returned value is a file
      // name inside dir, not a full path.
      string file = new InternalDll().ProduceMM("", Company, data, 356, dir, "log.tmp", null);

      Assert.Equal("W2REPORT.txt", file);
      string[] lines = File.ReadAllLines(Path.Combine(dir, file));
      // One RE record, one RW record for each of E1, E2 and E3, then the RT record: five lines,
      // with E3 at index 3.
      Assert.Equal(5, lines.Length);
      Assert.StartsWith("RE123456789ACME PAYROLL C1", lines[0]);
      // The two 11-digit amounts are in cents: 5000000 is E1's 50000.00 wages, and the tax field
      // is zero because E1 has nothing withheld.
      Assert.Equal("RW111223333JANE           DOE                 0000500000000000000000", lines[1]);
      Assert.Equal("RW222334443RICH           ROE3                0000010005000000010025", lines[3]);
      // After RT come a seven-digit count of 3 and two 15-digit cent totals: 5200100 for 52001.00
      // wages and 20050 for the 2 × 100.25 withheld.
      Assert.Equal("RT0000003000000005200100000000000020050", lines[4]);
      Assert.Equal("", File.ReadAllText(Path.Combine(dir, "log.tmp")));
      Assert.Equal("3", Total(dir, "Total Employees"));
      Assert.Equal("52001.00", Total(dir, "Total Wages"));
      Assert.Contains("Total Federal Tax Withheld", File.ReadAllText(Path.Combine(dir, "totals.html")));
      // usage.log accumulates across runs, so only its last line is this build's: path, employee
      // count, company, an empty field and spec, tab separated.
      string usage = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "usage.log")).Last();
      Assert.StartsWith(dir + "\\W2REPORT.txt\t3\t" + Company + "\t\t356\t", usage);
    }

    [Fact]
    public void AnAmountThatIsTotalledButNotANumberIsAFormatError()
    {
      string data;
      string dir = NewFiling("w2text", PayrollDataTests.MakeData("C1", "E1", "fifty"), out data);

      // A totalled amount that is not a number makes the build throw rather than log, quoting the
      // bad value.
      Exception ex = Assert.ThrowsAny<Exception>(() => new InternalDll().ProduceMM("", Company, data, 356, dir, "log.tmp", null));

      Assert.Contains("was fifty and was expected to be numeric", ex.Message);
    }

    [Fact]
    public void TheCompanyCheckRefusesABuildForAnotherCompany()
    {
      string data;
      string dir = NewFiling("other", ThreeEmployees(), out data);

      Exception ex = Assert.ThrowsAny<Exception>(() => new InternalDll().ProduceMM("", "Some Other Company", data, 356, dir, "log.tmp", null));

      Assert.Contains("You are authorized to produce magnetic media for 'Some Other Company' but were attempting to produce for '" + Company + "'", ex.Message);
      Assert.False(File.Exists(Path.Combine(dir, "W2REPORT.txt")));
    }

    [Fact]
    public void AMissingRequiredValueIsCompletedOnTheNextBuild()
    {
      MagDataSet mds = PayrollDataTests.MakeData("C1", "E1", "50000.00");
      // Spec 501 needs a SUTA id that the data lacks, so the first build logs it as missing and
      // writes completelist.xml.
      mds.Tables["EmployeeSutaInfo"].Rows[0]["QuarterlySutaWages"] = "12000.00";
      string data;
      string dir = NewFiling("suta", mds, out data);
      InternalDll dll = new InternalDll();

      dll.ProduceMM("", Company, data, 501, dir, "log.tmp", null);
      Assert.Contains("Error~StateSutaID~", File.ReadAllText(Path.Combine(dir, "log.tmp")));
      // The test plays the user: it sets the StateSutaID item's value and serializes the
      // CompleteItem array back over the same file.
      XmlSerializer xs = new XmlSerializer(typeof(CompleteItem[]));
      string list = Path.Combine(dir, "completelist.xml");
      CompleteItem[] items;
      using (FileStream fs = File.OpenRead(list)) {
        items = (CompleteItem[])xs.Deserialize(fs);
      }
      CompleteItem missing = items.Single(i => i.NodeName == "StateSutaID");
      missing.Value = "87654321";
      using (FileStream fs = File.Create(list)) {
        xs.Serialize(fs, items);
      }

      // Only a rebuild in the same folder reads the completed list; the id then heads the E record
      // and the log is empty.
      dll.ProduceMM("", Company, data, 501, dir, "log.tmp", null);

      string[] lines = File.ReadAllLines(Path.Combine(dir, "CASUTA.txt"));
      Assert.StartsWith("E87654321ACME PAYROLL C1", lines[0]);
      Assert.Equal("S111223333DOE                 0000120000000000000000", lines[1]);
      Assert.Equal("", File.ReadAllText(Path.Combine(dir, "log.tmp")));
    }

    [Fact]
    public void TheAdvancedPathGivesTheSameEFileAsProduceMM()
    {
      string data;
      string dir = NewFiling("plain", ThreeEmployees(), out data);
      new InternalDll().ProduceMM("", Company, data, 357, dir, "log.tmp", null);
      string adir = NewFiling("advanced", ThreeEmployees(), out data);
      InternalDll dll = new InternalDll();

      // ProduceMerged, ReTotal and Extract run in this order on the merged bytes, and Extract
      // returns the e-file name; a separate folder keeps it from overwriting the reference build.
      byte[] merged = dll.ProduceMerged("", Company, data, adir, 357, null);
      merged = dll.ReTotal(merged, Company, "", adir);
      string file = dll.Extract(merged, Company, "", adir, "log.tmp", null);

      Assert.Equal("IRSTAX.txt", file);
      Assert.Equal(File.ReadAllText(Path.Combine(dir, file)), File.ReadAllText(Path.Combine(adir, file)));
      Assert.Equal("2500.00", Total(adir, "Total Nonemployee Compensation"));
    }

    [Fact]
    public void ANewHireIsReportedWithAHireDateThatIsADate()
    {
      MagDataSet mds = PayrollDataTests.MakeData("C1", "E1", "50000.00");
      DataRowValues(mds, "NewHireIndicator", "True", "HireDate", "03/15/2026", "eAddress1", "1 Main St", "eCity", "Fresno",
        "eState", "CA", "eZip", "93650");
      string data;
      string dir = NewFiling("newhire", mds, out data);

      new InternalDll().ProduceMM("", Company, data, 601, dir, "log.tmp", null);
      // The record ends with the padded city, state, zip and the hire date as month, day and
      // four-digit year without separators.
      Assert.EndsWith("FRESNO                   CA9365003152026", File.ReadAllLines(Path.Combine(dir, "CANEWHIRE.txt"))[1]);

      DataRowValues(mds, "HireDate", "soon");
      dir = NewFiling("newhire", mds, out data);
      new InternalDll().ProduceMM("", Company, data, 601, dir, "log.tmp", null);
      Assert.Contains("Error~HireDate~", File.ReadAllText(Path.Combine(dir, "log.tmp")));
    }

    private static void DataRowValues(MagDataSet mds, params string[] pairs)
    {
      // pairs alternates column name and value, so its length must be even, and only the first
      // employee row is changed.
      for (int i = 0; i < pairs.Length; i += 2) {
        mds.EmployeeInfoTable.Rows[0][pairs[i]] = pairs[i + 1];
      }
    }

    [Fact]
    public void TheSpecListIsTheServicesSpecs()
    {
      ArrayList specs = new InternalDll().GetAvailableSpecs("", Company, "-69");

      int[] ids = specs.Cast<SpecType>().Select(s => s.specID).ToArray();
      // The ids must be ascending and include 356, 357, 501 and 601; other specs may also be
      // listed.
      Assert.Equal(ids.OrderBy(i => i), ids);
      Assert.Subset(new System.Collections.Generic.HashSet<int>(ids), new System.Collections.Generic.HashSet<int> { 356, 357, 501, 601 });
      SpecType suta = specs.Cast<SpecType>().Single(s => s.specID == 501);
      Assert.Equal("CA", suta.Abbrev);
      Assert.Equal("CALIFORNIA - SUTA", suta.ToString());
    }

    [Fact]
    public void PruningKeepsOnlyWhatTheSpecReaches()
    {
      string data;
      string dir = NewFiling("prune", ThreeEmployees(), out data);
      string xsl = Path.Combine(dir, "spec.xsl");
      File.WriteAllText(xsl, "<xsl:stylesheet version=\"1.0\" xmlns:xsl=\"http://www.w3.org/1999/XSL/Transform\"><xsl:template match=\"/\">"
        + "<xsl:for-each select=\"NewDataSet/Company/Employees/Employee\"><xsl:value-of select=\"SSN/@Value\"/></xsl:for-each>"
        + "</xsl:template></xsl:stylesheet>");
      string outxml, outxsl;

      // Prune writes to outxml only the data the stylesheet's SSN path reaches; outxsl returns the
      // same stylesheet path.
      Pruner.Prune(data, xsl, out outxml, out outxsl, null);

      string pruned = File.ReadAllText(outxml);
      // Splitting on "<SSN " gives one more part than occurrences, so 3 means one SSN per
      // employee.
      Assert.Equal(3, pruned.Split(new[] { "<SSN " }, StringSplitOptions.None).Length - 1);
      Assert.DoesNotContain("LastName", pruned);
      Assert.DoesNotContain("Vendor", pruned);
      Assert.Equal(xsl, outxsl);

      // SuperPrune.Prune returns the path of a file holding the data under shortened element and
      // attribute names.
      string shortNames = File.ReadAllText(SuperPrune.Prune(data, false));
      Assert.Contains("<a><b ", shortNames);
      Assert.Contains("<fm d=\"111223333\" />", shortNames);
    }
  }
}
