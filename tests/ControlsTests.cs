/*
 * Puts the list, finder, PSD finder and date-window controls on real forms and drives them through
 * their protected event methods, clicks and key presses. Modal dialogs are handled by Answer, a
 * WinForms timer that ticks while ShowDialog pumps messages. It finds the visible dialog of the
 * wanted type, acts on it as the user would, and carries any failure back to the test thread. Each
 * list test builds a People list with three columns and records every event the list raises as a
 * string in Said, so a test can assert the exact order and arguments.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Syvetix.Controls;
using Syvetix.Controls.PSDFindForm;
using Xunit;

namespace FormsLite.Tests
{
  // The controls library (006): the list, the look-up button and its dialog, the PSD finder and the date window,
  // driven as a user would.
  public class ControlsTests
  {
    // Raises a control's mouse event as a click on it would.
    private static void Raise(Control c, string onEvent)
    {
      // The On... methods are protected, so they are reached by reflection. Only handlers that
      // take plain EventArgs fit this helper.
      typeof(Control).GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
    }

    private static void KeyUp(Control c, Keys key)
    {
      // Builds the KeyEventArgs that OnKeyUp needs. Tests use it for Return and Escape in the PSD
      // dialog.
      typeof(Control).GetMethod("OnKeyUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { new KeyEventArgs(key) });
    }

    // Does what the user does in the dialog of type T once the code under test shows it. A failure there, or the
    // dialog still open 3 seconds later, ends the dialog and is thrown again when the answer is disposed.
    private sealed class Answer<T> : IDisposable where T : Form
    {
      private readonly Timer timer = new Timer();
      private T form;
      private int ticks;
      private Exception failed;

      public Answer(Action<T> user)
      {
        timer.Interval = 100;
        // Each 100 ms tick does one thing. Before the dialog is found, it looks for a visible form
        // of type T and runs the user action once. After that, it stops when the form hides, or
        // fails once 30 ticks (about 3 seconds) have passed with the form still shown.
        timer.Tick += delegate {
          if (form == null) {
            form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
            if (form != null) {
              try {
                user(form);
              } catch (Exception e) {
                Fail(e);
              }
            }
          } else if (!form.Visible) {
            timer.Stop();
          } else if (++ticks == 30) {
            Fail(new InvalidOperationException(typeof(T).Name + " stayed open"));
          }
        };
        timer.Start();
      }

      private void Fail(Exception e)
      {
        failed = e;
        timer.Stop();
        // Setting DialogResult on a modal form closes it. ShowDialog then returns, so a failing
        // test cannot hang on an open dialog.
        form.DialogResult = DialogResult.Cancel;
      }

      public void Dispose()
      {
        timer.Dispose();
        if (failed != null) {
          // Rethrowing through ExceptionDispatchInfo keeps the original stack trace of a failure
          // that happened inside a timer tick.
          ExceptionDispatchInfo.Capture(failed).Throw();
        }
      }
    }

    // A list of people on a shown form: Name (plain), Code (link) and Status (drop-down), three rows.
    private class People
    {
      public readonly Form Form = new Form();
      public readonly GPList List = new GPList();
      public readonly GPListLinkColumn Code;
      public readonly GPListDropDownColumn Status;
      public readonly List<string> Said = new List<string>();

      public People()
      {
        // The link handler records the row's first cell and the column index the list passes. That
        // index is the focused cell's column, not this column's own position.
        Code = new GPListLinkColumn("Code", null, (c, r, col) => Said.Add("link " + Name(r) + " " + col), 80, GPListItemTypes.Text);
        Status = new GPListDropDownColumn("Status", new object[] { "Open", "Closed" },
          (c, r, col) => Said.Add("status " + ((GPListDropDownColumn)c).ColumnText + " " + Name(r) + " " + col), 90, GPListItemTypes.Text);
        List.Columns.Add(new GPListPlainColumn("Name", 100, GPListItemTypes.Text));
        List.Columns.Add(Code);
        List.Columns.Add(Status);
        List.Rows.Add("Ann", "A1", "Open");
        List.Rows.Add("Bob", "B2", "Closed");
        List.Rows.Add("Cal", "C3", "Open");
        // ItemSelected and ItemDoubleClicked pass the clicked cell's value, its row and its column
        // index. Each one is recorded as a line in Said.
        List.ItemSelected += (val, r, col) => Said.Add("selected " + val + " " + Name(r) + " " + col);
        List.ItemDoubleClicked += (val, r, col) => Said.Add("double " + val + " " + Name(r) + " " + col);
        Form.ClientSize = new Size(400, 150);
        Form.Controls.Add(List);
        Form.Show();
      }

      private static string Name(GPListRow r)
      {
        // A null row stands for "no focused row" and is recorded as "none".
        return r == null ? "none" : r[0];
      }

      public Control Cell(int row, int col)
      {
        return List.Rows[row].Controls[col];
      }
    }

    private static DataTable Table()
    {
      DataTable t = new DataTable("People");
      t.Columns.Add("Code");
      t.Columns.Add("Name");
      t.Rows.Add("A1", "Ann");
      t.Rows.Add("B2", "Bob");
      t.Rows.Add("C3", "Cal");
      return t;
    }

    private static DataGridView Grid(Form f)
    {
      return WizardTests.All(f).OfType<DataGridView>().Single();
    }

    private static string[] Shown(DataGridView grid)
    {
      // Joins only visible cells with '|', so a hidden column is left out. For example, Table's
      // second row shows as "B2|Bob".
      return grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells.Cast<DataGridViewCell>()
        .Where(c => c.OwningColumn.Visible).Select(c => c.Value.ToString()).Aggregate((a, b) => a + "|" + b)).ToArray();
    }

    private static string[] Selected(DataGridView grid)
    {
      // Cell 0 is the Code column, since Table adds Code before Name.
      return grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value.ToString()).ToArray();
    }

    private static Button Button(Form f, string text)
    {
      return WizardTests.All(f).OfType<Button>().Single(b => b.Text == text);
    }

    [Fact]
    public void AListShowsItsColumnsAndRows()
    {
      People p = new People();
      // The drop-down column's header is its ComboBox, which shows its first choice, Open, rather
      // than the title "Status".
      Assert.Equal(new[] { "Name", "Code", "Open" }, Enumerable.Range(0, 3).Select(i => WizardTests.All((Control)p.List.Columns[i])
        .Where(c => c is Label || c is ComboBox).Single().Text).ToArray());
      Assert.Equal(3, p.List.Rows.Count);
      Assert.Equal(new[] { "Bob", "B2", "Closed" }, p.List.Rows[1].Controls.Cast<Control>().Select(c => c.Text).ToArray());
      Assert.True(p.List.Rows[1].Visible && p.Cell(1, 2).Visible);
      p.Form.Close();
    }

    [Fact]
    public void SelectingAndDoubleClickingARowRaiseTheirEventsWithThatRow()
    {
      People p = new People();
      Raise(p.Cell(1, 0), "OnClick");
      Raise(p.Cell(2, 1), "OnDoubleClick");
      // A click records the cell's value, the row's first cell and the column: clicking row 1,
      // column 0 gives "Bob Bob 0". A double click on row 2, column 1 gives the value "C3" with
      // column 1. The last row clicked becomes FocusedRow.
      Assert.Equal(new[] { "selected Bob Bob 0", "double C3 Cal 1" }, p.Said);
      Assert.Same(p.List.Rows[2], p.List.FocusedRow);
      p.Form.Close();
    }

    [Fact]
    public void ALinkColumnRaisesItsClickWithTheFocusedRow()
    {
      People p = new People();
      // Focusing row 1 through its Status cell makes the link column report column 2, the focused
      // column, rather than its own index of 1.
      Raise(p.Cell(1, 2), "OnClick");
      SsnvTests.Click(WizardTests.All(p.Code).OfType<LinkLabel>().Single());
      Assert.Equal("link Bob 2", p.Said.Last());
      p.Form.Close();
    }

    [Fact]
    public void TheFinderPicksTheRowTheUserChooses()
    {
      DataTable table = Table();
      TextBox linked = new TextBox();
      linked.Text = "bo";
      Finder2 finder = new Finder2();
      finder.Init(table, "Choose a person", true, FinderForm2.FinderStyles.GreatPlains, linked);
      DataRow picked = null;
      finder.FinderSelected += (sender, row) => picked = row;
      string[] seen = null;
      // The linked box's text "bo" makes the dialog preselect the row whose value starts with it.
      // Pressing OK then raises FinderSelected with that table row.
      using (new Answer<FinderForm2>(f => { seen = Selected(Grid(f)); Button(f, "OK").PerformClick(); })) {
        finder.PerformClick();
      }
      Assert.Equal(new[] { "B2" }, seen);
      Assert.Same(table.Rows[1], picked);
      Assert.Same(picked, finder.SelectedRow);
    }

    [Fact]
    public void WithNoMatchTheFinderPicksNothing()
    {
      TextBox linked = new TextBox();
      linked.Text = "zz";
      Finder2 finder = new Finder2();
      finder.Init(Table(), "Choose a person", true, FinderForm2.FinderStyles.GreatPlains, linked);
      bool raised = false;
      finder.FinderSelected += (sender, row) => raised = true;
      bool okEnabled = true;
      using (new Answer<FinderForm2>(f => {
          // With no match, OK is disabled, and PerformClick on a disabled button does nothing.
          // Cancel is therefore what closes the dialog.
          okEnabled = Button(f, "OK").Enabled;
          Button(f, "OK").PerformClick();
          Button(f, "Cancel").PerformClick();
        })) {
        finder.PerformClick();
      }
      Assert.False(okEnabled);
      Assert.False(raised);
      Assert.Null(finder.SelectedRow);
    }

    private static Dictionary<string, string> Codes()
    {
      return new Dictionary<string, string> {
        { "510101", "Philadelphia City (Philadelphia)" },
        { "700102", "Pittsburgh City (Allegheny)" },
        { "670101", "Lake Twp (Wayne)" },
        { "670102", "North Lake Boro (Wayne)" },
        { "670103", "Blakely Boro (Lackawanna)" }
      };
    }

    // Clicks the PSD finder's button and, in the dialog, types the filter and presses Return; gives what the
    // grid showed after typing.
    private static string[] FindPsd(PSDFinder psd, string filter)
    {
      string[] shown = null;
      using (new Answer<PSDFind>(f => {
          TextBox box = WizardTests.All(f).OfType<GPLabelandText>().Single().ActualTextBox;
          box.Text = filter;
          // The grid is read after the filter text is set and before Return picks the first shown
          // row.
          shown = Shown(Grid(f));
          KeyUp(box, Keys.Return);
        })) {
        WizardTests.All(psd).OfType<Button>().Single().PerformClick();
      }
      return shown;
    }

    [Fact]
    public void TypingFiltersThePsdCodesAndPickingOneSetsTheCode()
    {
      PSDFinder psd = new PSDFinder();
      psd.InitializeWithPSDCodes(Codes());
      string said = null;
      psd.PSDCodeChanged += (sender, code, description) => said = code + " " + description;
      // "pitt" leaves one description shown. Return sets the code and description and raises
      // PSDCodeChanged with both.
      Assert.Equal(new[] { "Pittsburgh City (Allegheny)" }, FindPsd(psd, "pitt"));
      Assert.Equal("700102", psd.PSDCode);
      Assert.Equal("Pittsburgh City (Allegheny)", psd.PSDDescription);
      Assert.Equal("700102 Pittsburgh City (Allegheny)", said);
    }

    [Fact]
    public void TheDateWindowGivesTheChosenShortDateOrNullOnCancel()
    {
      DateTime chosen = new DateTime(2026, 3, 15);
      foreach (string button in new[] { "OK", "Cancel" }) {
        using (DateTimeWindow w = new DateTimeWindow("Choose the pay date")) {
          using (new Answer<DateTimeWindow>(f => {
              WizardTests.All(f).OfType<DateTimePicker>().Single().Value = chosen;
              Button(f, button).PerformClick();
            })) {
            w.ShowDialog();
          }
          // OK yields the picked date as a short-date string in val; Cancel leaves val null.
          Assert.Equal(button == "OK" ? chosen.ToShortDateString() : null, w.val);
        }
      }
    }

    // The rules those rest on.

    [Fact]
    public void ColumnsLineUpAtTheirWidthsAndTheLastFillsTheList()
    {
      People p = new People();
      p.List.Size = new Size(400, 144);
      // Columns sit side by side at their widths (100 and 80), and the last one stretches to fill
      // the list: 400 − 180 = 220. Row cells take the same bounds. With FillRows off, the last
      // column goes back to its own width of 90, and a row becomes 100 + 80 + 90 = 270 wide.
      Assert.Equal(new[] { new Rectangle(0, 0, 100, 20), new Rectangle(100, 0, 80, 20), new Rectangle(180, 0, 220, 20) },
        Enumerable.Range(0, 3).Select(i => ((Control)p.List.Columns[i]).Bounds).ToArray());
      Assert.Equal(new Rectangle(180, 0, 220, 20), p.Cell(0, 2).Bounds);
      p.List.FillRows = false;
      p.List.Size = new Size(450, 144);
      Assert.Equal(90, ((Control)p.List.Columns[2]).Width);
      Assert.Equal(270, p.List.Rows[0].Width);
      p.Form.Close();
    }

    [Fact]
    public void AColumnAddedAfterTheRowsPlacesTheirValues()
    {
      GPList list = new GPList();
      list.Columns.Add(new GPListPlainColumn("Name", 100, GPListItemTypes.Text));
      GPListRow row = list.Rows.Add("Ann", "A1");
      // A row can hold more values than there are columns. The extra cell stays hidden until a
      // column exists for it, and is then placed at that column's left edge (100).
      Assert.False(row.Controls[1].Visible);
      list.Columns.Add(new GPListPlainColumn("Code", 60, GPListItemTypes.Text));
      Assert.True(row.Controls[1].Visible);
      Assert.Equal(100, row.Controls[1].Left);
    }

    [Fact]
    public void RowsStackAtTheRowHeightInAlternatingColoursAndTheFocusedOneIsHighlightedWhenAsked()
    {
      People p = new People();
      // Rows are 20 pixels high, stacked from the top, and their colours alternate starting with
      // ItemBackColor.
      Assert.Equal(new[] { 0, 20, 40 }, Enumerable.Range(0, 3).Select(i => p.List.Rows[i].Top).ToArray());
      Assert.Equal(new[] { p.List.ItemBackColor, p.List.ItemAlternatingColor, p.List.ItemBackColor },
        Enumerable.Range(0, 3).Select(i => p.List.Rows[i].BackColor).ToArray());
      Raise(p.Cell(1, 0), "OnClick");
      Assert.Equal(p.List.ItemAlternatingColor, p.List.Rows[1].BackColor);
      // Without HighlightOnFocus a click keeps the row's colour. With it on, the focused row takes
      // the system highlight, and the previously focused row goes back to its own alternating
      // colour.
      p.List.HighlightOnFocus = true;
      Raise(p.Cell(2, 0), "OnClick");
      Assert.Equal(SystemColors.Highlight, p.List.Rows[2].BackColor);
      Raise(p.Cell(0, 0), "OnClick");
      Assert.Equal(p.List.ItemBackColor, p.List.Rows[2].BackColor);
      Assert.Equal(SystemColors.Highlight, p.List.Rows[0].BackColor);
      p.Form.Close();
    }

    [Fact]
    public void WithNoFocusedRowAColumnPassesNoRowAndColumnMinusOne()
    {
      People p = new People();
      SsnvTests.Click(WizardTests.All(p.Code).OfType<LinkLabel>().Single());
      // With no row focused, the column handler gets a null row and column −1.
      Assert.Equal("link none -1", p.Said.Last());
      p.Form.Close();
    }

    [Fact]
    public void ADropDownColumnPassesItsChoiceWithTheFocusedRow()
    {
      People p = new People();
      Raise(p.Cell(0, 1), "OnClick");
      // Choosing index 1 raises the column's handler with its new text and the focused row, Ann,
      // in column 1.
      WizardTests.All(p.Status).OfType<ComboBox>().Single().SelectedIndex = 1;
      Assert.Equal("status Closed Ann 1", p.Said.Last());
      p.Form.Close();
    }

    // Shows the finder's dialog with a search and gives the rows it shows and the ones selected.
    private static string[][] Search(bool autoFilter, string search)
    {
      Finder2 finder = new Finder2();
      finder.Init(Table(), "Choose a person");
      string[][] seen = null;
      // Returns two arrays: the rows shown, each as visible cells joined by '|', and the codes of
      // the selected rows.
      using (new Answer<FinderForm2>(f => { seen = new[] { Shown(Grid(f)), Selected(Grid(f)) }; Button(f, "Cancel").PerformClick(); })) {
        Assert.Equal(DialogResult.Cancel, finder.ShowFormDialog(true, autoFilter, FinderForm2.FinderStyles.Default, search));
      }
      return seen;
    }

    [Fact]
    public void TheSearchSelectsTheFirstRowWithAValueStartingWithItIgnoringCase()
    {
      // The search is matched case-insensitively against the start of any cell. "cA" selects Cal's
      // row, "b2" matches a code, and an empty search selects the first row. "al" starts no value,
      // so nothing is selected. Without auto-filter, all three rows stay shown.
      Assert.Equal(new[] { "C3" }, Search(false, "cA")[1]);
      Assert.Equal(new[] { "B2" }, Search(false, "b2")[1]);
      Assert.Equal(new[] { "A1" }, Search(false, "")[1]);
      Assert.Equal(3, Search(false, "cal")[0].Length);
      Assert.Empty(Search(false, "al")[1]);
    }

    [Fact]
    public void WithAutoFilterOnlyTheMatchingRowsShow()
    {
      Assert.Equal(new[] { new[] { "B2|Bob" }, new[] { "B2" } }, Search(true, "bo"));
      // Auto-filter hides the rows that do not match. "b%" shows nothing, so the percent sign is
      // matched as a character and is not a wildcard.
      Assert.Equal(new[] { new string[0], new string[0] }, Search(true, "b%"));
    }

    [Fact]
    public void OkChoosesTheRowTheUserSelectsAndCancelNone()
    {
      DataTable table = Table();
      foreach (string button in new[] { "OK", "Cancel" }) {
        FinderForm2 ff = new FinderForm2(table);
        // Setting CurrentCell selects that row. SelectedRow is the table row only after OK, and
        // null after Cancel.
        using (new Answer<FinderForm2>(f => { Grid(f).CurrentCell = Grid(f).Rows[2].Cells[0]; Button(f, button).PerformClick(); })) {
          Assert.Equal(button == "OK" ? DialogResult.OK : DialogResult.Cancel, ff.ShowDialog());
        }
        Assert.Same(button == "OK" ? table.Rows[2] : null, ff.SelectedRow);
      }
    }

    [Fact]
    public void AFinderWithoutATableSaysSo()
    {
      Assert.Throws<ArgumentException>(() => new Finder2().ShowFormDialog());
      Assert.Throws<ArgumentException>(() => new Finder2().ShowForm());
    }

    [Fact]
    public void ThePsdFilterMatchesTheStartOfAnyWordAndShowsOnlyDescriptions()
    {
      PSDFinder psd = new PSDFinder();
      psd.InitializeWithPSDCodes(Codes());
      // A match must start a word. "lake" finds the two descriptions with a word "Lake" but not
      // the one where "lake" falls inside a word. "(phil" matches a word that begins with the
      // parenthesis, and an empty filter shows all five. Codes are hidden, so only descriptions
      // appear.
      Assert.Equal(new[] { "Lake Twp (Wayne)", "North Lake Boro (Wayne)" }, FindPsd(psd, "lake"));
      Assert.Equal(new[] { "Philadelphia City (Philadelphia)" }, FindPsd(psd, "(phil"));
      Assert.Equal(5, FindPsd(psd, "").Length);
    }

    [Fact]
    public void PickingACodeSetsItWithNoOneListeningAndLeavingWithoutPickingKeepsIt()
    {
      PSDFinder psd = new PSDFinder();
      psd.InitializeWithPSDCodes(Codes());
      FindPsd(psd, "phil");
      Assert.Equal("510101", psd.PSDCode);
      // Escape closes the dialog without picking, so the code and description chosen earlier
      // remain.
      using (new Answer<PSDFind>(f => KeyUp(WizardTests.All(f).OfType<GPLabelandText>().Single().ActualTextBox, Keys.Escape))) {
        WizardTests.All(psd).OfType<Button>().Single().PerformClick();
      }
      Assert.Equal("510101", psd.PSDCode);
      Assert.Equal("Philadelphia City (Philadelphia)", psd.PSDDescription);
    }
  }
}
