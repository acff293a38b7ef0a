// Stand-in for outside code that can't be had here (Internet Explorer's HTML parser), for tests and local runs:
// a small tolerant tag parser that builds the mshtml stand-in's elements, and writes them back the way Internet
// Explorer's innerHTML does (upper-case tag names, simple attribute values unquoted).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace mshtml
{
    internal static class HtmlParser
    {
        private static HashSet<string> Set(string words) { return new HashSet<string>(words.Split(' ')); }

        internal static readonly HashSet<string> Void = Set("area base basefont br col embed frame hr img input isindex keygen link meta param source track wbr");
        private static readonly HashSet<string> RawText = Set("script style textarea title xmp");
        private static readonly HashSet<string> ClosesP = Set("address article aside blockquote center div dl fieldset footer form h1 h2 h3 h4 h5 h6 header hr menu nav ol p pre section table ul");
        private static readonly HashSet<string> PScope = Set("button table td th caption html object applet marquee");
        private static readonly HashSet<string> TableParts = Set("table caption tbody thead tfoot tr td th");
        private static readonly HashSet<string> FormControls = Set("input button select textarea fieldset");

        /// <summary>Parses html into container's children. form is the form open around container, if any.</summary>
        internal static void Parse(string html, HTMLElementNode container, HTMLFormElementClass form)
        {
            var stack = new List<HTMLElementNode> { container };
            HTMLDocument doc = container.doc;
            int i = 0, n = html.Length;
            while (i < n)
            {
                HTMLElementNode top = stack[stack.Count - 1];
                int lt = html.IndexOf('<', i);
                if (lt < 0) lt = n;
                if (lt > i) top.Append(WebUtility.HtmlDecode(html.Substring(i, lt - i)));
                i = lt;
                if (i >= n) break;
                // Comments are dropped here, and doctypes and processing instructions are dropped
                // below, so none of them reach the DOM or innerHTML in this stub. Internet
                // Explorer keeps comments as nodes and writes them back in innerHTML.
                if (string.CompareOrdinal(html, i, "<!--", 0, 4) == 0)
                {
                    int end = html.IndexOf("-->", i + 4, StringComparison.Ordinal);
                    i = end < 0 ? n : end + 3;
                }
                else if (i + 1 < n && (html[i + 1] == '!' || html[i + 1] == '?'))
                {
                    int end = html.IndexOf('>', i);
                    i = end < 0 ? n : end + 1;
                }
                else if (i + 2 < n && html[i + 1] == '/' && char.IsLetter(html[i + 2]))
                {
                    int end = html.IndexOf('>', i);
                    string name = Regex.Match(html.Substring(i + 2, (end < 0 ? n : end) - i - 2), @"^[\w:-]+").Value.ToLowerInvariant();
                    i = end < 0 ? n : end + 1;
                    if (name == "form")
                    {
                        if (form != null) stack.Remove(form);
                        form = null;
                    }
                    else if (!Void.Contains(name))
                        PopTo(stack, name, name == "table" ? new HashSet<string>() : TableParts.Contains(name) ? Set("table") : Set("table td th caption"));
                }
                else if (i + 1 < n && char.IsLetter(html[i + 1]))
                {
                    i = StartTag(html, i + 1, stack, doc, ref form);
                }
                else
                {
                    top.Append("<");
                    i++;
                }
            }
        }

        /// <summary>Reads a start tag at pos (just after '&lt;'), adds the element and returns the position after it.</summary>
        private static int StartTag(string html, int pos, List<HTMLElementNode> stack, HTMLDocument doc, ref HTMLFormElementClass form)
        {
            int n = html.Length, i = pos;
            while (i < n && (char.IsLetterOrDigit(html[i]) || html[i] == ':' || html[i] == '-' || html[i] == '_')) i++;
            string tag = html.Substring(pos, i - pos).ToLowerInvariant();
            var attrs = new List<KeyValuePair<string, string>>();
            bool selfClosing = false;
            while (i < n)
            {
                while (i < n && (char.IsWhiteSpace(html[i]) || html[i] == '/')) { selfClosing = html[i] == '/'; i++; }
                if (i >= n || html[i] == '>') { i++; break; }
                selfClosing = false;
                int s = i;
                while (i < n && !char.IsWhiteSpace(html[i]) && html[i] != '=' && html[i] != '>' && !(html[i] == '/' && i + 1 < n && html[i + 1] == '>')) i++;
                if (i == s) { i++; continue; }
                string name = html.Substring(s, i - s).ToLowerInvariant();
                string value = null;
                int j = i;
                while (j < n && char.IsWhiteSpace(html[j])) j++;
                if (j < n && html[j] == '=')
                {
                    j++;
                    while (j < n && char.IsWhiteSpace(html[j])) j++;
                    if (j < n && (html[j] == '"' || html[j] == '\''))
                    {
                        int close = html.IndexOf(html[j], j + 1);
                        if (close < 0) close = n;
                        value = html.Substring(j + 1, close - j - 1);
                        i = Math.Min(n, close + 1);
                    }
                    else
                    {
                        int e = j;
                        while (e < n && !char.IsWhiteSpace(html[e]) && html[e] != '>') e++;
                        value = html.Substring(j, e - j);
                        i = e;
                    }
                    value = WebUtility.HtmlDecode(value);
                }
                if (!attrs.Any(a => a.Key == name)) attrs.Add(new KeyValuePair<string, string>(name, value));
            }

            if (tag == "form" && form != null) return i; // a form inside a form is ignored, as browsers do
            CloseImplied(stack, tag);
            var el = HTMLElementNode.Create(tag, doc, k => attrs.Where(a => a.Key == k).Select(a => a.Value).FirstOrDefault());
            el.attrs.AddRange(attrs);
            if (FormControls.Contains(tag)) el.formOwner = form;
            stack[stack.Count - 1].Append(el);
            if (tag == "form") form = (HTMLFormElementClass)el;

            if (Void.Contains(tag) || selfClosing) return i;
            if (!RawText.Contains(tag)) { stack.Add(el); return i; }
            int end = html.IndexOf("</" + tag, i, StringComparison.OrdinalIgnoreCase);
            if (end < 0) end = n;
            string text = html.Substring(i, end - i);
            if (tag == "textarea") text = text.StartsWith("\r\n") ? text.Substring(2) : text.StartsWith("\n") ? text.Substring(1) : text;
            if (tag == "textarea" || tag == "title") text = WebUtility.HtmlDecode(text);
            if (text.Length > 0) el.Append(text);
            int gt = end < n ? html.IndexOf('>', end) : -1;
            return gt < 0 ? n : gt + 1;
        }

        /// <summary>Ends the elements a new tag closes by itself: &lt;p&gt; before a block, &lt;li&gt; before &lt;li&gt;, cells and rows, options.</summary>
        private static void CloseImplied(List<HTMLElementNode> stack, string tag)
        {
            if (ClosesP.Contains(tag)) PopTo(stack, "p", PScope);
            switch (tag)
            {
                case "li": PopTo(stack, "li", Set("ul ol table")); break;
                case "dt": case "dd": PopTo(stack, "dt dd", Set("dl table")); break;
                case "option": PopTo(stack, "option", Set("select datalist optgroup")); break;
                case "optgroup": PopTo(stack, "option", Set("select optgroup")); PopTo(stack, "optgroup", Set("select")); break;
                case "tr": PopTo(stack, "tr", Set("table tbody thead tfoot")); break;
                case "td": case "th": PopTo(stack, "td th", Set("tr table")); break;
                case "tbody": case "thead": case "tfoot": PopTo(stack, "tbody thead tfoot", Set("table")); break;
                case "a": PopTo(stack, "a", PScope); break;
            }
        }

        /// <summary>Closes the nearest open element named in names (space-separated), unless a boundary comes first.</summary>
        private static void PopTo(List<HTMLElementNode> stack, string names, HashSet<string> boundary)
        {
            var wanted = Set(names);
            for (int k = stack.Count - 1; k > 0; k--)
            {
                string t = stack[k].tag;
                if (wanted.Contains(t)) { stack.RemoveRange(k, stack.Count - k); return; }
                if (boundary.Contains(t)) return;
            }
        }

        internal static void Write(StringBuilder sb, object node, HTMLElementNode parent)
        {
            if (node is string s)
            {
                bool raw = parent != null && (parent.tag == "script" || parent.tag == "style");
                sb.Append(raw ? s : s.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;"));
                return;
            }
            var e = (HTMLElementNode)node;
            sb.Append('<').Append(e.tag.ToUpperInvariant());
            foreach (var a in e.attrs)
            {
                sb.Append(' ').Append(a.Key);
                if (a.Value == null) continue;
                if (Regex.IsMatch(a.Value, @"^[\w.\-]+$")) sb.Append('=').Append(a.Value);
                else sb.Append("=\"").Append(a.Value.Replace("&", "&amp;").Replace("\"", "&quot;")).Append('"');
            }
            sb.Append('>');
            if (Void.Contains(e.tag)) return;
            foreach (object c in e.nodes) Write(sb, c, e);
            sb.Append("</").Append(e.tag.ToUpperInvariant()).Append('>');
        }
    }
}
