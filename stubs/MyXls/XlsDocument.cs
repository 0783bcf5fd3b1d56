// Stand-in for MyXls (org.in2bits.MyXls): keeps the sheets, cells and formats the callers set
// and writes them as a real Excel 97-2003 (.xls) file through NPOI's HSSF on Save.
using System;
using System.Collections.Generic;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace org.in2bits.MyXls
{
    public class XlsDocument
    {
        private readonly Workbook _workbook = new Workbook();
        private readonly List<XF> _xfs = new List<XF>();

        public Workbook Workbook { get { return _workbook; } }

        public string FileName { get; set; }

        public XF NewXF()
        {
            XF xf = new XF();
            _xfs.Add(xf);
            return xf;
        }

        /// <summary>Writes FileName into the folder path; an existing file is replaced only when overwrite is true.</summary>
        public void Save(string path, bool overwrite)
        {
            string file = Path.Combine(path ?? string.Empty, FileName);
            if (File.Exists(file) && !overwrite)
                throw new IOException(string.Format("File {0} exists", file));

            HSSFWorkbook book = new HSSFWorkbook();
            Dictionary<XF, ICellStyle> styles = new Dictionary<XF, ICellStyle>();
            foreach (XF xf in _xfs)
                styles[xf] = xf.ToStyle(book);
            foreach (Worksheet ws in _workbook.Worksheets)
            {
                ISheet sheet = book.CreateSheet(ws.Name);
                foreach (ColumnInfo ci in ws.ColumnInfos)
                    for (int c = ci.ColumnIndexStart; c <= ci.ColumnIndexEnd; c++)
                        sheet.SetColumnWidth(c, ci.Width);
                foreach (Cell cell in ws.Cells)
                {
                    // MyXls counts rows and columns from 1, HSSF from 0.
                    IRow row = sheet.GetRow(cell.Row - 1) ?? sheet.CreateRow(cell.Row - 1);
                    ICell c = row.CreateCell(cell.Column - 1);
                    if (cell.Value == null || cell.Value is string)
                        c.SetCellValue((string)cell.Value);
                    else if (cell.Value is DateTime)
                        c.SetCellValue((DateTime)cell.Value);
                    else if (cell.Value is IConvertible && !(cell.Value is char) && !(cell.Value is bool))
                        c.SetCellValue(Convert.ToDouble(cell.Value));
                    else
                        c.SetCellValue(cell.Value.ToString());
                    if (cell.Format != null)
                        c.CellStyle = styles[cell.Format];
                }
            }
            using (FileStream fs = new FileStream(file, FileMode.Create, FileAccess.Write))
            {
                book.Write(fs);
            }
        }
    }

    public class Workbook
    {
        private readonly Worksheets _worksheets = new Worksheets();

        public Worksheets Worksheets { get { return _worksheets; } }
    }

    public class Worksheets : List<Worksheet>
    {
        public Worksheet Add(string name)
        {
            Worksheet ws = new Worksheet();
            ws.Name = name;
            Add(ws);
            return ws;
        }
    }

    public class Worksheet
    {
        private readonly Cells _cells = new Cells();
        internal readonly List<ColumnInfo> ColumnInfos = new List<ColumnInfo>();

        public string Name { get; set; }

        public Cells Cells { get { return _cells; } }

        public void AddColumnInfo(ColumnInfo columnInfo)
        {
            ColumnInfos.Add(columnInfo);
        }
    }

    public class Cells : List<Cell>
    {
        /// <summary>Adds a cell at a 1-based row and column; a later cell at the same place replaces it on save.</summary>
        public Cell Add(int row, int column, object value, XF xf)
        {
            Cell cell = new Cell(row, column, value, xf);
            Add(cell);
            return cell;
        }
    }

    public class Cell
    {
        internal Cell(int row, int column, object value, XF format)
        {
            Row = row;
            Column = column;
            Value = value;
            Format = format;
        }

        public int Row { get; private set; }

        public int Column { get; private set; }

        public object Value { get; set; }

        public XF Format { get; set; }
    }

    public class ColumnInfo
    {
        public ColumnInfo(XlsDocument doc, Worksheet worksheet)
        {
        }

        public ushort ColumnIndexStart { get; set; }

        public ushort ColumnIndexEnd { get; set; }

        /// <summary>In 1/256 of a character, as in HSSF.</summary>
        public ushort Width { get; set; }
    }
}
