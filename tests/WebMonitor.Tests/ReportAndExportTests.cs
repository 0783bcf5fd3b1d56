using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Gartador.Monitor.Engine.Common;
using MySql.Data.MySqlClient;
using NPOI.HSSF.UserModel;
using WebMonitor.CustomClass;
using WebMonitor.CustomControl;
using WebMonitor.DBHelper;
using WebMonitor.Model;
using WebMonitor.Utility;
using Xunit;
using static WebMonitor.Tests.Reach;

namespace WebMonitor.Tests
{
    // Reports and statistics written as Word documents from news in the database, and tables as .xls.
    public class ReportAndExportTests
    {
        static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;

        static ReportAndExportTests()
        {
            // The templates lie beside the program, as Application.StartupPath gives them when it runs;
            // under the test runner StartupPath is the runner's folder.
            foreach (string field in new[] { "JinRiZhongDian_Template_Path", "WeeklyReportHeader", "WeeklyReport_Template_Path" })
            {
                FieldInfo f = typeof(ReportClass).GetField(field, BindingFlags.NonPublic | BindingFlags.Static);
                f.SetValue(null, ((string)f.GetValue(null)).Replace(Application.StartupPath, Dir.TrimEnd('/')));
            }
        }

        static int AddNews(string title, string content, string theme, int state, DateTime crawltime)
        {
            int id = Insert("insert into sitenews(newstitle, theme, state, crawltime, keywords) values(@p0, @p1, @p2, @p3, @p4)",
                title, theme, state, crawltime, "敏感" + title);
            Mysql.ExecuteNoneQuery("insert into sitenews_contents(newsid, content) values(?id, ?c)", CommandType.Text,
                new[] { new MySqlParameter("?id", id), new MySqlParameter("?c", content) });
            return id;
        }

        // Runs the export, answering its save dialog with the file and closing its message box;
        // gives the messages shown.
        static List<string> Export(Action export, string initialName, string file)
        {
            var messages = new List<string>();
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    ComboBox name = Controls(f).OfType<ComboBox>().FirstOrDefault(c => c.Text.StartsWith(initialName));
                    if (name != null && f.AcceptButton != null)
                    {
                        name.Text = file;
                        f.AcceptButton.PerformClick();
                    }
                    else if (f.GetType().Name == "MessageBoxForm")
                    {
                        messages.Add(string.Join("|", f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                            .Where(x => x.FieldType == typeof(string)).Select(x => x.GetValue(f))));
                        f.Close();
                    }
                }
            };
            timer.Start();
            try { export(); }
            finally { timer.Stop(); timer.Dispose(); }
            return messages;
        }

        static IEnumerable<Control> Controls(Control c)
        {
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Controls(x)));
        }

        static string NewFile(string ext)
        {
            return Path.Combine(Path.GetTempPath(), "wm-" + Guid.NewGuid().ToString("N") + ext);
        }

        [Fact]
        public void ReportRunWritesEachNewsTitleAndTextOnItsOwnPage()
        {
            string err;
            var report = new ReportModel { REPORTID = "", REPORTNAME = "周报" + Guid.NewGuid().ToString("N").Substring(0, 6), PARENTID = "0" };
            Assert.True(ReportClass.ReportUpdate(report, out err), err);
            int a = AddNews("标题甲", "<p>正文甲</p>", "科协", 0, DateTime.Now);
            int b = AddNews("标题乙", "<p>正文乙</p>", "科协", 0, DateTime.Now);
            Assert.True(ReportClass.ReportNewsUpdate(report.REPORTID, a + "," + b, out err), err);

            string file = NewFile(".doc");
            List<string> messages = Export(() => ReportClass.CreateReport(report.REPORTID, report.REPORTNAME), report.REPORTNAME, file);

            Assert.True(File.Exists(file), string.Join("\n", messages));
            string[] pages = File.ReadAllText(file).Split(new[] { "page-break-before" }, StringSplitOptions.None);
            Assert.Equal(3, pages.Length);
            Assert.Contains(report.REPORTNAME, pages[0]);
            Assert.Contains("标题甲", pages[1]);
            Assert.Contains("正文甲", pages[1]);
            Assert.DoesNotContain("正文乙", pages[1]);
            Assert.Contains("标题乙", pages[2]);
            Assert.Contains("正文乙", pages[2]);
            Assert.DoesNotContain("正文甲", pages[2]);
        }

        [Fact]
        public void EngineStoredNewsKeepsItsBodyThroughATitleOnlyEditIntoTheReport()
        {
            string title = Unique("引擎"), body = Unique("引擎正文");
            StaticCommon.listDatainfo.Add(new DataInfo { Url = "http://body.test/" + title, Title = title, Body = "<p>" + body + "</p>", Type = "1" });
            StaticCommon.StorageList();
            int id = Convert.ToInt32(Scalar("select newsid from sitenews where newstitle = @p0", title));

            using (var answerer = new ModalAnswerer())
            using (var form = new WebMonitor.CustomForm.News.NewsEdit { NewsID = id })
            {
                form.Show();
                Assert.Contains(body, Get<Control>(form, "htmlContent").Text);
                Get<TextBox>(form, "txtTitle").Text = title + "改";
                Get<Button>(form, "btnSave").PerformClick();
                Assert.Empty(answerer.Messages);
                Assert.True(form.IsDisposed);
            }

            string err;
            var report = new ReportModel { REPORTID = "", REPORTNAME = Unique("报"), PARENTID = "0" };
            Assert.True(ReportClass.ReportUpdate(report, out err), err);
            Assert.True(ReportClass.ReportNewsUpdate(report.REPORTID, id.ToString(), out err), err);
            string file = NewFile(".doc");
            List<string> messages = Export(() => ReportClass.CreateReport(report.REPORTID, report.REPORTNAME), report.REPORTNAME, file);
            Assert.True(File.Exists(file), string.Join("\n", messages));
            Assert.Contains(body, File.ReadAllText(file));
        }

        [Fact]
        public void ReportWithoutNewsWritesNothingAndSaysSo()
        {
            string err;
            var report = new ReportModel { REPORTID = "", REPORTNAME = "空报" + Guid.NewGuid().ToString("N").Substring(0, 6), PARENTID = "0" };
            Assert.True(ReportClass.ReportUpdate(report, out err), err);
            string file = NewFile(".doc");
            List<string> messages = Export(() => ReportClass.CreateReport(report.REPORTID, report.REPORTNAME), report.REPORTNAME, file);
            Assert.False(File.Exists(file));
            Assert.Contains(messages, m => m.Contains("没有查询到相关新闻"));
        }

        [Fact]
        public void StatisticsReportWritesTheCountsAndRowsOfItsPeriodOnly()
        {
            // A period of its own, long past, so other tests' news stay outside it.
            var day = new DateTime(2003, 5, 6, 10, 0, 0);
            AddNews("统计甲", "x", "科协", 1, day);
            AddNews("统计乙", "x", "科协", 2, day.AddDays(1));
            AddNews("统计丙", "x", "会校", 0, day.AddDays(1));
            AddNews("统计丁", "x", "科协", 1, day.AddDays(3));

            string file = NewFile(".doc");
            List<string> messages = Export(() => ReportClass.CreateTongJiOutPut(day.Date, day.Date.AddDays(1), "统计"), "统计", file);

            Assert.True(File.Exists(file), string.Join("\n", messages));
            string html = File.ReadAllText(file);
            Assert.Matches("name=\"DoubtCompany\">2<", html);
            Assert.Matches("name=\"DoubtIndustry\">1<", html);
            Assert.Matches("name=\"DoubtDept\">0<", html);
            Assert.Contains("统计甲", html);
            Assert.Contains("敏感统计乙", html);
            Assert.DoesNotContain("统计丙", html);   // not alarmed
            Assert.DoesNotContain("统计丁", html);   // after the period
        }

        [Fact]
        public void AnalysisOneClickReportWritesTheWeeksStatistics()
        {
            string title = "一键" + Guid.NewGuid().ToString("N").Substring(0, 6);
            AddNews(title, "x", "科协", 1, DateTime.Now);
            string file = NewFile(".doc");
            using (var form = new WebMonitor.CustomForm.Fenxi.FenxiManage())
            {
                form.Show();
                List<string> messages = Export(() => Get<Button>(form, "buttonX1").PerformClick(), "显示近一周数据分析统计报表！", file);
                Assert.True(File.Exists(file), string.Join("\n", messages));
            }
            Assert.Contains(title, File.ReadAllText(file));
        }

        [Fact]
        public void DataTableIsWrittenAsXlsThatNpoiReadsBack()
        {
            var dt = new DataTable();
            dt.Columns.Add("标题");
            dt.Columns.Add("网址");
            dt.Rows.Add("新闻一", "http://a/1");
            dt.Rows.Add("新闻二", "http://a/2");
            string file = NewFile(".xls");
            DocUtility.DataTable2Excel(dt, file, "新闻");

            using (var stream = File.OpenRead(file))
            {
                var sheet = new HSSFWorkbook(stream).GetSheet("新闻");
                Assert.Equal(2, sheet.LastRowNum);
                Assert.Equal("网址", sheet.GetRow(0).GetCell(1).StringCellValue);
                Assert.Equal("新闻二", sheet.GetRow(2).GetCell(0).StringCellValue);
            }
        }

        [Fact]
        public void EmptyTableIsNotWrittenToExcel()
        {
            string file = NewFile(".xls");
            Assert.Throws<Exception>(() => DocUtility.DataTable2Excel(new DataTable(), file, null));
            Assert.False(File.Exists(file));
        }
            // News found under one keyword, as the main window's list shows them.
        static MyListViewEx NewsList(string keyword, int count, int siteid = 0, DateTime? crawltime = null)
        {
            for (int i = 0; i < count; i++)
            {
                Mysql.ExecuteNoneQuery("insert into sitenews(newstitle, keywords, siteid, crawltime) values(?t, ?k, ?s, ?ct)", CommandType.Text, new[] {
                    new MySqlParameter("?t", keyword + "标题" + i), new MySqlParameter("?k", keyword), new MySqlParameter("?s", siteid), new MySqlParameter("?ct", crawltime ?? DateTime.Now) });
            }
            var list = new MyListViewEx();
            list.ReLoadData(null, null, keyword, null);
            return list;
        }

        // Opens the export wizard on the list, lets set choose on its pages, presses Next (from the
        // first page) and Export, and answers the save dialog with file; gives the messages shown.
        static List<string> ExportWizard(MyListViewEx list, Action<DocExportForm> set, string file)
        {
            var form = new DocExportForm { myListViewObj = list };
            form.Show();
            set(form);
            Func<string, Button> button = text => Controls(form).OfType<Button>().Single(b => b.Text == text);
            if (Get<DevComponents.DotNetBar.Wizard>(form, "wizard1").SelectedPage == Get<DevComponents.DotNetBar.WizardPage>(form, "wizardPage1"))
                button("下一步").PerformClick();
            List<string> messages = Export(() => button("导出").PerformClick(), "采集信息", file);
            Assert.True(form.IsDisposed);
            return messages;
        }

        static string[] XlsColumn(string file, int column)
        {
            using (var stream = File.OpenRead(file))
            {
                var sheet = new HSSFWorkbook(stream).GetSheetAt(0);
                return Enumerable.Range(1, sheet.LastRowNum).Select(r => sheet.GetRow(r).GetCell(column).StringCellValue).ToArray();
            }
        }

        // The Word export writes its template beside the program when it finds none there.
        static void WithTemplateFolder(Action action)
        {
            string dir = Path.Combine(Application.StartupPath, "Templates");
            bool made = !Directory.Exists(dir);
            Directory.CreateDirectory(dir);
            try { action(); }
            finally { if (made) Directory.Delete(dir, true); }
        }

        // The list with its news titled ...1 selected.
        static MyListViewEx SelectOne(MyListViewEx list)
        {
            // The list takes a selection once it has its window, as in the main window.
            GC.KeepAlive(list.listViewEx_NewsList.Handle);
            foreach (ListViewItem item in list.listViewEx_NewsList.Items)
                item.Selected = item.Text.EndsWith("1");
            return list;
        }

        [Fact]
        public void ExportWizardWritesTheSelectedNewsToExcel()
        {
            string file = NewFile(".xls");
            List<string> messages = ExportWizard(SelectOne(NewsList("导出甲", 3)), f => { }, file);
            Assert.True(File.Exists(file), string.Join("\n", messages));
            Assert.Equal(new[] { "导出甲标题1" }, XlsColumn(file, 0));
        }

        [Fact]
        public void ExportWizardWritesTheSelectedNewsToWord()
        {
            string file = NewFile(".doc");
            List<string> messages = null, none = null;
            Action<DocExportForm> word = f => Get<RadioButton>(f, "rb_wordList").Checked = true;
            WithTemplateFolder(() =>
            {
                messages = ExportWizard(SelectOne(NewsList("导出乙", 3)), word, file);
                none = ExportWizard(NewsList("导出丙", 1), word, NewFile(".doc"));
            });
            Assert.True(File.Exists(file), string.Join("\n", messages));
            string html = File.ReadAllText(file);
            Assert.Contains("导出乙标题1", html);
            Assert.DoesNotContain("导出乙标题0", html);
            Assert.DoesNotContain("导出乙标题2", html);
            Assert.Contains(none, m => m.StartsWith("什么数据都没采到！"));
        }

        [Fact]
        public void ExportWizardWithNoRowsWritesNothingAndSaysSo()
        {
            string file = NewFile(".xls");
            Assert.Contains(ExportWizard(NewsList("导出无", 0), f => { }, file), m => m.StartsWith("当前没有可导出的文档信息!"));
            Assert.Contains(ExportWizard(NewsList("导出无", 0), f =>
            {
                Get<RadioButton>(f, "rbCustiomExport").Checked = true;
                Get<DateTimePicker>(f, "dtp_Start").Value = new DateTime(1990, 1, 1);
                Get<DateTimePicker>(f, "dtp_End").Value = new DateTime(1990, 1, 2);
            }, file), m => m.StartsWith("没有数据可以导出"));
            Assert.Empty(Directory.GetFiles(Path.GetDirectoryName(file), Path.GetFileNameWithoutExtension(file) + "*"));
        }

        [Fact]
        public void QueryPageExportsTheNewsOfItsDateRangeOnly()
        {
            int site = Insert("insert into mysite(url, sitename) values('http://127.0.0.1/q', '查询站')");
            var day = new DateTime(2004, 3, 1, 12, 0, 0);
            NewsList("查询前", 1, site, day.AddDays(-2));
            NewsList("查询中", 1, site, day);
            NewsList("查询后", 1, site, day.AddDays(2));
            string file = NewFile(".xls");
            List<string> messages = ExportWizard(null, f =>
            {
                Get<RadioButton>(f, "rbCustiomExport").Checked = true;
                Get<DateTimePicker>(f, "dtp_Start").Value = day.Date;
                Get<DateTimePicker>(f, "dtp_End").Value = day.Date.AddDays(1);
            }, file);
            string first = file.Replace(".xls", "-1.xls");
            Assert.True(File.Exists(first), string.Join("\n", messages));
            Assert.Equal(new[] { "查询中标题0" }, XlsColumn(first, 0));

            // The next-week box alone takes the news crawled a week from today.
            NewsList("下周", 1, site, DateTime.Today.AddDays(7).AddHours(12));
            string week = NewFile(".xls");
            messages = ExportWizard(null, f =>
            {
                Get<RadioButton>(f, "rbCustiomExport").Checked = true;
                Get<CheckBox>(f, "cb_DateNextWeek").Checked = true;
                Get<CheckBox>(f, "cb_DateWeek").Checked = false;
                Get<CheckBox>(f, "checkBox1").Checked = false;
            }, week);
            Assert.True(File.Exists(week.Replace(".xls", "-1.xls")), string.Join("\n", messages));
            Assert.Contains("下周标题0", XlsColumn(week.Replace(".xls", "-1.xls"), 0));
        }

        [Fact]
        public void CurrentListIsExportedInFilesOf100News()
        {
            string file = NewFile(".xls");
            List<string> messages = ExportWizard(NewsList("导出页", 150), f => Get<RadioButton>(f, "radioButton2").Checked = true, file);
            Assert.True(File.Exists(file.Replace(".xls", "-1.xls")), string.Join("\n", messages));
            Assert.Equal(100, XlsColumn(file.Replace(".xls", "-1.xls"), 0).Length);
            Assert.Equal(50, XlsColumn(file.Replace(".xls", "-2.xls"), 0).Length);
            Assert.False(File.Exists(file.Replace(".xls", "-3.xls")));
        }
    }
}
