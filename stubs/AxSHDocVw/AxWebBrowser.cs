// Stand-in for outside code: the Internet Explorer WebBrowser ActiveX wrapper (AxSHDocVw), which can't
// exist under Mono. It shows the text of a local page (the program's own reports) with its tags removed,
// table cells as tabs and rows as lines, and raises DocumentComplete when the page is shown. There is no
// printer here: printing writes that text into the folder that the PrinterFolder setting names (relative to
// the program's folder unless rooted).
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace AxSHDocVw
{
    public class DWebBrowserEvents2_DocumentCompleteEvent
    {
        public object pDisp;
        public object uRL;

        public DWebBrowserEvents2_DocumentCompleteEvent(object pDisp, object uRL)
        {
            this.pDisp = pDisp;
            this.uRL = uRL;
        }
    }

    public delegate void DWebBrowserEvents2_DocumentCompleteEventHandler(object sender, DWebBrowserEvents2_DocumentCompleteEvent e);

    public class AxWebBrowser : Control, System.ComponentModel.ISupportInitialize
    {
        private TextBox page = new TextBox();
        private string location = "";

        public event DWebBrowserEvents2_DocumentCompleteEventHandler DocumentComplete;

        public AxWebBrowser()
        {
            page.Multiline = true;
            page.ReadOnly = true;
            page.ScrollBars = ScrollBars.Both;
            page.WordWrap = false;
            page.Dock = DockStyle.Fill;
            Controls.Add(page);
        }

        public AxHost.State OcxState { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public string LocationURL
        {
            get { return location; }
        }

        /// <summary>PRINT writes the shown page's text to the printer folder, under the page's name. Every other
        /// command does nothing.</summary>
        public void ExecWB(SHDocVw.OLECMDID cmdID, SHDocVw.OLECMDEXECOPT cmdexecopt, ref object pvaIn, ref object pvaOut)
        {
            if (cmdID != SHDocVw.OLECMDID.OLECMDID_PRINT)
                return;
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
                ConfigurationManager.AppSettings["PrinterFolder"] ?? "media/printer");
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, Path.GetFileNameWithoutExtension(location) + ".txt"), page.Text);
        }

        public void Navigate(string url, ref object flags, ref object targetFrameName, ref object postData, ref object headers)
        {
            location = url;
            string html = File.Exists(url) ? File.ReadAllText(url) : "";
            html = Regex.Replace(html, @"<(script|style)[^>]*>.*?</\1>", "", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            html = Regex.Replace(html, @"\s*\r?\n\s*", " ");
            html = Regex.Replace(html, @"<(/tr|br|/p|/h\d|/div|/li)[^>]*>", "\r\n", RegexOptions.IgnoreCase);
            html = Regex.Replace(html, @"</td>", "\t", RegexOptions.IgnoreCase);
            page.Text = WebUtility.HtmlDecode(Regex.Replace(html, "<[^>]*>", ""));
            if (DocumentComplete != null)
            {
                DocumentComplete(this, new DWebBrowserEvents2_DocumentCompleteEvent(this, url));
            }
        }
    }
}
