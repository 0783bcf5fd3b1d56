/*
 * Drives part of the monitoring main window: reading a news item's comment count from its web
 * page, the ribbon, tray and context-menu handlers, the report tree, and the background loops. The
 * comment-count path starts in ShowNewsInBrowser, which stores the news entity in newsBrowser.Tag
 * and lblProMonitor.Tag. LoadPingLun then copies its NewsID into m_WebBrowser.Tag and opens the
 * news URL. PingLunBrowser_DocumentCompleted scans the loaded page and writes any changed count to
 * the news page, the database and the list row. BackgroundRefresh and CheckLicenceThread loop on
 * their own threads and reach the controls only through BeginInvoke or Invoke, reading the shared
 * StaticCommon.registModel and StaticCommon.CrawThreadList.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.IO;
using DevComponents.DotNetBar;
using System.Runtime.InteropServices;
using System.Web;
using WebMonitor.Model;
using WebMonitor.CustomForm;
using WebMonitor.CustomClass;
using WebMonitor.CustomForm.SystemSet;
using Gartador.Monitor;
using Gartador.Monitor.Engine.Common;
using System.Reflection;
using McDull.Windows.Forms;
using mshtml;
using System.Windows.Forms.DataVisualization.Charting;
using CommonLib.CommonForm;

namespace WebMonitor
{
    public partial class MainForm : DevComponents.DotNetBar.Office2007Form
    {
        #region 委托声明

        private delegate void UpdateStatus(object Obj, string message);
        private delegate void ShowTaskDesp(string task);
        private delegate void RemoteShow(string msg, string keyword);

        #endregion
        /// <summary>
        /// Finds a comment count on the page loaded in m_WebBrowser and stores it for the news
        /// whose id LoadPingLun put in m_WebBrowser.Tag. One host has its own rule; every other
        /// page goes through the generic span/em scan.
        /// </summary>
        private void PingLunBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // DocumentCompleted can fire once per frame, so the scan waits until the browser as a
            // whole reports Complete.
            if (m_WebBrowser.ReadyState != WebBrowserReadyState.Complete)
            {
                return;
            }
            // -1 means no count was found; only counts above zero reach the page, the database and
            // the list.
            int cmtCount = -1;
            // On this host the count sits in a link whose inner HTML starts with a fixed label,
            // and the first run of digits in that text is taken. If parsing fails, count is 0, so
            // nothing is written.
            if (e.Url.Host == "tie.mop.com")
            {
                foreach (HtmlElement ele in m_WebBrowser.Document.Links)
                {
                    if (ele.InnerHtml != null)
                    {
                        if (ele.InnerHtml.StartsWith("跟帖数"))
                        {
                            this.IsContainCmtCount(ele.InnerHtml, out cmtCount);
                            break;
                        }
                    }
                }
            }
            else
            {
                // Phrases that sit beside a comment count on a page; an element's number is
                // accepted only when one of them is near it.
                string[] keys = new string[] {
                 "人参与讨论",
                 "个回帖",
                 "條留言",
                 "条留言",
                 "条评论"
                };
                bool found = false;
                // Elements are visited in document order, so the first span or em that pairs a
                // number with a key wins.
                foreach (HtmlElement ele in m_WebBrowser.Document.All)
                {
                    string tagStr = ele.TagName.ToLower();
                    if (tagStr == "span" || tagStr == "em")
                    {
                        // When the number parses but no key matches, cmtCount still holds that
                        // number; the scan goes on, and a later element may overwrite it. After
                        // the scan a count with no key is reset to -1.
                        if (ele.InnerHtml != null && ele.InnerHtml.Length < 10 && int.TryParse(ele.InnerHtml, out cmtCount))
                        {
                            // First case: the element's whole inner HTML is a number of under 10
                            // characters, for example "128". It counts only if the parent's text
                            // holds a key, such as a parent reading "128条评论".
                            foreach (string key in keys)
                            {
                                if (ele.Parent != null && ele.Parent.InnerText != null && ele.Parent.InnerText.Contains(key))
                                {
                                    found = true;
                                    break;
                                }
                            }
                        }
                        else if (ele.InnerText != null && ele.InnerText.Length < 10 && this.IsContainCmtCount(ele.InnerText, out cmtCount))
                        {
                            // Second case: short text that merely contains digits, for example
                            // "128条评论" (6 characters), gives 128 from its first digit run. The key
                            // is looked for in the element's own text first, then in its parent's.
                            foreach (string key in keys)
                            {
                                if (ele.InnerText != null && ele.InnerText.Contains(key))
                                {
                                    found = true;
                                    break;
                                }
                            }
                            if (!found)
                            {
                                foreach (string key in keys)
                                {
                                    if (ele.Parent != null && ele.Parent.InnerText != null && ele.Parent.InnerText.Contains(key))
                                    {
                                        found = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    // Leaving the outer loop here keeps cmtCount at the matched value; without it,
                    // later elements could overwrite it.
                    if (found)
                    {
                        break;
                    }
                }
                if (!found)
                {
                    cmtCount = -1;
                }
            }

            // Zero or negative counts, including the -1 reset, leave everything untouched.
            if (cmtCount > 0)
            {
                int oldCount = 0;
                // The news page in newsBrowser holds the shown count in this element, and its old
                // value is read before being replaced. If the element is missing, oldCount stays
                // 0, so any positive count counts as changed.
                HtmlElement element = newsBrowser.Document.GetElementById("txtPingLunCount");
                if (element !=null)
                {
                    int.TryParse(element.InnerText, out oldCount);
                    element.InnerText = cmtCount.ToString();
                }
                // The database and the list are only touched when the count moved, for example
                // from 128 to 130. An equal count does nothing.
                if (cmtCount != oldCount)
                {
                    try
                    {
                        // Any exception from the update, including a null Tag, is caught and
                        // ignored, and the list row is then left as it was.
                        NewsClass.UpdatePingLunCount(this.m_WebBrowser.Tag.ToString(), cmtCount);
                        if (CurrentListItem != null)
                        {
                            // The last sub-item of the current list row is taken as the
                            // comment-count column.
                            CurrentListItem.SubItems[CurrentListItem.SubItems.Count - 1].Text = cmtCount.ToString();
                        }
                    }
                    catch { }
                }
            }
        }
        /// <summary>
        /// Returns the first run of consecutive digits as an int, for example "跟帖数：35 条" gives 35
        /// and true. With no digits, the empty string fails to parse, so the result is false and
        /// count is 0. A run too long for int also gives false.
        /// </summary>
        private bool IsContainCmtCount(string inHtml,out int count)
        {
            count = 0;
            string cmtCount = string.Empty;
            for (int i = 0; i < inHtml.Length; i++)
            {
                if (char.IsDigit(inHtml[i]))
                {
                    int ss = i + 1;
                    while (ss < inHtml.Length && char.IsDigit(inHtml[ss]))
                    {
                        ss++;
                    }
                    cmtCount = inHtml.Substring(i, ss - i);
                    break;
                }
            }
            return int.TryParse(cmtCount, out count);
        }
        #region 意见反馈和监测网站

        private void FeedBackMenuItem_Click(object sender, EventArgs e)
        {
            FeedBack();
        }
        private void FeedBack()
        {
            FeedbackForm fb = new FeedbackForm();
            fb.ShowDialog(this);
        }
        /// <summary>
        /// Opens the configured detect address with the user id appended, using the shell's default
        /// handler. A missing config key yields an empty prefix, so only the id is started.
        /// </summary>
        private void MonitorItemMenuItem_Click(object sender, EventArgs e)
        {
            string adress = Utility.ConfigHelper.GetConfig("SiteDetectAdress","");
            Authentication auth = new Authentication();
            try
            {
                System.Diagnostics.Process.Start(adress + auth.GetUserId());
            }
            catch (System.ComponentModel.Win32Exception ea)
            {
                // Only this Win32 error code shows its message; other Win32Exception codes pass
                // without a message. Any other exception shows its message.
                if (ea.ErrorCode == -2147467259)
                {
                    DevComponents.DotNetBar.MessageBoxEx.Show(ea.Message);
                }
            }
            catch (Exception ex)
            {
                DevComponents.DotNetBar.MessageBoxEx.Show(ex.Message);
            }
        }

        #endregion

        /// <summary>
        /// Collapses the top panel by moving the splitter to 0 and swaps the open and close
        /// pictures.
        /// </summary>
        private void SmallPanelHide_Click(object sender, EventArgs e)
        {
            this.container.SplitterDistance = 0;
            this.picClose.Visible = false;
            this.picOpen.Visible = true;
        }

        /// <summary>
        /// Restores the splitter to 396, or to the container height when that is smaller; for
        /// example, a height of 300 gives 300.
        /// </summary>
        private void SmallPanelShow_Click(object sender, EventArgs e)
        {
            if (this.container.Height > 396)
            {
                this.container.SplitterDistance = 396;
            }
            else
            {
                this.container.SplitterDistance = this.container.Height;
            }
            this.picClose.Visible = true;
            this.picOpen.Visible = false;
        }

        private void notifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.ShowMainForm();
        }
        private void TsmShowMain_Click(object sender, EventArgs e)
        {
            this.ShowMainForm();
        }
        /// <summary>
        /// Brings the window back from the tray: shown in the taskbar, maximised and kept above
        /// other windows.
        /// </summary>
        private void ShowMainForm()
        {
            this.ShowInTaskbar = true;
            this.WindowState = FormWindowState.Maximized;
            this.TopMost = true;
        }

        #region 调度终端报告给本机
        /// <summary>
        /// The code handed in is passed on as the URL for backWorkerClawer.
        /// </summary>
        private void StartDownload(string code)
        {
            BeginDownload(code);
        }
        private void RemoteShowMsg(string msg, string keyword)
        {
            ShowMsg(msg, keyword);
        }
        #endregion

        #region 新闻和报告右键菜单模块
        /// <summary>
        /// The sender's string form is used as the keyword filter for the main news list, after
        /// switching to the web tab. A null or empty string form does nothing.
        /// </summary>
        private void CustomMenuItem_Click(object sender, EventArgs e)
        {
            // Focus returns false when focus could not be taken, and then one more attempt is
            // made.
            if (!this.Focus())
            {
                this.Focus();
            }
            if (sender != null && !string.IsNullOrEmpty(sender.ToString()))
            {
                if (this.superTabControl1.SelectedTab != tabItemWeb)
                {
                    this.superTabControl1.SelectedTab = tabItemWeb;
                }
                this.selfMadeUrl.ReLoadData(null, null, sender.ToString(), null);
            }

        }

        /// <summary>
        /// Applies the saved column setting to each MyListViewEx that sits directly in a super tab
        /// panel. A list that throws while reloading its columns is skipped, and the rest still
        /// change.
        /// </summary>
        private void ChangeNewsColums()
        {
            SuperTabControlPanel panel;
            WebMonitor.CustomControl.MyListViewEx newsList;
            string columstr = Properties.Settings.Default.NewsColumns;
            foreach (Control ctl in this.superTabControl1.Controls)
            {
                if (ctl is SuperTabControlPanel)
                {
                    panel = ctl as SuperTabControlPanel;
                    foreach (Control subctl in panel.Controls)
                    {
                        if (subctl is WebMonitor.CustomControl.MyListViewEx)
                        {
                            try
                            {
                                newsList = subctl as WebMonitor.CustomControl.MyListViewEx;
                                newsList.columstr = columstr;
                                newsList.ReloadColums();
                            }
                            catch { }
                        }
                    }
                }
            }
        }
        private void ChangeCursor(System.Windows.Forms.Cursor c)
        {
            // Off the window's thread, the call is sent through MyListViewEx.E_ChangeCursor with
            // the same cursor and this call returns at once.
            if (this.InvokeRequired)
            {
                Invoke(CustomControl.MyListViewEx.E_ChangeCursor, c);
                return;
            }

            this.Cursor = c;
        }

        /// <summary>
        /// Finds the first node named keyworkids anywhere in the report tree and appends st to its
        /// Tag text. A null or empty Tag becomes st; for example, Tag "改" with st "删" becomes "改删".
        /// The found node is expected to be a TreeNodeEx.
        /// </summary>
        private void SetKeyModifyState(string keyworkids, string st)
        {
            TreeNode[] tns = this.treeViewReport.Nodes.Find(keyworkids, true);
            if (tns != null && tns.Length > 0)
            {
                CustomControl.TreeNodeEx keyNode = tns[0] as CustomControl.TreeNodeEx;
                if (keyNode.Tag == null || string.IsNullOrEmpty(keyNode.Tag.ToString()))
                {
                    keyNode.Tag = st;
                }
                else if (!keyNode.Tag.ToString().EndsWith("删"))
                {
                    keyNode.Tag = string.Format("{0}{1}", keyNode.Tag, st);
                }
                else
                {
                    keyNode.Tag = string.Format("{0}{1}", keyNode.Tag??"", st);
                }
            }
        }

        private void NewsTabControl_Selected(object sender, TabControlEventArgs e)
        {
            // The comment page is loaded only when the tab with this exact name is selected.
            if (e.TabPage != null && e.TabPage.Name.Equals("TAB_PAGE_NAME"))
            {
                this.LoadPingLun();
            }
        }

        /// <summary>
        /// The argument is a news id, not an address. Off the browser's thread, the call goes
        /// through ChangeWebBrowserNews; on it, the entity is loaded and kept in two Tags that
        /// LoadPingLun and RefreshAfterNewsEdit read later. Any exception is ignored.
        /// </summary>
        private void ShowNewsInBrowser(int url)
        {
            try
            {
                if (this.newsBrowser.InvokeRequired)
                {
                    newsBrowser.Invoke(ChangeWebBrowserNews, url);
                }
                else
                {
                    // Without the local news page file, nothing is shown and the Tags keep the
                    // previous news.
                    if (!File.Exists(newsPagePath))
                        return;
                    tb_sitenews news = NewsClass.GetNewsEntity(url.ToString());
                    if (news == null)
                    {
                        return;
                    }
                    this.newsBrowser.Tag = news;
                    this.lblProMonitor.Text = news.NewsTitle;
                    this.lblProMonitor.Tag = news;
                    newsBrowser.Navigate(newsPagePath);
                    newsBrowser.ContextMenuStrip = this.cmsTabTask;
                    // Program.ClickGetPingLun decides whether the comment page loads at once or
                    // the view just switches to tabPage3.
                    if (Program.ClickGetPingLun)
                    {
                        this.LoadPingLun();
                    }
                    else
                    {
                        this.tab_pannelweb.SelectedTab = tabPage3;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// On a tab change, each enabled, visible, named MyListViewEx on the newly selected panel
        /// reloads its data.
        /// </summary>
        private void SuperTabControl1_SelectedTabChanged(object sender, DevComponents.DotNetBar.SuperTabStripSelectedTabChangedEventArgs e)
        {
            if (e.NewValue is SuperTabItem)
            {
                foreach (var ctl in superTabControl1.SelectedPanel.Controls)
                {
                    if (((Control)ctl).Enabled && ((Control)ctl).Visible && !string.IsNullOrEmpty(((Control)ctl).Name))
                    {
                        if (ctl is WebMonitor.CustomControl.MyListViewEx)
                        {
                            ((WebMonitor.CustomControl.MyListViewEx)ctl).ReLoadData();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the report tree in step with a saved report. An existing Report node named by
        /// REPORTID is renamed; otherwise a new Report node is added under the first catalog or
        /// root node named PARENTID.
        /// </summary>
        private void UpdateReportNode(WebMonitor.Model.ReportModel model)
        {
            if (model == null)
            {
                return;
            }
            if (string.IsNullOrEmpty(model.REPORTID))
            {
                return;
            }
            //如果存在该节点则修改
            TreeNode[] tns = this.treeViewReport.Nodes.Find(model.REPORTID, true);
            bool ModifySucceed = false;
            if (tns != null && tns.Length > 0)
            {
                for (int i = 0; i < tns.Length; i++)
                {
                    CustomControl.TreeNodeEx node = tns[i] as CustomControl.TreeNodeEx;
                    // Only Report nodes are renamed; a node of another type with the same name is
                    // passed over.
                    if (node.NodeType == CustomControl.TreeNodeType.Report)
                    {
                        tns[i].Text = model.REPORTNAME;
                        ModifySucceed = true;
                        break;
                    }
                }
            }
            // When no parent id is given, or no matching catalog or root node exists, nothing is
            // added.
            if (!ModifySucceed)
            {
                if (string.IsNullOrEmpty(model.PARENTID))
                {
                    return;
                }
                tns = this.treeViewReport.Nodes.Find(model.PARENTID, true);
                if (tns != null && tns.Length > 0)
                {
                    for (int i = 0; i < tns.Length; i++)
                    {
                        CustomControl.TreeNodeEx node = tns[i] as CustomControl.TreeNodeEx;
                        if (node.NodeType == CustomControl.TreeNodeType.ReportCatalog || node.NodeType == CustomControl.TreeNodeType.Root)
                        {
                            CustomControl.TreeNodeEx newNode = new CustomControl.TreeNodeEx();
                            newNode.Text = newNode.TextValue = model.REPORTNAME;
                            newNode.Name = model.REPORTID;
                            // An empty Tag lets SetKeyModifyState treat the new node as having no
                            // marks yet.
                            newNode.Tag = string.Empty;
                            newNode.ImageKey = newNode.SelectedImageKey = reportImageKey;
                            newNode.NodeType = CustomControl.TreeNodeType.Report;
                            tns[i].Nodes.Add(newNode);
                            return;
                        }
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Appends the remaining-days text from registModel.Message to the window title, marshalled
        /// when called off the window's thread. Each call appends the text again.
        /// </summary>
        private void ShowRegistState()
        {
            MethodInvoker mi = null;
            if (StaticCommon.registModel != null && StaticCommon.registModel.Message != null)
            {
                if (this.InvokeRequired)
                {
                    if (mi == null)
                    {
                        mi = delegate
                        {
                            this.Text += string.Format(" _ 剩余{0}天，请联系客服或尽快开通服务", StaticCommon.registModel.Message);
                        };
                    }
                    this.BeginInvoke(mi);
                }
                else
                {
                    this.Text += string.Format(" _ 剩余{0}天，请联系客服或尽快开通服务", StaticCommon.registModel.Message);
                }
                // A warning box is shown for any state other than VISTORFORM and SUCCESS, using
                // the ServiceNotification option.
                if (!string.Equals(StaticCommon.registModel.State, "VISTORFORM") && !string.Equals(StaticCommon.registModel.State, "SUCCESS"))
                {
                    MessageBox.Show(StaticCommon.registModel.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                }
            }
        }

        private void SetManagerStyle(eStyle style)
        {
            styleManager1.ManagerStyle = style;
        }

        /// <summary>
        /// After the user confirms, starts the screenshot program from the "1" folder under the
        /// startup path.
        /// </summary>
        private void SetPictures()
        {
            if (DevComponents.DotNetBar.MessageBoxEx.Show(this, "是否需要重新配置图片类型?", "设置", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                string cc = Application.StartupPath + "\\1\\报告截图.exe";
                System.Diagnostics.Process p = new System.Diagnostics.Process();
                p.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
                p.StartInfo.CreateNoWindow = true;
                p.StartInfo.FileName = cc;
                p.Start();
            }
        }

        private static void StartAutoUpdate()
        {
            UpdateUtil.StartApplication("AutoUpdate.exe");
        }

        #region 启动、刷新与视图

        private void tvThemeList_Refresh()
        {
            this.LoadThemeTree(null, null);
        }

        private void InitReportView(object sender, EventArgs e)
        {
            this.刷新报表列表ToolStripMenuItem_Click(sender, e);
        }

        private void InitNewsView(object sender, EventArgs e)
        {
            // The columns are set before the data reloads, so rows are built with the saved column
            // layout.
            this.selfMadeUrl.columstr = Properties.Settings.Default.NewsColumns;
            this.selfMadeUrl.ReloadColums();
            this.selfMadeUrl.ReLoadData(null, null, null, null);
        }

        private void InitStatusView(object sender, EventArgs e)
        {
            this.menuItemSiteManage_ReLoadTree_Clickauto(sender, e);
        }

        /// <summary>
        /// Shows in the status bar how many news were found today.
        /// </summary>
        private void BackgroundStartup()
        {
            try
            {
                // A failure while counting is ignored, and the status text then stays as it was.
                this.ShowTaskInfo(string.Format("今日采集信息：{0}条", NewsClass.GetNewsCount("1")));
            }
            catch { }
        }

        /// <summary>
        /// While monitoring runs, the news list is loaded again each minute, so new news show.
        /// </summary>
        private void BackgroundRefresh()
        {
            // The loop sleeps first, so the first reload comes a minute after start, and
            // IsDisposed is checked once per pass.
            while (!this.IsDisposed)
            {
                System.Threading.Thread.Sleep(60000);
                try
                {
                    // Work only happens while crawl threads exist and the window handle exists,
                    // since BeginInvoke needs the handle.
                    if (StaticCommon.CrawThreadList != null && StaticCommon.CrawThreadList.Count > 0 && this.IsHandleCreated)
                    {
                        this.BeginInvoke(new MethodInvoker(delegate { this.CurrentNewsList().ReLoadData(); }));
                        this.BackgroundStartup();
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Shows the licence state (on the window's thread: under Mono, windows shown from two
        /// threads break each other's messages), then stops monitoring whenever it runs under a
        /// licence state that does not allow it (the states exeTask starts it for).
        /// </summary>
        private void CheckLicenceThread()
        {
            this.BeginInvoke(new MethodInvoker(this.ShowRegistState));
            while (!this.IsDisposed)
            {
                System.Threading.Thread.Sleep(1000);
                ServiceResultModel model = StaticCommon.registModel;
                // Monitoring is allowed only for the states "OK" and "试用期"; a null model counts as
                // not allowed.
                bool allowed = model != null && (model.State == "OK" || model.State == "试用期");
                if (!allowed && StaticCommon.CrawThreadList != null && StaticCommon.CrawThreadList.Count > 0 && this.IsHandleCreated)
                {
                    // Invoke blocks this thread until the stop handler has run on the window's
                    // thread, and the check then repeats each second.
                    this.Invoke(new EventHandler(this.btnMenuStop_Click), this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// The window as the start found it: minimised to the tray when so configured, and the
        /// stored-data limit reported.
        /// </summary>
        private void frm_Init()
        {
            // When configured, the window starts minimised and out of the taskbar.
            if (Program.IsMinForm)
            {
                this.WindowState = FormWindowState.Minimized;
                this.ShowInTaskbar = false;
            }
            if (Program.State)
            {
                // Program.HideScreen supplies the number shown as the limit.
                this.ShowTaskInfo(string.Format("采集数据已达到上限：{0}条", Program.HideScreen));
            }
        }

        private void Form_Save()
        {
            Properties.Settings.Default.Save();
        }

        private void ShowNewsList(string siteIds, string themeId, string keyword)
        {
            // Lists always show on the main web tab, so switching to it comes before the reload.
            if (this.superTabControl1.SelectedTab != this.tabItemWeb)
            {
                this.superTabControl1.SelectedTab = this.tabItemWeb;
            }
            this.selfMadeUrl.ReLoadData(siteIds, themeId, keyword, null);
        }

        private void ShowThemeDetail(TreeNode node)
        {
            CustomControl.TreeNodeEx theme = node as CustomControl.TreeNodeEx;
            // A TreeNodeEx shows its TextValue; any other node shows its Text.
            this.ShowTaskInfo(theme == null ? node.Text : theme.TextValue);
        }

        private void _NowSiteEdit(TreeNode node)
        {
            CustomControl.TreeNodeEx site = node as CustomControl.TreeNodeEx;
            this.ShowTaskInfo(site == null ? node.Text : site.TextValue);
        }

        private void BindPageSiteClass(string siteIds)
        {
            this.ShowNewsList(siteIds, null, null);
        }

        /// <summary>
        /// Opens the news shown in the comment browser, whose Tag keeps the news id for
        /// PingLunBrowser_DocumentCompleted.
        /// </summary>
        private void LoadPingLun()
        {
            tb_sitenews news = this.newsBrowser.Tag as tb_sitenews;
            // Nothing opens when no news is shown or the news has no URL.
            if (news == null || string.IsNullOrEmpty(news.Url))
            {
                return;
            }
            // The id is stored before navigating, so PingLunBrowser_DocumentCompleted reads the id
            // of this news.
            this.m_WebBrowser.Tag = news.NewsID;
            this.m_WebBrowser.Navigate(news.Url);
            this.tab_pannelweb.SelectedTab = this.tabPage1;
        }

        /// <summary>
        /// After the news was edited: the list and the news shown again.
        /// </summary>
        private void RefreshAfterNewsEdit()
        {
            this.CurrentNewsList().ReLoadData();
            // lblProMonitor.Tag holds the news last shown by ShowNewsInBrowser; without one, only
            // the list reloads.
            tb_sitenews news = this.lblProMonitor.Tag as tb_sitenews;
            if (news != null)
            {
                this.ShowNewsInBrowser(news.NewsID);
            }
        }

        private void BeginDownload(string code)
        {
            // A request that arrives while the worker is busy is dropped, not queued.
            if (!this.backWorkerClawer.IsBusy)
            {
                this.backWorkerClawer.RunWorkerAsync(code);
            }
        }

        /// <summary>
        /// Downloads the page a terminal reported and shows it in the news browser.
        /// </summary>
        private void backWorkerClawer_DoWork(object sender, DoWorkEventArgs e)
        {
            // An empty or non-string argument ends the work without download or display.
            string url = e.Argument as string;
            if (string.IsNullOrEmpty(url))
            {
                return;
            }
            string html = HtmlTool.GetWebHtml(url, false);
            // The page is fetched on the worker thread, and the display and its title go back to
            // the window's thread.
            this.BeginInvoke(new MethodInvoker(delegate { this.LoadHomePage(null, url); this.ShowTaskInfo(HtmlTool.GetTitle(html)); }));
        }

        /// <summary>
        /// The news list on the selected tab, else the main one.
        /// </summary>
        private CustomControl.MyListViewEx CurrentNewsList()
        {
            // The first MyListViewEx on the selected panel wins; with no panel or no list, the
            // main list selfMadeUrl is used.
            if (this.superTabControl1.SelectedPanel != null)
            {
                foreach (Control ctl in this.superTabControl1.SelectedPanel.Controls)
                {
                    if (ctl is CustomControl.MyListViewEx)
                    {
                        return (CustomControl.MyListViewEx)ctl;
                    }
                }
            }
            return this.selfMadeUrl;
        }

        #endregion

        #region 功能区按钮

        private void File1(object sender, EventArgs e)
        {
            this.MenuSoftwareStyle_Click(sender, e);
        }

        private void File2(object sender, EventArgs e)
        {
            this.btnOut_Click(sender, e);
        }

        /// <summary>
        /// 导出：the export dialog over the news list of the selected tab.
        /// </summary>
        private void btnOut_Click(object sender, EventArgs e)
        {
            CustomControl.DocExportForm export = new CustomControl.DocExportForm();
            export.myListViewObj = this.CurrentNewsList();
            export.ShowDialog(this);
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            this.btnUserHelp_Click(sender, e);
        }

        private void btnHomePage_Click(object sender, EventArgs e)
        {
            Utility.BrowserUtility.OpenTarget(Utility.ConfigHelper.GetConfig("HomePage", ""));
        }

        private void btnAbout_Click(object sender, EventArgs e)
        {
            // The title text and product version are shown on two lines.
            MessageBoxEx.Show(this, string.Format("{0}\r\n版本：{1}", this.Text, Application.ProductVersion), "关于");
        }

        private void btnUserHelp_Click(object sender, EventArgs e)
        {
            // The manual is looked for in the program's startup folder, and a missing file is
            // reported with its full path.
            string file = Path.Combine(Application.StartupPath, "用户手册.chm");
            if (File.Exists(file))
            {
                Utility.BrowserUtility.OpenTarget(file);
            }
            else
            {
                MessageBoxEx.Show(this, "未找到用户手册：" + file, "帮助");
            }
        }

        private void cgWebBrowser(object sender, EventArgs e)
        {
            this.MenuSiteManage_Click(sender, e);
        }

        /// <summary>
        /// 所有网页：all news in the main list.
        /// </summary>
        private void ViewAllWebBrowser(object sender, EventArgs e)
        {
            this.ShowNewsList(null, null, null);
        }

        private void btnWebRefresh_Click(object sender, EventArgs e)
        {
            this.CurrentNewsList().ReLoadData();
        }

        private void btnDirectPlaylist_Click(object sender, EventArgs e)
        {
            this.MenuQuickMonitor_Click(sender, e);
        }

        private void lblGuide_Click(object sender, EventArgs e)
        {
            new SystemWizard().ShowDialog(this);
        }

        /// <summary>
        /// The two fixed tabs stay; the search tabs close.
        /// </summary>
        private void superTabControl1_TabItemClose(object sender, SuperTabStripTabItemCloseEventArgs e)
        {
            // Cancel is set for the web and guide tabs only, so every other tab closes.
            e.Cancel = e.Tab == this.tabItemWeb || e.Tab == this.tabItemGuide;
        }

        private void cmsTask_Opening(object sender, CancelEventArgs e)
        {
            // The context menu opens only when a website node is selected.
            e.Cancel = this.treeViewWebsite.SelectedNode == null;
        }

        private void menuItemRcdDel_Click(object sender, EventArgs e)
        {
            if (this.treeViewWebsite.SelectedNode != null)
            {
                this.treeViewWebsite.SelectedNode.Remove();
            }
        }

        private void treeViewWebsite_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The node's Tag text is passed on as the site ids for the news list; nodes without a
            // Tag do nothing.
            if (e.Node != null && e.Node.Tag != null)
            {
                this.BindPageSiteClass(e.Node.Tag.ToString());
            }
        }

        #endregion
    }
}
