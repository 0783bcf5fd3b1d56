// Stand-in for MyXls's cell format (XF), font and colours, turned into an HSSF cell style on save.
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace org.in2bits.MyXls
{
    public enum HorizontalAlignments : byte
    {
        Default = 0,
        Left = 1,
        Centered = 2
    }

    public enum VerticalAlignments : byte
    {
        Default = 0,
        Centered = 1
    }

    public enum FontFamilies : byte
    {
        None = 0
    }

    /// <summary>A colour of the workbook's palette, by its BIFF index.</summary>
    public class Color
    {
        internal Color(short index)
        {
            Index = index;
        }

        internal short Index { get; private set; }
    }

    public static class Colors
    {
        public static readonly Color Black = new Color(8);
        public static readonly Color Green = new Color(17);
    }

    public class Font
    {
        public bool Bold { get; set; }

        /// <summary>In twips (1/20 point).</summary>
        public ushort Height { get; set; }

        public ushort ColorIndex { get; set; }

        /// <summary>Kept only; HSSF's font writes the default family (None).</summary>
        public FontFamilies FontFamily { get; set; }
    }

    public class XF
    {
        private readonly Font _font = new Font { Height = 200, ColorIndex = 0x7FFF };

        internal XF()
        {
        }

        public Font Font { get { return _font; } }

        public HorizontalAlignments HorizontalAlignment { get; set; }

        public VerticalAlignments VerticalAlignment { get; set; }

        /// <summary>The fill pattern as BIFF numbers it: 0 none, 1 solid.</summary>
        public ushort Pattern { get; set; }

        public Color PatternColor { get; set; }

        /// <summary>Border line styles as BIFF numbers them: 0 none, 1 thin.</summary>
        public ushort TopLineStyle { get; set; }
        public Color TopLineColor { get; set; }
        public ushort BottomLineStyle { get; set; }
        public Color BottomLineColor { get; set; }
        public ushort LeftLineStyle { get; set; }
        public Color LeftLineColor { get; set; }
        public ushort RightLineStyle { get; set; }
        public Color RightLineColor { get; set; }

        internal ICellStyle ToStyle(HSSFWorkbook book)
        {
            ICellStyle style = book.CreateCellStyle();
            if (HorizontalAlignment == HorizontalAlignments.Centered)
                style.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
            else if (HorizontalAlignment == HorizontalAlignments.Left)
                style.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Left;
            if (VerticalAlignment == VerticalAlignments.Centered)
                style.VerticalAlignment = NPOI.SS.UserModel.VerticalAlignment.Center;
            style.FillPattern = (FillPattern)Pattern;
            if (PatternColor != null)
                style.FillForegroundColor = PatternColor.Index;
            style.BorderTop = (BorderStyle)TopLineStyle;
            style.BorderBottom = (BorderStyle)BottomLineStyle;
            style.BorderLeft = (BorderStyle)LeftLineStyle;
            style.BorderRight = (BorderStyle)RightLineStyle;
            if (TopLineColor != null) style.TopBorderColor = TopLineColor.Index;
            if (BottomLineColor != null) style.BottomBorderColor = BottomLineColor.Index;
            if (LeftLineColor != null) style.LeftBorderColor = LeftLineColor.Index;
            if (RightLineColor != null) style.RightBorderColor = RightLineColor.Index;

            IFont font = book.CreateFont();
            font.IsBold = _font.Bold;
            font.FontHeight = _font.Height;
            font.Color = (short)_font.ColorIndex;
            style.SetFont(font);
            return style;
        }
    }
}
