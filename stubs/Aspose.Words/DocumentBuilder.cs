// Stand-in for Aspose.Words' DocumentBuilder and the formats it carries: writes text, fonts,
// paragraphs, tables with cells and borders, and HTML as HTML at a cursor in the document (see
// Document.cs), in the body, at a bookmark, or in the header or footer.
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Aspose.Words.Tables;

namespace Aspose.Words
{
    public class DocumentBuilder
    {
        private readonly Document _doc;
        private readonly string _cursor;
        private int _part;
        private readonly Font _font = new Font();
        private readonly ParagraphFormat _paragraphFormat = new ParagraphFormat();
        private readonly CellFormat _cellFormat = new CellFormat();
        // The table under construction: finished rows, the current row's finished cells, the
        // current cell's content; it is written at the cursor when the table ends.
        private StringBuilder _table, _row, _cell;

        /// <summary>A builder whose cursor stands at the start of the document's body.</summary>
        public DocumentBuilder(Document doc)
        {
            _doc = doc;
            _cursor = doc.NewCursor();
            Place(Document.BodyPart, 0);
        }

        public Font Font { get { return _font; } }

        public ParagraphFormat ParagraphFormat { get { return _paragraphFormat; } }

        /// <summary>The format of the current cell and of the cells inserted after it.</summary>
        public CellFormat CellFormat { get { return _cellFormat; } }

        public void MoveToDocumentEnd()
        {
            Place(Document.BodyPart, -1);
        }

        /// <summary>Moves the cursor just inside the start of the bookmark; false when there is none.</summary>
        public bool MoveToBookmark(string bookmarkName)
        {
            Regex bookmark = Document.BookmarkRegex(bookmarkName);
            for (int i = 0; i < _doc.Parts.Length; i++)
            {
                if (!bookmark.IsMatch(_doc.Parts[i]))
                    continue;
                _doc.RemoveCursor(_cursor);
                Place(i, bookmark.Match(_doc.Parts[i]).Groups[1].Index);
                return true;
            }
            return false;
        }

        /// <summary>Moves the cursor to the start of the header or footer.</summary>
        public void MoveToHeaderFooter(HeaderFooterType headerFooterType)
        {
            Place(headerFooterType == HeaderFooterType.HeaderPrimary ? Document.HeaderPart : Document.FooterPart, 0);
        }

        public void Write(string text)
        {
            string span = Span(text);
            if (_paragraphFormat.Alignment != ParagraphAlignment.Left)
                span = string.Format("<div style=\"{0}\">{1}</div>", _paragraphFormat.Css(), span);
            Emit(span);
        }

        /// <summary>Writes the text as a paragraph of its own.</summary>
        public void Writeln(string text)
        {
            Emit(string.Format("<p style=\"{0}\">{1}</p>", _paragraphFormat.Css(), Span(text)));
        }

        public void InsertHtml(string html)
        {
            Match body = Regex.Match(html ?? string.Empty,
                "<body[^>]*>(.*)</body>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            Emit(body.Success ? body.Groups[1].Value : html);
        }

        public void StartTable()
        {
            _table = new StringBuilder();
        }

        /// <summary>Starts a new cell in the current row, and a table when none is open.</summary>
        public void InsertCell()
        {
            if (_table == null)
                StartTable();
            CloseCell();
            if (_row == null)
                _row = new StringBuilder();
            _cell = new StringBuilder();
        }

        public void EndRow()
        {
            CloseCell();
            if (_row != null)
                _table.AppendFormat("<tr>{0}</tr>", _row);
            _row = null;
        }

        public void EndTable()
        {
            EndRow();
            string rows = _table.ToString();
            _table = null;
            if (rows.Length > 0)
                Emit(string.Format("<table style=\"border-collapse:collapse\">{0}</table>", rows));
        }

        private void CloseCell()
        {
            // The cell takes the cell format as it stands when the cell is left.
            if (_cell != null)
                _row.AppendFormat("<td{0} style=\"{1}\">{2}</td>", _cellFormat.WidthAttribute(), _cellFormat.Css(), _cell);
            _cell = null;
        }

        private string Span(string text)
        {
            string css = _font.Css();
            return css.Length == 0 ? Document.Encode(text) : string.Format("<span style=\"{0}\">{1}</span>", css, Document.Encode(text));
        }

        private void Emit(string html)
        {
            if (_cell != null)
            {
                _cell.Append(html);
                return;
            }
            if (_doc.Parts[_part].IndexOf(_cursor) < 0)
                Place(_part, -1);
            _doc.Parts[_part] = _doc.Parts[_part].Replace(_cursor, html + _cursor);
        }

        /// <summary>Puts the cursor in a part at an index of it, or at its end for -1.</summary>
        private void Place(int part, int index)
        {
            _doc.RemoveCursor(_cursor);
            _part = part;
            _doc.Parts[part] = _doc.Parts[part].Insert(index < 0 ? _doc.Parts[part].Length : index, _cursor);
        }
    }

    public class Font
    {
        private double? _size;
        private bool? _bold;
        private Color _color = Color.Empty;
        private string _name;

        /// <summary>In points.</summary>
        public double Size { get { return _size ?? 12; } set { _size = value; } }

        public bool Bold { get { return _bold ?? false; } set { _bold = value; } }

        public Color Color { get { return _color; } set { _color = value; } }

        public string Name { get { return _name ?? "Times New Roman"; } set { _name = value; } }

        /// <summary>CSS for what has been set; the rest follows the document.</summary>
        internal string Css()
        {
            List<string> css = new List<string>();
            if (_name != null)
                css.Add(string.Format("font-family:'{0}'", _name));
            if (_size.HasValue)
                css.Add(string.Format(CultureInfo.InvariantCulture, "font-size:{0}pt", _size.Value));
            if (_bold.HasValue)
                css.Add(_bold.Value ? "font-weight:bold" : "font-weight:normal");
            if (!_color.IsEmpty)
                css.Add(string.Format("color:#{0:X2}{1:X2}{2:X2}", _color.R, _color.G, _color.B));
            return string.Join(";", css);
        }
    }

    public class ParagraphFormat
    {
        public ParagraphAlignment Alignment { get; set; }

        internal string Css()
        {
            return Alignment == ParagraphAlignment.Right ? "text-align:right" : "text-align:left";
        }
    }

    public enum ParagraphAlignment
    {
        Left,
        Right
    }

    public enum HeaderFooterType
    {
        HeaderPrimary,
        FooterPrimary
    }

    public enum LineStyle
    {
        None,
        Single
    }

    public enum BorderType
    {
        Bottom,
        Left,
        Right,
        Top
    }

    public class Border
    {
        private double _lineWidth = 0.5;

        public LineStyle LineStyle { get; set; }

        /// <summary>In points.</summary>
        public double LineWidth { get { return _lineWidth; } set { _lineWidth = value; } }

        public Color Color { get; set; }

        internal string Css(string side)
        {
            if (LineStyle == LineStyle.None)
                return null;
            Color c = Color.IsEmpty ? Color.Black : Color;
            return string.Format(CultureInfo.InvariantCulture, "border-{0}:{1}pt solid #{2:X2}{3:X2}{4:X2}", side, LineWidth, c.R, c.G, c.B);
        }
    }

    /// <summary>The four borders of a cell; setting a style or colour here sets all four.</summary>
    public class BorderCollection
    {
        private readonly Border[] _borders = { new Border(), new Border(), new Border(), new Border() };

        public Border this[BorderType borderType] { get { return _borders[(int)borderType]; } }

        public LineStyle LineStyle
        {
            get { return _borders[(int)BorderType.Top].LineStyle; }
            set { foreach (Border b in _borders) b.LineStyle = value; }
        }

        public Color Color
        {
            get { return _borders[(int)BorderType.Top].Color; }
            set { foreach (Border b in _borders) b.Color = value; }
        }

        internal string Css()
        {
            List<string> css = new List<string>();
            string[] sides = { "bottom", "left", "right", "top" };
            for (int i = 0; i < sides.Length; i++)
            {
                string side = _borders[i].Css(sides[i]);
                if (side != null)
                    css.Add(side);
            }
            return string.Join(";", css);
        }
    }
}

namespace Aspose.Words.Tables
{
    public class CellFormat
    {
        private readonly BorderCollection _borders = new BorderCollection();

        public BorderCollection Borders { get { return _borders; } }

        /// <summary>In points; 0 lets the cell fit its content.</summary>
        public double Width { get; set; }

        public CellMerge VerticalMerge { get; set; }

        internal string Css()
        {
            return _borders.Css();
        }

        /// <summary>The width as HTML's width attribute, in pixels of 1/96 inch.</summary>
        internal string WidthAttribute()
        {
            return Width > 0 ? string.Format(" width=\"{0}\"", (int)System.Math.Round(Width * 96 / 72)) : string.Empty;
        }
    }

    /// <summary>Only the value the callers set: the cell is not merged.</summary>
    public enum CellMerge
    {
        None
    }
}

namespace Aspose.Words.Lists
{
    // Nothing of this namespace is used; the callers import it.
    internal class ListsNamespace
    {
    }
}
