using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace FormsLite.Tests
{
  // Answers the modal dialogs a page opens while a test drives it, as a user would: a message box with one of
  // the given buttons (the first that it has), a file dialog (save or open) with a file name. Records the message boxes' captions.
  internal class Dialogs : IDisposable
  {
    private readonly Timer timer = new Timer();
    private readonly string[] buttons;
    public string FileName;
    // What to do with any other form that opens modally (e.g. the Editor), once.
    public Action<Form> OnForm;
    private readonly List<Form> handled = new List<Form>();
    public readonly List<string> Captions = new List<string>();

    public Dialogs(params string[] buttons)
    {
      this.buttons = buttons;
      timer.Interval = 100;
      timer.Tick += delegate { Answer(); };
      timer.Start();
    }

    private static IEnumerable<Control> All(Control parent)
    {
      foreach (Control c in parent.Controls) {
        yield return c;
        foreach (Control d in All(c)) {
          yield return d;
        }
      }
    }

    private void Answer()
    {
      foreach (Form form in Application.OpenForms.Cast<Form>().ToArray()) {
        string type = form.GetType().Name;
        if (type.Contains("MessageBox")) {
          Captions.Add(form.Text);
          foreach (string text in buttons) {
            Button button = All(form).OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == text);
            if (button != null) {
              button.PerformClick();
              break;
            }
          }
        } else if (OnForm != null && !handled.Contains(form) && form.Modal && !type.Contains("DialogForm")) {
          handled.Add(form);
          OnForm(form);
        } else if (type == "DialogForm" && FileName != null) {
          Button save = All(form).OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Save" || b.Text.Replace("&", "") == "Open");
          if (save != null) {
            int row = save.PointToScreen(System.Drawing.Point.Empty).Y;
            All(form).OfType<ComboBox>().OrderBy(c => Math.Abs(c.PointToScreen(System.Drawing.Point.Empty).Y - row)).First().Text = FileName;
            save.PerformClick();
          }
        }
      }
    }

    public void Dispose()
    {
      timer.Stop();
      timer.Dispose();
    }
  }
}
