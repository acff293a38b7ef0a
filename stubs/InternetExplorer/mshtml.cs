// Stand-in for outside code that can't be had here: Internet Explorer's HTML document object model (the mshtml
// interop assembly), for tests and local runs. The interfaces keep the real names and the members the project
// uses; HTMLDocument holds a plain DOM built by HtmlParser.cs from the page the SHDocVw stand-in loaded.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;

namespace mshtml
{
    public interface IHTMLElement
    {
        string id { get; set; }
        string className { get; set; }
        string tagName { get; }
        string title { get; set; }
        string innerText { get; set; }
        string innerHTML { get; set; }
        string outerHTML { get; }
        IHTMLElement parentElement { get; }
        object all { get; }
        object children { get; }
        object document { get; }
        void click();
        object getAttribute(string strAttributeName, int lFlags = 0);
        void setAttribute(string strAttributeName, object AttributeValue, int lFlags = 1);
        bool removeAttribute(string strAttributeName, int lFlags = 1);
    }

    public interface IHTMLElement2
    {
        void focus();
        void blur();
        IHTMLElementCollection getElementsByTagName(string v);
    }

    public interface IHTMLElementCollection : IEnumerable
    {
        int length { get; }
        object item(object name = null, object index = null);
        object tags(object tagName);
    }

    public interface IHTMLInputElement
    {
        string type { get; set; }
        string value { get; set; }
        string name { get; set; }
        bool @checked { get; set; }
        bool disabled { get; set; }
        string src { get; set; }
        string alt { get; set; }
    }

    public interface IHTMLAnchorElement
    {
        string href { get; set; }
        string name { get; set; }
        string target { get; set; }
    }

    public interface IHTMLTable
    {
        IHTMLElementCollection rows { get; }
    }

    public interface IHTMLWindow2
    {
        HTMLDocument document { get; }
        object execScript(string code, string language = "JScript");
        void navigate(string url);
        void alert(string message = "");
    }

    // The real assembly's coclass interfaces.
    public interface HTMLInputElement : IHTMLInputElement, IHTMLElement, IHTMLElement2 { }
    public interface DispHTMLInputElement : IHTMLInputElement, IHTMLElement, IHTMLElement2 { }
    public interface HTMLAnchorElement : IHTMLAnchorElement, IHTMLElement, IHTMLElement2 { }
    public interface HTMLMapElement : IHTMLElement, IHTMLElement2 { }

    public interface HTMLSelectElement : IHTMLElement, IHTMLElement2
    {
        int selectedIndex { get; set; }
        string value { get; set; }
        string name { get; set; }
        string type { get; }
    }

    public interface HTMLTextAreaElement : IHTMLElement, IHTMLElement2
    {
        string value { get; set; }
        string name { get; set; }
    }

    /// <summary>A list of elements; enumerates as IHTMLElement and is an ICollection.</summary>
    public class HTMLElementCollection : IHTMLElementCollection, ICollection
    {
        private readonly List<HTMLElementNode> items;

        internal HTMLElementCollection(IEnumerable<HTMLElementNode> elements) { items = elements.ToList(); }

        public int length { get { return items.Count; } }
        public int Count { get { return items.Count; } }
        public IHTMLElement this[int index] { get { return items[index]; } }

        /// <summary>By index (a number), or by id or name (a string: one element, or a collection when several match).</summary>
        public object item(object name = null, object index = null)
        {
            if (name is int || name is short || name is long)
            {
                int i = Convert.ToInt32(name);
                return i >= 0 && i < items.Count ? items[i] : null;
            }
            string key = name as string;
            if (key == null) return null;
            var found = items.Where(e => e.Attr("id") == key || e.Attr("name") == key).ToList();
            if (index != null) { int i = Convert.ToInt32(index); return i >= 0 && i < found.Count ? found[i] : null; }
            if (found.Count == 0) return null;
            return found.Count == 1 ? (object)found[0] : new HTMLElementCollection(found);
        }

        public object tags(object tagName)
        {
            string t = Convert.ToString(tagName).ToLowerInvariant();
            return new HTMLElementCollection(items.Where(e => e.tag == t));
        }

        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
        public void CopyTo(Array array, int index) { ((ICollection)items).CopyTo(array, index); }
        public bool IsSynchronized { get { return false; } }
        public object SyncRoot { get { return this; } }
    }

    /// <summary>A loaded page. The browser makes HTMLDocumentClass instances; `new HTMLDocument()` plus write() also works.</summary>
    public class HTMLDocument
    {
        internal HTMLElementNode html, bodyElement;
        internal SHDocVw.InternetExplorer browser;
        internal Uri uri;
        internal string source = "";
        private readonly HTMLWindow2 window;

        public HTMLDocument()
        {
            window = new HTMLWindow2(this);
            Load("", null);
        }

        internal void Load(string text, Uri url)
        {
            source = text ?? "";
            uri = url;
            var root = new HTMLElementNode("#root") { doc = this };
            HtmlParser.Parse(source, root, null);
            html = root.nodes.OfType<HTMLElementNode>().FirstOrDefault(e => e.tag == "html") ?? HTMLElementNode.Create("html", this);
            foreach (object n in root.nodes) if (n != (object)html) html.Append(n);
            bodyElement = html.nodes.OfType<HTMLElementNode>().FirstOrDefault(e => e.tag == "body");
            int at = bodyElement == null ? int.MaxValue : html.nodes.IndexOf(bodyElement);
            if (bodyElement == null) bodyElement = HTMLElementNode.Create("body", this);
            var head = html.nodes.OfType<HTMLElementNode>().FirstOrDefault(e => e.tag == "head") ?? HTMLElementNode.Create("head", this);
            var before = new List<object>();
            var after = new List<object>();
            for (int i = 0; i < html.nodes.Count; i++) // head stays in html, loose title/meta/link/base go into it, the rest into body
            {
                object n = html.nodes[i];
                if (n == (object)bodyElement || n == (object)head) continue;
                if (n is HTMLElementNode h && HeadOnly.Contains(h.tag)) head.Append(n);
                else (i < at ? before : after).Add(n);
            }
            html.nodes.Clear();
            html.Append(head);
            html.Append(bodyElement);
            bodyElement.nodes.InsertRange(0, before);
            foreach (object n in before.Concat(after)) if (n is HTMLElementNode e) e.parent = bodyElement;
            bodyElement.nodes.AddRange(after);
            html.parent = null;
            activeElement = bodyElement;
        }

        private static readonly HashSet<string> HeadOnly = new HashSet<string> { "title", "meta", "link", "base" };

        internal IEnumerable<HTMLElementNode> Elements { get { return html.Descendants(true); } }

        public string title
        {
            get
            {
                var t = Elements.FirstOrDefault(e => e.tag == "title");
                return t == null ? "" : t.innerText;
            }
            set
            {
                var t = Elements.FirstOrDefault(e => e.tag == "title");
                if (t != null) t.innerText = value;
            }
        }

        public IHTMLElement documentElement { get { return html; } }
        public IHTMLElement body { get { return bodyElement; } }
        public IHTMLElementCollection all { get { return new HTMLElementCollection(Elements); } }
        public IHTMLElement activeElement { get; internal set; }
        public IHTMLWindow2 parentWindow { get { return window; } }
        public string URL { get { return uri == null ? "about:blank" : uri.AbsoluteUri; } set { window.navigate(value); } }

        public string cookie
        {
            // CookieContainer.GetCookieHeader returns every cookie for the address, HttpOnly ones
            // included, because it builds a request header. Internet Explorer leaves HttpOnly
            // cookies out of document.cookie.
            get { return uri == null ? "" : SHDocVw.InternetExplorer.Cookies.GetCookieHeader(uri); }
            set { if (uri != null) SHDocVw.InternetExplorer.Cookies.SetCookies(uri, value); }
        }

        /// <summary>By id; like Internet Explorer 7, an element whose name is v is found when no id matches.</summary>
        public IHTMLElement getElementById(string v)
        {
            return Elements.FirstOrDefault(e => e.Attr("id") == v) ?? Elements.FirstOrDefault(e => e.Attr("name") == v);
        }

        public IHTMLElementCollection getElementsByName(string v)
        {
            return new HTMLElementCollection(Elements.Where(e => e.Attr("name") == v));
        }

        public IHTMLElementCollection getElementsByTagName(string v)
        {
            return html.getElementsByTagName(v);
        }

        /// <summary>
        /// Does nothing in this stub, while Internet Explorer brings the document's window into
        /// focus.
        /// </summary>
        public void focus() { }
        /// <summary>
        /// Appends to the current source and reparses the whole page. After a page has finished
        /// loading, Internet Explorer's write instead starts a new, empty document.
        /// </summary>
        public void write(params object[] psarray) { Load(source + string.Concat(psarray), uri); }

        internal string Resolve(string href)
        {
            if (href == null) return null;
            href = href.Trim();
            if (Regex.IsMatch(href, "^(javascript|mailto):", RegexOptions.IgnoreCase)) return href;
            var b = Elements.FirstOrDefault(e => e.tag == "base" && e.Attr("href") != null);
            Uri baseUri = uri;
            if (b != null && Uri.TryCreate(uri, b.Attr("href"), out Uri bu)) baseUri = bu;
            if (baseUri == null) return Uri.TryCreate(href, UriKind.Absolute, out Uri a) ? a.AbsoluteUri : href;
            return Uri.TryCreate(baseUri, href, out Uri r) ? r.AbsoluteUri : href;
        }

        internal void Navigate(string method, string url, byte[] body, string contentType)
        {
            if (browser != null)
                browser.Load(method, url, body, contentType == null ? null : "Content-Type: " + contentType + "\r\n");
        }

        /// <summary>No script engine: only ASP.NET's __doPostBack / WebForm_PostBackOptions, document.forms[..].submit()
        /// and document.getElementById('..').click() / .submit() are understood.</summary>
        internal object RunScript(string code)
        {
            code = (code ?? "").Trim();
            if (code.StartsWith("javascript:", StringComparison.OrdinalIgnoreCase)) code = code.Substring(11).Trim();
            if (code == "" || code == ";" || Regex.IsMatch(code, @"^void\s*\(?\s*0\s*\)?\s*;?$")) return null;
            const string q = @"\s*['""]([^'""]*)['""]\s*";
            Match m = Regex.Match(code, @"__doPostBack\(" + q + "," + q + @"\)");
            if (!m.Success) m = Regex.Match(code, @"WebForm_PostBackOptions\(" + q + "," + q);
            if (m.Success)
            {
                var target = Elements.FirstOrDefault(e => e.tag == "input" && e.Attr("name") == "__EVENTTARGET") as HTMLInputButtonElementClass;
                var argument = Elements.FirstOrDefault(e => e.tag == "input" && e.Attr("name") == "__EVENTARGUMENT") as HTMLInputButtonElementClass;
                var form = target == null ? null : target.formOwner ?? Elements.OfType<HTMLFormElementClass>().FirstOrDefault();
                if (form != null)
                {
                    target.value = m.Groups[1].Value;
                    if (argument != null) argument.value = m.Groups[2].Value;
                    form.Submit(null);
                    return null;
                }
            }
            m = Regex.Match(code, @"^document\.forms\[\s*(?:(\d+)|['""]([^'""]+)['""])\s*\]\.submit\(\)\s*;?$");
            if (m.Success)
            {
                var forms = Elements.OfType<HTMLFormElementClass>().ToList();
                var form = m.Groups[1].Success ? forms.ElementAtOrDefault(int.Parse(m.Groups[1].Value))
                    : forms.FirstOrDefault(f => f.Attr("name") == m.Groups[2].Value || f.Attr("id") == m.Groups[2].Value);
                if (form != null) { form.submit(); return null; }
            }
            m = Regex.Match(code, @"^document\.getElementById\(" + q + @"\)\.(click|submit)\(\)\s*;?$");
            if (m.Success && getElementById(m.Groups[1].Value) is HTMLElementNode el)
            {
                if (m.Groups[2].Value == "submit" && el is HTMLFormElementClass f) f.submit(); else el.click();
                return null;
            }
            throw new NotSupportedException("The Internet Explorer stand-in runs no script: " + code);
        }
    }

    public class HTMLDocumentClass : HTMLDocument { }

    public class HTMLWindow2 : IHTMLWindow2
    {
        private readonly HTMLDocument doc;
        internal HTMLWindow2(HTMLDocument doc) { this.doc = doc; }
        public HTMLDocument document { get { return doc; } }
        /// <summary>
        /// The language argument is ignored. Internet Explorer runs VBScript when that language is
        /// named.
        /// </summary>
        public object execScript(string code, string language = "JScript") { return doc.RunScript(code); }
        public void navigate(string url) { doc.Navigate("GET", doc.Resolve(url), null, null); }
        /// <summary>
        /// Shows nothing and returns at once, while Internet Explorer's alert shows a dialog and
        /// blocks until it is closed.
        /// </summary>
        public void alert(string message = "") { }
    }
}
