/*
 * Handles the main window's three tree panes: the theme and keyword tree, the site tree and the
 * report tree. Each handler first checks the selected node, which must be a TreeNodeEx of the
 * right NodeType carrying its key in Tag or Name. It then calls a data class or a dialog and
 * changes the tree in place only when that call succeeds. The site and report trees are rebuilt
 * from scratch on each refresh, the report tree recursively from one DataView whose RowFilter is
 * reset for each parent. Right-clicking selects the node under the cursor, so the context-menu
 * Opening handlers and the menu actions all read SelectedNode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Aspose.Words;
using Gartador.Monitor.Engine.Common;
using WebMonitor.CustomClass;
using WebMonitor.CustomControl;
using WebMonitor.CustomForm;
using WebMonitor.CustomForm.KeywordManage;
using WebMonitor.CustomForm.Report;
using WebMonitor.DBHelper;
using WebMonitor.Utility;

namespace WebMonitor
{
    /// <summary>主窗口
    /// </summary>
    public partial class MainForm : DevComponents.DotNetBar.Office2007Form
    {
        #region 置顶工具栏控制

        /// <summary>
        /// 删除主题 - 主题管理菜单
        /// </summary>
        private void menuItem1_ThemeManage_ClickAuto(object c, EventArgs d)
        {
            // The catalog id lives in Tag; a node without a Tag, or a plain TreeNode, is not a
            // theme and falls through to the message below.
            if (this.tvThemeList.SelectedNode != null && this.tvThemeList.SelectedNode.Tag != null && this.tvThemeList.SelectedNode is TreeNodeEx)
            {
                // The checks above guarantee a TreeNodeEx with a non-null Tag, so this cast yields
                // a usable node.
                var node = this.tvThemeList.SelectedNode as TreeNodeEx;
                if (node.NodeType != TreeNodeType.Catalog)
                {
                    // A non-theme node is reported to the user and the handler returns.
                    MessageBox.Show(this, "非主题目录不能被删除", "提示");
                    return;
                }
                // The deletion runs only when the user confirms with Yes; No leaves both the store
                // and the tree untouched.
                if (DialogResult.Yes == MessageBox.Show(this, "删除目录将连同该目录下的全部关键词一起删除，真的要这样吗？", "确认操作", MessageBoxButtons.YesNo,MessageBoxIcon.Asterisk))
                {
                    string SqlErr;
                    // The theme key is the Tag value as text.
                    var result = this.themeClass.ThemeDelete(node.Tag.ToString(), out SqlErr);
                    if (result)
                    {
                        // The node leaves the tree only after the store reports success, so the
                        // tree never drops a theme that still exists.
                        node.Remove();
                    }
                    else
                    {
                        // SqlErr is not shown here; every failure gets the same message.
                        MessageBox.Show(this, "该主题不存在或已经被删除。", "删除失败");
                    }
                }
            }
            else
            {
                // Reached when nothing is selected, the node has no Tag, or it is a plain
                // TreeNode.
                MessageBox.Show(this, "请在主题管理选中一个主题再让点击此操作", "提示");
            }
        }

        /// <summary>编辑主题 - 主题管理菜单
        /// </summary>
        private void menuItemTheme_Edit_ClickAuto(object c, EventArgs d)
        {
            // Each failed check throws an Exception whose message the catch below shows, so one
            // dialog reports every validation failure.
            try
            {
                if (this.tvThemeList.SelectedNode == null)
                {
                    throw new Exception("此操作需要先选选中一个节点");
                }
                if (this.tvThemeList.SelectedNode is TreeNodeEx)
                {
                    KeywordEdit themeManageForm;
                    // The delegate is always null here, so the ?? below always subscribes the
                    // lambda.
                    KeywordEdit.UpdateTreeViewTheme_Keyword theme_KeywordDelegate = null;
                    var themeNode = this.tvThemeList.SelectedNode as TreeNodeEx;
                    if (themeNode.NodeType != TreeNodeType.Catalog)
                    {
                        throw new Exception("非主题目录");
                    }
                    // A theme node's Tag must be an int id; any other Tag type is reported as an
                    // error.
                    if (themeNode.Tag is int)
                    {
                        // The theme id is passed with a null second argument.
                        themeManageForm = new KeywordEdit(themeNode.Tag.ToString(), null);
                        // After the dialog saves, the callback sets both Text and TextValue to the
                        // new THEMENAME so that the two stay equal on the existing node.
                        themeManageForm.UpdateThemeTree_Keyword += theme_KeywordDelegate ?? (theme_KeywordNode => { themeNode.TextValue = themeNode.Text = theme_KeywordNode.THEMENAME; });
                        // ShowDialog blocks, so the callback has run before this handler returns.
                        themeManageForm.ShowDialog(this);
                    }
                    else
                    {
                        throw new Exception("节点-TAG类型非法？？？");
                    }
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(this, err.Message, "提示");
            }
        }

        /// <summary>编辑关键词 - 主题管理菜单 
        /// </summary>
        private void menuItem2_KeywordsEdit_ClickAuto(object c, EventArgs d)
        {
            try
            {
                if (this.tvThemeList.SelectedNode == null)
                {
                    throw new Exception("对不起，你没有选中任何节点，请你重新选择一次");
                }
                if (this.tvThemeList.SelectedNode is TreeNodeEx)
                {
                    KeywordEdit themeManageForm;
                    KeywordEdit.UpdateTreeViewTheme_Keyword theme_KeywordDelegate = null;
                    var keyNode = this.tvThemeList.SelectedNode as TreeNodeEx;
                    // Only keyword nodes are edited here; theme nodes go through
                    // menuItemTheme_Edit_ClickAuto.
                    if (keyNode.NodeType != TreeNodeType.KeyWord)
                    {
                        throw new Exception("非关键词配置");
                    }
                    // The dialog needs the parent theme's id as well as the keyword's id, so both
                    // Tags must be ints; a keyword node with no parent fails here.
                    if (keyNode.Tag is int && keyNode.Parent != null && keyNode.Parent.Tag is int)
                    {
                        themeManageForm = new KeywordEdit(keyNode.Parent.Tag.ToString(), keyNode.Tag.ToString());
                        // The callback renames the keyword node to KW_NAMEALL, keeping Text and
                        // TextValue equal.
                        themeManageForm.UpdateThemeTree_Keyword += theme_KeywordDelegate ?? (theme_KeywordNode => { keyNode.TextValue = keyNode.Text = theme_KeywordNode.KW_NAMEALL; });
                        themeManageForm.ShowDialog(this);
                    }
                    else
                    {
                        throw new Exception("节点-TAG类型非法？？？");
                    }
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(this, err.Message, "提示");
            }
        }

        /// <summary>删除关键词 - 主题管理菜单
        /// </summary>
        private void menuItem3_KeywordsDelete_ClickAuto(object c, EventArgs d)
        {
            try
            {
                if (this.tvThemeList.SelectedNode == null)
                {
                    throw new Exception("请先选中一个正确节点，再进行此操作");
                }
                if (this.tvThemeList.SelectedNode is TreeNodeEx)
                {
                    var keyNode = this.tvThemeList.SelectedNode as TreeNodeEx;
                    if (keyNode.NodeType != TreeNodeType.KeyWord)
                    {
                        throw new Exception("非关键词配置");
                    }
                    // The keyword's int Tag is the key sent to KeywordDelete.
                    if (keyNode.Tag is int)
                    {
                        // The prompt shows TextValue, the node's stored display name.
                        if (
                            MessageBoxEx.Show(string.Format("确定要删除该关键词：[{0}]吗？", keyNode.TextValue),
                                              "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                            DialogResult.Yes)
                        {
                            string SqlErr = "";
                            // SqlErr starts empty, so the failure message below holds only what
                            // KeywordDelete writes into it.
                            var result = this.keywordClass.KeywordDelete(keyNode.Tag.ToString(), out SqlErr);
                            if (result)
                            {
                                // The node is removed and StaticCommon.ChangeKeyWord is called
                                // only when the store reports success.
                                keyNode.Remove();
                                MessageBoxEx.Show(this, "删除操作成功", "提示");
                                StaticCommon.ChangeKeyWord();
                            }
                            else
                            {
                                // On failure the node stays and the store's error text is appended
                                // to the message.
                                MessageBoxEx.Show(this, "删除操作失败。\r\n" + SqlErr, "提示");
                            }
                        }
                    }
                    else
                    {
                        throw new Exception("节点-TAG类型非法？？？");
                    }
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(this, err.Message, "提示");
            }
        }

        #endregion

        #region 站点管理

        /// <summary>站点管理 - 刷新站点
        /// </summary>
        private void menuItemSiteManage_ReLoadTree_Clickauto(object c, EventArgs d)
        {
            // The whole site tree is rebuilt, so earlier nodes and their selection are discarded.
            this.treeView3.Nodes.Clear();

            // The root has no Tag and is marked IsSystem, so the site delete handler never accepts
            // it.
            var rootNode = new TreeNodeEx
                {
                    Text = "监测系统配置",
                    NodeType = TreeNodeType.Root,
                    IsSystem = true,
                };
            this.treeView3.Nodes.Add(rootNode);
            // If the stored procedure returns no table, the tree keeps only the root node.
            var dt = Mysql.GetDataTable("get_SiteUrl", CommandType.StoredProcedure, null);
            if (dt == null)
            {
                return;
            }

            TreeNodeEx node = null;

            foreach (var row in dt.Rows.Cast<DataRow>()) //新闻网址表中的网址
            {
                // Each row becomes a Url node: CId goes into Tag, a null Url becomes an empty
                // text, and a null IsSystem counts as false.
                node = new TreeNodeEx {Text = row["Url"].GetString() ?? string.Empty, Tag = row["CId"].GetInt(), IsSystem = row["IsSystem"].GetBoolean() ?? false, ImageKey = siteImageKey, SelectedImageKey = siteImageKey, NodeType = TreeNodeType.Url};
                // TextValue mirrors Text, as on every node these handlers create.
                node.TextValue = node.Text;
                rootNode.Nodes.Add(node);
            }

            // The root is expanded even when it has no children.
            rootNode.Expand();
        }

        /// <summary>站点管理 - 选中节点
        /// </summary>
        private void treeViewSiteManage_AfterSelect(object c, TreeViewEventArgs d)
        {
            // Only selections made with the mouse go on. Keyboard moves and selections set from
            // code (Action Unknown) are ignored, including the one the right-click handler makes,
            // so right-clicking does not reload data.
            if (d.Action == TreeViewAction.Expand || d.Action == TreeViewAction.Unknown || d.Action == TreeViewAction.Collapse || d.Action == TreeViewAction.ByKeyboard)
            {
                return;
            }

            var node = d.Node as TreeNodeEx;
            if (node == null)
            {
                return;
            }

            switch (node.NodeType)
            {
                case TreeNodeType.Root://点击根节点，查找全部信息
                    var urlStr = new StringBuilder();
                    // The root collects the ids of its Url children that have an int Tag. Tags 3,
                    // 7 and 12 give "3,7,12," here.
                    foreach (var n in from TreeNodeEx n in node.Nodes where n.NodeType == TreeNodeType.Url && n.Tag is int select n)
                    {
                        urlStr.AppendFormat("{0},", n.Tag);
                    }
                    // With no matching child nothing is bound, so an empty id list never reaches
                    // BindPageSiteClass.
                    if (urlStr.Length > 0)
                    {
                        // Dropping the trailing comma turns "3,7,12," into "3,7,12".
                        urlStr.Remove(urlStr.Length - 1, 1);
                        BindPageSiteClass(urlStr.ToString());
                    }
                    break;
                case TreeNodeType.Url:
                    // A Url node without a Tag is skipped before either call.
                    if (node.Tag == null)
                    {
                        return;
                    }
                    // A single site binds with its own id, and a clone of the node is passed to
                    // _NowSiteEdit.
                    BindPageSiteClass(node.Tag.ToString());
                    _NowSiteEdit(node.CloneNode());
                    break;
            }
        }

        /// <summary>站点管理 - 右键事件
        /// </summary>
        private void treeViewSiteManage_NodeMouseClick(object c, TreeNodeMouseClickEventArgs d)
        {
            if (d.Button == MouseButtons.Right)
            {
                // Right-clicking selects the node under the cursor so the Opening handler and the
                // menu actions act on it; clicking empty space gives null, and the menu is then
                // cancelled.
                this.treeView3.SelectedNode = this.treeView3.GetNodeAt(d.X, d.Y);
            }
        }

        /// <summary>站点管理 - 站点目录右键的操作
        /// </summary>
        private void SiteManageContextMenuStrip_Opening(object c, CancelEventArgs d)
        {
            // All three items are hidden and disabled first, so state from the last opening never
            // carries over to a different node type.
            this.tssOpen2.Visible = false;
            this.tssOpen2.Enabled = false;
            this.tssRefresh2.Visible = false;
            this.tssRefresh2.Enabled = false;
            this.tssDisable.Visible = false;
            this.tssDisable.Enabled = false;

            if (this.treeView3.SelectedNode == null || !(this.treeView3.SelectedNode is TreeNodeEx))
            {
                // A missing or plain node cancels the menu.
                d.Cancel = true;
                return;
            }

            var node = this.treeView3.SelectedNode as TreeNodeEx;
            if (node == null)
            {
                d.Cancel = true;
                return;
            }

            switch (node.NodeType)
            {
                case TreeNodeType.Root:
                    this.tssOpen2.Visible = true;
                    this.tssOpen2.Enabled = true;
                    this.tssDisable.Visible = true;
                    // On the root, tssDisable is shown but stays disabled.
                    this.tssDisable.Enabled = false;
                    break;
                case TreeNodeType.Url:
                    // For a site, tssRefresh2 is always shown but enabled only when the site is
                    // not a system site.
                    this.tssRefresh2.Visible = true;
                    if (!node.IsSystem)
                    {
                        this.tssRefresh2.Enabled = true;
                    }
                    break;
                default:
                    // Any other node type cancels the menu.
                    d.Cancel = true;
                    break;
            }
        }

        /// <summary>站点管理 - 重新加载站点树
        /// </summary>
        private void menuItemSiteAdd_Click(object c, EventArgs d)
        {
            // This menu item only rebuilds the site tree through the refresh handler.
            this.menuItemSiteManage_ReLoadTree_Clickauto(c, d);
        }

        /// <summary>站点管理 - 删除站点
        /// </summary>
        private void menuItemSiteDelete_Click(object c, EventArgs d)
        {
            try
            {
                // Each check throws, and the catch below shows its message.
                if (this.treeView3.SelectedNode == null)
                {
                    throw new Exception("选中的节点不能为空");
                }

                var node = this.treeView3.SelectedNode as TreeNodeEx;
                // The Tag must be numeric text because Convert.ToInt32 later turns it into the id.
                if (!StringValidate.IsNumber(node.Tag.ToString()))
                {
                    throw new Exception("节点的值不是数字类型");
                }
                if (node.NodeType != TreeNodeType.Url)
                {
                    throw new Exception("节点的值不是URL类型");
                }
                // System sites, including the root, are refused before any store call.
                if (node.IsSystem)
                {
                    throw new Exception("系统默认站点，不能删除。");
                }

                // RemoveUrl returning false is turned into an exception, so the node stays in the
                // tree.
                var result = SiteClass.RemoveUrl(Convert.ToInt32(node.Tag));
                if (!result)
                {
                    throw new Exception("删除失败");
                }
                // The node is removed only after RemoveUrl succeeds.
                node.Remove();
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(this, ex.Message, "异常提示：");
            }
        }

        #endregion

        #region 报表管理

        private void button1_reportEdit_ok_Click1(object sender, EventArgs e)
        {
           
        }

        /// <summary>报表管理 - 刷新报表树型列表
        /// </summary>
        private void 刷新报表列表ToolStripMenuItem_Click(object c, EventArgs d)
        {
            try
            {
                // The report tree is cleared and rebuilt from the full list on each refresh.
                this.treeViewReport.Nodes.Clear();

                // The root's Name "Root" becomes the PARENT_ID value in the first filter.
                var rootNode = new TreeNodeEx
                {
                    Text = "监测报表分类",
                    NodeType = TreeNodeType.Root,
                    Name = "Root",
                    IsSystem = true,
                };
                this.treeViewReport.Nodes.Add(rootNode);

                // A null list gives a null view, and GetChildNodes then returns at once, leaving
                // only the root.
                var dt = ReportClass.GetReportList();
                var dv = dt == null ? null : dt.DefaultView;
            
                GetChildNodes(rootNode, dv);
                rootNode.Expand();
            }
            catch
            {
            }
        }

        /// <summary>报表管理 - 递归加载报表树节点
        /// </summary>
        private void GetChildNodes(TreeNodeEx pNode, DataView dv)
        {
            // A null view adds no children.
            if (dv == null)
            {
                return;
            }

            // The parent's Name is put into the filter unquoted; this pass selects catalog rows
            // (REPORTTYPE 0).
            dv.RowFilter = string.Format("PARENT_ID = {0} AND REPORTTYPE = 0", pNode.Name.ToString());

            foreach (DataRowView drv in dv)
            {
                var node = new TreeNodeEx();
                node.Text = node.TextValue = drv["REPORT_NAME"].ToString();
                // REPORT_ID goes into Name, which becomes the PARENT_ID key when this node's own
                // children are filtered.
                node.Name = drv["REPORT_ID"].ToString();
                node.ImageKey = node.SelectedImageKey = reportCatalogImageKey;
                node.NodeType = TreeNodeType.ReportCatalog;
                pNode.Nodes.Add(node);
                // Each catalog is added and its subtree loaded before the next sibling, so the
                // tree is built depth first.
                GetChildNodes(node, dv);
            }

            // The report rows under the same parent follow the catalogs.
            ReportToNode(pNode, dv);
        }

        /// <summary>报表管理 - 递归加载报表下的报表信息
        /// </summary>
        private void ReportToNode(TreeNodeEx pNode, DataView dv)
        {
            // Same parent filter as GetChildNodes, for the report rows (REPORTTYPE 1).
            dv.RowFilter = string.Format("PARENT_ID = {0} AND REPORTTYPE = 1", pNode.Name.ToString());
            // Report rows become leaf nodes; they get no recursive call.
            foreach (DataRowView drv in dv)
            {
                var node = new TreeNodeEx();
                node.Text = node.TextValue = drv["REPORT_NAME"].ToString();
                // Name keeps REPORT_ID, the key that ReportDelete and the catalog dialogs also
                // use.
                node.Name = drv["REPORT_ID"].ToString();
                // Tag holds SIGN_VALUE as text, the value treeViewReport_AfterSelect passes on to
                // ReLoadData.
                node.Tag = drv["SIGN_VALUE"].ToString();
                node.ImageKey = node.SelectedImageKey = reportImageKey;
                node.NodeType = TreeNodeType.Report;
                pNode.Nodes.Add(node);
            }
        }

        /// <summary>报表管理 - 点击节点报表事件
        /// </summary>
        private void treeViewReport_AfterSelect(object c, TreeViewEventArgs d)
        {
            // Only Report nodes load data; the root and catalog nodes are ignored.
            var nodeSelected = this.treeViewReport.SelectedNode as TreeNodeEx;
            if (nodeSelected != null && nodeSelected.NodeType == TreeNodeType.Report)
            {
                if (nodeSelected.Tag != null)
                {
                    var reportAtt = nodeSelected.Tag.ToString();
                    // An empty SIGN_VALUE loads nothing.
                    if (!string.IsNullOrEmpty(reportAtt))
                    {
                        var att = reportAtt;

                        // Unless the current tab is named superTabSiteDataView, the view switches
                        // to tabItemWeb before loading.
                        if (!string.Equals(superTabControl1.SelectedTab.Name, "superTabSiteDataView"))
                        {
                            this.superTabControl1.SelectedTab = this.tabItemWeb;
                        }

                        // SIGN_VALUE is passed as the fourth argument and the other three are
                        // null.
                        this.selfMadeUrl.ReLoadData(null, null, null, att); //加载报表列表数据
                    }
                }
            }
        }

        /// <summary>报表管理 - 右键事件
        /// </summary>
        private void treeViewReport_NodeMouseClick(object c, TreeNodeMouseClickEventArgs d)
        {
            if (d.Button == MouseButtons.Right)
            {
                // Right-clicking selects the node under the cursor for
                // ReportCatalogContextMenuStrip_Opening.
                this.treeViewReport.SelectedNode = this.treeViewReport.GetNodeAt(d.X, d.Y);
            }
        }

        /// <summary>报表管理 - 右键菜单管理
        /// </summary>
        private void ReportCatalogContextMenuStrip_Opening(object c, CancelEventArgs d)
        {
            // With no TreeNodeEx selected, the menu does not open.
            if (this.treeViewReport.SelectedNode == null || !(this.treeViewReport.SelectedNode is TreeNodeEx))
            {
                d.Cancel = true;
                return;
            }
            // Every item in cmsFavorite is hidden, and the switch then shows only the ones for
            // this node type.
            foreach (ToolStripItem item in this.cmsFavorite.Items)
            {
                item.Visible = false; //隐藏右键菜单中所有的选项
            }
            var node = this.treeViewReport.SelectedNode as TreeNodeEx;
            if (node == null)
            {
                return;
            }

            #region 分为不同的菜单选项，以下为菜单选项的状态管理

            switch (node.NodeType)
            {
                // The root shows menuItemFavorite1 and menuItemFavorite2.
                case TreeNodeType.Root:
                    this.menuItemFavorite1.Visible = true;
                    this.menuItemFavorite2.Visible = true;
                    break;
                // A catalog shows menuItemFavorite1, 3, 4 and 5 with two separators.
                case TreeNodeType.ReportCatalog:
                    this.menuItemFavorite1.Visible = true;
                    this.favSeparator1.Visible = true;
                    this.menuItemFavorite3.Visible = true;
                    this.menuItemFavorite4.Visible = true;

                    this.favSeparator2.Visible = true;
                    this.menuItemFavorite5.Visible = true;
                    break;
                // A report shows menuItemFavorite6 to 9 with one separator.
                case TreeNodeType.Report:
                    this.menuItemFavorite6.Visible = true;
                    this.favSeparator4.Visible = true;
                    this.menuItemFavorite7.Visible = true;
                    this.menuItemFavorite8.Visible = true;
                    this.menuItemFavorite9.Visible = true;
                    break;
                default:
                    // Other node types cancel the menu.
                    d.Cancel = true;
                    break;
            }

            #endregion
        }

        /// <summary>报表管理 - 刷新报表列表
        /// </summary>
        private void reportReLoadToolStripMenuItem_Click(object c, EventArgs d)
        {
            // This menu item only reruns the report tree refresh.
            this.刷新报表列表ToolStripMenuItem_Click(c, d);
        }

        /// <summary>新增报表ToolStripMenuItem - 报表管理 - 右键菜单的操作
        /// </summary>
        private void 新增报表ToolStripMenuItem_Click(object c, EventArgs d)
        {
            try
            {
                if (this.treeViewReport.SelectedNode != null && this.treeViewReport.SelectedNode is TreeNodeEx)
                {
                    ReportCatalogEdit rtForm;
                    ReportCatalogEdit.UpdateTreeViewReport mdl = null;
                    var node = this.treeViewReport.SelectedNode as TreeNodeEx;
                    // New catalogs can go only under the root or another catalog; the parent's
                    // Name ("Root" at the top) is passed as the parent key.
                    if (node.NodeType == TreeNodeType.Root || node.NodeType == TreeNodeType.ReportCatalog)
                    {
                        rtForm = new ReportCatalogEdit(node.Name);
                        // After the dialog saves, the callback reads data[0] as the display text
                        // and data[1] as the new id, and adds a catalog node under the selected
                        // node.
                        rtForm.UpdateReportTree += mdl ?? (data =>
                        {
                            var newNode = new TreeNodeEx
                            {
                                Text = (string) data[0],
                                Name = (string) data[1],
                                ImageKey = "FolderOpened.png",
                                SelectedImageKey = "FolderOpened.png",
                                NodeType = TreeNodeType.ReportCatalog
                            };
                            newNode.TextValue = newNode.Text;
                            node.Nodes.Add(newNode);
                        });
                        // Owner is set before ShowDialog, and the dialog is modal.
                        rtForm.Owner = this;
                        rtForm.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                DevComponents.DotNetBar.MessageBoxEx.Show(this, ex.Message, "异常");
            }
        }

        /// <summary>修改目录名称ToolStripMenuItem - 报表管理 - 右键菜单的操作
        /// </summary>
        private void 修改目录名称ToolStripMenuItem_Click(object c, EventArgs d)
        {
            try
            {
                if (this.treeViewReport.SelectedNode != null && this.treeViewReport.SelectedNode is TreeNodeEx)
                {
                    ReportCatalogEdit rtForm;
                    ReportCatalogEdit.UpdateTreeViewReport mdl = null;
                    var node = this.treeViewReport.SelectedNode as TreeNodeEx;
                    // Only catalog nodes can be renamed; the root and reports are skipped without
                    // a message.
                    if (node.NodeType == TreeNodeType.ReportCatalog)
                    {
                        // The dialog gets the catalog's id and its current text.
                        rtForm = new ReportCatalogEdit(node.Name, node.Text);

                        rtForm.UpdateReportTree += mdl ?? (data =>
                        {
                            // The callback updates the existing node in place, setting Text,
                            // TextValue and Name from data[0] and data[1].
                            node.Text = node.TextValue = (string)data[0];
                            node.Name = (string)data[1];
                        });
                        rtForm.Owner = this;
                        rtForm.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                DevComponents.DotNetBar.MessageBoxEx.Show(this, ex.Message, "异常");
            }
        }

        /// <summary>删除此目录ToolStripMenuItem - 报表管理 - 右键菜单的操作
        /// </summary>
        private void 删除此目录ToolStripMenuItem_Click(object c, EventArgs d)
        {
            try
            {
                if (this.treeViewReport.SelectedNode != null && this.treeViewReport.SelectedNode is TreeNodeEx)
                {
                    var node = this.treeViewReport.SelectedNode as TreeNodeEx;
                    // Because of the &&, the prompt appears only for catalog nodes.
                    if (node.NodeType == TreeNodeType.ReportCatalog && DevComponents.DotNetBar.MessageBoxEx.Show(this, "确定要删除此报表目录吗？", "确认操作", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                    {
                        string SqlErr;
                        // The catalog is deleted by its Name key, and the node is removed only
                        // when ReportDelete succeeds.
                        var result = ReportClass.ReportDelete(node.Name, out SqlErr);
                        if (result)
                        {
                            node.Remove();
                        }
                        else
                        {
                            // On failure the store's error text is appended to the message and the
                            // node stays.
                            MessageBox.Show(this, "此报表目录不存在或已经被删除。\r\n" + SqlErr, "删除失败");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DevComponents.DotNetBar.MessageBoxEx.Show(this, ex.Message, "异常");
            }
        }

        #endregion
    }
}
