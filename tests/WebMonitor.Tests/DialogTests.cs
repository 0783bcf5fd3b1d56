using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Gartador.Monitor.Engine.Common;
using MySql.Data.MySqlClient;
using WebMonitor.CustomClass;
using WebMonitor.CustomForm.AddMonitors;
using WebMonitor.CustomForm.Fenxi;
using WebMonitor.CustomForm.News;
using WebMonitor.CustomForm.Report;
using WebMonitor.CustomForm.Site;
using WebMonitor.DataAnalyse;
using WebMonitor.DBHelper;
using WebMonitor.Model;
using Xunit;
using static WebMonitor.Tests.Reach;

namespace WebMonitor.Tests
{
    // The site, news, report, analysis, search and alarm dialogs, driven through their controls
    // under Xvfb against the database scripts/services.sh creates.
    public class DialogTests : IDisposable
    {
        // Dialogs shown modally are closed but not disposed by their callers; disposed here.
        readonly System.Collections.Generic.List<Form> driven = new System.Collections.Generic.List<Form>();

        public void Dispose()
        {
            driven.ForEach(f => f.Dispose());
        }

        static void Click(object owner, string method)
        {
            Call(owner, method, owner, EventArgs.Empty);
        }

        static int NewNews(string title, string theme, string source, int lable)
        {
            return Insert("INSERT INTO sitenews (newstitle, newssource, theme, newslable, newsdescription, pubtime) VALUES (@p0, @p1, @p2, @p3, '摘要', '2026-12-01 10:00:00')",
                title, source, theme, lable);
        }

        T Shown<T>(T form) where T : Form
        {
            driven.Add(form);
            form.Show();
            return form;
        }

        static DataGridViewRow Select(DataGridView grid, string column, string value)
        {
            grid.ClearSelection();
            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells[column].Value.ToString() == value);
            row.Selected = true;
            return row;
        }

        // A dialog the form opens modally is driven once the modal loop runs, then closed.
        Action<Form> Drive<T>(Action<T> act) where T : Form
        {
            return f =>
            {
                if (f is T)
                {
                    driven.Add(f);
                    f.BeginInvoke((MethodInvoker)delegate { act((T)f); if (!f.IsDisposed) f.Close(); });
                }
            };
        }

        [Fact]
        public void SiteManageListsAddsEditsSwitchesAndDeletesSites()
        {
            string url = "http://" + Unique("a") + ".test/", err;
            Assert.True(UrldbClass.AddSimpleURL(new UrldbModel { URL = url, URLNAME = Unique("站点"), DEPTH = 1, TYPEID = "2", CATALOGID = 1 }, out err), err);
            using (var answerer = new ModalAnswerer(DialogResult.Yes))
            using (var form = new SiteManage())
            {
                form.Show();
                var grid = Get<DataGridView>(form, "urldbDataGridView1");
                Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), r => r.Cells["url"].Value.ToString() == url);

                string added = "http://" + Unique("b") + ".test/", name = Unique("新增");
                answerer.OnForm = Drive<AddSiteSimple>(f =>
                {
                    Get<TextBox>(f, "TextBoxX4").Text = added;
                    Get<TextBox>(f, "TextBoxX3").Text = name;
                    Get<Button>(f, "ButtonX3").PerformClick();
                });
                Click(form, "buttonAdd_Click");
                string id = Scalar("SELECT siteid FROM mysite WHERE url = @p0 AND sitename = @p1", added, name).ToString();
                Select(grid, "url", added);

                string renamed = Unique("修改");
                answerer.OnForm = Drive<AddSiteSimple>(f =>
                {
                    Get<TextBox>(f, "TextBoxX4").Text = added;
                    Get<TextBox>(f, "TextBoxX3").Text = renamed;
                    // The site's row names its columns by hidden strings, so the form opens empty
                    // and the type is chosen again.
                    Get<ComboBox>(f, "ComboItemEx").SelectedIndex = 1;
                    Get<Button>(f, "ButtonX3").PerformClick();
                });
                Click(form, "buttonEdit_Click");
                Assert.Equal(renamed, Scalar("SELECT sitename FROM mysite WHERE siteid = @p0", id));

                Select(grid, "siteid", id);
                Click(form, "buttonStop_Click");
                Assert.Equal(0, Convert.ToInt32(Scalar("SELECT isusable FROM mysite WHERE siteid = @p0", id)));
                Click(form, "buttonStart_Click");
                Assert.Equal(1, Convert.ToInt32(Scalar("SELECT isusable FROM mysite WHERE siteid = @p0", id)));

                Select(grid, "siteid", id);
                Click(form, "buttonDelete_Click");
                Assert.Null(Scalar("SELECT siteid FROM mysite WHERE siteid = @p0", id));
                Assert.DoesNotContain(grid.Rows.Cast<DataGridViewRow>(), r => r.Cells["siteid"].Value.ToString() == id);
            }
        }

        [Fact]
        public void SiteManageListShowsWhatTheDatabaseHoldsAfterDeletesAndReloads()
        {
            string[] urls = { "http://" + Unique("c") + ".test/", "http://" + Unique("d") + ".test/" };
            string err;
            foreach (string url in urls)
                Assert.True(UrldbClass.AddSimpleURL(new UrldbModel { URL = url, URLNAME = Unique("站点"), DEPTH = 1, TYPEID = "2", CATALOGID = 1 }, out err), err);
            using (new ModalAnswerer(DialogResult.Yes))
            {
                var form = Shown(new SiteManage());
                var grid = Get<DataGridView>(form, "urldbDataGridView1");
                Func<string[]> shown = () => grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["url"].Value.ToString()).ToArray();
                Select(grid, "url", urls[0]);
                Click(form, "buttonDelete_Click");
                // Page 1 again, typed in the page box.
                Call(form, "bindingNavigatorPositionItem_KeyPress", form, new KeyPressEventArgs('\r'));
                Assert.DoesNotContain(urls[0], shown());
                Assert.Contains(urls[1], shown());

                // Every site deleted: the reload finds none.
                foreach (DataGridViewRow row in grid.Rows)
                    row.Selected = true;
                Click(form, "buttonDelete_Click");
                Click(form, "buttonRefresh_Click");
                Assert.Null(Scalar("SELECT COUNT(*) FROM mysite HAVING COUNT(*) > 0"));
                Assert.Empty(shown());
            }
        }

        [Fact]
        public void SiteCatalogUpdateAddsTheCatalogUnderItsParent()
        {
            string name = Unique("栏目");
            using (var answerer = new ModalAnswerer())
            {
                foreach (int attempt in new[] { 1, 2 })
                {
                    var form = Shown(new SiteCatalogUpdate { parentCataLogId = 1 });
                    Get<TextBox>(form, "txtCatalogName").Text = name;
                    Get<Button>(form, "btnOK").PerformClick();
                    Assert.Equal(attempt == 1, form.IsDisposed);
                }
                // The same name again under the same parent is refused with the procedure's message.
                Assert.Equal(new[] { "同级目录下已有此名称" }, answerer.Messages);
            }
            Assert.Equal("1", Scalar("SELECT C_ParentID FROM sitecatalog WHERE C_Name = @p0", name));
        }

        [Fact]
        public void AddSiteSimpleTestCrawlsTheChannelThroughTheEngine()
        {
            using (var server = new LocalWebServer())
            using (var form = new AddSiteSimple(0, 0))
            {
                server.Add("/news/", "text/html; charset=utf-8", System.Text.Encoding.UTF8.GetBytes(
                    "<html><body><a href='/news/a.html'>食品安全抽检结果通报第一期</a><a href='/about.html'>关于</a></body></html>"));
                server.Add("/news/a.html", "text/html; charset=utf-8", System.Text.Encoding.UTF8.GetBytes(
                    "<html><head><title>食品安全抽检结果通报第一期</title></head><body><div><p>本次抽检共检验食品样品一千批次，合格率百分之九十八，不合格产品已依法处置。</p></div></body></html>"));
                form.Show();
                Get<TextBox>(form, "TextBoxX4").Text = server.Url("/news/");
                Get<TextBox>(form, "TextBoxX3").Text = "本地新闻";
                Get<Button>(form, "ButtonX4").PerformClick();
                var content = Get<RichTextBox>(form, "RichTextBoxT1");
                for (int i = 0; i < 200 && content.Text.Length == 0; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(50);
                }
                Assert.Equal("采集链接地址：http://127.0.0.1:" + server.Port + "/news/a.html 【站点：食品安全抽检结果通报第一期】\r\n", Get<RichTextBox>(form, "RichTextBox").Text);
                Assert.Contains("食品安全抽检结果通报第一期", Get<RichTextBox>(form, "RichTextBox1").Text);
                Assert.Contains("合格率百分之九十八", content.Text);
            }
        }

        [Fact]
        public void SiteIsSearchedAndShownInDetail()
        {
            string url = "http://" + Unique("s") + ".test/", name = Unique("查找"), err;
            Assert.True(UrldbClass.AddSimpleURL(new UrldbModel { URL = url, URLNAME = name, DEPTH = 2, TYPEID = "3", CATALOGID = 1 }, out err), err);
            using (var answerer = new ModalAnswerer())
            using (var form = new SiteManage())
            {
                form.Show();
                answerer.OnForm = Drive<SiteSearch>(f =>
                {
                    Get<TextBox>(f, "txtSiteName").Text = name;
                    Get<Button>(f, "buttonSearch").PerformClick();
                });
                Click(form, "buttonSearch_Click");
                var grid = Get<DataGridView>(form, "urldbDataGridView1");
                Assert.Equal(new[] { url }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["url"].Value.ToString()));

                string[] detail = null;
                grid.Rows[0].Selected = true;
                answerer.OnForm = Drive<SiteDetails>(f => detail = Get<ListView>(f, "listViewDetail").Items.Cast<ListViewItem>()
                    .Select(i => i.Text + "=" + i.SubItems[1].Text).ToArray());
                Click(form, "buttoninfo_Click");
                Assert.Contains("url=" + url, detail);
                Assert.Contains("depth=2", detail);

                Click(form, "KeyPress_EndSearch");
                Assert.True(grid.Rows.Count > 1 || Convert.ToInt32(Scalar("SELECT COUNT(*) FROM mysite")) == 1);
                Assert.Empty(answerer.Messages);
            }
        }

        [Fact]
        public void DirectionalMonitorAddsAUrlUnderTheChosenCatalog()
        {
            using (var answerer = new ModalAnswerer())
            using (var form = new AddDirectionalMonitor())
            {
                UrldbModel added = null;
                form.RefreshData += delegate { };
                form.UpdateSiteTree += m => added = m;
                form.Show();
                string url = "http://" + Unique("d") + ".test/news/";
                Get<TextBox>(form, "textBoxUrl").Text = url;
                Get<TextBox>(form, "textBoxSiteName").Text = "定向";
                var tree = Get<TreeView>(form, "treeViewCatalog");
                Click(form, "TreeViewCatalog_DoubleClick");
                Get<Button>(form, "buttonAdd").PerformClick();
                Assert.Equal("请选择网站目录，分类未选择", answerer.Messages.Last());

                tree.SelectedNode = tree.Nodes.Find("1", true).Single();
                Click(form, "TreeViewCatalog_DoubleClick");
                Get<Button>(form, "buttonAdd").PerformClick();
                Assert.Equal("添加网址成功", answerer.Messages.Last());
                Assert.Equal(url, added.URL);
                Assert.Equal("3", Scalar("SELECT typeid FROM mysite WHERE url = @p0 AND catalogid = 1 AND sitename = '定向'", url));
                Assert.True(form.IsDisposed);
            }
        }

        [Fact]
        public void NewsItemIsReadEditedAndSaved()
        {
            int id = NewNews(Unique("原标题"), "", "", 0);
            using (var answerer = new ModalAnswerer())
            using (var form = new NewsEdit { NewsID = id })
            {
                bool updated = false;
                form.update += () => updated = true;
                form.Show();
                Assert.Equal("摘要", Get<TextBox>(form, "txtDescription").Text);
                Get<TextBox>(form, "txtTitle").Text = "新标题";
                Get<TextBox>(form, "txtAuthor").Text = "记者";
                Get<ComboBox>(form, "cmbNewsType").SelectedIndex = 2;
                Get<Control>(form, "htmlContent").Text = "<html><body><p>正文</p></body></html>";
                Get<Button>(form, "btnSave").PerformClick();
                Assert.True(updated);
                Assert.Empty(answerer.Messages);
            }
            DataTable row = Mysql.GetDataTable("SELECT n.newstitle, n.newsauthor, n.newstype, c.content FROM sitenews n JOIN sitenews_contents c ON c.newsid = n.newsid WHERE n.newsid = " + id, CommandType.Text);
            Assert.Equal("新标题", row.Rows[0]["newstitle"]);
            Assert.Equal("记者", row.Rows[0]["newsauthor"]);
            Assert.Equal(2, Convert.ToInt32(row.Rows[0]["newstype"]));
            Assert.Contains("<p>正文</p>", row.Rows[0]["content"].ToString());
        }

        [Fact]
        public void NewsWithoutPublishTimeKeepsItUnlessThePickerIsChanged()
        {
            int id = Insert("INSERT INTO sitenews (newstitle) VALUES ('无时间')");
            var picked = new DateTime(2020, 5, 6, 7, 8, 0);
            using (new ModalAnswerer())
            {
                foreach (DateTime? pubtime in new DateTime?[] { null, picked })
                {
                    var form = Shown(new NewsEdit { NewsID = id });
                    Get<TextBox>(form, "txtTitle").Text = Unique("标题");
                    if (pubtime != null)
                        Get<DateTimePicker>(form, "dtPubTime").Value = picked;
                    Get<Button>(form, "btnSave").PerformClick();
                    Assert.Equal(pubtime, (DateTime?)Scalar("SELECT pubtime FROM sitenews WHERE newsid = @p0", id));
                }
            }
        }

        [Fact]
        public void ReportCatalogAndReportAreAddedAndRenamed()
        {
            using (new ModalAnswerer())
            {
                string[] data = null;
                string name = Unique("目录");
                var add = new ReportCatalogEdit("Root");
                add.UpdateReportTree += d => data = d;
                Shown(add);
                Get<TextBox>(add, "txtCatalogName").Text = name;
                Get<Button>(add, "btnOK").PerformClick();
                Assert.Equal(name, data[0]);
                string catalogId = data[1];
                Assert.Equal(0, Convert.ToInt32(Scalar("SELECT PARENT_ID FROM report WHERE REPORT_ID = @p0 AND REPORTTYPE = 0 AND REPORT_NAME = @p1", catalogId, name)));

                var rename = new ReportCatalogEdit(catalogId, name);
                rename.UpdateReportTree += d => data = d;
                Shown(rename);
                Get<TextBox>(rename, "txtCatalogName").Text = name + "改";
                Get<Button>(rename, "btnOK").PerformClick();
                Assert.Equal(new[] { name + "改", catalogId }, data);
                Assert.Equal(name + "改", Scalar("SELECT REPORT_NAME FROM report WHERE REPORT_ID = @p0", catalogId));

                ReportModel saved = null;
                var report = new ReportEdit("", catalogId);
                report.UpdateReportTree += m => saved = m;
                Shown(report);
                Get<TextBox>(report, "txtReportName").Text = "周报";
                Get<DateTimePicker>(report, "dtBegin").Value = new DateTime(2026, 12, 1);
                Get<DateTimePicker>(report, "dtEnd").Value = new DateTime(2026, 12, 7);
                Get<Button>(report, "btnOK").PerformClick();
                Assert.Equal(catalogId, saved.PARENTID);
                Assert.Equal(new DateTime(2026, 12, 7), Convert.ToDateTime(Scalar("SELECT ENDTIME FROM report WHERE REPORT_ID = @p0 AND REPORTTYPE = 1 AND PARENT_ID = @p1", saved.REPORTID, catalogId)));

                var edit = new ReportEdit(saved.REPORTID, catalogId);
                Shown(edit);
                Assert.Equal("周报", Get<TextBox>(edit, "txtReportName").Text);
                Assert.Equal(new DateTime(2026, 12, 1), Get<DateTimePicker>(edit, "dtBegin").Value);
                Get<TextBox>(edit, "txtReportName").Text = "月报";
                Get<Button>(edit, "btnOK").PerformClick();
                Assert.Equal("月报", Scalar("SELECT REPORT_NAME FROM report WHERE REPORT_ID = @p0", saved.REPORTID));

                // The report picker lists both, adds a template beside the selected report and renames it in place.
                using (var select = new ReportSelect())
                {
                    select.Show();
                    var tree = Get<TreeView>(select, "tvList");
                    TreeNode reportNode = tree.Nodes.Find(saved.REPORTID, true).Single();
                    Assert.Equal("月报", reportNode.Text);
                    Assert.Equal(catalogId, reportNode.Parent.Name);
                    tree.SelectedNode = reportNode;
                    Click(select, "btnAddCatalog_Click");
                    TreeNode template = reportNode.Parent.Nodes.Cast<TreeNode>().Single(n => n.Text == "新模板");
                    Call(select, "tvList_AfterLabelEdit", tree, new NodeLabelEditEventArgs(template, "专报"));
                    Assert.Equal("专报", Scalar("SELECT REPORT_NAME FROM report WHERE REPORT_ID = @p0 AND PARENT_ID = @p1", template.Name, catalogId));
                    // Folders are not renamed here.
                    var folderEdit = new NodeLabelEditEventArgs(reportNode.Parent);
                    Call(select, "tvList_BeforeLabelEdit", tree, folderEdit);
                    Assert.True(folderEdit.CancelEdit);
                }
            }
        }

        [Fact]
        public void AnalysisChartsAreFilledFromTheDatabase()
        {
            string theme = Unique("主题");
            NewNews(Unique("a"), theme, "来源甲", 2);
            NewNews(Unique("b"), theme, "来源甲", 2);
            using (var form = new FenxiManage())
            {
                form.Show();
                var themes = Get<System.Windows.Forms.DataVisualization.Charting.Chart>(form, "chartTypeFirst").Series[0].Points;
                Assert.Equal(2, themes.Single(p => p.AxisLabel == theme).YValues[0]);
                var labels = Get<System.Windows.Forms.DataVisualization.Charting.Chart>(form, "chartTypeThird").Series[0].Points;
                Assert.Contains(labels, p => p.AxisLabel == "负面" && p.YValues[0] >= 2);
            }
        }

        [Fact]
        public void KeywordSearchFindsTheTitleOfANewsTheEngineStoredUntilTheNewsIsDeleted()
        {
            string word = Unique("kw"), url = "http://sphinx.test/" + word;
            StaticCommon.listDatainfo.Add(new DataInfo { Url = url, Title = "食品安全 " + word, Body = "正文", Description = "摘要", PubDateTime = "2026-12-01 10:00:00", Type = "1" });
            StaticCommon.StorageList();
            using (var answerer = new ModalAnswerer())
            using (var form = new DataQuery())
            {
                form.Show();
                var button = Get<Button>(form, "buttonX1");
                button.PerformClick();
                Assert.Equal("您输入的关键字不能为空！", answerer.Messages.Last());
                Get<TextBox>(form, "textBoxX1").Text = word;
                Get<CheckBox>(form, "checkBoxX1").Checked = false;
                Get<CheckBox>(form, "checkBoxX2").Checked = false;
                button.PerformClick();
                Assert.Equal("您未选择查询范围<标题/正文>！", answerer.Messages.Last());

                Get<CheckBox>(form, "checkBoxX1").Checked = true;
                button.PerformClick();
                var table = (DataTable)Get<DataGridView>(form, "dataGridView1").DataSource;
                Assert.Equal(new[] { "标题", "来源", "发布时间", "采集时间", "网址" }, table.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
                Assert.Equal("食品安全 " + word, table.Rows.Cast<DataRow>().Single()["标题"]);
                Assert.Equal("共有 1 条记录，每页显示 20 条，共有 1 页!", Get<ToolStripLabel>(form, "toolStripLabel1").Text);
                Assert.Equal(2, answerer.Messages.Count);
                // The page box takes a page once there are results; back from page 1, or a page
                // typed as 0, stays on page 1.
                var pageBox = Get<ToolStripTextBox>(form, "toolStripTextBox1");
                Assert.True(pageBox.Enabled);
                Call(form, "bindingNavigator1_ItemClicked", form, new ToolStripItemClickedEventArgs(Get<ToolStripItem>(form, "toolStripButton3")));
                Assert.Equal("1", pageBox.Text);
                pageBox.Text = "0";
                Call(form, "toolStripTextBox1_KeyPress", form, new KeyPressEventArgs('\r'));
                Assert.Equal("1", pageBox.Text);
                // A search with no sort field is left unsorted, not refused.
                int total;
                Assert.Single(DBSphinxQL.SelectSphinx(word, "", "", "", 0, 20, out total));
                Assert.Single(DBSphinxQL.QuerySphinx(word, "", "", "", 0, 20, out total));

                Assert.True(NewsClass.NewsDelete(Scalar("SELECT newsid FROM sitenews WHERE url = @p0", url).ToString()));
                button.PerformClick();
                Assert.Equal("共有 0 条记录，每页显示 20 条，共有 0 页!", Get<ToolStripLabel>(form, "toolStripLabel1").Text);
            }
        }

        [Fact]
        public void AlarmPopUpRaisesItsEventWithTheKeywordWhenClicked()
        {
            object sender = null;
            EventHandler handler = (s, e) => sender = s;
            MsgForm.E_ShowNewsByClickMsgTips += handler;
            try
            {
                var form = new MsgForm();
                form.Show("关键词列表中的[食品]超过预设值", "食品");
                Assert.True(form.Visible);
                Assert.Equal("关键词列表中的[食品]超过预设值", Get<LinkLabel>(form, "linkMessage").Text);
                Click(form, "linkMessage_Click");
                Assert.Equal("食品", sender);
                Assert.True(form.IsDisposed);
            }
            finally
            {
                MsgForm.E_ShowNewsByClickMsgTips -= handler;
            }
        }

        [Fact]
        public void DialogsRefuseToSaveWhatTheirRulesForbid()
        {
            using (var answerer = new ModalAnswerer())
            {
                var catalog = new ReportCatalogEdit("Root");
                Shown(catalog);
                Get<Button>(catalog, "btnOK").PerformClick();
                Assert.Equal("目录名称不能为空", answerer.Messages.Last());

                var report = new ReportEdit("", "0");
                Shown(report);
                Get<TextBox>(report, "txtReportName").Text = "日报";
                Get<DateTimePicker>(report, "dtBegin").Value = new DateTime(2026, 12, 2);
                Get<DateTimePicker>(report, "dtEnd").Value = new DateTime(2026, 12, 1);
                Get<Button>(report, "btnOK").PerformClick();
                Assert.Equal("结束日期不能小于开始日期！", answerer.Messages.Last());
                Assert.Null(Scalar("SELECT REPORT_ID FROM report WHERE REPORT_NAME = '日报'"));

                int id = NewNews(Unique("规则"), "", "", 0);
                using (var news = new NewsEdit { NewsID = id })
                {
                    news.Show();
                    Get<TextBox>(news, "txtTitle").Text = "";
                    Get<Button>(news, "btnSave").PerformClick();
                    Assert.Equal("请填写新闻标题。", answerer.Messages.Last());
                    Get<TextBox>(news, "txtTitle").Text = new string('长', 201);
                    Get<Button>(news, "btnSave").PerformClick();
                    Assert.Equal("标题最多200个字符。", answerer.Messages.Last());
                }
                var unsaved = new NewsEdit();
                Shown(unsaved);
                Assert.StartsWith("参数错误。可能该信息有新建但是未保存", answerer.Messages.Last());
                Assert.True(unsaved.IsDisposed);

                using (var directional = new AddDirectionalMonitor())
                {
                    directional.RefreshData += delegate { };
                    directional.Show();
                    Get<TextBox>(directional, "textBoxUrl").Text = "不是网址";
                    Get<TextBox>(directional, "textBoxSiteName").Text = "x";
                    Get<Label>(directional, "labelCatalogId").Text = "1";
                    Get<Button>(directional, "buttonAdd").PerformClick();
                    Assert.Null(Scalar("SELECT siteid FROM mysite WHERE url = '不是网址'"));
                    Assert.False(directional.IsDisposed);
                }

                var feedback = new CommonLib.CommonForm.FeedbackForm();
                Shown(feedback);
                Get<Button>(feedback, "btnSubmit").PerformClick();
                Assert.Equal("请填写反馈内容。", answerer.Messages.Last());

                var siteCatalog = new SiteCatalogUpdate { parentCataLogId = 1 };
                Shown(siteCatalog);
                Get<Button>(siteCatalog, "btnOK").PerformClick();
                Assert.Equal("栏目名称不能为空", answerer.Messages.Last());
            }
        }
    }
}
