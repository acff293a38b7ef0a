/*
 * Builds a merged file from the three-employee test data for one company, opens it in the Editor,
 * and drives the Editor's tree, tabs, grid and menus. The same company name is passed when merging
 * and when opening. Edits are retotalled through a callback that calls ReTotal on the file in
 * place. One test runs the Editor inside FileBuilder's advanced mode, which opens it as a modal
 * form; Dialogs.OnForm performs the user's edit there, and the test then checks that the change
 * reaches the e-file output and the totals file.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Syvetix.StandAloneFiler;
using SyveTix;
using Xunit;

namespace FormsLite.Tests
{
  // Advanced mode: the Editor over a merged file made for the data's own company (the licence check passes
  // only for it), as intDLLCreator runs it.
  public class EditorTests
  {
    private const string Company = "Acme Payroll C1";

    private static string Merged(out string data)
    {
      // The folder is relative to the current directory and is wiped on every call, so each test
      // starts from fresh data and a fresh merged file.
      string dir = Path.GetFullPath("editor");
      if (Directory.Exists(dir)) {
        Directory.Delete(dir, true);
      }
      Directory.CreateDirectory(dir);
      data = Path.Combine(dir, "data.xml");
      EngineTests.ThreeEmployees().XMLExport(data);
      string mgd = Path.Combine(dir, "merged.mgd");
      File.WriteAllBytes(mgd, new InternalDll().ProduceMerged("", Company, data, dir, 356, null));
      return mgd;
    }

    private static Editor Open(string mgd)
    {
      // The callback receives a file name, company and key, and rewrites that file with ReTotal's
      // output. This is how the Retotal menu item gets its recomputed totals.
      Editor editor = new Editor(mgd, "", Company, delegate(string f, string c, string k) {
        File.WriteAllBytes(f, new InternalDll().ReTotal(File.ReadAllBytes(f), c, k, Path.GetDirectoryName(f)));
      }, System.Drawing.Color.LemonChiffon, System.Drawing.Color.PowderBlue, System.Drawing.SystemColors.Control, System.Drawing.Color.Black);
      // Any message box the Editor raises while being shown is answered with OK.
      using (new Dialogs("OK")) {
        editor.Show();
      }
      return editor;
    }

    private static T Named<T>(Control parent, string name) where T : Control
    {
      return WizardTests.All(parent).OfType<T>().Single(c => c.Name == name);
    }

    private static void Show(Editor editor, string tab, TreeNode node)
    {
      TabControl tabs = Named<TabControl>(editor, "tabs");
      tabs.SelectedTab = Named<TabPage>(editor, tab);
      Named<TreeView>(editor, "tv").SelectedNode = node;
      // Pumping events lets the Editor fill the chosen tab for the newly selected node before the
      // test reads its controls.
      Application.DoEvents();
    }

    private static void Menu(Editor editor, string text)
    {
      // Only second-level menu items are searched. An unknown text throws ArgumentException naming
      // it, so a renamed item fails loudly.
      foreach (MenuItem top in editor.Menu.MenuItems) {
        foreach (MenuItem item in top.MenuItems) {
          if (item.Text == text) {
            item.PerformClick();
            return;
          }
        }
      }
      throw new ArgumentException(text);
    }

    private static TreeNode Employer(Editor editor)
    {
      return Named<TreeView>(editor, "tv").Nodes[0].Nodes[0];
    }

    [Fact]
    public void TheEditorShowsRecordsFieldsAndSiblingsWithTotals()
    {
      string data;
      string mgd = Merged(out data);
      // A CDATA section before and in the first employee's record is passed over.
      File.WriteAllText(mgd, new Regex("<EmployeeRecord [^>]*>").Replace(File.ReadAllText(mgd), "<![CDATA[note]]>$0<![CDATA[note]]>", 1));
      Editor editor = Open(mgd);
      TreeNode employer = Employer(editor);
      // The employer node lists one node per record: the three employees, then the total record
      // named for the company.
      Assert.Equal(new[] { "EmployeeRecord - Doe, Jane", "EmployeeRecord - Roe2, Rich", "EmployeeRecord - Roe3, Rich", "TotalRecord - Acme Payroll C1" },
        employer.Nodes.Cast<TreeNode>().Select(n => n.Text));

      Show(editor, "tabdetail", employer.Nodes[0]);
      Assert.Contains(Named<TabPage>(editor, "tabdetail").Controls.OfType<Label>(), l => l.Text == "SSN");
      Assert.Contains(Named<TabPage>(editor, "tabdetail").Controls.OfType<TextBox>(), t => t.Text == "111223333");

      Show(editor, "tablist", employer);
      AxMSFlexGridLib.AxMSFlexGrid grid = Named<AxMSFlexGridLib.AxMSFlexGrid>(editor, "grid2");
      // Four grid rows are expected for the employer's records.
      Assert.Equal(4, grid.Rows);
      editor.Close();
    }

    [Fact]
    public void AnEditRetotalledInTheProgramsAdvancedModeGoesIntoTheEFile()
    {
      string data;
      string mgd = Merged(out data);
      FilingInfo fi = new FilingInfo();
      fi.SpecGroup = new SpecGroup("W2", "", "US");
      fi.EFileOptions = new EFileOption[] { new EFileOption() };
      fi.SelectedEFileOption = fi.EFileOptions[0];
      fi.SelectedEFileOption.SpecID = 356;
      fi.InputXML = data;
      fi.RepDate = new DateTime(2026, 12, 31);
      fi.ActualCompanyName = Company;
      fi.RegistrationInfo = new Syvetix.Registration.RegistrationInfo();
      fi.RegistrationInfo.CompanyName = Company;
      fi.AdvancedMode = true;
      fi.FromHistory = true;
      fi.EditFile = mgd;
      Directory.CreateDirectory(fi.OutputDirectory);

      using (Dialogs dialogs = new Dialogs("OK")) {
        // FileBuilder opens the Editor modally, so the edit happens in OnForm, which Dialogs runs
        // once for that form. Retotal must come before Done Editing so the saved file carries the
        // new totals.
        dialogs.OnForm = form => {
          Editor editor = (Editor)form;
          Show(editor, "tabdetail", Employer(editor).Nodes[0]);
          TextBox wages = Named<TabPage>(editor, "tabdetail").Controls.OfType<TextBox>().Single(t => t.Text == "50000.00");
          wages.Text = "60000.00";
          Menu(editor, "Retotal");
          Menu(editor, "Done Editing");
        };
        new FileBuilder(fi).Build(null);
      }

      // The employee's line in the output file must now carry the edited wages, which shows the
      // output was built from the edited, retotalled file.
      Assert.Equal("RW111223333JANE           DOE                 0000600000000000000000", File.ReadAllLines(fi.OutputFileName)[1]);
      Assert.Contains("Name=\"Total Wages\" Value=\"62001.00\"", File.ReadAllText(fi.OutputDirectory + "tot.tmp"));
    }

    [Fact]
    public void RowsAddedDeletedAndSortedAreDiscardedWithTheChanges()
    {
      string data;
      string mgd = Merged(out data);
      byte[] before = File.ReadAllBytes(mgd);
      Editor editor = Open(mgd);
      Show(editor, "tablist", Employer(editor));
      AxMSFlexGridLib.AxMSFlexGrid grid = Named<AxMSFlexGridLib.AxMSFlexGrid>(editor, "grid2");

      Handler(editor, "AddRow");
      // AddRow adds a row that the tree places after the row it copies and before the total
      // record.
      Assert.Equal(5, grid.Rows);
      // The new row follows the one it copies, before the totals.
      Assert.StartsWith("TotalRecord", Employer(editor).Nodes.Cast<TreeNode>().Last().Text);
      grid.Row = grid.Rows - 1;
      Handler(editor, "DelRow");
      Assert.Equal(4, grid.Rows);
      grid.Col = Enumerable.Range(0, grid.Cols).Single(j => grid.get_TextMatrix(0, j) == "Wages");
      // SortCol sorts the selected Wages column ascending, with the empty value first.
      Handler(editor, "SortCol");
      string[] wages = Enumerable.Range(1, grid.Rows - 1).Select(i => grid.get_TextMatrix(i, grid.Col)).ToArray();
      Assert.Equal(new[] { "", "1000.50", "50000.00" }, wages);
      Menu(editor, "Discard Changes");

      // Discard Changes must leave the merged file byte for byte as it was before the add, delete
      // and sort.
      Assert.Equal(before, File.ReadAllBytes(mgd));
    }

    [Fact]
    public void BackspaceWhileTypingInACellTakesOffOneCharacter()
    {
      string data;
      Editor editor = Open(Merged(out data));
      Show(editor, "tablist", Employer(editor));
      AxMSFlexGridLib.AxMSFlexGrid grid = Named<AxMSFlexGridLib.AxMSFlexGrid>(editor, "grid2");
      grid.Row = 1;
      grid.Col = Enumerable.Range(0, grid.Cols).Single(j => grid.get_TextMatrix(0, j) == "Wages");
      string wages = grid.Text;
      MethodInfo key = grid.GetType().GetMethod("ProcessDialogKey", BindingFlags.NonPublic | BindingFlags.Instance);
      // ProcessDialogKey is protected. F2 starts editing the cell, and Backspace then removes one
      // character from the end of its text.
      key.Invoke(grid, new object[] { Keys.F2 });
      key.Invoke(grid, new object[] { Keys.Back });
      Assert.Equal(wages.Substring(0, wages.Length - 1), grid.Text);
      Menu(editor, "Discard Changes");
    }

    private static void Handler(Editor editor, string name)
    {
      // Calls the Editor's private handler by name, as the matching button or menu click would,
      // then pumps events so the grid updates before the test checks it.
      typeof(Editor).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(editor, new object[] { null, EventArgs.Empty });
      Application.DoEvents();
    }

    [Fact]
    public void ExportToExcelWritesTheGridsRows()
    {
      string data;
      Editor editor = Open(Merged(out data));
      Show(editor, "tablist", Employer(editor));
      string xls = Path.Combine(Path.GetDirectoryName(data), "export.xls");
      using (Dialogs dialogs = new Dialogs("OK")) {
        // Dialogs types this name into the save dialog. The export is still written, even though
        // the error box about launching the external program appears.
        dialogs.FileName = xls;
        Menu(editor, "Export To Excel");
        Assert.Contains("Error Launching Excel", dialogs.Captions);
      }
      string[] rows = File.ReadAllLines(xls);
      // Three lines are expected in the exported file, and the first one holds the first
      // employee's SSN.
      Assert.Equal(3, rows.Length);
      Assert.Contains("111223333", rows[0]);
      editor.Close();
    }
  }
}
