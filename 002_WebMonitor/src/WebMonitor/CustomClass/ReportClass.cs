/*
 * Reads and writes duty-report catalog entries and reports through MySQL stored procedures, and
 * exports Word reports built from templates with Aspose.Words. The data methods share one pattern.
 * Each builds a MySqlParameter array, calls the Mysql helper, and reports failure through an
 * errMsg out value or a null result instead of throwing. CreateTongJiOutPut gets counts and detail
 * rows for a date range from GetBadNewsByTime, fills bookmarks in the warning template and appends
 * a detail table. CreateReport gets a report's news rows from GetNewsByReport, fills the weekly
 * template's header and footer, then appends one filled block per row. Both export methods check
 * their templates and ask the user for a save path before building a document.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Aspose.Words.Tables;
using System.IO;
using Aspose.Words;
using Aspose.Words.Lists;
using System.Drawing;
using WebMonitor.DBHelper;
using WebMonitor.Model;
using WebMonitor.Utility;
using MySql.Data.MySqlClient;

namespace WebMonitor.CustomClass
{
    /// <summary>
    /// 值班报告类
    /// </summary>
    public class ReportClass
    {
        #region  字段

        //模板
        private static string JinRiZhongDian_Template_Path = string.Format(@"{0}\Template\送型号预警信息.doc", Application.StartupPath);
        /// <summary>
        /// Template paths resolve under the Template folder beside the executable. This one holds
        /// the per-row bookmarks (title, content, url and so on) that CreateReport fills and
        /// appends once for each news row.
        /// </summary>
        private static string WeeklyReportHeader = string.Format(@"{0}\Template\WeeklyReportHeader.doc", Application.StartupPath);
        /// <summary>
        /// Base document for CreateReport; it is expected to contain the header_ReportName
        /// bookmark.
        /// </summary>
        private static string WeeklyReport_Template_Path = string.Format(@"{0}\Template\WeeklyReportTemplate.doc", Application.StartupPath);

        #endregion

        #region Report--Catalog

        /// <summary>
        /// 获取报告目录
        /// </summary>
        /// <returns></returns>
        public static DataTable GetReportList()
        {
            // Any database failure is swallowed and comes back as a null table, so callers must
            // null-check rather than catch.
            try
            {
                // No parameters are passed, so the procedure returns the whole catalog list.
                DataTable dt = Mysql.GetDataTable("usp_basereport_catalog_list", CommandType.StoredProcedure, null);
                return dt;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        #endregion
       

        #region Api

        /// <summary>
        /// Instance method, unlike the others here. An empty ID returns null with errMsg set. A
        /// lookup that finds no row, or that throws, still returns a non-null model with its fields
        /// at their defaults, so callers must check errMsg or REPORTID to tell these cases apart.
        /// </summary>
        public ReportModel GetReportDetail(string strReportID, out string errMsg)
        {
            ReportModel reportModel = new ReportModel();
            errMsg = string.Empty;

            try
            {
                if (string.IsNullOrEmpty(strReportID))
                {
                    errMsg = "'报告ID'不能为空";
                    return null;
                }
                MySqlParameter[] parms = { new MySqlParameter("@REPORTID", strReportID) };
                string strSql = "usp_report_detail";
                DataTable dt = Mysql.GetDataTable(strSql, CommandType.StoredProcedure, parms);
                // Only the first row is read; any further rows returned by the procedure are
                // ignored.
                if (dt != null && dt.Rows.Count > 0)
                {
                    reportModel.REPORTID = dt.Rows[0]["id"].ToString();
                    reportModel.REPORTNAME = dt.Rows[0]["reportName"].ToString();
                    reportModel.REPORTBEGTIME = dt.Rows[0]["beginTime"].ToString();
                    reportModel.REPORTENDTIME = dt.Rows[0]["endTime"].ToString();
                    // NEWSIDLIST is kept as the raw stored string, in the same form that
                    // ReportNewsUpdate writes.
                    reportModel.NEWSIDLIST = dt.Rows[0]["newslist"].ToString();
                }
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
            }

            return reportModel;
        }
        /// <summary>
        /// 获取相关信息
        /// </summary>
        /// <param name="strReportID"></param>
        /// <param name="errMsg"></param>
        /// <returns></returns>
        public static DataTable GetNewsByReport(string strReportID, out string errMsg)
        {
            DataTable dt = null;
            errMsg = string.Empty;
            try
            {
                // An ID that StringValidate.IsNumber rejects skips the query and returns null with
                // an empty errMsg. A null result therefore does not always mean an error occurred.
                if (StringValidate.IsNumber(strReportID))
                {
                    //存储过程
                    MySqlParameter[] mysqlParms = { new MySqlParameter("@REPORTID", strReportID) };
                    // The column names in this table (Title, Url, content, comment and others) are
                    // matched by CreateReport against bookmark names in the header template.
                    dt = Mysql.GetDataTable("usp_report_GetContent", CommandType.StoredProcedure, mysqlParms);
                }
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
            }

            return dt;
        }
        public static DataSet GetBadNewsByTime(DateTime startTime, DateTime endTime)
        {
            DataSet ds = null;
            try
            {
                // Only the date part of each bound is sent, formatted with the current culture's
                // short date pattern, so any time of day is dropped.
                MySqlParameter[] parms = { new MySqlParameter("@BeginTime", startTime.ToShortDateString()), new MySqlParameter("@EndTime", endTime.ToShortDateString()) };
                // Two tables are expected in the result: counts per category first and detail rows
                // second, which is how CreateTongJiOutPut reads them.
                ds = Mysql.GetDataSet("usp_report_CreateTongJi", CommandType.StoredProcedure, parms);
            }
            catch { }                     
            // Any exception leaves ds null, and CreateTongJiOutPut then exports nothing without
            // telling the user.
            return ds;
        }

        /// <summary>
        /// A blank REPORTID is sent as SQL NULL rather than an empty string, because the parameter
        /// is typed Int32. The procedure returns the resulting ID and a message through two output
        /// parameters.
        /// </summary>
        public static bool ReportCatalogUpdate(ReportModel reportModel, out string errMsg)
        {
            bool flag = false;
            errMsg = string.Empty;
            try
            {
                // The code below addresses parameters by index, so the two outputs must stay at
                // positions 3 and 4.
                MySqlParameter[] parms = { new MySqlParameter("@REPORTID", MySqlDbType.Int32), new MySqlParameter("@PARENTID", MySqlDbType.Int32), new MySqlParameter("@REPORTNAME", MySqlDbType.VarChar), new MySqlParameter("@StrREPORTID", MySqlDbType.Int32), new MySqlParameter("@iResult", MySqlDbType.VarChar) };
                if (string.IsNullOrEmpty(reportModel.REPORTID))
                {
                    parms[0].Value = DBNull.Value;
                }
                else
                {
                    parms[0].Value = reportModel.REPORTID;
                }
                parms[1].Value = reportModel.PARENTID;
                parms[2].Value = reportModel.REPORTNAME;
                parms[3].Direction = ParameterDirection.Output;
                parms[4].Direction = ParameterDirection.Output;

                string strSql = "usp_basereport_catalog_Update";
                Mysql.ExecuteNoneQuery(strSql, CommandType.StoredProcedure, parms);
                // The message output is copied to errMsg even on success, so a non-empty errMsg
                // does not by itself mean failure.
                errMsg = parms[4].Value.ToString();
                // An ID output of -1 signals rejection. In that case the model is left unchanged
                // and false is returned with the procedure's message.
                if (parms[3].Value.ToString() == "-1")
                {
                    flag = false;
                    return flag;
                }
                // On success the model's REPORTID is overwritten with the ID the procedure
                // returned, so the caller reads the resulting ID back through the same object.
                reportModel.REPORTID = parms[3].Value.ToString();
                flag = true;

            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
            }
            return flag;
        }

        /// <summary>
        /// Uses the same null-ID and output protocol as ReportCatalogUpdate, with the report's
        /// begin and end times added. Here the ID and message outputs sit at indexes 5 and 6.
        /// </summary>
        public static bool ReportUpdate(ReportModel reportModel, out string errMsg)
        {
            bool flag = false;
            errMsg = string.Empty;
            try
            {
                MySqlParameter[] parms = { new MySqlParameter("@REPORTID", MySqlDbType.Int32), new MySqlParameter("@CATALOGID", MySqlDbType.Int32), new MySqlParameter("@REPORTNAME", MySqlDbType.VarChar), new MySqlParameter("@BeginTime", MySqlDbType.DateTime), new MySqlParameter("@EndTime", MySqlDbType.DateTime), new MySqlParameter("@StrREPORTID", MySqlDbType.Int32), new MySqlParameter("@iResult", MySqlDbType.VarChar) };
                if (string.IsNullOrEmpty(reportModel.REPORTID))
                {
                    parms[0].Value = DBNull.Value;
                }
                else
                {
                    parms[0].Value = reportModel.REPORTID;
                }
                // The @CATALOGID parameter takes its value from the model's PARENTID field.
                parms[1].Value = reportModel.PARENTID;
                parms[2].Value = reportModel.REPORTNAME;
                // Begin and end times are passed as the model's strings into parameters typed
                // DateTime.
                parms[3].Value = reportModel.REPORTBEGTIME;
                parms[4].Value = reportModel.REPORTENDTIME;
                parms[5].Direction = ParameterDirection.Output;
                parms[6].Direction = ParameterDirection.Output;

                string strSql = "usp_report_Update";
                Mysql.ExecuteNoneQuery(strSql, CommandType.StoredProcedure, parms);
                errMsg = parms[6].Value.ToString();
                if (parms[5].Value.ToString() == "-1")
                {
                    flag = false;
                    return flag;
                }
                reportModel.REPORTID = parms[5].Value.ToString();
                flag = true;

            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
            }
            return flag;
        }

        /// <summary>
        /// Returns true whenever the procedure call does not throw. It does not check whether any
        /// row was affected. The ID string is bound to an Int32-typed parameter.
        /// </summary>
        public static bool ReportClear(string strReportID, out string errMsg)
        {
            bool flag = false;
            errMsg = string.Empty;
            try
            {
                MySqlParameter[] parms = { new MySqlParameter("@REPORTID", MySqlDbType.Int32) };

                //存储过程
                parms[0].Value = strReportID;
                Mysql.ExecuteNoneQuery("usp_report_Clear", CommandType.StoredProcedure, parms);
                flag = true;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
            }

            return flag;
        }

        /// <summary>
        /// Unlike ReportClear, the ID is bound without an explicit type, so the connector infers
        /// the type from the string value.
        /// </summary>
        public static bool ReportDelete(string strReportID, out string errMsg)
        {
            bool flag = false;
            errMsg = string.Empty;
            try
            {
                MySqlParameter[] parms = { new MySqlParameter("@REPORTID", strReportID)};
                string strSql = "usp_report_Delete";
                Mysql.ExecuteNoneQuery(strSql, CommandType.StoredProcedure, parms);
                flag = true;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
            }

            return flag;
        }

        /// <summary>
        /// The news ID list goes to the procedure exactly as given. Nothing is split or validated
        /// here, and it is the same string GetReportDetail later reads back as NEWSIDLIST.
        /// </summary>
        public static bool ReportNewsUpdate(string strReportID, string strNewsIDList, out string errMsg)
        {
            bool flag = false;
            errMsg = string.Empty;
            try
            {
                MySqlParameter[] parms = { new MySqlParameter("@REPORTID", MySqlDbType.Int32), new MySqlParameter("@NEWSIDLIST", MySqlDbType.VarChar)};

                //参数赋值
                parms[0].Value = strReportID;
                parms[1].Value = strNewsIDList;
                //存储过程
                string strsql = "usp_report_Update_NewsIDList";
                Mysql.ExecuteNoneQuery(strsql, CommandType.StoredProcedure, parms);
                flag = true;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
            }

            return flag;
        }
        #endregion


        #region select/input outfile

        /// <summary>
        /// Checks the template first, then queries, then asks for a save path, so a missing
        /// template is reported before any database work. A null result set ends the method
        /// silently with no dialog.
        /// </summary>
        public static void CreateTongJiOutPut(DateTime startTime, DateTime endTime, string strReportName)
        {
            if (!File.Exists(JinRiZhongDian_Template_Path))
            {
                MessageBox.Show("没有找到报告的word模板！", "错误提示");
                return;
            }
            DataSet ds = GetBadNewsByTime(startTime, endTime);
            // Each count stays 0 when its category row is absent from the first table.
            int doubtCompany_cnt = 0, doubtIndusty_cnt = 0, doubtDept_cnt = 0;
            if (ds != null)
            {
                DataTable dt = ds.Tables[0];//统计信息
                foreach (DataRow dr in dt.Rows)
                {
                    // Rows are matched by the text in column 0 against three fixed labels, and
                    // column 1 holds the count. If a label repeats, only the last row's count is
                    // kept; unmatched labels are ignored.
                    if (dr[0].ToString() == "科协")
                    {
                        doubtCompany_cnt = Convert.ToInt32(dr[1]);
                    }
                    else if (dr[0].ToString() == "商协")
                    {
                        // The second label fills the Dept counter and the third fills the Industy
                        // counter. These end up in the DoubtDept and DoubtIndustry bookmarks.
                        doubtDept_cnt = Convert.ToInt32(dr[1]);
                    }
                    else if (dr[0].ToString() == "会校")
                    {
                        doubtIndusty_cnt = Convert.ToInt32(dr[1]);
                    }
                }
                if (ds != null)
                {
                    try
                    {
                        // Because Tables[1] is read inside the try, a result set with only one
                        // table is shown in the message box instead of escaping the method.
                        DataTable dtInfo = ds.Tables[1];//相关详细信息
                        SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                        saveFileDialog1.Filter = "Mircosoft Word 文档 (*.doc)|*.doc|所有文件(*.*)|*.*";
                        saveFileDialog1.Title = "选择要导出的路径";
                        saveFileDialog1.FileName = strReportName;
                        saveFileDialog1.AddExtension = true;
                        saveFileDialog1.RestoreDirectory = true;
                        saveFileDialog1.OverwritePrompt = true;
                        saveFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal); ;
                        // Cancelling the dialog ends the method without building a document.
                        if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                        {                           
                            Document doc = new Document(JinRiZhongDian_Template_Path);
                            DocumentBuilder builder = new DocumentBuilder(doc);

                            // Assigning Bookmark.Text replaces the bookmark's content. Each of
                            // these names must exist in the template; if one is missing, the
                            // access fails and the catch shows the message.
                            doc.Range.Bookmarks["ZDStartTime"].Text = startTime.ToShortDateString();
                            doc.Range.Bookmarks["ZDEndTime"].Text = endTime.ToShortDateString();
                            doc.Range.Bookmarks["DoubtCompany"].Text = doubtCompany_cnt.ToString();
                            doc.Range.Bookmarks["DoubtDept"].Text = doubtDept_cnt.ToString();
                            doc.Range.Bookmarks["DoubtIndustry"].Text = doubtIndusty_cnt.ToString();

                            // The detail table is appended after all of the template's existing
                            // content.
                            builder.MoveToDocumentEnd();
                            builder.StartTable();
                            builder.Font.Size = 9;
                            builder.CellFormat.Borders.LineStyle = LineStyle.Single;
                            builder.CellFormat.Borders.Color = Color.Black;
                            builder.CellFormat.VerticalMerge = CellMerge.None;
                            // Each detail row becomes four table rows. The first three are
                            // label/value rows of widths 400 and 600, for date, title and
                            // sensitive content. The fourth is a single 1000-wide empty row that
                            // separates records.
                            foreach (DataRow dr in dtInfo.Rows)
                            {
                                builder.InsertCell();
                                builder.CellFormat.Width = 400;
                                // Bold is switched on for the label cell and off for the value
                                // cell each time, because builder formatting carries over to the
                                // next write.
                                builder.Font.Bold = true;
                                builder.Write("日期");
                                builder.InsertCell();
                                builder.CellFormat.Width = 600;
                                builder.Font.Bold = false;
                                builder.Write(dr["Time"].ToString());
                                builder.EndRow();
                                builder.InsertCell();
                                builder.CellFormat.Width = 400;
                                builder.Font.Bold = true;
                                builder.Write("标题");
                                builder.InsertCell();
                                builder.CellFormat.Width = 600;
                                builder.Font.Bold = false;
                                builder.Write(dr["Title"].ToString());
                                builder.EndRow();
                                builder.InsertCell();
                                builder.CellFormat.Width = 400;
                                builder.Font.Bold = true;
                                builder.Write("内容");
                                builder.InsertCell();
                                builder.CellFormat.Width = 600;
                                builder.Font.Bold = false;
                                builder.Write(dr["SenstiveContent"].ToString());
                                builder.EndRow();
                                builder.InsertCell();
                                // One cell as wide as the two cells above, so the spacer row spans
                                // the whole record.
                                builder.CellFormat.Width = 1000;
                                builder.Write("");
                                builder.EndRow();
                            }
                            builder.EndTable();
                            // The saved format follows the extension of the chosen file name.
                            doc.Save(saveFileDialog1.FileName);
                            // The existence check only gates the confirmation message, since a
                            // failed save would already have thrown into the catch.
                            if (File.Exists(saveFileDialog1.FileName))
                            {
                                MessageBox.Show("已创建报告：" + saveFileDialog1.FileName, "错误提示");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "错误提示");
                    }
                }
            }
        }
        /// <summary>
        /// Builds the weekly report for one report ID. Missing templates or an empty news lookup
        /// are raised as exceptions and shown by the single catch at the end, so no file is written
        /// in those cases.
        /// </summary>
        public static void CreateReport(string reportid, string strReportName)
        {
            try
            {
                if (!File.Exists(WeeklyReportHeader) || !File.Exists(WeeklyReport_Template_Path))
                {
                    throw new Exception("没有找到报告的word模板！");
                }
                string errMsg;
                // A failed query and a rejected ID both return null here and produce the same
                // no-news message. The returned errMsg is not shown.
                DataTable dt = ReportClass.GetNewsByReport(reportid, out errMsg);
                if (dt == null || dt.Rows.Count == 0)
                {
                    throw new Exception("没有查询到相关新闻！");
                }

                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.Filter = "Mircosoft Word 文档 (*.doc)|*.doc|所有文件(*.*)|*.*";
                saveFileDialog1.Title = "选择要导出的路径";
                saveFileDialog1.FileName = strReportName;
                saveFileDialog1.AddExtension = true;
                saveFileDialog1.RestoreDirectory = true;
                saveFileDialog1.OverwritePrompt = true;
                saveFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal); ;
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    Document doc = new Document(WeeklyReport_Template_Path);
                    DocumentBuilder builder = new DocumentBuilder(doc);
                    // The report name is written at the header_ReportName bookmark of the base
                    // template.
                    builder.MoveToBookmark("header_ReportName");
                    builder.Write(strReportName);
                    // The primary footer gets a one-row, two-cell table with a 1-point single top
                    // border. The left cell holds the creation date and the right cell a
                    // right-aligned page count.
                    builder.MoveToHeaderFooter(HeaderFooterType.FooterPrimary);
                    Border bd = builder.CellFormat.Borders[BorderType.Top];
                    bd.LineStyle = LineStyle.Single;
                    bd.LineWidth = 1.0;
                    builder.InsertCell();
                    builder.CellFormat.Width = 216;
                    builder.Write(string.Format("制作日期：{0}", DateTime.Today.ToLongDateString()));
                    builder.InsertCell();
                    builder.ParagraphFormat.Alignment = ParagraphAlignment.Right;
                    // doc.PageCount is read at this moment and written as plain text, before any
                    // news blocks are appended.
                    builder.Write(doc.PageCount.ToString());
                    builder.EndRow();
                    builder.EndTable();
                    // The primary header gets a fixed right-aligned title.
                    builder.MoveToHeaderFooter(HeaderFooterType.HeaderPrimary);
                    builder.ParagraphFormat.Alignment = ParagraphAlignment.Right;
                    builder.Write("敏感信息专报");

                    // The header template is loaded once and reused. Its bookmarks are looked up
                    // before the loop, and each row overwrites them in place before the template
                    // is appended.
                    Document m = new Document(WeeklyReportHeader);
                    DocumentBuilder mb = new DocumentBuilder(m);
                    Bookmark titleBookmark = m.Range.Bookmarks["title"];
                    Bookmark contentBookmark = m.Range.Bookmarks["content"];
                    Bookmark siteNameBookmark = m.Range.Bookmarks["sitename"];
                    Bookmark urlBookmark = m.Range.Bookmarks["url"];
                    Bookmark createTimeBookmark = m.Range.Bookmarks["createTime"];
                    Bookmark authorBookmark = m.Range.Bookmarks["author"];
                    Bookmark commitTimeBookmark = m.Range.Bookmarks["commitTime"];
                    Bookmark mediaTypeBookmark = m.Range.Bookmarks["mediatype"];
                    Bookmark commentBookmark = m.Range.Bookmarks["comment"];
                    foreach (DataRow row in dt.Rows)
                    {
                        // A field is filled only when both its bookmark and its column exist.
                        // Otherwise the field is left untouched and keeps whatever an earlier row
                        // wrote.
                        if (contentBookmark != null && dt.Columns.Contains("content"))
                        {
                            // The content bookmark is cleared first and the row's HTML is then
                            // inserted at it, so the content appears as formatted text rather than
                            // literal markup.
                            contentBookmark.Text = string.Empty;
                            mb.MoveToBookmark("content");
                            mb.InsertHtml(row["content"].ToString());
                        }
                        if (commentBookmark != null && dt.Columns.Contains("comment"))
                        {
                            commentBookmark.Text = row["comment"].ToString();
                        }
                        if (titleBookmark != null && dt.Columns.Contains("Title"))
                        {
                            titleBookmark.Text = row["Title"].ToString();
                        }
                        if (urlBookmark != null && dt.Columns.Contains("Url"))
                        {
                            urlBookmark.Text = row["Url"].ToString();
                        }
                        if (authorBookmark != null && dt.Columns.Contains("Author"))
                        {
                            authorBookmark.Text = row["Author"].ToString();
                        }
                        if (mediaTypeBookmark != null && dt.Columns.Contains("MediaType"))
                        {
                            mediaTypeBookmark.Text = row["MediaType"].ToString();
                        }
                        if (siteNameBookmark != null && dt.Columns.Contains("SiteName"))
                        {
                            siteNameBookmark.Text = row["SiteName"].ToString();
                        }
                        if (createTimeBookmark != null && dt.Columns.Contains("CreateTime"))
                        {
                            createTimeBookmark.Text = row["CreateTime"].ToString();
                        }
                        if (commitTimeBookmark != null && dt.Columns.Contains("CommitTime"))
                        {
                            commitTimeBookmark.Text = row["CommitTime"].ToString();
                        }
                        // Each append takes the header template's state after this row's fills,
                        // giving one block per news row with the template's own formatting kept.
                        doc.AppendDocument(m, ImportFormatMode.KeepSourceFormatting);
                    }
                    // Saving happens only after every row is appended, so an exception partway
                    // through writes no file.
                    doc.Save(saveFileDialog1.FileName);
                    if (File.Exists(saveFileDialog1.FileName))
                    {
                        MessageBox.Show("已创建报告：" + saveFileDialog1.FileName, "错误提示");
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "错误提示");
            }

        }
        #endregion
    }
}
