// Stand-in for outside code that can't be had here: Internet Explorer's COM automation (the SHDocVw interop
// assembly), for tests and local runs. InternetExplorer is a plain browser: it loads pages with HttpWebRequest
// (cookies kept in one CookieContainer for the process, as WinINet does), parses them into the mshtml
// stand-in's DOM and raises the navigation events synchronously, before Navigate or a click returns.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace SHDocVw
{
    public enum OLECMDID
    {
        OLECMDID_OPEN = 1, OLECMDID_NEW, OLECMDID_SAVE, OLECMDID_SAVEAS, OLECMDID_SAVECOPYAS, OLECMDID_PRINT,
        OLECMDID_PRINTPREVIEW, OLECMDID_PAGESETUP, OLECMDID_SPELL, OLECMDID_PROPERTIES, OLECMDID_CUT, OLECMDID_COPY,
        OLECMDID_PASTE, OLECMDID_PASTESPECIAL, OLECMDID_UNDO, OLECMDID_REDO, OLECMDID_SELECTALL,
        OLECMDID_CLEARSELECTION, OLECMDID_ZOOM, OLECMDID_GETZOOMRANGE, OLECMDID_UPDATECOMMANDS, OLECMDID_REFRESH,
        OLECMDID_STOP
    }

    public enum OLECMDEXECOPT
    {
        OLECMDEXECOPT_DODEFAULT = 0, OLECMDEXECOPT_PROMPTUSER = 1, OLECMDEXECOPT_DONTPROMPTUSER = 2, OLECMDEXECOPT_SHOWHELP = 3
    }

    public enum tagREADYSTATE
    {
        READYSTATE_UNINITIALIZED = 0, READYSTATE_LOADING = 1, READYSTATE_LOADED = 2, READYSTATE_INTERACTIVE = 3, READYSTATE_COMPLETE = 4
    }

    public delegate void DWebBrowserEvents2_BeforeNavigate2EventHandler(object pDisp, ref object URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers, ref bool Cancel);
    public delegate void DWebBrowserEvents2_NavigateComplete2EventHandler(object pDisp, ref object URL);
    public delegate void DWebBrowserEvents2_DocumentCompleteEventHandler(object pDisp, ref object URL);
    public delegate void DWebBrowserEvents2_NavigateErrorEventHandler(object pDisp, ref object URL, ref object Frame, ref object StatusCode, ref bool Cancel);
    public delegate void DWebBrowserEvents2_DownloadBeginEventHandler();
    public delegate void DWebBrowserEvents2_DownloadCompleteEventHandler();
    public delegate void DWebBrowserEvents2_TitleChangeEventHandler(string Text);
    public delegate void DWebBrowserEvents2_CommandStateChangeEventHandler(int Command, bool Enable);
    public delegate void DWebBrowserEvents2_ClientToHostWindowEventHandler(ref int CX, ref int CY);
    public delegate void DWebBrowserEvents2_OnQuitEventHandler();
    public delegate void DShellWindowsEvents_WindowRegisteredEventHandler(int lCookie);
    public delegate void DShellWindowsEvents_WindowRevokedEventHandler(int lCookie);

    /// <summary>One browser window. Navigate and clicks load the page before they return.</summary>
    public class InternetExplorer
    {
        internal static readonly List<InternetExplorer> Open = new List<InternetExplorer>();
        private static int lastHwnd = 0x10000;

        /// <summary>The cookies of every window in this process (not a member of the real interop).</summary>
        public static readonly CookieContainer Cookies = new CookieContainer();

        private mshtml.HTMLDocument document;
        private bool quit;

        public event DWebBrowserEvents2_BeforeNavigate2EventHandler BeforeNavigate2;
        public event DWebBrowserEvents2_NavigateComplete2EventHandler NavigateComplete2;
        public event DWebBrowserEvents2_DocumentCompleteEventHandler DocumentComplete;
        public event DWebBrowserEvents2_NavigateErrorEventHandler NavigateError;
        public event DWebBrowserEvents2_DownloadBeginEventHandler DownloadBegin;
        public event DWebBrowserEvents2_DownloadCompleteEventHandler DownloadComplete;
        public event DWebBrowserEvents2_TitleChangeEventHandler TitleChange;
        public event DWebBrowserEvents2_CommandStateChangeEventHandler CommandStateChange;
#pragma warning disable CS0067 // raised by Internet Explorer only for new windows, which this stand-in never opens
        public event DWebBrowserEvents2_ClientToHostWindowEventHandler ClientToHostWindow;
#pragma warning restore CS0067
        public event DWebBrowserEvents2_OnQuitEventHandler OnQuit;

        public InternetExplorer()
        {
            // HWND is only a counter within this process, not a window handle as in Internet
            // Explorer, so it can't be passed to window functions.
            HWND = System.Threading.Interlocked.Increment(ref lastHwnd);
            document = new mshtml.HTMLDocumentClass();
            document.browser = this;
            lock (Open) Open.Add(this);
            // The HWND doubles as the cookie that WindowRegistered and WindowRevoked receive. The
            // real ShellWindows passes its own registration cookie instead.
            ShellWindows.Raise(HWND, true);
        }

        public object Document { get { return document; } }
        public string LocationURL { get; private set; } = "about:blank";
        public string LocationName { get { return document.title; } }
        public int HWND { get; private set; }
        /// <summary>
        /// Visible only stores the flag and no window ever appears, while Internet Explorer shows
        /// or hides its window. Silent is only stored too, since this stub shows no dialogs.
        /// </summary>
        public bool Visible { get; set; }
        public bool Silent { get; set; }
        public bool Busy { get; private set; }
        public tagREADYSTATE ReadyState { get; private set; } = tagREADYSTATE.READYSTATE_COMPLETE;
        /// <summary>Milliseconds one request may take (not a member of the real interop).</summary>
        public int Timeout { get; set; } = 100000;

        public void Navigate(string URL)
        {
            object none = null;
            Navigate(URL, ref none, ref none, ref none, ref none);
        }

        /// <summary>PostData, when a byte[], is sent as a POST; Headers are "Name: value" lines.</summary>
        public void Navigate(string URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers)
        {
            // Flags and TargetFrameName are ignored, so nothing opens in a new window or a named
            // frame. In Internet Explorer, a new-window flag or a frame name would do that.
            byte[] post = PostData as byte[];
            Load(post != null && post.Length > 0 ? "POST" : "GET", URL, post, Headers as string);
        }

        public void Navigate2(ref object URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers)
        {
            Navigate(Convert.ToString(URL), ref Flags, ref TargetFrameName, ref PostData, ref Headers);
        }

        public void Refresh() { Load("GET", LocationURL, null, null); }
        public void Quit()
        {
            if (quit) return;
            quit = true;
            lock (Open) Open.Remove(this);
            ShellWindows.Raise(HWND, false);
            if (OnQuit != null) OnQuit();
        }

        /// <summary>SAVEAS, SAVE and SAVECOPYAS write the page's source to the path in pvaIn, when one is given.
        /// REFRESH reloads. Every other command does nothing.</summary>
        public void ExecWB(OLECMDID cmdID, OLECMDEXECOPT cmdexecopt, ref object pvaIn, ref object pvaOut)
        {
            string path = pvaIn as string;
            if ((cmdID == OLECMDID.OLECMDID_SAVEAS || cmdID == OLECMDID.OLECMDID_SAVE || cmdID == OLECMDID.OLECMDID_SAVECOPYAS)
                && !string.IsNullOrEmpty(path))
                File.WriteAllText(path, document.source, Encoding.UTF8);
            else if (cmdID == OLECMDID.OLECMDID_REFRESH)
                Refresh();
        }

        internal void Load(string method, string url, byte[] body, string headers)
        {
            object u = url, flags = 0, frame = null, post = body, hdr = headers;
            bool cancel = false;
            if (BeforeNavigate2 != null) BeforeNavigate2(this, ref u, ref flags, ref frame, ref post, ref hdr, ref cancel);
            if (cancel) return;
            Busy = true;
            ReadyState = tagREADYSTATE.READYSTATE_LOADING;
            if (DownloadBegin != null) DownloadBegin();
            string text, final = url;
            int status = 200;
            try
            {
                text = Fetch(method, new Uri(url), body, headers, ref final, ref status);
            }
            catch (Exception ex)
            {
                status = unchecked((int)0x800C0005); // INET_E_RESOURCE_NOT_FOUND
                text = "<html><head><title>Internet Explorer cannot display the webpage</title></head><body>"
                    + WebUtility.HtmlEncode(ex.Message) + "</body></html>";
            }
            if (DownloadComplete != null) DownloadComplete();
            if (status >= 400 || status < 0)
            {
                object f = null, s = status, eu = final;
                bool c = false;
                // A Cancel set by a handler is never read, so the error page still loads. In
                // Internet Explorer, setting Cancel in NavigateError keeps the error page from
                // being shown.
                if (NavigateError != null) NavigateError(this, ref eu, ref f, ref s, ref c);
            }
            LocationURL = final;
            var doc = new mshtml.HTMLDocumentClass();
            doc.browser = this;
            doc.Load(text, Uri.TryCreate(final, UriKind.Absolute, out Uri fu) ? fu : null);
            document = doc;
            ReadyState = tagREADYSTATE.READYSTATE_INTERACTIVE;
            object nu = final;
            if (NavigateComplete2 != null) NavigateComplete2(this, ref nu);
            if (TitleChange != null) TitleChange(doc.title);
            // Only this update-all notice is raised. Internet Explorer also reports Back and
            // Forward becoming enabled or disabled (CSC_NAVIGATEBACK, CSC_NAVIGATEFORWARD), which
            // never happens here.
            if (CommandStateChange != null) CommandStateChange(-1, true); // CSC_UPDATECOMMANDS
            Busy = false;
            ReadyState = tagREADYSTATE.READYSTATE_COMPLETE;
            object du = final;
            if (DocumentComplete != null) DocumentComplete(this, ref du);
        }

        private string Fetch(string method, Uri uri, byte[] body, string headers, ref string final, ref int status)
        {
            for (int hop = 0; ; hop++)
            {
                final = uri.AbsoluteUri;
                if (uri.Scheme == "about") return "";
                if (uri.IsFile) return File.ReadAllText(uri.LocalPath);
                var req = (HttpWebRequest)WebRequest.Create(uri);
                req.Method = method;
                req.CookieContainer = Cookies;
                req.AllowAutoRedirect = false;
                req.Timeout = Timeout;
                req.UserAgent = "Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 6.1)";
                req.Accept = "*/*";
                if (LocationURL.StartsWith("http", StringComparison.OrdinalIgnoreCase)) req.Referer = LocationURL;
                foreach (string line in (headers ?? "").Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries))
                {
                    int colon = line.IndexOf(':');
                    if (colon <= 0) continue;
                    string name = line.Substring(0, colon).Trim(), value = line.Substring(colon + 1).Trim();
                    if (name.Equals("Content-Type", StringComparison.OrdinalIgnoreCase)) req.ContentType = value;
                    else if (name.Equals("Referer", StringComparison.OrdinalIgnoreCase)) req.Referer = value;
                    else req.Headers[name] = value;
                }
                if (body != null && method == "POST")
                {
                    if (req.ContentType == null) req.ContentType = "application/x-www-form-urlencoded";
                    req.ContentLength = body.Length;
                    using (Stream s = req.GetRequestStream()) s.Write(body, 0, body.Length);
                }
                HttpWebResponse resp;
                try { resp = (HttpWebResponse)req.GetResponse(); }
                catch (WebException we) when (we.Response is HttpWebResponse) { resp = (HttpWebResponse)we.Response; }
                using (resp)
                {
                    status = (int)resp.StatusCode;
                    string location = resp.Headers["Location"];
                    if (status >= 300 && status < 400 && status != 304 && !string.IsNullOrEmpty(location) && hop < 20)
                    {
                        uri = new Uri(uri, location);
                        if (status != 307 && status != 308) { method = "GET"; body = null; headers = null; }
                        continue;
                    }
                    var ms = new MemoryStream();
                    using (Stream s = resp.GetResponseStream()) s.CopyTo(ms);
                    return Decode(ms.ToArray(), resp.ContentType);
                }
            }
        }

        private static string Decode(byte[] bytes, string contentType)
        {
            Match m = Regex.Match(contentType ?? "", @"charset\s*=\s*[""']?([\w\-:.]+)", RegexOptions.IgnoreCase);
            if (!m.Success)
                m = Regex.Match(Encoding.ASCII.GetString(bytes, 0, Math.Min(bytes.Length, 4096)), @"<meta[^>]+charset\s*=\s*[""']?([\w\-:.]+)", RegexOptions.IgnoreCase);
            Encoding enc = Encoding.UTF8;
            if (m.Success) try { enc = Encoding.GetEncoding(m.Groups[1].Value); } catch (ArgumentException) { }
            return enc.GetString(bytes);
        }
    }

    public class InternetExplorerClass : InternetExplorer { }

    /// <summary>The browser windows open in this process (the real one lists every Explorer window).</summary>
    public class ShellWindows : IEnumerable
    {
        private static readonly List<WeakReference> all = new List<WeakReference>();

        public event DShellWindowsEvents_WindowRegisteredEventHandler WindowRegistered;
        public event DShellWindowsEvents_WindowRevokedEventHandler WindowRevoked;

        public ShellWindows() { lock (all) all.Add(new WeakReference(this)); }

        public int Count { get { lock (InternetExplorer.Open) return InternetExplorer.Open.Count; } }

        public object Item(object index)
        {
            lock (InternetExplorer.Open)
            {
                int i = index == null ? 0 : Convert.ToInt32(index);
                return i >= 0 && i < InternetExplorer.Open.Count ? InternetExplorer.Open[i] : null;
            }
        }

        public IEnumerator GetEnumerator()
        {
            lock (InternetExplorer.Open) return InternetExplorer.Open.ToArray().GetEnumerator();
        }

        internal static void Raise(int cookie, bool registered)
        {
            var listeners = new List<ShellWindows>();
            lock (all)
            {
                all.RemoveAll(w => !w.IsAlive);
                foreach (WeakReference w in all) if (w.Target is ShellWindows sw) listeners.Add(sw);
            }
            foreach (ShellWindows sw in listeners)
            {
                if (registered && sw.WindowRegistered != null) sw.WindowRegistered(cookie);
                if (!registered && sw.WindowRevoked != null) sw.WindowRevoked(cookie);
            }
        }
    }

    public class ShellWindowsClass : ShellWindows { }
}
