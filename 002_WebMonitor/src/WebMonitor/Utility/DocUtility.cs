/*
 * Exports a DataTable to an .xls file with the MyXls library. The sheet gets a bold, bordered,
 * green-filled header row built from the column names, then one bordered, left-aligned text row
 * per data row. A null or empty table raises an exception before any workbook is built, and any
 * failure reaches the caller. The target path is split into directory and file name for the save.
 */
using System;

using System.Data;

namespace WebMonitor.Utility
{
    /// <summary>
    /// Excel,Word,等其他文本处理类
    /// </summary>
    public class DocUtility
    {
        /// <summary>
        /// 将DataTable保存到excel文档中
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="filename"></param>
        public static void DataTable2Excel(System.Data.DataTable dt, string filename, string sheetname)
        {
            try
            {
                // Null and zero-row tables are rejected, so a header-only sheet is never written.
                if ((dt == null) || (dt.Rows.Count == 0))
                {
                    throw new Exception("没有实际数据");
                }

                //创建工作簿
                org.in2bits.MyXls.XlsDocument xls = new org.in2bits.MyXls.XlsDocument();
                //添加新工作簿

                org.in2bits.MyXls.Worksheet wst = xls.Workbook.Worksheets.Add(filename);
                //设置工作簿名称
                wst.Name = string.IsNullOrEmpty(sheetname) ? "监测统计" : sheetname;

                //创建列
                org.in2bits.MyXls.ColumnInfo columnFromFilename = new org.in2bits.MyXls.ColumnInfo(xls, wst);
                // Applies one width to columns 0 through Count - 1. Width is in 1/256ths of a
                // character, so 5120 makes each column 20 characters wide.
                columnFromFilename.ColumnIndexStart = (ushort)0;
                columnFromFilename.ColumnIndexEnd = (ushort)(dt.Columns.Count - 1);
                columnFromFilename.Width = (ushort)(5120);
                wst.AddColumnInfo(columnFromFilename);


                //创建全局样式
                org.in2bits.MyXls.XF tittleStyle = xls.NewXF();
                //水平对齐
                tittleStyle.HorizontalAlignment = org.in2bits.MyXls.HorizontalAlignments.Centered;
                //垂直对齐
                tittleStyle.VerticalAlignment = org.in2bits.MyXls.VerticalAlignments.Centered;


                //间隔样式
                tittleStyle.Pattern = ((ushort)(1));
                // Header cells get fill pattern 1 in green, and the lines below give them black
                // borders of style 1 on all four sides.
                tittleStyle.PatternColor = org.in2bits.MyXls.Colors.Green;


                //边框样式
                tittleStyle.TopLineStyle = ((ushort)(1));
                tittleStyle.TopLineColor = org.in2bits.MyXls.Colors.Black;
                tittleStyle.BottomLineStyle = ((ushort)(1));
                tittleStyle.BottomLineColor = org.in2bits.MyXls.Colors.Black;
                tittleStyle.LeftLineStyle = ((ushort)(1));
                tittleStyle.LeftLineColor = org.in2bits.MyXls.Colors.Black;
                tittleStyle.RightLineStyle = ((ushort)(1));
                tittleStyle.RightLineColor = org.in2bits.MyXls.Colors.Black;

                //加粗字体
                tittleStyle.Font.Bold = true;
                // Font height is in twentieths of a point, so 20 * 11 = 220 gives an 11-point
                // font; the text style below uses the same size.
                tittleStyle.Font.Height = (ushort)(20 * 11);
                tittleStyle.Font.FontFamily = org.in2bits.MyXls.FontFamilies.None;



                ////创建全局样式
                org.in2bits.MyXls.XF textStyle = xls.NewXF();
                textStyle.HorizontalAlignment = org.in2bits.MyXls.HorizontalAlignments.Left;
                textStyle.VerticalAlignment = org.in2bits.MyXls.VerticalAlignments.Centered;

                ////边框样式
                textStyle.TopLineStyle = ((ushort)(1));
                textStyle.TopLineColor = org.in2bits.MyXls.Colors.Black;
                textStyle.BottomLineStyle = ((ushort)(1));
                textStyle.BottomLineColor = org.in2bits.MyXls.Colors.Black;
                textStyle.LeftLineStyle = ((ushort)(1));
                textStyle.LeftLineColor = org.in2bits.MyXls.Colors.Black;
                textStyle.RightLineStyle = ((ushort)(1));
                textStyle.RightLineColor = org.in2bits.MyXls.Colors.Black;

                //文字设置
                textStyle.Font.Bold = false;
                textStyle.Font.Height = (ushort)(20 * 11);
                textStyle.Font.ColorIndex = (ushort)0;
                textStyle.Font.FontFamily = org.in2bits.MyXls.FontFamilies.None;

                // Cell coordinates are 1-based here, so the header fills row 1 starting at column
                // 1.
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    wst.Cells.Add(1, i + 1, dt.Columns[i].ColumnName, tittleStyle);
                }

                // Data row i goes to sheet row i + 2 below the header, so the first value lands at
                // (2, 1). Every value is written as its ToString() text, so numbers and dates
                // become strings and DBNull becomes empty.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    for (int j = 0; j < dt.Columns.Count; j++)
                        wst.Cells.Add(i + 2, j + 1, dt.Rows[i][j].ToString(), textStyle);
                }

                // FileName takes only the name part and Save receives the directory, so filename
                // must carry both. GetDirectoryName returns an empty string for a bare name.
                xls.FileName = System.IO.Path.GetFileName(filename);
                string path = System.IO.Path.GetDirectoryName(filename);
                xls.Save(path, true);
            }
            catch (Exception ex)
            {
                // Passes the failure on to the caller; this method shows no message itself.
                throw ex;
            }
        }
    }
}
