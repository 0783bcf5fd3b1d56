// Stand-in for System.Windows.Forms.DataVisualization.Charting (Mono's own assembly throws
// NotImplementedException on Chart.BeginInit, Series.Add and Points.AddXY): only the members the
// analysis form uses. The chart draws its titles, its first area's series as columns or as a pie,
// the point labels and a legend with GDI+.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum AxisArrowStyle { None, Triangle, SharpTriangle, Lines }

    public enum AxisEnabled { Auto, True, False }

    public enum BorderSkinStyle { None, Emboss, Raised, Sunken }

    public enum ChartDashStyle { NotSet, Dash, DashDot, DashDotDot, Dot, Solid }

    public enum ChartValueType { Auto, Double, Single, Int32, Int64, UInt32, UInt64, String, DateTime, Date, Time, DateTimeOffset }

    public enum GradientStyle { None, LeftRight, TopBottom, Center, DiagonalLeft, DiagonalRight, HorizontalCenter, VerticalCenter }

    [Flags]
    public enum LabelAutoFitStyles
    {
        None = 0, IncreaseFont = 1, DecreaseFont = 2, StaggeredLabels = 4, LabelsAngleStep30 = 8, LabelsAngleStep45 = 16, LabelsAngleStep90 = 32, WordWrap = 64
    }

    public enum SeriesChartType { Point, FastPoint, Bubble, Line, Spline, StepLine, FastLine, Bar, StackedBar, StackedBar100, Column, StackedColumn, StackedColumn100, Area, SplineArea, StackedArea, StackedArea100, Pie, Doughnut }

    public class BorderSkin
    {
        public BorderSkinStyle SkinStyle { get; set; }
    }

    public class Grid
    {
        public Color LineColor { get; set; }
    }

    public class LabelStyle
    {
        public Font Font { get; set; }
        public string Format { get; set; }
        public bool IsStaggered { get; set; }
    }

    public class Axis
    {
        public AxisEnabled Enabled { get; set; }
        public AxisArrowStyle ArrowStyle { get; set; }
        public LabelAutoFitStyles LabelAutoFitStyle { get; set; }
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public Color LineColor { get; set; } = Color.Black;
        public Grid MajorGrid { get; } = new Grid { LineColor = Color.Black };
        public string Title { get; set; }
    }

    public class ChartArea3DStyle
    {
        public bool Enable3D { get; set; }
        public int Inclination { get; set; }
        public bool IsClustered { get; set; }
        public bool IsRightAngleAxes { get; set; }
        public int Perspective { get; set; }
        public int Rotation { get; set; }
        public int WallWidth { get; set; }
    }

    public class ChartArea
    {
        public string Name { get; set; }
        public Color BackColor { get; set; }
        public Color BackSecondaryColor { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public Color BorderColor { get; set; }
        public ChartDashStyle BorderDashStyle { get; set; }
        public Color ShadowColor { get; set; }
        public ChartArea3DStyle Area3DStyle { get; } = new ChartArea3DStyle();
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public Axis AxisX2 { get; } = new Axis();
        public Axis AxisY2 { get; } = new Axis();
    }

    public class Legend
    {
        public string Name { get; set; }
        public Color BackColor { get; set; }
        public bool Enabled { get; set; } = true;
        public Font Font { get; set; }
        public bool IsTextAutoFit { get; set; } = true;
    }

    public class Title
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public Font Font { get; set; }
        public Color ForeColor { get; set; } = Color.Black;
        public Color ShadowColor { get; set; }
        public int ShadowOffset { get; set; }
        public ContentAlignment Alignment { get; set; } = ContentAlignment.TopCenter;
    }

    public class DataPoint
    {
        public double XValue { get; set; }
        public double[] YValues { get; set; } = new double[1];
        public string AxisLabel { get; set; } = "";
        public string ToolTip { get; set; }
        public string LegendText { get; set; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        /// <summary>Adds a point; a text x value becomes its axis label, y values are read as numbers.</summary>
        public int AddXY(object xValue, params object[] yValue)
        {
            DataPoint point = new DataPoint();
            double x;
            if (xValue is string && !double.TryParse((string)xValue, NumberStyles.Any, CultureInfo.InvariantCulture, out x))
            {
                point.AxisLabel = (string)xValue;
                point.XValue = Count + 1;
            }
            else
            {
                point.XValue = Convert.ToDouble(xValue, CultureInfo.InvariantCulture);
            }
            point.YValues = yValue.Select(y => Convert.ToDouble(y, CultureInfo.InvariantCulture)).ToArray();
            Add(point);
            return Count - 1;
        }
    }

    public class Series
    {
        public string Name { get; set; }
        public string ChartArea { get; set; }
        public string Legend { get; set; }
        public SeriesChartType ChartType { get; set; } = SeriesChartType.Column;
        public Color Color { get; set; }
        public Color BorderColor { get; set; }
        public string CustomProperties { get; set; }
        public bool IsValueShownAsLabel { get; set; }
        public string Label { get; set; }
        public ChartValueType XValueType { get; set; }
        public ChartValueType YValueType { get; set; }
        public DataPointCollection Points { get; } = new DataPointCollection();
    }

    public class Chart : Control, ISupportInitialize
    {
        private static readonly Color[] Palette = { Color.FromArgb(65, 140, 240), Color.FromArgb(252, 180, 65), Color.FromArgb(224, 64, 10),
            Color.FromArgb(5, 100, 146), Color.FromArgb(191, 191, 191), Color.FromArgb(26, 59, 105), Color.FromArgb(255, 227, 130),
            Color.FromArgb(18, 156, 221), Color.FromArgb(202, 107, 75), Color.FromArgb(0, 92, 219) };

        public Chart()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public Collection<Series> Series { get; } = new Collection<Series>();
        public Collection<ChartArea> ChartAreas { get; } = new Collection<ChartArea>();
        public Collection<Legend> Legends { get; } = new Collection<Legend>();
        public Collection<Title> Titles { get; } = new Collection<Title>();
        public BorderSkin BorderSkin { get; } = new BorderSkin();
        public Color BorderlineColor { get; set; }
        public ChartDashStyle BorderlineDashStyle { get; set; }
        public int BorderlineWidth { get; set; } = 1;
        public GradientStyle BackGradientStyle { get; set; }
        public Color BackSecondaryColor { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle bounds = ClientRectangle;
            if (bounds.Width < 20 || bounds.Height < 20)
            {
                return;
            }
            g.Clear(BackColor);
            if (BorderlineDashStyle != ChartDashStyle.NotSet && BorderlineWidth > 0)
            {
                using (Pen pen = new Pen(BorderlineColor, BorderlineWidth))
                {
                    g.DrawRectangle(pen, 0, 0, bounds.Width - BorderlineWidth, bounds.Height - BorderlineWidth);
                }
            }
            int top = 6;
            foreach (Title title in Titles)
            {
                Font font = title.Font ?? Font;
                SizeF size = g.MeasureString(title.Text ?? "", font);
                float x = (title.Alignment == ContentAlignment.TopLeft) ? 8 : (bounds.Width - size.Width) / 2;
                using (Brush brush = new SolidBrush(title.ForeColor))
                {
                    g.DrawString(title.Text ?? "", font, brush, x, top);
                }
                top += (int)size.Height + 4;
            }
            Series[] series = Series.Where(s => s.Points.Count > 0).ToArray();
            if (series.Length == 0)
            {
                return;
            }
            Rectangle plot = new Rectangle(10, top, bounds.Width - 20, bounds.Height - top - 10);
            if (series[0].ChartType == SeriesChartType.Pie || series[0].ChartType == SeriesChartType.Doughnut)
            {
                DrawPie(g, series[0], plot);
            }
            else
            {
                DrawColumns(g, series, plot);
            }
        }

        private Font LegendFont()
        {
            Legend legend = Legends.FirstOrDefault();
            return (legend != null && legend.Font != null) ? legend.Font : Font;
        }

        private void DrawPie(Graphics g, Series series, Rectangle plot)
        {
            double total = series.Points.Sum(p => p.YValues[0]);
            Legend legend = Legends.FirstOrDefault(l => l.Name == series.Legend) ?? Legends.FirstOrDefault();
            int legendWidth = (legend != null && legend.Enabled) ? Math.Min(plot.Width / 3, 140) : 0;
            int diameter = Math.Max(Math.Min(plot.Width - legendWidth, plot.Height) - 20, 10);
            Rectangle pie = new Rectangle(plot.X + (plot.Width - legendWidth - diameter) / 2, plot.Y + (plot.Height - diameter) / 2, diameter, diameter);
            float start = -90;
            Font font = LegendFont();
            for (int i = 0; i < series.Points.Count; i++)
            {
                DataPoint point = series.Points[i];
                float sweep = total > 0 ? (float)(360 * point.YValues[0] / total) : 0;
                using (Brush brush = new SolidBrush(Palette[i % Palette.Length]))
                {
                    g.FillPie(brush, pie, start, sweep);
                }
                string label = PointLabel(series, point, total);
                if (label.Length > 0 && sweep > 0)
                {
                    double angle = (start + sweep / 2) * Math.PI / 180;
                    float cx = pie.X + pie.Width / 2f + (float)(Math.Cos(angle) * diameter / 3), cy = pie.Y + pie.Height / 2f + (float)(Math.Sin(angle) * diameter / 3);
                    SizeF size = g.MeasureString(label, font);
                    g.DrawString(label, font, Brushes.Black, cx - size.Width / 2, cy - size.Height / 2);
                }
                start += sweep;
                if (legendWidth > 0)
                {
                    int y = plot.Y + 4 + i * (font.Height + 4);
                    using (Brush brush = new SolidBrush(Palette[i % Palette.Length]))
                    {
                        g.FillRectangle(brush, plot.Right - legendWidth, y, 12, font.Height - 2);
                    }
                    g.DrawString(point.LegendText ?? point.AxisLabel, font, Brushes.Black, plot.Right - legendWidth + 16, y);
                }
            }
        }

        private static string PointLabel(Series series, DataPoint point, double total)
        {
            if (!string.IsNullOrEmpty(series.Label))
            {
                double share = total > 0 ? point.YValues[0] / total : 0;
                return series.Label.Replace("#PERCENT{P2}", share.ToString("P2")).Replace("#PERCENT", share.ToString("P0"))
                    .Replace("#VALY", point.YValues[0].ToString()).Replace("#VALX", point.AxisLabel);
            }
            return series.IsValueShownAsLabel ? point.YValues[0].ToString() : "";
        }

        private void DrawColumns(Graphics g, Series[] series, Rectangle plot)
        {
            Font font = LegendFont();
            int labelHeight = font.Height + 4;
            Rectangle area = new Rectangle(plot.X + 30, plot.Y, plot.Width - 30, plot.Height - labelHeight);
            double max = Math.Max(series.Max(s => s.Points.Max(p => p.YValues[0])), 1);
            int count = series.Max(s => s.Points.Count);
            ChartArea chartArea = ChartAreas.FirstOrDefault();
            using (Pen axis = new Pen(chartArea != null && chartArea.AxisX.LineColor.A > 0 ? chartArea.AxisX.LineColor : Color.Gray))
            {
                g.DrawLine(axis, area.Left, area.Top, area.Left, area.Bottom);
                g.DrawLine(axis, area.Left, area.Bottom, area.Right, area.Bottom);
            }
            g.DrawString(max.ToString(), font, Brushes.Black, plot.X, area.Top);
            float slot = area.Width / (float)count;
            for (int s = 0; s < series.Length; s++)
            {
                Color color = series[s].Color.A > 0 ? series[s].Color : Palette[s % Palette.Length];
                for (int i = 0; i < series[s].Points.Count; i++)
                {
                    DataPoint point = series[s].Points[i];
                    float width = slot * 0.7f / series.Length;
                    float height = (float)(area.Height * point.YValues[0] / max);
                    float x = area.Left + slot * i + slot * 0.15f + width * s;
                    using (Brush brush = new SolidBrush(color))
                    {
                        g.FillRectangle(brush, x, area.Bottom - height, width, height);
                    }
                    string label = PointLabel(series[s], point, 0);
                    if (label.Length > 0)
                    {
                        g.DrawString(label, font, Brushes.Black, x, area.Bottom - height - font.Height);
                    }
                    if (s == 0)
                    {
                        g.DrawString(point.AxisLabel, font, Brushes.Black, new RectangleF(area.Left + slot * i, area.Bottom + 2, slot, labelHeight),
                            new StringFormat { Alignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap });
                    }
                }
            }
        }
    }
}
