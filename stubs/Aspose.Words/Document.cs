// Stand-in for Aspose.Words' Document, Range, bookmarks and mail merge. No served package reads or
// writes Word's binary .doc, so a document is kept as HTML (which Word and LibreOffice open under a
// .doc name) in three parts: header, body and footer. Templates are HTML of the same form:
// a bookmark is <a name="NAME">text</a>, a merge field is «FIELD», and the header and footer are
// <div title="header">...</div> and <div title="footer">...</div> inside the body.
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace Aspose.Words
{
    public class Document
    {
        internal const int HeaderPart = 0, BodyPart = 1, FooterPart = 2;
        // A page break as Word writes it in HTML; LibreOffice reads it too.
        internal const string PageBreak = "<br clear=\"all\" style=\"page-break-before:always\">";
        // Where each DocumentBuilder's cursor stands: \uE000 id \uE001, taken out on save.
        private static readonly Regex CursorRegex = new Regex("\uE000\\d+\uE001");

        internal readonly string[] Parts = { string.Empty, string.Empty, string.Empty };
        private int _builders;

        public Document(string fileName)
        {
            Load(File.ReadAllText(fileName, Encoding.UTF8));
        }

        public Document(Stream stream)
        {
            Load(new StreamReader(stream, Encoding.UTF8).ReadToEnd());
        }

        public Range Range { get { return new Range(this); } }

        public MailMerge MailMerge { get { return new MailMerge(this); } }

        /// <summary>HTML has no layout here: one page plus one for each page break.</summary>
        public int PageCount
        {
            get { return Regex.Matches(Parts[BodyPart], Regex.Escape(PageBreak)).Count + 1; }
        }

        /// <summary>Appends the source's body on a new page, as a new section would start.</summary>
        public void AppendDocument(Document srcDoc, ImportFormatMode importFormatMode)
        {
            Parts[BodyPart] += PageBreak + Clean(srcDoc.Parts[BodyPart]);
        }

        public void Save(string fileName)
        {
            Save(fileName, SaveFormat.Doc);
        }

        public void Save(string fileName, SaveFormat saveFormat)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<html><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\"></head><body>\n");
            if (Clean(Parts[HeaderPart]).Length > 0)
                sb.AppendFormat("<div title=\"header\">{0}</div>\n", Clean(Parts[HeaderPart]));
            sb.Append(Clean(Parts[BodyPart])).Append('\n');
            if (Clean(Parts[FooterPart]).Length > 0)
                sb.AppendFormat("<div title=\"footer\">{0}</div>\n", Clean(Parts[FooterPart]));
            sb.Append("</body></html>\n");
            File.WriteAllText(fileName, sb.ToString(), new UTF8Encoding(false));
        }

        internal string NewCursor()
        {
            return "\uE000" + (++_builders) + "\uE001";
        }

        internal void RemoveCursor(string cursor)
        {
            for (int i = 0; i < Parts.Length; i++)
                Parts[i] = Parts[i].Replace(cursor, string.Empty);
        }

        internal static string Clean(string html)
        {
            return CursorRegex.Replace(html, string.Empty);
        }

        internal static string Encode(string text)
        {
            // Only what HTML or a merge field would read as markup is escaped; line breaks become <br>.
            return (text ?? string.Empty).Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;")
                .Replace("«", "&laquo;").Replace("»", "&raquo;").Replace("\r\n", "<br>").Replace("\n", "<br>");
        }

        internal static Regex BookmarkRegex(string name)
        {
            return new Regex("<a\\s+name=\"" + Regex.Escape(name) + "\"\\s*>(.*?)</a>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        }

        private void Load(string html)
        {
            Match body = Regex.Match(html, "<body[^>]*>(.*)</body>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            string text = body.Success ? body.Groups[1].Value : html;
            Parts[HeaderPart] = TakeDiv(ref text, "header");
            Parts[FooterPart] = TakeDiv(ref text, "footer");
            Parts[BodyPart] = text;
        }

        /// <summary>Cuts &lt;div title="NAME"&gt;...&lt;/div&gt; out of the text and gives its inside.</summary>
        private static string TakeDiv(ref string text, string title)
        {
            Match open = Regex.Match(text, "<div\\s+title=\"" + title + "\"\\s*>", RegexOptions.IgnoreCase);
            if (!open.Success)
                return string.Empty;
            int depth = 1, pos = open.Index + open.Length;
            Regex tag = new Regex("<(/?)div\\b[^>]*>", RegexOptions.IgnoreCase);
            for (Match m = tag.Match(text, pos); m.Success; m = m.NextMatch())
            {
                depth += m.Groups[1].Length > 0 ? -1 : 1;
                if (depth == 0)
                {
                    string inner = text.Substring(pos, m.Index - pos);
                    text = text.Remove(open.Index, m.Index + m.Length - open.Index);
                    return inner;
                }
            }
            return string.Empty;
        }
    }

    public class Range
    {
        private readonly Document _doc;

        internal Range(Document doc)
        {
            _doc = doc;
        }

        public BookmarkCollection Bookmarks { get { return new BookmarkCollection(_doc); } }
    }

    public class BookmarkCollection
    {
        private readonly Document _doc;

        internal BookmarkCollection(Document doc)
        {
            _doc = doc;
        }

        /// <summary>The bookmark of that name, or null when the document has none.</summary>
        public Bookmark this[string name]
        {
            get
            {
                foreach (string part in _doc.Parts)
                    if (Document.BookmarkRegex(name).IsMatch(part))
                        return new Bookmark(_doc, name);
                return null;
            }
        }
    }

    public class Bookmark
    {
        private readonly Document _doc;
        private readonly string _name;

        internal Bookmark(Document doc, string name)
        {
            _doc = doc;
            _name = name;
        }

        public string Name { get { return _name; } }

        /// <summary>The bookmark's text; setting it replaces what the bookmark encloses.</summary>
        public string Text
        {
            get
            {
                foreach (string part in _doc.Parts)
                {
                    Match m = Document.BookmarkRegex(_name).Match(part);
                    if (m.Success)
                        return WebUtility.HtmlDecode(Regex.Replace(Document.Clean(m.Groups[1].Value), "<[^>]*>", string.Empty));
                }
                return string.Empty;
            }
            set
            {
                for (int i = 0; i < _doc.Parts.Length; i++)
                {
                    Regex regex = Document.BookmarkRegex(_name);
                    Match m = regex.Match(_doc.Parts[i]);
                    if (!m.Success)
                        continue;
                    // A builder's cursor standing inside the bookmark stays there, after the new text.
                    string cursors = string.Concat(Regex.Matches(m.Groups[1].Value, "\uE000\\d+\uE001").Cast<Match>().Select(c => c.Value));
                    _doc.Parts[i] = _doc.Parts[i].Substring(0, m.Groups[1].Index) + Document.Encode(value) + cursors
                        + _doc.Parts[i].Substring(m.Groups[1].Index + m.Groups[1].Length);
                    return;
                }
            }
        }
    }

    public class MailMerge
    {
        private static readonly Regex FieldRegex = new Regex("«([^«»<>]+)»");
        private readonly Document _doc;

        internal MailMerge(Document doc)
        {
            _doc = doc;
        }

        /// <summary>
        /// Fills the merge fields named like the table's columns; with more than one row the body
        /// is repeated for each row, each copy on a new page. Fields without a column stay.
        /// </summary>
        public void Execute(DataTable table)
        {
            if (table.Rows.Count == 0)
                return;
            string template = Document.Clean(_doc.Parts[Document.BodyPart]);
            StringBuilder body = new StringBuilder();
            foreach (DataRow row in table.Rows)
            {
                string copy = FieldRegex.Replace(template, m =>
                {
                    string name = m.Groups[1].Value.Trim();
                    return table.Columns.Contains(name) ? Document.Encode(Convert.ToString(row[name])) : m.Value;
                });
                if (body.Length > 0)
                    body.Append(Document.PageBreak);
                body.Append(copy);
            }
            _doc.Parts[Document.BodyPart] = body.ToString();
        }

        /// <summary>Removes the merge fields left unfilled.</summary>
        public void DeleteFields()
        {
            for (int i = 0; i < _doc.Parts.Length; i++)
                _doc.Parts[i] = FieldRegex.Replace(_doc.Parts[i], string.Empty);
        }
    }

    public enum SaveFormat
    {
        Doc
    }

    public enum ImportFormatMode
    {
        KeepSourceFormatting
    }
}
