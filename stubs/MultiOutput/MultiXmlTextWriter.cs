// Stand-in for the MultiOutput library's MultiXmlTextWriter, outside code that can't be had here;
// for tests and local runs under Mono.
// An XmlTextWriter for XSLT output that writes to its own file, except that each element
//   <exsl:document href="file" method="xml|text" encoding="..." indent="yes|no" omit-xml-declaration="yes|no">
// (namespace http://exslt.org/common) is not written: its content goes to a new file at href (relative to the
// current directory) instead; method="text" keeps only the text. Documents may nest. After the end of the
// exsl:document element, output goes on to the file that contained it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

namespace MultiOutput
{
    public class MultiXmlTextWriter : XmlTextWriter
    {
        public const string ExslNamespace = "http://exslt.org/common";
        private const string XmlnsNamespace = "http://www.w3.org/2000/xmlns/";

        // One open exsl:document: an XML writer, or a text writer for method="text".
        private class Doc
        {
            public XmlTextWriter Xml;
            public TextWriter Text;
            public int Depth;      // elements open inside the document
            public bool InAttribute;
        }

        private readonly Stack<Doc> docs = new Stack<Doc>();

        // An exsl:document whose start tag is still being written: its attributes are collected here, and the
        // file is opened when its content (or its end) comes.
        private Dictionary<string, string> pending;
        private string pendingAttribute;
        private readonly StringBuilder pendingValue = new StringBuilder();

        public MultiXmlTextWriter(string fileName, Encoding encoding) : base(fileName, encoding) { }
        public MultiXmlTextWriter(Stream stream, Encoding encoding) : base(stream, encoding) { }
        public MultiXmlTextWriter(TextWriter writer) : base(writer) { }

        private Doc Top => docs.Count == 0 ? null : docs.Peek();

        private static bool IsDocument(string localName, string ns) => ns == ExslNamespace && localName == "document";

        private void OpenPending()
        {
            Dictionary<string, string> a = pending;
            pending = null;
            pendingAttribute = null;
            string href;
            if (!a.TryGetValue("href", out href) || href.Trim().Length == 0)
                throw new XmlException("exsl:document needs an href attribute.");
            string path = href.Trim();
            Uri uri;
            if (Uri.TryCreate(path, UriKind.Absolute, out uri) && uri.IsFile) path = uri.LocalPath;
            string dir = Path.GetDirectoryName(Path.GetFullPath(path));
            if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir)) Directory.CreateDirectory(dir);

            string method = Get(a, "method", "xml").Trim().ToLowerInvariant();
            string encName = Get(a, "encoding", "utf-8").Trim();
            Encoding enc = encName.Equals("utf-8", StringComparison.OrdinalIgnoreCase) || encName.Equals("utf8", StringComparison.OrdinalIgnoreCase)
                ? new UTF8Encoding(false) : Encoding.GetEncoding(encName);

            Doc d = new Doc();
            if (method == "text")
            {
                d.Text = new StreamWriter(path, false, enc);
            }
            else
            {
                d.Xml = new XmlTextWriter(path, enc);
                if (Get(a, "indent", "no").Trim() == "yes") d.Xml.Formatting = Formatting.Indented;
                if (Get(a, "omit-xml-declaration", "no").Trim() != "yes") d.Xml.WriteStartDocument();
            }
            docs.Push(d);
        }

        private static string Get(Dictionary<string, string> a, string name, string def)
        {
            string v;
            return a.TryGetValue(name, out v) ? v : def;
        }

        private static void CloseDoc(Doc d)
        {
            if (d.Xml != null) d.Xml.Close();
            if (d.Text != null) d.Text.Close();
        }

        // Called before any content. Returns true when the call is used up here: text of an attribute of a
        // pending exsl:document, or anything inside a method="text" document (whose text is written here).
        private bool Divert(string text)
        {
            if (pending != null)
            {
                if (pendingAttribute != null) { pendingValue.Append(text); return true; }
                OpenPending();
            }
            Doc d = Top;
            if (d == null || d.Xml != null) return false;
            if (text != null && !d.InAttribute) d.Text.Write(text);
            return true;
        }

        // ---- Elements ----

        public override void WriteStartElement(string prefix, string localName, string ns)
        {
            if (pending != null) OpenPending();
            if (IsDocument(localName, ns))
            {
                pending = new Dictionary<string, string>();
                return;
            }
            Doc d = Top;
            if (d == null) { base.WriteStartElement(prefix, localName, ns); return; }
            d.Depth++;
            if (d.Xml != null) d.Xml.WriteStartElement(prefix, localName, ns);
        }

        public override void WriteEndElement() { EndElement(false); }
        public override void WriteFullEndElement() { EndElement(true); }

        private void EndElement(bool full)
        {
            if (pending != null) OpenPending();   // <exsl:document href="..."/>: an empty file
            Doc d = Top;
            if (d == null)
            {
                if (full) base.WriteFullEndElement(); else base.WriteEndElement();
                return;
            }
            if (d.Depth == 0)
            {
                CloseDoc(docs.Pop());             // end of the exsl:document element
                return;
            }
            d.Depth--;
            if (d.Xml != null) { if (full) d.Xml.WriteFullEndElement(); else d.Xml.WriteEndElement(); }
        }

        // ---- Attributes ----

        public override void WriteStartAttribute(string prefix, string localName, string ns)
        {
            if (pending != null)
            {
                bool nsDecl = ns == XmlnsNamespace || prefix == "xmlns" || (string.IsNullOrEmpty(prefix) && localName == "xmlns");
                pendingAttribute = nsDecl ? "" : localName;   // namespace declarations of exsl:document are dropped
                pendingValue.Length = 0;
                return;
            }
            Doc d = Top;
            if (d == null) base.WriteStartAttribute(prefix, localName, ns);
            else if (d.Xml != null) d.Xml.WriteStartAttribute(prefix, localName, ns);
            else d.InAttribute = true;
        }

        public override void WriteEndAttribute()
        {
            if (pending != null && pendingAttribute != null)
            {
                if (pendingAttribute.Length > 0) pending[pendingAttribute] = pendingValue.ToString();
                pendingAttribute = null;
                return;
            }
            Doc d = Top;
            if (d == null) base.WriteEndAttribute();
            else if (d.Xml != null) d.Xml.WriteEndAttribute();
            else d.InAttribute = false;
        }

        // ---- Content ----

        public override void WriteString(string text)
        {
            if (Divert(text)) return;
            if (Top == null) base.WriteString(text); else Top.Xml.WriteString(text);
        }

        public override void WriteWhitespace(string ws)
        {
            if (Divert(ws)) return;
            if (Top == null) base.WriteWhitespace(ws); else Top.Xml.WriteWhitespace(ws);
        }

        public override void WriteCData(string text)
        {
            if (Divert(text)) return;
            if (Top == null) base.WriteCData(text); else Top.Xml.WriteCData(text);
        }

        public override void WriteChars(char[] buffer, int index, int count)
        {
            if (Divert(new string(buffer, index, count))) return;
            if (Top == null) base.WriteChars(buffer, index, count); else Top.Xml.WriteChars(buffer, index, count);
        }

        public override void WriteRaw(string data)
        {
            if (Divert(data)) return;
            if (Top == null) base.WriteRaw(data); else Top.Xml.WriteRaw(data);
        }

        public override void WriteRaw(char[] buffer, int index, int count)
        {
            if (Divert(new string(buffer, index, count))) return;
            if (Top == null) base.WriteRaw(buffer, index, count); else Top.Xml.WriteRaw(buffer, index, count);
        }

        public override void WriteCharEntity(char ch)
        {
            if (Divert(ch.ToString())) return;
            if (Top == null) base.WriteCharEntity(ch); else Top.Xml.WriteCharEntity(ch);
        }

        public override void WriteSurrogateCharEntity(char lowChar, char highChar)
        {
            if (Divert(new string(new[] { highChar, lowChar }))) return;
            if (Top == null) base.WriteSurrogateCharEntity(lowChar, highChar); else Top.Xml.WriteSurrogateCharEntity(lowChar, highChar);
        }

        public override void WriteEntityRef(string name)
        {
            if (Divert(null)) return;
            if (Top == null) base.WriteEntityRef(name); else Top.Xml.WriteEntityRef(name);
        }

        public override void WriteComment(string text)
        {
            if (Divert(null)) return;
            if (Top == null) base.WriteComment(text); else Top.Xml.WriteComment(text);
        }

        public override void WriteProcessingInstruction(string name, string text)
        {
            if (Divert(null)) return;
            if (Top == null) base.WriteProcessingInstruction(name, text); else Top.Xml.WriteProcessingInstruction(name, text);
        }

        // ---- Document ----

        public override void WriteStartDocument()
        {
            if (pending == null && Top == null) base.WriteStartDocument();
        }

        public override void WriteStartDocument(bool standalone)
        {
            if (pending == null && Top == null) base.WriteStartDocument(standalone);
        }

        public override void WriteEndDocument()
        {
            CloseAll();
            base.WriteEndDocument();
        }

        public override void Flush()
        {
            foreach (Doc d in docs) { if (d.Xml != null) d.Xml.Flush(); else d.Text.Flush(); }
            base.Flush();
        }

        public override void Close()
        {
            CloseAll();
            base.Close();
        }

        private void CloseAll()
        {
            if (pending != null) OpenPending();
            while (docs.Count > 0) CloseDoc(docs.Pop());
        }
    }
}
