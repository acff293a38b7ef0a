// Stand-in for outside code that can't be had here: System.Windows.Forms.WebBrowser (Internet Explorer's control),
// for tests and local runs. Under Mono that control loads nothing and raises no event, so EFPWebEditor94x (the 94x
// web editor dialog) would never see its return page. This class is compiled into the program in namespace
// Syvetix.StandAloneFiler, where it takes the place of the WinForms one for EFPWebEditor94x's "WebBrowser".
//
// It loads pages through the Internet Explorer stand-in (stubs/InternetExplorer: HttpWebRequest, cookies,
// redirects followed, a small DOM) and raises Navigating, Navigated and DocumentCompleted with the final address,
// before Navigate or a click returns. An address that can't be reached still completes (with an error page), as
// Internet Explorer shows its own page there. The page is shown plainly: one label and text box (or check box) per
// input of its first form and one button per submit button, or the page's text when it has no form.
// Tests press a page's buttons with SetField(name, value) and then Submit() (the form's first submit button, the
// editor's Save) or ClickButton("Save"); DomDocument gives the page's DOM.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Syvetix.StandAloneFiler
{
    public class WebBrowser : Panel
    {
        private readonly SHDocVw.InternetExplorer browser = new SHDocVw.InternetExplorer();
        private readonly Dictionary<string, Control> fieldBoxes = new Dictionary<string, Control>();
        private bool loading;

        public event WebBrowserNavigatingEventHandler Navigating;
        public event WebBrowserNavigatedEventHandler Navigated;
        public event WebBrowserDocumentCompletedEventHandler DocumentCompleted;

        public WebBrowser()
        {
            // A control, not a window: it leaves the stand-in's list of open browser windows (ShellWindows) at once;
            // loading pages does not depend on it.
            browser.Quit();
            AutoScroll = true;
            BackColor = SystemColors.Window;
            browser.BeforeNavigate2 += OnBeforeNavigate;
            browser.NavigateComplete2 += OnNavigateComplete;
            browser.DocumentComplete += OnDocumentComplete;
        }

        public Uri Url
        {
            get
            {
                Uri url;
                return Uri.TryCreate(browser.LocationURL, UriKind.Absolute, out url) ? url : null;
            }
            set { Navigate(value); }
        }

        public string DocumentTitle { get { return DomDocument.title; } }
        public string DocumentText { get { return DomDocument.documentElement.outerHTML; } }
        public bool IsBusy { get { return loading; } }
        public WebBrowserReadyState ReadyState { get { return loading ? WebBrowserReadyState.Loading : WebBrowserReadyState.Complete; } }

        /// <summary>The loaded page (the mshtml stand-in's document).</summary>
        public mshtml.HTMLDocument DomDocument { get { return (mshtml.HTMLDocument)browser.Document; } }

        public void Navigate(Uri url)
        {
            Navigate(url == null ? "about:blank" : url.AbsoluteUri);
        }

        public void Navigate(string urlString)
        {
            browser.Navigate(urlString);
        }

        /// <summary>Sets the value of the first form's input named name (a check box is checked by "true", "on" or its
        /// value). False when there is no such input.</summary>
        public bool SetField(string name, string value)
        {
            Control box;
            if (fieldBoxes.TryGetValue(name, out box))
            {
                CheckBox check = box as CheckBox;
                if (check != null)
                {
                    check.Checked = value == "true" || value == "on" || value == (string)check.Tag;
                }
                else
                {
                    box.Text = value ?? "";
                }
                return true;
            }
            foreach (object control in FormControls())
            {
                string old;
                if (NameOf(control) == name && TryValue(control, out old))
                {
                    SetValue(control, value ?? "");
                    return true;
                }
            }
            return false;
        }

        /// <summary>The value of the first form's input named name; null when there is none.</summary>
        public string GetField(string name)
        {
            foreach (object control in FormControls())
            {
                string value;
                if (NameOf(control) == name && TryValue(control, out value))
                {
                    return value;
                }
            }
            return null;
        }

        /// <summary>The names of the first form's inputs, in page order.</summary>
        public string[] FieldNames
        {
            get { return new List<string>(fieldBoxes.Keys).ToArray(); }
        }

        /// <summary>Presses the first form's first submit button (or submits it without one). False without a form.</summary>
        public bool Submit()
        {
            mshtml.HTMLFormElementClass form = FirstForm();
            if (form == null)
            {
                return false;
            }
            foreach (object control in FormControls())
            {
                mshtml.HTMLInputButtonElementClass button = control as mshtml.HTMLInputButtonElementClass;
                if (button != null && (button.type == "submit" || button.type == "image"))
                {
                    button.click();
                    return true;
                }
            }
            form.submit();
            return true;
        }

        /// <summary>Presses the first form's button whose caption (value) or name is text. False when there is none.</summary>
        public bool ClickButton(string text)
        {
            foreach (object control in FormControls())
            {
                mshtml.HTMLInputButtonElementClass button = control as mshtml.HTMLInputButtonElementClass;
                if (button != null && IsButton(button) && (button.value == text || button.name == text))
                {
                    button.click();
                    return true;
                }
            }
            return false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                browser.BeforeNavigate2 -= OnBeforeNavigate;
                browser.NavigateComplete2 -= OnNavigateComplete;
                browser.DocumentComplete -= OnDocumentComplete;
            }
            base.Dispose(disposing);
        }

        private void OnBeforeNavigate(object pDisp, ref object URL, ref object Flags, ref object TargetFrameName,
            ref object PostData, ref object Headers, ref bool Cancel)
        {
            Uri url;
            Uri.TryCreate(Convert.ToString(URL), UriKind.Absolute, out url);
            WebBrowserNavigatingEventArgs e = new WebBrowserNavigatingEventArgs(url, Convert.ToString(TargetFrameName));
            if (Navigating != null)
            {
                Navigating(this, e);
            }
            Cancel = e.Cancel;
            loading = !Cancel;
        }

        private void OnNavigateComplete(object pDisp, ref object URL)
        {
            ShowPage();
            if (Navigated != null)
            {
                Navigated(this, new WebBrowserNavigatedEventArgs(ToUri(URL)));
            }
        }

        private void OnDocumentComplete(object pDisp, ref object URL)
        {
            loading = false;
            if (DocumentCompleted != null)
            {
                DocumentCompleted(this, new WebBrowserDocumentCompletedEventArgs(ToUri(URL)));
            }
        }

        private static Uri ToUri(object url)
        {
            Uri uri;
            return Uri.TryCreate(Convert.ToString(url), UriKind.Absolute, out uri) ? uri : new Uri("about:blank");
        }

        // ---- The plain view of the page ------------------------------------------------------------------

        private void ShowPage()
        {
            if (IsDisposed)
            {
                return;
            }
            SuspendLayout();
            Controls.Clear();
            fieldBoxes.Clear();
            Dictionary<string, string> labels = new Dictionary<string, string>();
            foreach (mshtml.IHTMLElement label in DomDocument.getElementsByTagName("label"))
            {
                string target = label.getAttribute("for") as string;
                if (!string.IsNullOrEmpty(target) && !labels.ContainsKey(target))
                {
                    labels[target] = label.innerText;
                }
            }
            int y = 8;
            AddLine(new Label { Text = DocumentTitle, Font = new Font(Font, FontStyle.Bold), AutoSize = true }, null, ref y);
            if (FirstForm() == null)
            {
                TextBox text = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both,
                    Text = DomDocument.body.innerText, Width = 600, Height = 400 };
                AddLine(text, null, ref y);
            }
            foreach (object control in FormControls())
            {
                string name = NameOf(control);
                mshtml.HTMLInputButtonElementClass input = control as mshtml.HTMLInputButtonElementClass;
                if (input != null && IsButton(input))
                {
                    Button button = new Button { Text = input.value, AutoSize = true };
                    button.Click += delegate { Press(input); };
                    AddLine(button, null, ref y);
                    continue;
                }
                string value;
                if (string.IsNullOrEmpty(name) || (input != null && input.type == "hidden") || !TryValue(control, out value))
                {
                    continue;
                }
                string id = ((mshtml.IHTMLElement)control).id;
                string caption = id != null && labels.ContainsKey(id) ? labels[id] : name;
                Control box;
                if (input != null && (input.type == "checkbox" || input.type == "radio"))
                {
                    CheckBox check = new CheckBox { Checked = input.@checked, Tag = input.value, Text = caption, AutoSize = true };
                    check.CheckedChanged += delegate { input.@checked = check.Checked; };
                    box = check;
                    AddLine(box, null, ref y);
                }
                else
                {
                    TextBox text = new TextBox { Text = value, Width = 240 };
                    object element = control;
                    text.TextChanged += delegate { SetValue(element, text.Text); };
                    box = text;
                    AddLine(new Label { Text = caption, AutoSize = false, Width = 260 }, box, ref y);
                }
                if (!fieldBoxes.ContainsKey(name))
                {
                    fieldBoxes[name] = box;
                }
            }
            ResumeLayout();
        }

        private void AddLine(Control left, Control right, ref int y)
        {
            left.Location = new Point(8, y);
            Controls.Add(left);
            int height = left.Height;
            if (right != null)
            {
                right.Location = new Point(272, y);
                Controls.Add(right);
                height = Math.Max(height, right.Height);
            }
            y += height + 6;
        }

        // A page's button clicked in this view: the next page replaces this view (and its buttons), so it is
        // loaded after the click has returned.
        private void Press(mshtml.HTMLInputButtonElementClass input)
        {
            if (IsHandleCreated)
            {
                BeginInvoke(new MethodInvoker(input.click));
            }
            else
            {
                input.click();
            }
        }

        private mshtml.HTMLFormElementClass FirstForm()
        {
            foreach (object form in DomDocument.getElementsByTagName("form"))
            {
                return form as mshtml.HTMLFormElementClass;
            }
            return null;
        }

        private IEnumerable<object> FormControls()
        {
            mshtml.HTMLFormElementClass form = FirstForm();
            if (form != null)
            {
                foreach (object control in form.elements)
                {
                    yield return control;
                }
            }
        }

        private static bool IsButton(mshtml.HTMLInputButtonElementClass input)
        {
            string type = input.type;
            return type == "submit" || type == "button" || type == "image" || type == "reset";
        }

        private static string NameOf(object control)
        {
            mshtml.IHTMLElement element = control as mshtml.IHTMLElement;
            return element == null ? null : element.getAttribute("name") as string;
        }

        private static bool TryValue(object control, out string value)
        {
            value = null;
            if (control is mshtml.HTMLInputButtonElementClass)
            {
                value = ((mshtml.HTMLInputButtonElementClass)control).value;
            }
            else if (control is mshtml.HTMLTextAreaElementClass)
            {
                value = ((mshtml.HTMLTextAreaElementClass)control).value;
            }
            else if (control is mshtml.HTMLSelectElementClass)
            {
                value = ((mshtml.HTMLSelectElementClass)control).value;
            }
            return value != null;
        }

        private static void SetValue(object control, string value)
        {
            if (control is mshtml.HTMLInputButtonElementClass)
            {
                ((mshtml.HTMLInputButtonElementClass)control).value = value;
            }
            else if (control is mshtml.HTMLTextAreaElementClass)
            {
                ((mshtml.HTMLTextAreaElementClass)control).value = value;
            }
            else if (control is mshtml.HTMLSelectElementClass)
            {
                ((mshtml.HTMLSelectElementClass)control).value = value;
            }
        }
    }
}
