// Stand-in for outside code that can't be had here: the element classes of Internet Explorer's mshtml interop
// assembly, for tests and local runs. Each tag gets the class (and so the interfaces) Internet Explorer would
// give it: <a> HTMLAnchorElementClass, <input>/<button> HTMLInputElementClass/HTMLInputButtonElementClass, <select>,
// <textarea>, <form>, <table>, <span>, <map>; any other tag the base HTMLElementNode. Clicks follow links and
// submit forms through the browser that loaded the page.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace mshtml
{
    /// <summary>An element: tag, attributes in source order, and child nodes (a string is a text node).</summary>
    public class HTMLElementNode : IHTMLElement, IHTMLElement2
    {
        internal readonly string tag;
        internal readonly List<KeyValuePair<string, string>> attrs = new List<KeyValuePair<string, string>>();
        internal readonly List<object> nodes = new List<object>();
        internal HTMLElementNode parent;
        internal HTMLDocument doc;
        internal HTMLFormElementClass formOwner;
        internal bool? selected; // <option>

        internal HTMLElementNode(string tag) { this.tag = tag; }

        internal static HTMLElementNode Create(string tag, HTMLDocument doc, Func<string, string> attr = null)
        {
            string type = attr == null ? null : (attr("type") ?? "").ToLowerInvariant();
            HTMLElementNode e;
            switch (tag)
            {
                case "a": e = new HTMLAnchorElementClass(); break;
                case "input": e = type == "submit" || type == "button" || type == "reset" || type == "image" ? new HTMLInputButtonElementClass(tag) : new HTMLInputElementClass(); break;
                case "button": e = new HTMLInputButtonElementClass(tag); break;
                case "select": e = new HTMLSelectElementClass(); break;
                case "textarea": e = new HTMLTextAreaElementClass(); break;
                case "form": e = new HTMLFormElementClass(); break;
                case "table": e = new HTMLTableClass(); break;
                case "span": e = new HTMLSpanElementClass(); break;
                case "map": e = new HTMLMapElementClass(); break;
                // Any tag not listed above, such as div, img, option or area, gets this base class
                // here, whereas the mshtml interop assembly has a class of its own for each
                // (HTMLDivElementClass, HTMLImgClass, HTMLOptionElementClass,
                // HTMLAreaElementClass), so a cast of such an element to one of those classes
                // cannot succeed against this stub.
                default: e = new HTMLElementNode(tag); break;
            }
            e.doc = doc;
            return e;
        }

        internal string Attr(string name)
        {
            foreach (var a in attrs) if (a.Key == name) return a.Value ?? "";
            return null;
        }

        internal void SetAttr(string name, string value)
        {
            name = name.ToLowerInvariant();
            int i = attrs.FindIndex(a => a.Key == name);
            if (i >= 0) attrs[i] = new KeyValuePair<string, string>(name, value);
            else attrs.Add(new KeyValuePair<string, string>(name, value));
        }

        internal void Append(object node)
        {
            nodes.Add(node);
            if (node is HTMLElementNode e) e.parent = this;
        }

        internal IEnumerable<HTMLElementNode> Descendants(bool self = false)
        {
            if (self) yield return this;
            foreach (var e in nodes.OfType<HTMLElementNode>())
                foreach (var d in e.Descendants(true)) yield return d;
        }

        internal T Ancestor<T>() where T : HTMLElementNode
        {
            for (var p = parent; p != null; p = p.parent) if (p is T t) return t;
            return null;
        }

        internal string Resolved(string name) { return doc == null ? Attr(name) : doc.Resolve(Attr(name)); }

        public string id { get { return Attr("id") ?? ""; } set { SetAttr("id", value); } }
        public string className { get { return Attr("class"); } set { SetAttr("class", value); } }
        public string tagName { get { return tag.ToUpperInvariant(); } }
        public string title { get { return Attr("title") ?? ""; } set { SetAttr("title", value); } }
        public IHTMLElement parentElement { get { return parent; } }
        public object all { get { return new HTMLElementCollection(Descendants()); } }
        public object children { get { return new HTMLElementCollection(nodes.OfType<HTMLElementNode>()); } }
        public object document { get { return doc; } }

        /// <summary>Text as Internet Explorer shows it: white space collapsed, a line per block or &lt;br&gt;.</summary>
        public string innerText
        {
            get
            {
                var sb = new StringBuilder();
                AppendText(sb);
                return string.Join("\r\n", sb.ToString().Split('\n').Select(l => l.Trim()).Where(l => l.Length > 0));
            }
            set { nodes.Clear(); Append(value ?? ""); }
        }

        private static readonly HashSet<string> blocks = new HashSet<string>("address blockquote body center dd div dl dt fieldset form h1 h2 h3 h4 h5 h6 hr li ol p pre table tbody thead tfoot tr ul".Split(' '));

        private void AppendText(StringBuilder sb)
        {
            foreach (object n in nodes)
            {
                if (n is string s) { if (tag != "script" && tag != "style") sb.Append(Regex.Replace(s, @"[ \t\r\n]+", " ")); continue; }
                var e = (HTMLElementNode)n;
                if (e.tag == "br") { sb.Append('\n'); continue; }
                bool block = blocks.Contains(e.tag);
                if (block) sb.Append('\n');
                e.AppendText(sb);
                if (block) sb.Append('\n'); else if (e.tag == "td" || e.tag == "th") sb.Append(' ');
            }
        }

        public string innerHTML
        {
            get { var sb = new StringBuilder(); foreach (object n in nodes) HtmlParser.Write(sb, n, this); return sb.ToString(); }
            set
            {
                nodes.Clear();
                HtmlParser.Parse(value ?? "", this, this as HTMLFormElementClass ?? Ancestor<HTMLFormElementClass>());
            }
        }

        public string outerHTML { get { var sb = new StringBuilder(); HtmlParser.Write(sb, this, parent); return sb.ToString(); } }

        /// <summary>Follows the link this element is in, or clicks the button it is in.</summary>
        public virtual void click()
        {
            if (tag == "area" && Attr("href") != null) { HTMLAnchorElementClass.Follow(this); return; }
            for (var p = parent; p != null; p = p.parent)
                if (p is HTMLAnchorElementClass || (p is HTMLInputButtonElementClass && p.tag == "button")) { p.click(); return; }
        }

        public virtual object getAttribute(string strAttributeName, int lFlags = 0)
        {
            string n = strAttributeName.ToLowerInvariant();
            return Attr(n == "classname" ? "class" : n);
        }

        public virtual void setAttribute(string strAttributeName, object AttributeValue, int lFlags = 1)
        {
            string n = strAttributeName.ToLowerInvariant();
            SetAttr(n == "classname" ? "class" : n, Convert.ToString(AttributeValue));
        }

        public bool removeAttribute(string strAttributeName, int lFlags = 1)
        {
            string n = strAttributeName.ToLowerInvariant();
            return attrs.RemoveAll(a => a.Key == n) > 0;
        }

        public void focus() { if (doc != null) doc.activeElement = this; }
        public void blur() { if (doc != null && doc.activeElement == this) doc.activeElement = doc.body; }

        public IHTMLElementCollection getElementsByTagName(string v)
        {
            string t = (v ?? "*").ToLowerInvariant();
            return new HTMLElementCollection(Descendants().Where(e => t == "*" || e.tag == t));
        }
    }

    public class HTMLSpanElementClass : HTMLElementNode { public HTMLSpanElementClass() : base("span") { } }
    public class HTMLMapElementClass : HTMLElementNode, HTMLMapElement { public HTMLMapElementClass() : base("map") { } }

    public class HTMLTableClass : HTMLElementNode, IHTMLTable
    {
        public HTMLTableClass() : base("table") { }
        public IHTMLElementCollection rows { get { return new HTMLElementCollection(Descendants().Where(e => e.tag == "tr" && e.Ancestor<HTMLTableClass>() == this)); } }
    }

    public class HTMLAnchorElementClass : HTMLElementNode, HTMLAnchorElement
    {
        public HTMLAnchorElementClass() : base("a") { }

        /// <summary>The absolute address (javascript: and mailto: ones as written).</summary>
        public string href { get { return Resolved("href") ?? ""; } set { SetAttr("href", value); } }
        public string name { get { return Attr("name") ?? ""; } set { SetAttr("name", value); } }
        public string target { get { return Attr("target") ?? ""; } set { SetAttr("target", value); } }

        /// <summary>Navigates to href; a javascript: href is run by the small script reader; #fragment does nothing.</summary>
        public override void click() { Follow(this); }

        internal static void Follow(HTMLElementNode link)
        {
            string h = (link.Attr("href") ?? "").Trim();
            if (h.Length == 0 || h.StartsWith("#") || link.doc == null) return;
            if (h.StartsWith("javascript:", StringComparison.OrdinalIgnoreCase)) link.doc.RunScript(h);
            else if (!h.StartsWith("mailto:", StringComparison.OrdinalIgnoreCase)) link.doc.Navigate("GET", link.Resolved("href"), null, null);
        }
    }

    /// <summary>&lt;input type=submit|button|reset|image&gt; and &lt;button&gt;; the base of every other input, so the
    /// real assembly's casts of any input to this class hold.</summary>
    public class HTMLInputButtonElementClass : HTMLElementNode, HTMLInputElement, DispHTMLInputElement
    {
        internal string valueState;
        internal bool? checkedState;

        internal HTMLInputButtonElementClass(string tag) : base(tag) { }

        public string type
        {
            // An unknown type attribute, for example type="foo", is returned as written here,
            // whereas Internet Explorer reports an input with an unrecognised type as "text".
            get { string t = (Attr("type") ?? "").ToLowerInvariant(); return t.Length > 0 ? t : tag == "button" ? "submit" : "text"; }
            set { SetAttr("type", value); }
        }

        public string value
        {
            get { return valueState ?? Attr("value") ?? (type == "checkbox" || type == "radio" ? "on" : ""); }
            set { valueState = value ?? ""; }
        }

        public string name { get { return Attr("name") ?? ""; } set { SetAttr("name", value); } }
        public bool disabled { get { return Attr("disabled") != null; } set { if (value) SetAttr("disabled", null); else removeAttribute("disabled"); } }
        public string src { get { return Resolved("src") ?? ""; } set { SetAttr("src", value); } }
        public string alt { get { return Attr("alt") ?? ""; } set { SetAttr("alt", value); } }

        public bool @checked
        {
            get { return checkedState ?? Attr("checked") != null; }
            set
            {
                checkedState = value;
                if (!value || type != "radio" || doc == null) return;
                foreach (var o in doc.Elements.OfType<HTMLInputButtonElementClass>())
                    if (o != this && o.type == "radio" && o.name == name && o.formOwner == formOwner) o.checkedState = false;
            }
        }

        /// <summary>Checkbox: toggles. Radio: checks. Submit, image and &lt;button&gt;: submits the form. Others (reset,
        /// file: set value to the file's path instead) do nothing.</summary>
        public override void click()
        {
            if (disabled) return;
            switch (type)
            {
                case "checkbox": @checked = !@checked; break;
                case "radio": @checked = true; break;
                case "submit": case "image": if (formOwner != null) formOwner.Submit(this); break;
            }
        }

        public override object getAttribute(string strAttributeName, int lFlags = 0)
        {
            string n = strAttributeName.ToLowerInvariant();
            return n == "value" ? value : n == "checked" ? (object)@checked : base.getAttribute(strAttributeName, lFlags);
        }

        public override void setAttribute(string strAttributeName, object AttributeValue, int lFlags = 1)
        {
            base.setAttribute(strAttributeName, AttributeValue, lFlags);
            if (strAttributeName.Equals("value", StringComparison.OrdinalIgnoreCase)) valueState = null;
        }
    }

    /// <summary>&lt;input&gt; of type text, password, hidden, checkbox, radio, file …; a file input's value is the
    /// local path whose content a multipart form sends.</summary>
    public class HTMLInputElementClass : HTMLInputButtonElementClass
    {
        public HTMLInputElementClass() : base("input") { }
    }

    public class HTMLSelectElementClass : HTMLElementNode, HTMLSelectElement
    {
        public HTMLSelectElementClass() : base("select") { }

        internal List<HTMLElementNode> Options { get { return Descendants().Where(e => e.tag == "option").ToList(); } }
        internal static string OptionValue(HTMLElementNode o) { return o.Attr("value") ?? o.innerText; }
        internal static bool IsSelected(HTMLElementNode o) { return o.selected ?? o.Attr("selected") != null; }
        internal bool multiple { get { return Attr("multiple") != null; } }

        public int selectedIndex
        {
            get
            {
                var o = Options;
                int i = o.FindIndex(IsSelected);
                return i < 0 && !multiple && o.Count > 0 && Attr("size") == null ? 0 : i;
            }
            set { var o = Options; for (int i = 0; i < o.Count; i++) o[i].selected = i == value; }
        }

        public string value
        {
            get { int i = selectedIndex; return i < 0 ? "" : OptionValue(Options[i]); }
            set { selectedIndex = Options.FindIndex(o => OptionValue(o) == value); }
        }

        public string name { get { return Attr("name") ?? ""; } set { SetAttr("name", value); } }
        public string type { get { return multiple ? "select-multiple" : "select-one"; } }

        internal IEnumerable<string> SelectedValues
        {
            get
            {
                var o = Options;
                if (!multiple) { int i = selectedIndex; return i < 0 ? new string[0] : new[] { OptionValue(o[i]) }; }
                return o.Where(IsSelected).Select(OptionValue);
            }
        }
    }

    public class HTMLTextAreaElementClass : HTMLElementNode, HTMLTextAreaElement
    {
        internal string valueState;
        public HTMLTextAreaElementClass() : base("textarea") { }
        public string value { get { return valueState ?? string.Concat(nodes.OfType<string>()); } set { valueState = value ?? ""; } }
        public string name { get { return Attr("name") ?? ""; } set { SetAttr("name", value); } }
    }

    /// <summary>
    /// Unlike the mshtml HTMLFormElementClass, this class implements no form interface (neither
    /// IHTMLFormElement nor HTMLFormElement), so only a cast to the class itself works on a form
    /// element here.
    /// </summary>
    public class HTMLFormElementClass : HTMLElementNode
    {
        public HTMLFormElementClass() : base("form") { }

        public string action { get { return Attr("action") ?? ""; } set { SetAttr("action", value); } }
        public string method { get { return (Attr("method") ?? "get").ToLowerInvariant(); } set { SetAttr("method", value); } }
        public string encoding { get { return (Attr("enctype") ?? Attr("encoding") ?? "application/x-www-form-urlencoded").ToLowerInvariant(); } set { SetAttr("enctype", value); } }
        public string name { get { return Attr("name") ?? ""; } set { SetAttr("name", value); } }

        /// <summary>The form's controls: those the parser saw inside it, or naming it in a form="id" attribute.</summary>
        internal IEnumerable<HTMLElementNode> Controls
        {
            get
            {
                if (doc == null) return Descendants().Where(e => e.formOwner == this);
                string myId = Attr("id");
                return doc.Elements.Where(e => e.Attr("form") != null ? myId != null && e.Attr("form") == myId : e.formOwner == this);
            }
        }

        public IHTMLElementCollection elements { get { return new HTMLElementCollection(Controls); } }
        public void submit() { Submit(null); }

        /// <summary>Sends the successful controls, as the form's method and enctype say: GET with a query string, POST
        /// urlencoded, or multipart/form-data with each file input's file read from its path.</summary>
        internal void Submit(HTMLElementNode submitter)
        {
            var fields = new List<KeyValuePair<string, string>>();
            var files = new HashSet<int>();
            foreach (var c in Controls)
            {
                if (c.Attr("disabled") != null) continue;
                string n = c.Attr("name") ?? "";
                if (c is HTMLInputButtonElementClass i)
                {
                    string t = i.type;
                    if (t == "image") { if (c == submitter) { string p = n.Length > 0 ? n + "." : ""; fields.Add(Pair(p + "x", "0")); fields.Add(Pair(p + "y", "0")); } continue; }
                    if (n.Length == 0 || (t == "checkbox" || t == "radio") && !i.@checked) continue;
                    if ((t == "submit" || t == "button" || t == "reset") && c != submitter) continue;
                    if (t == "file") files.Add(fields.Count);
                    fields.Add(Pair(n, i.value));
                }
                else if (n.Length == 0) continue;
                else if (c is HTMLSelectElementClass s) foreach (string v in s.SelectedValues) fields.Add(Pair(n, v));
                else if (c is HTMLTextAreaElementClass ta) fields.Add(Pair(n, ta.value));
            }
            string url = action.Length == 0 ? (doc == null ? "" : doc.URL) : doc.Resolve(action);
            if (url.StartsWith("javascript:", StringComparison.OrdinalIgnoreCase)) { doc.RunScript(url); return; }
            bool multipart = encoding.StartsWith("multipart/form-data");
            if (method != "post")
            {
                int q = url.IndexOfAny(new[] { '?', '#' });
                doc.Navigate("GET", (q < 0 ? url : url.Substring(0, q)) + "?" + UrlEncoded(fields, files), null, null);
            }
            else if (!multipart)
                doc.Navigate("POST", url, Encoding.UTF8.GetBytes(UrlEncoded(fields, files)), "application/x-www-form-urlencoded");
            else
            {
                string boundary = "---------------------------" + DateTime.Now.Ticks.ToString("x");
                var body = new MemoryStream();
                Action<string> write = s => { byte[] b = Encoding.UTF8.GetBytes(s); body.Write(b, 0, b.Length); };
                for (int k = 0; k < fields.Count; k++)
                {
                    write("--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + fields[k].Key + "\"");
                    if (!files.Contains(k)) { write("\r\n\r\n" + fields[k].Value + "\r\n"); continue; }
                    string path = fields[k].Value;
                    byte[] content = path.Length == 0 ? new byte[0] : File.ReadAllBytes(path);
                    write("; filename=\"" + Path.GetFileName(path) + "\"\r\nContent-Type: " + MimeType(path) + "\r\n\r\n");
                    body.Write(content, 0, content.Length);
                    write("\r\n");
                }
                write("--" + boundary + "--\r\n");
                doc.Navigate("POST", url, body.ToArray(), "multipart/form-data; boundary=" + boundary);
            }
        }

        private static KeyValuePair<string, string> Pair(string k, string v) { return new KeyValuePair<string, string>(k, v ?? ""); }

        private static string UrlEncoded(List<KeyValuePair<string, string>> fields, HashSet<int> files)
        {
            return string.Join("&", fields.Select((f, k) => WebUtility.UrlEncode(f.Key) + "=" + WebUtility.UrlEncode(files.Contains(k) ? Path.GetFileName(f.Value) : f.Value)));
        }

        private static string MimeType(string path)
        {
            var known = new Dictionary<string, string> { { ".txt", "text/plain" }, { ".xml", "text/xml" }, { ".csv", "text/csv" }, { ".pdf", "application/pdf" }, { ".zip", "application/zip" } };
            return known.TryGetValue(Path.GetExtension(path).ToLowerInvariant(), out string type) ? type : "application/octet-stream";
        }
    }
}
