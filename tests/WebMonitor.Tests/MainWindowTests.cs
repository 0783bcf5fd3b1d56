using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Gartador.Monitor.Engine.Common;
using MySql.Data.MySqlClient;
using WebMonitor.CustomClass;
using WebMonitor.CustomControl;
using WebMonitor.DBHelper;
using WebMonitor.Model;
using Xunit;
using static WebMonitor.Tests.Reach;

namespace WebMonitor.Tests
{
    // The program started as the README starts it (from its folder, on the current display), in a
    // class of its own so that no main window of the test process is open meanwhile.
    public class ProgramStartTests
    {
        [Fact]
        public void TheProgramStartsToItsMainWindow()
        {
            var info = new ProcessStartInfo("mono", "WebMonitor.exe") { WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory, UseShellExecute = false };
            using (Process program = Process.Start(info))
            {
                try
                {
                    bool shown = false;
                    for (int i = 0; i < 120 && !shown && !program.HasExited; i++)
                    {
                        System.Threading.Thread.Sleep(500);
                        var windows = Process.Start(new ProcessStartInfo("xwininfo", "-root -tree") { UseShellExecute = false, RedirectStandardOutput = true });
                        shown = windows.StandardOutput.ReadToEnd().Contains("\"网站监控软件WebMonitor");
                        windows.WaitForExit();
                    }
                    Assert.True(shown);
                }
                finally
                {
                    if (!program.HasExited)
                        program.Kill();
                }
            }
        }
    }

    // The program's start, and its main window (one shared instance, as the program makes it) with
    // its trees and news list loaded from the database.
    public class MainWindowTests : IClassFixture<MainWindowTests.Window>
    {
        public sealed class Window : IDisposable
        {
            public readonly MainForm Form;

            // The engine's hooks, which the window joins; the program ends with its window, so
            // they are given back here for the tests that follow.
            readonly object showTask = Hook("E_ShowTask").GetValue(null), showMsg = Hook("E_ShowMsg").GetValue(null);
            readonly Dele_ChangeCursor changeCursor = MyListViewEx.E_ChangeCursor;

            static FieldInfo Hook(string name)
            {
                return typeof(StaticCommon).GetField(name, BindingFlags.Static | BindingFlags.NonPublic);
            }

            public Window()
            {
                // The news page lies beside the program, in the folder the program starts in.
                Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
                Form = MainForm.CreateInstance();
                Form.Show();
                Application.DoEvents();
            }

            public void Dispose()
            {
                Form.Dispose();
                Hook("E_ShowTask").SetValue(null, showTask);
                Hook("E_ShowMsg").SetValue(null, showMsg);
                MyListViewEx.E_ChangeCursor = changeCursor;
            }
        }

        readonly MainForm form;

        public MainWindowTests(Window window)
        {
            form = window.Form;
        }

        static TreeNode Find(TreeView tree, string text)
        {
            return tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>().Prepend(n)).FirstOrDefault(n => n.Text == text);
        }

        static System.Configuration.ApplicationSettingsBase Settings
        {
            get { return (System.Configuration.ApplicationSettingsBase)typeof(MainForm).Assembly.GetType("WebMonitor.Properties.Settings").GetProperty("Default").GetValue(null); }
        }

        MyListViewEx List
        {
            get { return Get<MyListViewEx>(form, "selfMadeUrl"); }
        }

        [Fact]
        public void TheSiteAndReportTreesListTheDatabaseAndShowTheirNews()
        {
            string site = Unique("站点");
            int siteId = Insert("insert into mysite(url, sitename) values('http://127.0.0.1/', @p0)", site);
            int newsId = Insert("insert into sitenews(siteid, newstitle) values(@p0, @p1)", siteId, Unique("站点新闻"));
            string report = Unique("报表");
            Insert("insert into report(PARENT_ID, REPORT_NAME, REPORTTYPE, NEWSIDLIST) values(0, @p0, 1, @p1)", report, newsId.ToString());

            Call(form, "InitStatusView", null, EventArgs.Empty);
            Call(form, "InitReportView", null, EventArgs.Empty);

            TreeView sites = Get<TreeView>(form, "treeView3");
            TreeNode siteNode = Find(sites, site);
            Assert.Equal(siteId, siteNode.Tag);
            Call(form, "treeViewSiteManage_AfterSelect", sites, new TreeViewEventArgs(siteNode, TreeViewAction.ByMouse));
            Assert.Equal(new object[] { newsId }, List.listViewEx_NewsList.Items.Cast<ListViewItem>().Select(i => (object)((tb_sitenews)i.Tag).NewsID));

            TreeView reports = Get<TreeView>(form, "treeViewReport");
            TreeNodeEx reportNode = reports.Nodes[0].Nodes.Cast<TreeNodeEx>().First(n => n.Text == report && n.NodeType == TreeNodeType.Report);
            List.ItemClear();
            reports.SelectedNode = reportNode;
            Assert.Equal(new object[] { newsId }, List.listViewEx_NewsList.Items.Cast<ListViewItem>().Select(i => (object)((tb_sitenews)i.Tag).NewsID));
        }

        [Fact]
        public void TheReportTreeShowsCatalogsAsFoldersAndEachReportOnceUnderItsCatalog()
        {
            // Two catalogs side by side, each holding a report, and a catalog inside the first.
            string first = Unique("目录"), second = Unique("目录"), inner = Unique("子目录"), report1 = Unique("报表"), report2 = Unique("报表");
            string add = "insert into report(PARENT_ID, REPORT_NAME, REPORTTYPE) values(@p0, @p1, @p2)";
            int firstId = Insert(add, 0, first, 0), secondId = Insert(add, 0, second, 0);
            Insert(add, firstId, inner, 0);
            Insert(add, firstId, report1, 1);
            Insert(add, secondId, report2, 1);

            Call(form, "InitReportView", null, EventArgs.Empty);
            Func<TreeNodeEx, string> shape = null;
            shape = n => n.NodeType + ":" + n.Text + "(" + string.Join(",", n.Nodes.Cast<TreeNodeEx>().Select(shape)) + ")";
            TreeNode root = Get<TreeView>(form, "treeViewReport").Nodes[0];
            Assert.Equal(new[] { "ReportCatalog:" + first + "(ReportCatalog:" + inner + "(),Report:" + report1 + "())", "ReportCatalog:" + second + "(Report:" + report2 + "())" },
                root.Nodes.Cast<TreeNodeEx>().Where(n => n.Text == first || n.Text == second).Select(shape));
        }

        [Fact]
        public void TheSiteMenusDeleteItemSaysSoAndDeletesTheSite()
        {
            string site = Unique("站点");
            int siteId = Insert("insert into mysite(url, sitename) values('http://127.0.0.1/', @p0)", site);
            Call(form, "InitStatusView", null, EventArgs.Empty);
            TreeView sites = Get<TreeView>(form, "treeView3");
            sites.SelectedNode = Find(sites, site);
            sites.ContextMenuStrip.Show(sites, 0, 0);
            ToolStripItem delete = sites.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Visible);
            Assert.Equal("删除站点", delete.Text);
            delete.PerformClick();
            sites.ContextMenuStrip.Close();
            Assert.Null(Scalar("select siteid from mysite where siteid = @p0", siteId));
            Assert.Null(Find(sites, site));
        }

        [Fact]
        public void TheNewsListPagesByFiftyUnderTheChosenColumns()
        {
            string keyword = Unique("词");
            for (int i = 0; i < 51; i++)
                Insert("insert into sitenews(newstitle, keywords, newssource) values(@p0, @p1, '来源')", "标题" + i, keyword);

            List.columstr = "0,10";
            List.ReloadColums();
            List.ReLoadData(null, null, keyword, null);
            Assert.Equal(new[] { "舆情信息", "来源" }, List.listViewEx_NewsList.Columns.Cast<ColumnHeader>().Select(c => c.Text));
            Assert.Equal(51, List.N_Total);
            Assert.Equal(50, List.listViewEx_NewsList.Items.Count);
            Assert.Equal("来源", List.listViewEx_NewsList.Items[0].SubItems[1].Text);
            Call(List, "Pager_Click", Get<Button>(List, "btnNext"), EventArgs.Empty);
            Assert.Single(List.listViewEx_NewsList.Items.Cast<ListViewItem>());
        }

        [Fact]
        public void PickingANewsPreparesItsPageInTheBrowser()
        {
            string title = Unique("新闻");
            int id = Insert("insert into sitenews(newstitle, url) values(@p0, 'http://127.0.0.1/a.html')", title);
            MainForm.ChangeWebBrowserNews(id);
            Assert.Equal(title, Get<Label>(form, "lblProMonitor").Text);
            Assert.Equal(id, ((tb_sitenews)Get<WebBrowser>(form, "newsBrowser").Tag).NewsID);
        }

        [Fact]
        public void TheColumnChooserSavesTheColumnsAndTheListsFollow()
        {
            Settings["NewsColumns"] = "0,1";
            List.columstr = "0,1";
            List.ReloadColums();
            using (var chooser = new ColumnSelector())
            {
                chooser.Show();
                Get<CheckBoxX>(chooser, "chkSource").Checked = true;
                Call(chooser, "button1_Click", chooser, EventArgs.Empty);
            }
            Assert.Equal("0,1,10", Settings["NewsColumns"]);
            Assert.Equal("来源", List.listViewEx_NewsList.Columns.Cast<ColumnHeader>().Last().Text);
        }

        [Fact]
        public void DeletingAThemeWithNoThemeChosenSaysSo()
        {
            Get<TreeView>(form, "tvThemeList").SelectedNode = null;
            using (var answers = new ModalAnswerer())
            {
                Call(form, "menuItem1_ThemeManage_ClickAuto", form, EventArgs.Empty);
                Assert.Equal(new[] { "请在主题管理选中一个主题再让点击此操作" }, answers.Messages);
            }
        }

        [Fact]
        public void StartingMonitoringIsRefusedWithoutALicence()
        {
            StaticCommon.registModel = new Authentication().GetRegistraInfo();
            try
            {
                using (var answers = new ModalAnswerer())
                {
                    Call(form, "exeTask", form, EventArgs.Empty);
                    Assert.Equal(new[] { StaticCommon.registModel.Message }, answers.Messages);
                }
            }
            finally
            {
                StaticCommon.registModel = null;
            }
            Assert.True(Get<ButtonItem>(form, "btnRun").Enabled);
            Assert.False(StaticCommon.CrawThreadList != null && StaticCommon.CrawThreadList.Count > 0);
        }

        [Fact]
        public void TheGuideTabAndTheRibbonsSubItemsOpenTheWindowsNothingElseOpens()
        {
            Assert.True(Get<SuperTabItem>(form, "tabItemGuide").Visible);
            var opened = new System.Collections.Generic.List<string>();
            using (var answers = new ModalAnswerer { OnForm = window => { opened.Add(window.GetType().Name); window.Close(); } })
            {
                Call(Get<Label>(form, "lblEditTask"), "OnClick", EventArgs.Empty);
                foreach (string item in new[] { "btnDataQuery", "btnFenxi", "btnFeedBack", "btnAddDirectionalMonitor", "btnSiteCatalogUpdate", "btnAddThemeType" })
                    Call(Get<ButtonItem>(form, item), "OnClick", EventArgs.Empty);
                Assert.Empty(answers.Messages);
            }
            Assert.Equal(new[] { "KeywordManage", "DataQuery", "FenxiManage", "FeedbackForm", "AddDirectionalMonitor", "SiteCatalogUpdate", "AddThemeType" }, opened);
        }

        [Fact]
        public void CheckingForUpdatesStartsTheUpdaterWhichFetchesTheNewerVersionsFile()
        {
            // The program's folder is Application.StartupPath, under the test runner the runner's.
            string dir = Application.StartupPath, updater = Path.Combine(dir, "AutoUpdate.exe"), list = Path.Combine(dir, "UpdateList.xml");
            string name = Unique("更新") + ".txt";
            using (var server = new LocalWebServer())
            {
                server.Add("/list.xml", "text/xml", System.Text.Encoding.UTF8.GetBytes("<UpdateList><Version>9.1.0.0</Version><File Name=\"" + name + "\" Url=\"new.txt\" /></UpdateList>"));
                server.Add("/new.txt", "text/plain", System.Text.Encoding.UTF8.GetBytes("新版"));
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AutoUpdate.exe"), updater, true);
                File.WriteAllText(list, "<UpdateList><Url>" + server.Url("/list.xml") + "</Url><Version>1.0.0.0</Version></UpdateList>");
                try
                {
                    using (new ModalAnswerer())
                        Call(Get<ButtonItem>(form, "btnUpgrade"), "OnClick", EventArgs.Empty);
                    for (int i = 0; i < 60 && !File.ReadAllText(list).Contains("9.1.0.0"); i++)
                        System.Threading.Thread.Sleep(500);
                    Assert.Contains("<Version>9.1.0.0</Version>", File.ReadAllText(list));
                    Assert.Equal("新版", File.ReadAllText(Path.Combine(dir, name)));
                }
                finally
                {
                    File.Delete(updater);
                    File.Delete(list);
                    File.Delete(Path.Combine(dir, name));
                    // The updater's message box waits for its OK: the updater is ended here.
                    foreach (Process p in Process.GetProcesses())
                        if (File.Exists("/proc/" + p.Id + "/cmdline") && File.ReadAllText("/proc/" + p.Id + "/cmdline").Contains(updater))
                            p.Kill();
                }
            }
        }
    }
}
