/*
 * Runs the main form's menu and button actions: report tree commands, the news detail browser,
 * quick monitoring, search result tabs, the keyword, theme, site and style dialogs, and starting
 * and stopping the crawl thread. The report handlers read treeViewReport.SelectedNode and act only
 * when it is a TreeNodeEx of the expected NodeType. The management dialogs send changes back
 * through events wired to UpdateReportNode, UpdateKeywordNode, UpdateThemeNode, DeleteKeywordNode
 * and DeleteThemeNode, which patch tvThemeList in place by finding nodes through the keys
 * "theme_{id}" and "keyword_{id}". Monitoring shares StaticCommon.CrawThreadList and
 * StaticCommon.station with the engine: exeTask creates and fills the list, and Stop aborts and
 * empties it, so the list must exist before Stop runs.
 */
#pragma warning disable CS1591
namespace WebMonitor
{
    using System;
    using DevComponents.DotNetBar;
    using WebMonitor.CustomControl;
    using WebMonitor.Utility;
    using WebMonitor.CustomClass;
    using WebMonitor.CustomForm.SystemSet;
    using WebMonitor.Model;
    using System.Windows.Forms;
    using System.Text.RegularExpressions;

    partial class MainForm
    {
        /// <summary>
        /// 菜单：打开报表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void MenuReportOpen_Click(object sender, System.EventArgs e)
        {
            // Any exception from building or showing the dialog is caught and shown in an owned
            // message box, so it does not leave the click handler.
            try
            {
                // With no selection nothing happens; the node must be a TreeNodeEx because
                // NodeType is defined on that type, not on TreeNode.
                if (treeViewReport.SelectedNode != null)
                {
                    if ((object)treeViewReport.SelectedNode is TreeNodeEx)
                    {
                        TreeNodeEx node = (object)treeViewReport.SelectedNode as TreeNodeEx;

                        // Only a catalog node opens the editor here, with an empty first argument
                        // and the catalog's Name; the edit handler below passes the report's own
                        // Name first and its parent catalog's Name second.
                        if (node.NodeType == TreeNodeType.ReportCatalog)
                        {//报表目录点击后进启动编辑窗口
                            CustomForm.Report.ReportEdit edit = new CustomForm.Report.ReportEdit("", node.Name);
                            // The dialog raises UpdateReportTree with the saved ReportModel, and
                            // UpdateReportNode adds or refreshes the matching node without
                            // reloading the whole report tree.
                            edit.UpdateReportTree += new CustomForm.Report.ReportEdit.UpdateTreeViewReport(delegate(Model.ReportModel bt)
                            {
                                #region 添加或更新报表节点
                                UpdateReportNode(bt);
                                #endregion
                            });
                            // Owner is set as a property and ShowDialog is called without an
                            // argument; the call is modal, so this handler waits until the editor
                            // closes.
                            edit.Owner = this;
                            edit.ShowDialog();
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(this, ex.Message, "操作失败");
            }

        }


        /// <summary>
        /// 菜单：运行报表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void MenuReportRun_Click(object sender, System.EventArgs e)
        {
            try
            {

                if (treeViewReport.SelectedNode != null)
                {
                    if ((object)treeViewReport.SelectedNode is TreeNodeEx)
                    {
                        TreeNodeEx node = (object)treeViewReport.SelectedNode as TreeNodeEx;

                        if (node.NodeType == TreeNodeType.Report)
                        {
                            // A report whose Tag is null or whose Tag string is empty is skipped
                            // without a message; MenuReportClear_Click sets Tag to "" after a
                            // successful clear, so a cleared report is not run here.
                            if (node.Tag == null || string.IsNullOrEmpty(node.Tag.ToString()))
                            {
                                return;
                            }
                            // The node's Name is passed as the report key and its Text as the
                            // displayed title.
                            ReportClass.CreateReport(node.Name, node.Text);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(this, ex.Message, "操作失败");
            }
        }

        /// <summary>
        /// 菜单：删除报表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void MenuReportDelete_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (treeViewReport.SelectedNode != null)
                {
                    if ((object)treeViewReport.SelectedNode is TreeNodeEx)
                    {
                        TreeNodeEx node = (object)treeViewReport.SelectedNode as TreeNodeEx;

                        if (node.NodeType == TreeNodeType.Report)
                        {
                            // The delete goes ahead only when the user answers Yes; No, or closing
                            // the box, leaves everything unchanged.
                            if (MessageBoxEx.Show(this, "是否删除选择的报表，该操作执行后不可回复？", "提示信息", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                            {
                                string err = "";
                                // ReportDelete reports success by its return value and gives a
                                // reason through err; the node is removed only when it returns
                                // true, so a failed delete keeps the node in the tree and shows
                                // err.
                                bool bret = ReportClass.ReportDelete(node.Name, out err);
                                if (bret)
                                {
                                    node.Remove();
                                }
                                else
                                {
                                    MessageBox.Show(this, "操作失败" + err, "Error");
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(this, ex.Message, "操作失败");
            }
        }

        /// <summary>
        /// 菜单：编辑报表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void MenuReportEdit_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (treeViewReport.SelectedNode != null)
                {
                    if ((object)treeViewReport.SelectedNode is TreeNodeEx)
                    {
                		TreeNodeEx node = (object)treeViewReport.SelectedNode as TreeNodeEx;

                        if (node.NodeType == TreeNodeType.Report)
                        {
                            // A Report node is expected to sit under a catalog node; the parent's
                            // Name goes in as the second argument, matching what the open handler
                            // passes for a catalog.
                            CustomForm.Report.ReportEdit edit = new CustomForm.Report.ReportEdit(node.Name, node.Parent.Name);
                            // The same UpdateReportNode callback as in the open handler, so edits
                            // are reflected in the tree when the dialog reports them.
                            edit.UpdateReportTree += new CustomForm.Report.ReportEdit.UpdateTreeViewReport(delegate(ReportModel bt) { UpdateReportNode(bt); });
                            edit.ShowDialog(this);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(this, ex.Message, "操作失败");
            }
        }

        /// <summary>
        /// 菜单：清空报表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void MenuReportClear_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (treeViewReport.SelectedNode != null)
                {
                    if ((object)treeViewReport.SelectedNode is TreeNodeEx)
                    {
                        TreeNodeEx node = (object)treeViewReport.SelectedNode as TreeNodeEx;

                        if (node.NodeType == TreeNodeType.Report)
                        {
                            // Clearing removes the report's data but keeps the report itself; it
                            // runs only after a Yes answer.
                            if (MessageBoxEx.Show(this, "是否清空当前报表的数据？", "提示信息", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                            {
                                string errorMsg;
                                // ReportClear returns false with a message in errorMsg on failure,
                                // and that message is shown instead of changing the node.
                                bool blog = ReportClass.ReportClear(node.Name, out errorMsg);

                                if (blog)
                                {
                                    // Setting Tag to "" marks the report as having no data, which
                                    // MenuReportRun_Click checks before running; the displayed
                                    // rows in selfMadeUrl are then cleared to match.
                                    node.Tag = "";
                                    //刷新报表显示
                                    selfMadeUrl.ItemClear();
                                }
                                else
                                {
                                    MessageBoxEx.Show(this, errorMsg, "提示信息");
                                }
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(this, ex.Message, "操作失败");
            }
        }


        /// <summary>
        /// Points newsBrowser at the given address; any exception from Navigate is swallowed, so a
        /// bad address leaves the browser as it was.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void LoadHomePage(Object obj, string html)
        {
            try
            {
                newsBrowser.Navigate(html);
            }
            catch { }
        }

        #region 新闻查看菜单功能

        /// <summary>
        /// 新闻编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void MenuNewsEdit_Click(object sender, System.EventArgs e)
        {
            // The news record currently shown is carried in lblProMonitor.Tag; the type test
            // already fails for null, so editing and opening work only after a tb_sitenews has
            // been put there.
            if (lblProMonitor.Tag is Model.tb_sitenews)
            {
                Model.tb_sitenews news = lblProMonitor.Tag as Model.tb_sitenews;
                if (news == null)
                {
                    return;
                }
                CustomForm.News.NewsEdit update = new CustomForm.News.NewsEdit();
                update.NewsID = news.NewsID;
                // RefreshAfterNewsEdit is hooked to the dialog's update event, so the view is
                // refreshed when the dialog raises it after a save.
                update.update += new BaseForm.Del_Update(RefreshAfterNewsEdit);
                update.ShowDialog(this);
            }
        }




        /// <summary>
        /// 标签：新闻详情执行全选命令
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void NewsSelectAll_Click(object sender, System.EventArgs e)
        {
            if (newsBrowser.Document != null)
            {
                // ExecCommand acts on the browser's loaded document; when nothing is loaded
                // Document is null and the command is skipped.
                newsBrowser.Document.ExecCommand("SelectAll", false, null);
            }
        }

        /// <summary>
        /// 标签：新闻详情执行拷贝命令
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void NewsCopy_Click(object sender, System.EventArgs e)
        {
            if (newsBrowser.Document != null)
            {
                newsBrowser.Document.ExecCommand("Copy", false, null);
            }
        }

        /// <summary>
        /// 标签：新闻详情执行在外部打开命令
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void NewsOpenExternal_Click(object sender, System.EventArgs e)
        {
            if (lblProMonitor.Tag is Model.tb_sitenews)
            {
                Model.tb_sitenews news = lblProMonitor.Tag as Model.tb_sitenews;
                if (news == null)
                {
                    return;
                }
                // The record's original Url, not the local template page, is handed to
                // BrowserUtility.OpenTarget.
                BrowserUtility.OpenTarget(news.Url);
            }
        }

        #endregion

        /// <summary>
        /// 标签：新闻详情执行浏览文档完成后命令
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void NewsBrowser_DocumentCompleted(object sender, System.Windows.Forms.WebBrowserDocumentCompletedEventArgs e)
        {
            try
            {
                // Only a completed load whose local path equals newsPagePath is treated as the
                // news template; every other completed load skips the filling and goes straight to
                // the collection at the end.
                if (string.Equals(e.Url.LocalPath, newsPagePath))//输入的URL和跳转页面的URL一致
                {
                    if (sender == null)
                    {
                        return;
                    }

                    if (sender is WebBrowser)
                    {
                        WebBrowser webr = sender as WebBrowser;
                        // The record is read from the sending browser's Tag, so whoever navigates
                        // must set Tag to a tb_sitenews before the load completes; the elements
                        // are then looked up in newsBrowser's document.
                        if (webr.Tag is Model.tb_sitenews)
                        {
                            Model.tb_sitenews news = webr.Tag as Model.tb_sitenews;
                            if (news == null)
                            {
                                return;
                            }
                            //新闻标题
                            System.Windows.Forms.HtmlElement ele_NewsTitle = newsBrowser.Document.GetElementById("NEWSTITLE");
                            if (ele_NewsTitle != null)
                            {
                                ele_NewsTitle.InnerText = news.NewsTitle;
                            }

                            //新闻ID
                            System.Windows.Forms.HtmlElement ele_NewsID = newsBrowser.Document.GetElementById("NEWSID");
                            if (ele_NewsID != null)
                            {
                                ele_NewsID.InnerText = news.NewsID.ToString();
                            }

                            //新闻发布时间
                            System.Windows.Forms.HtmlElement ele_NewsPubDate = newsBrowser.Document.GetElementById("PUBDATE");
                            if (ele_NewsPubDate != null)
                            {
                                // A null PubTime gives empty text; otherwise the time is formatted
                                // as year-month-day and hour:minute:second with two spaces between
                                // the date and the time.
                                ele_NewsPubDate.InnerText = news.PubTime == null ? null : news.PubTime.Value.ToString("yyyy-MM-dd  HH:mm:ss");
                            }
                            //采集时间
                            System.Windows.Forms.HtmlElement ele_CrawlTime = newsBrowser.Document.GetElementById("CRAWLTIME");
                            if (ele_CrawlTime != null)
                            {
                                ele_CrawlTime.InnerText = news.CrawlTime == null ? null : news.CrawlTime.Value.ToString("yyyy-MM-dd  HH:mm:ss");
                            }
                            //来源
                            System.Windows.Forms.HtmlElement ele_NewsSource = newsBrowser.Document.GetElementById("NEWSSOURCE");
                            if (ele_NewsSource != null)
                            {
                                ele_NewsSource.InnerText = news.NewsSource;
                            }
                            //关键词
                            System.Windows.Forms.HtmlElement ele_KeyWords = newsBrowser.Document.GetElementById("KEYWORDS");
                            if (ele_KeyWords != null)
                            {
                                ele_KeyWords.InnerText = news.KeyWords;
                            }

                            //评论
                            System.Windows.Forms.HtmlElement ele_PinglunCount = newsBrowser.Document.GetElementById("PINGLUNCOUNT");
                            if (ele_PinglunCount != null)
                            {
                                // PinglunCount is written with ToString, so a numeric count shows
                                // as plain digits.
                                ele_PinglunCount.InnerText = news.PinglunCount.ToString();
                            }
                            //网址
                            System.Windows.Forms.HtmlElement ele_NEWSURL= newsBrowser.Document.GetElementById("NEWSURL");
                            if (ele_NEWSURL != null)
                            {
                                ele_NEWSURL.InnerText = news.Url;
                                // The same URL is written as the visible text and as the element's
                                // href attribute.
                                ele_NEWSURL.SetAttribute("href", news.Url);
                            }

                            //内容
                            System.Windows.Forms.HtmlElement ele_Content = newsBrowser.Document.GetElementById("NEWSCONTENT");
                            if (ele_Content != null)
                            {
                                // Crawled markup is shown as HTML, so its scripts, frames, plug-ins,
                                // event attributes and script addresses are taken out first.
                                HtmlAgilityPack.HtmlDocument contentDoc = new HtmlAgilityPack.HtmlDocument();
                                contentDoc.LoadHtml(news.Content ?? string.Empty);
                                // Descendants is copied to a list first so nodes can be removed
                                // during the loop; children of a removed node stay in the copy and
                                // are still visited, but they are already detached from the
                                // output.
                                foreach (HtmlAgilityPack.HtmlNode node in System.Linq.Enumerable.ToList(contentDoc.DocumentNode.Descendants()))
                                {
                                    // The anchored pattern matches whole element names only, so
                                    // for example a node named "scripts" is kept while "script" is
                                    // removed.
                                    if (Regex.IsMatch(node.Name, "^(script|style|iframe|frame|frameset|object|embed|applet|meta|link|base)$"))
                                    {
                                        node.Remove();
                                    }
                                    // Attributes are also copied to a list before the loop so that
                                    // removing one does not disturb the enumeration.
                                    foreach (HtmlAgilityPack.HtmlAttribute att in System.Linq.Enumerable.ToList(node.Attributes))
                                    {
                                        // An attribute goes when its name starts with "on", when
                                        // its decoded value starts, after optional spaces, with
                                        // javascript: or vbscript: in any case, or when the value
                                        // contains expression( anywhere; for example href="
                                        // JavaScript:x" and style="width:expression(1)" are both
                                        // removed. DeEntitizeValue decodes entities before the
                                        // test.
                                        if (att.Name.StartsWith("on") || Regex.IsMatch(att.DeEntitizeValue, @"^\s*(java|vb)script:|expression\s*\(", RegexOptions.IgnoreCase))
                                        {
                                            att.Remove();
                                        }
                                    }
                                }
                                // The cleaned node tree is written back out as markup, and this
                                // string is what gets highlighted and inserted.
                                string content = contentDoc.DocumentNode.OuterHtml;
                                if (!string.IsNullOrEmpty(news.KeyWords))
                                {
                                    // Keywords are split on both the ASCII comma and the
                                    // full-width comma, with empty entries dropped; "a,,b，c" gives
                                    // a, b and c.
                                    string[] KeyWords = news.KeyWords.Split(new char[] { ',', '，' }, StringSplitOptions.RemoveEmptyEntries);
                                    if (KeyWords != null && KeyWords.Length > 0)
                                    {
                                        foreach (string key in KeyWords)
                                        {
                                            // The first alternative captures whole tags and
                                            // entities, which the callback returns unchanged, so
                                            // only keyword text outside tags is wrapped. For
                                            // keyword "div" and content "<div>div</div>", both
                                            // tags stay as they are and the middle text becomes
                                            // <span style='color:blue'><font
                                            // color='red'>div</font></span>. Each later keyword
                                            // runs over this output, where the added span and font
                                            // tags are skipped in the same way, and Regex.Escape
                                            // makes each keyword match literally.
                                            content = Regex.Replace(content, "(<[^>]*>|&#?\\w+;)|" + Regex.Escape(key), delegate(Match m) { return m.Groups[1].Success ? m.Value : string.Format("<span style='color:blue'>{0}</span>", "<font color='red'>" + m.Value + "</font>"); });
                                        }
                                    }
                                    ele_Content.InnerHtml = content;
                                }
                                else
                                {
                                    // Without keywords the cleaned markup is inserted as it is.
                                    ele_Content.InnerHtml = content;
                                }
                                content = null;
                            }

                            ele_NewsTitle = null;
                            ele_CrawlTime = null;
                            ele_NEWSURL = null;
                            ele_NewsPubDate = null;
                            ele_NewsSource = null;
                            ele_KeyWords = null;
                            ele_NewsID = null;
                            ele_Content = null;
                        }
                    }
                }
                // A full garbage collection is forced after each completed load, whether or not
                // the template was filled.
                System.GC.Collect();
            }
            catch (Exception ex)
            {
                // Errors here use the plain MessageBox with no owner or title, unlike the report
                // handlers.
                MessageBox.Show(ex.Message);
            }
        }
        #region 添加快速监测
        /// <summary>
        /// 标签：页面菜单快速添加监测
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void MenuQuickMonitor_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The quick monitor dialog's UpdateThemeTree event goes straight to
                // UpdateKeywordNode, so a monitor added there appears as a keyword node under its
                // theme if that theme is already in the tree.
                CustomForm.AddMonitors.AddQuickMonitor Add_QuickMod = new CustomForm.AddMonitors.AddQuickMonitor();
                Add_QuickMod.UpdateThemeTree += new CustomForm.AddMonitors.AddQuickMonitor.UpdateTreeViewTheme(UpdateKeywordNode);
                Add_QuickMod.Owner = this;
                Add_QuickMod.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(ex.Message);
            }

        }
        #endregion

        /// <summary>
        /// 标识：刷新搜索结果列表标签页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnWeb_Click(object sender, System.EventArgs e)
        {
            // The clicked button is passed on as sender, because RefreshSearchResultTab reads the
            // tab key from its Tag.
            RefreshSearchResultTab(sender);
        }

        /// <summary>
        /// 方法：刷新搜索结果列表标签页
        /// </summary>
        /// <param name="sender"></param>

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void RefreshSearchResultTab(object sender)
        {
            // The sender must be a ButtonItem whose Tag holds the tab key; the direct cast throws
            // for any other type, and a null sender, null Tag or empty key ends the method with no
            // change.
            if (sender == null)
            {
                return;
            }
            ButtonItem item = (ButtonItem)sender;
            if (item == null)
            {
                return;
            }

            if (item.Tag == null)
            {
                return;
            }
            string key = item.Tag.ToString();
            if (string.IsNullOrEmpty(key))
            {
                return;
            }

            // An existing tab with this key is selected and its list reloaded; otherwise a new
            // list tab is built, which keeps one tab per key.
            bool blTab = UIUtility.IsContainsTab(key, superTabControl1);
            if (blTab)
            {
                UIUtility.SelectTheTab(key, superTabControl1);
                // The list is found by the control name "panel_{key}", searched through all nested
                // controls; if no MyListViewEx is found the tab stays selected and nothing is
                // reloaded.
                Control[] cont = superTabControl1.Controls.Find(string.Format("panel_{0}", key), true);
                if (cont != null && cont.Length > 0 && cont[0] is MyListViewEx)
                {
                    MyListViewEx lsview = cont[0] as MyListViewEx;
                    // An existing list is reloaded through the four-argument overload with all
                    // nulls, while a new list uses the parameterless overload.
                    lsview.ReLoadData(null, null, null, null);
                    return;
                }
            }
            else
            {
                // The new list view is created with the key, added under the button's Text as the
                // tab title, and only then loaded.
                MyListViewEx listview = new MyListViewEx(key);
                UIUtility.addTabControl(key, item.Text, superTabControl1, listview);
                listview.ReLoadData();
            }
        }

        #region 关键词维护

        /// <summary>
        /// 关键词维护-打开关键词管理页面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void MenuKeywordManage_Click(object sender, System.EventArgs e)
        {
            try
            {
                CustomForm.KeywordManage.KeywordManage KeywordManage = new CustomForm.KeywordManage.KeywordManage();
                // The keyword dialog raises three callbacks: a changed keyword goes to
                // UpdateKeywordNode, a deleted keyword id string to DeleteKeywordNode, and a
                // changed theme to UpdateThemeNode.
                KeywordManage.UpdateThemeTree_Keyword += new CustomForm.KeywordManage.KeywordManage.UpdateThemeTreeView_Keyword(delegate(Model.KeywordModel bt) { UpdateKeywordNode(bt); });
                KeywordManage.DeleteThemeTree_Keyword += new CustomForm.KeywordManage.KeywordManage.DeleteThemeTreeView_Keyword(delegate(string bt) { DeleteKeywordNode(bt); });
                KeywordManage.UpdateThemeTree_Theme += new CustomForm.KeywordManage.KeywordManage.UpdateThemeTreeView_Theme(delegate(Model.ThemeModel bt) { UpdateThemeNode(bt); });
                KeywordManage.Owner = this;
                KeywordManage.ShowDialog(this);
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(this, ex.Message, "操作失败");
            }

        }
        #endregion

        #region 监控维护
        /// <summary>
        /// 监控维护-打开监测管理页面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void MenuThemeManage_Click(object sender, System.EventArgs e)
        {
            try
            {
                CustomForm.Theme.ThemeManage ThemeManage = new CustomForm.Theme.ThemeManage();
                // The theme dialog reports changed themes to UpdateThemeNode and deleted theme ids
                // to DeleteThemeNode, so the tree follows its edits without a full reload.
                ThemeManage.UpdateThemeTreeNode += new CustomForm.Theme.ThemeManage.UpdateTreeViewTheme(UpdateThemeNode);
                ThemeManage.DeleteThemeTreeNode += new CustomForm.Theme.ThemeManage.DeleteTreeViewThemeNode(DeleteThemeNode);
                ThemeManage.Owner = this;
                ThemeManage.ShowDialog(this);
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(this, ex.Message, "操作失败");
            }

        }
        #endregion
        #region 刷新维护
        /// <summary>
        /// 树节点更新-主题信息
        /// </summary>
        /// <param name="theme">主题信息模型</param>

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UpdateThemeNode(Model.ThemeModel theme)
        {
            // Theme nodes are keyed "theme_{THEMEID}", the same key that UpdateKeywordNode and
            // DeleteThemeNode search for, so the formats must stay in step.
            string key = string.Format("theme_{0}", theme.THEMEID); ;
            TreeNode[] treeNdoe_find = tvThemeList.Nodes.Find(key, true);
            if (treeNdoe_find != null && treeNdoe_find.Length > 0)
            {
                // Find searches every level, and when a node with the key exists only the first
                // match's Text is renamed.
                treeNdoe_find[0].Text = theme.THEMENAME;
            }
            else
            {
                TreeNodeEx nodeTheme = new TreeNodeEx();
                nodeTheme.Name = key;
                nodeTheme.NodeType = TreeNodeType.Catalog;
                nodeTheme.Text = nodeTheme.TextValue = theme.THEMENAME;
                // Tag holds the theme id as an int; a THEMEID that is not an integer makes
                // int.Parse throw FormatException, which is not caught in this method.
                nodeTheme.Tag = int.Parse(theme.THEMEID);
                nodeTheme.ImageKey = catalogImageKey;
                // New themes are added under the first root node, so the tree must already have at
                // least one root.
                tvThemeList.Nodes[0].Nodes.Add(nodeTheme);

            }
        }

        /// <summary>
        /// 树节点更新-关键词信息
        /// </summary>
        /// <param name="keyword">关键词模型</param>

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UpdateKeywordNode(Model.KeywordModel keyword)
        {
            try
            {
                // Both the keyword id and its theme id are needed; if either is empty the method
                // returns without changing the tree.
                if (string.IsNullOrEmpty(keyword.KW_ID))
                {
                    return;
                }
                if (string.IsNullOrEmpty(keyword.THEMEID))
                {
                    return;
                }
                TreeNode[] roottheme = tvThemeList.Nodes.Find(string.Format("theme_{0}", keyword.THEMEID), true);

                // When the theme node is not in the tree, the keyword is ignored and no node is
                // created.
                if (roottheme != null && roottheme.Length > 0)
                {
                    TreeNode[] treeNdoe_find = tvThemeList.Nodes.Find(string.Format("keyword_{0}", keyword.KW_ID), true);
                    if (treeNdoe_find != null && treeNdoe_find.Length > 0)
                    {
                        TreeNodeEx oldnode = treeNdoe_find[0] as TreeNodeEx;

                        oldnode.Text = oldnode.TextValue = keyword.KW_NAMEALL;

                        // An existing keyword node is detached and added again under the theme
                        // found, so a keyword moved to another theme follows it; it ends up last
                        // among that theme's children.
                        oldnode.Remove();
                        roottheme[0].Nodes.Add(oldnode);
                        tvThemeList.SelectedNode = oldnode;
                        // After renaming and moving, the node is selected and both the news list
                        // and the theme detail are refreshed; the detail receives a clone rather
                        // than the live node.
                        ShowNewsList(null, null, oldnode.Text);
                        ShowThemeDetail(oldnode.CloneNode());
                    }
                    else
                    {
                        TreeNodeEx node = new TreeNodeEx();
                        node.Name = string.Format("keyword_{0}", keyword.KW_ID);
                        node.Text = node.TextValue = keyword.KW_NAMEALL;
                        node.Enable = true;
                        node.ImageKey = node.SelectedImageKey = keywordImageKey;
                        // Tag holds the keyword id as an int; a non-numeric KW_ID throws here and
                        // is shown by the catch below.
                        node.Tag = int.Parse(keyword.KW_ID);
                        node.NodeType = TreeNodeType.KeyWord;
                        roottheme[0].Nodes.Add(node);
                        tvThemeList.SelectedNode = node;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(ex.Message);
            }
        }

        /// <summary>
        /// 树节点更新-删除关键词节点
        /// </summary>
        /// <param name="keywordId">关键词ID</param>

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DeleteKeywordNode(string keywordId)
        {
            try
            {
                if (string.IsNullOrEmpty(keywordId))
                {
                    return;
                }
                TreeNode[] treeNdoe_find = tvThemeList.Nodes.Find(string.Format("keyword_{0}", keywordId), true);

                if (treeNdoe_find != null && treeNdoe_find.Length > 0)
                {
                    // Only the first node found with the key is removed; if none exists, nothing
                    // happens.
                    treeNdoe_find[0].Remove();
                }
            }
            catch (Exception)
            {
                // If removal throws, the whole theme tree is rebuilt through LoadThemeTree instead
                // of patching it.
                LoadThemeTree(null, null);
            }
        }

        /// <summary>
        /// 树节点更新-删除主题节点
        /// </summary>
        /// <param name="themeId">主题ID</param>

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DeleteThemeNode(string themeId)
        {
            try
            {
                if (string.IsNullOrEmpty(themeId))
                {
                    return;
                }
                TreeNode[] treeNdoe_find = tvThemeList.Nodes.Find(string.Format("theme_{0}", themeId), true);

                if (treeNdoe_find != null && treeNdoe_find.Length > 0)
                {
                    treeNdoe_find[0].Remove();
                }
            }
            catch (Exception)
            {
                // Removing a theme node also removes its keyword children with it; on an exception
                // the tree is rebuilt as in DeleteKeywordNode.
                LoadThemeTree(null, null);
            }
        }

        #endregion

        /// <summary>
        /// 监控-开启
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void exeTask(object sender, System.EventArgs e)
        {
            #region 检查引擎注册码状态

            // The registration result is read from the engine's shared static state before the
            // check, and its Message is shown when monitoring is refused.
            ServiceResultModel registModel = Gartador.Monitor.Engine.Common.StaticCommon.registModel;
            try
            {
                // Monitoring starts only when State is "OK" or the trial-period text; any other
                // state shows the registration message and starts nothing.
                if (Gartador.Monitor.Engine.Common.StaticCommon.registModel.State == "OK" || Gartador.Monitor.Engine.Common.StaticCommon.registModel.State == "试用期")
                {
                    #region 启动监控

                    // Each start replaces CrawThreadList with a new list that holds just this
                    // crawl thread, and Stop later aborts whatever the list holds.
                    Gartador.Monitor.Engine.Common.StaticCommon.CrawThreadList = new System.Collections.Generic.List<System.Threading.Thread>();
                    System.Threading.Thread crawThreadTest = new System.Threading.Thread(new System.Threading.ThreadStart(Gartador.Monitor.Engine.Common.MonitorCommon.Start));
                    // A background thread does not keep the process alive after the last
                    // foreground thread ends.
                    crawThreadTest.IsBackground = true;
                    crawThreadTest.Start();

                    Gartador.Monitor.Engine.Common.StaticCommon.CrawThreadList.Add(crawThreadTest);

                    // Run is disabled and Stop enabled, and the tray menu items mirror the
                    // buttons, so a second start cannot be clicked while the first is running.
                    this.btnRun.Enabled = false;
                    this.btnStop.Enabled = true;

                    this.menuItemNotifyStop.Enabled = true;
                    this.menuItemNotifyRun.Enabled = false;
                    #endregion
                }
                else
                {
                    MessageBoxEx.Show(this, registModel.Message, "监控引擎注册信息异常");

                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(ex.Message);
            }
            #endregion
        }

        /// <summary>
        /// 监控-关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnMenuStop_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The shared station flag is cleared before Stop runs; Stop itself runs on a new
                // thread, so the UI thread does not wait while the crawl threads are aborted.
                Gartador.Monitor.Engine.Common.StaticCommon.station = false;
                System.Threading.Thread offThread = new System.Threading.Thread(new System.Threading.ThreadStart(Stop));
                offThread.Start();
                // The buttons switch back at once, without waiting for the stop thread to finish.
                this.btnRun.Enabled = true;
                this.btnStop.Enabled = false;

                this.menuItemNotifyStop.Enabled = false;
                this.menuItemNotifyRun.Enabled = true;
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show("监控关闭异常" + ex.Message);
            }
        }


        /// <summary>
        /// 停止监控
        /// </summary>

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Stop()
        {
            // CrawThreadList must already exist, as exeTask creates it; each thread is aborted
            // with its exceptions ignored, then the list is emptied so a later Stop finds nothing.
            if (Gartador.Monitor.Engine.Common.StaticCommon.CrawThreadList.Count > 0)
            {
                foreach (System.Threading.Thread thread in Gartador.Monitor.Engine.Common.StaticCommon.CrawThreadList)
                {
                    try
                    {
                        thread.Abort();
                    }
                    catch { }
                }
                Gartador.Monitor.Engine.Common.StaticCommon.CrawThreadList.Clear();
            }
        }
        #region 站点信息维护
        /// <summary>
        /// 打开站点管理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void MenuSiteManage_Click(object sender, System.EventArgs e)
        {
            try
            {
                CustomForm.Site.SiteManage m_sitemanage = new CustomForm.Site.SiteManage();
                m_sitemanage.Owner = this;
                // The site dialog is modal, and any exception from creating or showing it is
                // swallowed without a message.
                m_sitemanage.ShowDialog(this);
            }
            catch { ;}
        }

        #endregion

        /// <summary>
        /// 系统设置-软件样式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void MenuSoftwareStyle_Click(object sender, System.EventArgs e)
        {
            try
            {
                SystemSettings ssetting = new SystemSettings();
                // SetManagerStyle is hooked to the settings dialog's style event, so the main form
                // applies a new style when the dialog raises it.
                ssetting.UpdateSoftwareStyleEvent += new SystemSettings.UpdateSoftwareStyle(SetManagerStyle);
                ssetting.Owner = this;
                ssetting.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(ex.Message);
            }

        }
    }
}
#pragma warning restore CS1591
