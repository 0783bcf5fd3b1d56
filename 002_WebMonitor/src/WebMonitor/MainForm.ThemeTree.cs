/*
 * Runs the main window's startup, shutdown and theme tree. Construction goes through a single
 * cached instance, and the constructor wires static events and delegates from other components to
 * this form's handlers. The theme tree is rebuilt from two stored-procedure result sets into a
 * root, its catalog nodes and their keyword nodes. Selecting a node feeds the news list, and
 * right-clicking sets the context menu by node type. Drag handlers share the dragOverNode field to
 * track the highlighted node; a catalog drop is saved through ThemeClass before the node moves, so
 * the tree only shows moves the store accepted.
 */
namespace WebMonitor
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.Threading;
    using System.Web;
    using System.Windows.Forms;
    using Gartador.Monitor.Engine.Common;
    using DevComponents.DotNetBar;
    using WebMonitor.CustomClass;
    using WebMonitor.CustomControl;
    using WebMonitor.CustomForm;
    using WebMonitor.CustomForm.Report;
    using WebMonitor.CustomForm.SystemSet;
    using WebMonitor.CustomForm.Theme;
    using WebMonitor.DBHelper;
    using WebMonitor.Properties;
    using WebMonitor.Utility;
    using DevComponents.Editors;

    public partial class MainForm : Office2007Form
    {
        private string GetProductName()
        {
            // Reads the display name from the UI string resources under the key "ProductName".
            return StrRes.UiResource("ProductName");
        }

        /// <summary>
        /// Lazy singleton: the first call builds the form and caches it in the static instance
        /// field, and later calls return that same object. Nothing here locks, so it relies on
        /// being called from one thread.
        /// </summary>
        public static MainForm CreateInstance()
        {
            if (instance != null)
            {
                return instance;
            }
            return (instance = new MainForm());
        }

        /// <summary>
        /// Private so the form can only be created through CreateInstance.
        /// </summary>
        private MainForm()
        {
            this.newsPagePath = System.IO.Path.Combine(Environment.CurrentDirectory, "News.html");
            this.themeClass = new ThemeClass();
            this.keywordClass = new KeywordClass();
            this.text1 = string.Empty;
            this.text2 = string.Empty;
            this.text3 = string.Empty;
            StaticCommon.ShowTask task = null;
            StaticCommon.Del_ShowMsg msg = null;
            EventHandler handler = null;
            Dele_ChangeColums dele = null;
            Dele_ChangeCursor cursor = null;
            MyListViewEx.Dele_ChangeReportData data = null;
            TabControlEventHandler handler3 = null;
            Dele_ChangeWebBrowserNews news = null;
            EventHandler<SuperTabStripSelectedTabChangedEventArgs> handler4 = null;
            ReportSelect.Dele_ChangeReportNode node = null;
            InitializeComponent();
            // Fills the version label by formatting Application.ProductVersion into the label's
            // format string.
            this.labelItem1.Text = string.Format(@"CC1.2.3.37", Application.ProductVersion);
            this.tvThemeList_Refresh();
            // Stop starts disabled because no task is running yet.
            this.btnStop.Enabled = false;
            if (task == null)
            {
                task = new StaticCommon.ShowTask(this.ShowTaskInfo);
            }
            // Task progress raised anywhere through StaticCommon.E_ShowTask goes to the status
            // strip; ShowTaskInfo marshals to the UI thread.
            StaticCommon.E_ShowTask += task;
            if (msg == null)
            {
                msg = new StaticCommon.Del_ShowMsg(this.ShowMsg);
            }
            StaticCommon.E_ShowMsg += msg;
            if (handler == null)
            {
                handler = new EventHandler(this.CustomMenuItem_Click);
            }
            MsgForm.E_ShowNewsByClickMsgTips += handler;
            if (dele == null)
            {
                dele = new Dele_ChangeColums(this.ChangeNewsColums);
            }
            // Plain assignment: any delegate already held in E_ChangeCloums is replaced, not
            // chained.
            E_ChangeCloums = dele;
            Dele_ChangeCursor changeCursor = MyListViewEx.E_ChangeCursor;
            if (cursor == null)
            {
                cursor = new Dele_ChangeCursor(this.ChangeCursor);
            }
            // Unlike the neighbouring assignments, Delegate.Combine keeps the subscribers already
            // on the static E_ChangeCursor and appends this form's ChangeCursor.
            MyListViewEx.E_ChangeCursor = (Dele_ChangeCursor)Delegate.Combine(changeCursor, cursor);
            if (data == null)
            {
                data = new MyListViewEx.Dele_ChangeReportData(this.SetKeyModifyState);
            }
            MyListViewEx.E_ChangeReportData = data;
            // On first run, or after the setting is cleared, the default news column list is
            // written and saved, so later reads of NewsColumns are never empty.
            if (string.IsNullOrEmpty(Settings.Default.NewsColumns))
            {
                Settings.Default.NewsColumns = NewsClass.DefaultColums;
                Settings.Default.Save();
            }
            Settings.Default.NewsColumns.Split(new char[] { ',', '，' }, StringSplitOptions.RemoveEmptyEntries);
            System.Windows.Forms.TabControl tabControl = this.tab_pannelweb;
            if (handler3 == null)
            {
                handler3 = new TabControlEventHandler(this.NewsTabControl_Selected);
            }
            tabControl.Selected += handler3;
            if (news == null)
            {
                news = new Dele_ChangeWebBrowserNews(this.ShowNewsInBrowser);
            }
            // Other components show a news item through this static delegate, which routes to
            // ShowNewsInBrowser.
            ChangeWebBrowserNews = news;
            SuperTabControl superTabControl = this.superTabControl1;
            if (handler4 == null)
            {
                handler4 = new EventHandler<SuperTabStripSelectedTabChangedEventArgs>(this.SuperTabControl1_SelectedTabChanged);
            }
            superTabControl.SelectedTabChanged += handler4;
            if (node == null)
            {
                node = new ReportSelect.Dele_ChangeReportNode(this.UpdateReportNode);
            }
            // Assigned, not combined, so ReportSelect only notifies this form.
            ReportSelect.E_ChangeReportNode = node;
        }

        private delegate void ShowTaskInfoCallback(string msg);
        private delegate void ShowMsgCallback(string msg, string keyword);

        /// <summary>
        /// May be called from worker threads. When InvokeRequired is true it re-invokes itself
        /// synchronously on the UI thread, where InvokeRequired is false and the status text is
        /// set.
        /// </summary>
        private void ShowTaskInfo(string msg)
        {
            if (base.InvokeRequired)
            {
                ShowTaskInfoCallback method = new ShowTaskInfoCallback(this.ShowTaskInfo);
                base.Invoke(method, new object[] { msg });
                return;
            }
            this.toolStripStatus.Text = msg;
        }

        /// <summary>
        /// Same marshalling pattern as ShowTaskInfo, but each call opens a new MsgForm popup for
        /// the message and keyword.
        /// </summary>
        public void ShowMsg(string msg, string keyword)
        {
            if (base.InvokeRequired)
            {
                ShowMsgCallback callback = new ShowMsgCallback(this.ShowMsg);
                base.Invoke(callback, new object[] { msg, keyword });
            }
            else
            {
                new MsgForm().Show(msg, keyword);
            }
        }

        /// <summary>
        /// Startup runs in this order: reset menu and picture state, start the validity timer,
        /// queue four view initializers, start two background threads, then check the licence.
        /// BeginInvoke only posts the initializers, so they run on the UI thread once messages are
        /// pumped. That is after Load returns, or earlier if the modal expiry dialog below pumps
        /// messages.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            this.picOpen.Visible = false;
            this.menuItemNotifyStop.Enabled = false;
            this.labelItem2.Text = string.Format(@"CC1.2.3.26", DateTime.Now.ToString());
            this.tmCheckValid.Enabled = true;
            EventHandler method = new EventHandler(this.LoadThemeTree);
            // The initializers take EventHandler signatures, so null sender and args are passed.
            // They run in the order they were queued: tree, report, news, status.
            base.BeginInvoke(method, new object[] { null, null });
            EventHandler handler3 = new EventHandler(this.InitReportView);
            base.BeginInvoke(handler3, new object[] { null, null });
            EventHandler handler4 = new EventHandler(this.InitNewsView);
            base.BeginInvoke(handler4, new object[] { null, null });
            EventHandler handler5 = new EventHandler(this.InitStatusView);
            base.BeginInvoke(handler5, new object[] { null, null });
            // IsBackground keeps these threads from holding the process open when the UI exits.
            new Thread(new ThreadStart(this.BackgroundStartup)) { IsBackground = true }.Start();
            new Thread(new ThreadStart(this.BackgroundRefresh)) { IsBackground = true }.Start();
            base.Activate();
            // An unregistered copy gets a separate licence-check thread. It is a foreground
            // thread, unlike the two above.
            if (!LicenceExtend.Instance.IsRegistered())
            {
                ThreadStart start = null;
                if (start == null)
                {
                    start = new ThreadStart(this.CheckLicenceThread);
                }
                Thread thread = new Thread(start);
                thread.Start();
            }
            // The reminder shows only when the licence reports it is expiring and has a positive
            // number of days left. Example: GetRegDays() returns 5, the prompt shows 5 days
            // remaining, and OK opens the SystemDeleInfo dialog. Cancel, or 0 days, skips it.
            if (LicenceExtend.Instance.IsExpires() &&
                (LicenceExtend.Instance.GetRegDays() > 0) &&
                (MessageBoxEx.Show(this, "您的系统将要过期，还剩：" + LicenceExtend.Instance.GetRegDays() + "天。请及时续交费用，使您的系统能正常使用。", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK))
            {
                SystemDeleInfo info = new SystemDeleInfo();
                info.ShowDialog();
            }
            this.frm_Init();
        }

        /// <summary>
        /// Closing asks for confirmation. On OK, state is saved with Form_Save and the process is
        /// killed outright, so no other shutdown handling runs. Otherwise e.Cancel keeps the window
        /// open.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (MessageBox.Show(this, "确定退出系统吗？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                this.Form_Save();
                Process.GetCurrentProcess().Kill();
                ShowInTaskbar = false;
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Refreshes the clock label with the current time on each tick, using the same format
        /// string as MainForm_Load.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            this.labelItem2.Text = string.Format(@"CC1.2.3.26", DateTime.Now.ToString());
        }

        private void menuItemNotifyExit_Click(object sender, EventArgs e)
        {
            // Goes through the normal close path, so the FormClosing confirmation still applies.
            base.Close();
        }

        /// <summary>
        /// Returns true when tn_TargetNode is tn_MoveNode or sits anywhere below it. It walks up
        /// the target's parents until a parent matches or the root is reached. Example: moving
        /// catalog A onto A's keyword child K checks K.Parent == A and returns true, so a node
        /// can't be dropped into its own subtree.
        /// </summary>
        private bool IsSelfOrDescendant(TreeNode tn_MoveNode, TreeNode tn_TargetNode)
        {
            if (tn_MoveNode.Equals(tn_TargetNode))
            {
                return true;
            }
            if (tn_TargetNode.Parent == null)
            {
                return false;
            }
            if (tn_TargetNode.Parent.Equals(tn_MoveNode))
            {
                return true;
            }
            return this.IsSelfOrDescendant(tn_MoveNode, tn_TargetNode.Parent);
        }

        /// <summary>
        /// Rebuilds the whole tree on each call, so any expanded or selected state is lost. If the
        /// catalog query returns null, only the root node is left.
        /// </summary>
        private void LoadThemeTree(object sender, EventArgs e)
        {
            this.tvThemeList.Nodes.Clear();
            TreeNodeEx _baseNode = new TreeNodeEx
            {
                Text = @"CC1.2.3.19",
                NodeType = TreeNodeType.Root,
                IsSystem = true
            };
            this.tvThemeList.Nodes.Add(_baseNode);
            DataTable dataTable = Mysql.GetDataTable(@"CC1.2.3.20", CommandType.StoredProcedure, null);
            if (dataTable == null)
            {
                return;
            }
            // The second result set holds every keyword row. One DataView is reused, and its
            // RowFilter is reset for each catalog instead of querying once per catalog.
            DataTable dataTable2 = Mysql.GetDataTable(@"CC1.2.3.27", CommandType.StoredProcedure, null);
            DataView dataView = (dataTable2 == null) ? null : dataTable2.DefaultView;
            foreach (DataRow row2 in dataTable.Rows)
            {
                TreeNodeEx _catalogNode = new TreeNodeEx();
                // A catalog's Tag holds its integer el_id. The selection and create handlers check
                // for an int Tag before using it as an id.
                _catalogNode.Tag = ObjectEx.GetInt(row2["el_id"]);
                _catalogNode.Name = string.Format(@"CC1.2.3.20", _catalogNode.Tag);
                _catalogNode.Text = _catalogNode.TextValue = ObjectEx.GetString(row2[@"CC1.2.3.20"]) ?? string.Empty;
                _catalogNode.ImageKey = _catalogNode.SelectedImageKey = catalogImageKey;
                _catalogNode.NodeType = TreeNodeType.Catalog;
                // IsSystem marks built-in catalogs. The context menu shows modify and delete for
                // them but leaves both disabled.
                _catalogNode.IsSystem = ObjectEx.GetBoolean(row2["el_system"]).Value;
                if ((dataTable2 != null) && (dataTable2.Rows.Count > 0))
                {
                    // Narrows the view to the keyword rows of the current catalog, using the
                    // catalog id formatted into the filter string.
                    dataView.RowFilter = string.Format(@"CC1.2.3.28", _catalogNode.Tag);
                    foreach (DataRowView view2 in dataView)
                    {
                        TreeNodeEx _themeNode = new TreeNodeEx();
                        _themeNode.Name = string.Format(@"CC1.2.3.20", ObjectEx.GetString(view2[@"CC1.2.3.20"]));
                        string keyWord = ObjectEx.GetString(view2[@"CC1.2.3.20"]) ?? string.Empty;
                        _themeNode.KeyWord = keyWord;
                        _themeNode.Text = _themeNode.TextValue = keyWord;
                        // A keyword counts as enabled only when its column value, lowercased,
                        // equals the comparison string exactly. A null value becomes "" and so is
                        // disabled. The flag picks the enabled or disabled icon.
                        _themeNode.Enable = (view2[@"CC1.2.3.36"] ?? "").ToString().ToLower() == @"CC1.2.3.24";
                        _themeNode.ImageKey = _themeNode.SelectedImageKey = (_themeNode.Enable ? keywordImageKey : disabledKeywordImageKey);
                        _themeNode.Tag = ObjectEx.GetInt(view2["el_id"]);
                        _themeNode.NodeType = TreeNodeType.KeyWord;
                        _catalogNode.Nodes.Add(_themeNode);
                    }
                }
                // The catalog is attached after its keywords are added. When the keyword set is
                // null or empty, the catalog is still added with no children.
                _baseNode.Nodes.Add(_catalogNode);
            }
            _baseNode.Expand();
        }

        /// <summary>
        /// TreeViewAction has five values, and four are excluded here, so only ByMouse selections
        /// load data. Keyboard moves and programmatic selection change the selection without
        /// querying news.
        /// </summary>
        private void tvThemeType_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if ((e.Action != TreeViewAction.Expand) && (e.Action != TreeViewAction.Unknown) && (e.Action != TreeViewAction.Collapse) && (e.Action != TreeViewAction.ByKeyboard))
            {
                TreeNodeEx node = e.Node as TreeNodeEx;
                if (node != null)
                {
                    switch (node.NodeType)
                    {
                        case TreeNodeType.Catalog:
                            if (node.Tag is int)
                            {
                                // A catalog passes its id as the second argument of ShowNewsList,
                                // and a keyword passes it as the third.
                                this.ShowNewsList(null, node.Tag.ToString(), null);
                            }
                            break;

                        case TreeNodeType.KeyWord:
                            if (node.Tag is int)
                            {
                                this.ShowNewsList(null, null, node.Tag.ToString());
                                // The detail view gets the node returned by CloneNode, not the
                                // live tree node.
                                this.ShowThemeDetail(node.CloneNode());
                            }
                            break;

                        default:
                            return;
                    }
                }
            }
        }

        /// <summary>
        /// Right-click does not select a node by default. Selecting the node under the cursor here
        /// makes MenuThemeCenter_Opening read the clicked node.
        /// </summary>
        private void tvThemeType_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                this.tvThemeList.SelectedNode = this.tvThemeList.GetNodeAt(e.X, e.Y);
            }
        }

        /// <summary>
        /// Only left-button drags of non-root nodes start a move. The `as` cast assumes every
        /// dragged item is a TreeNodeEx.
        /// </summary>
        private void tvThemeList_ItemDrag(object sender, ItemDragEventArgs e)
        {
            this.dragOverNode = null;
            TreeNodeEx item = e.Item as TreeNodeEx;
            if ((e.Button == MouseButtons.Left) && (item.NodeType != TreeNodeType.Root))
            {
                // DoDragDrop blocks until the drop ends, so the following line runs after the drag
                // operation is over.
                base.DoDragDrop(item, DragDropEffects.Move);
                this.dragOverNode = item;
            }
        }

        private void tvThemeList_DragEnter(object sender, DragEventArgs e)
        {
            // Only a TreeNodeEx payload is accepted. Anything else gets DragDropEffects.None.
            TreeNodeEx data = e.Data.GetData(typeof(TreeNodeEx)) as TreeNodeEx;
            if (data != null)
            {
                e.Effect = DragDropEffects.Move;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
            TreeView view = (TreeView)sender;
            // Drag coordinates are in screen space and must be converted with PointToClient before
            // the hit test. The hovered node is highlighted and remembered in dragOverNode.
            TreeNodeEx node = view.GetNodeAt(this.tvThemeList.PointToClient(new Point(e.X, e.Y))) as TreeNodeEx;
            if (node != null)
            {
                node.BackColor = Color.BurlyWood;
                this.dragOverNode = node;
            }
        }

        private void tvThemeList_DragOver(object sender, DragEventArgs e)
        {
            // Auto-scrolls while dragging near the edges. A pointer within 20 pixels of the bottom
            // scrolls one line down, and one near the top scrolls one line up.
            Point point = this.tvThemeList.PointToClient(Cursor.Position);
            if ((point.Y + 20f) > this.tvThemeList.Height)
            {
                Win32.SendMessage(this.tvThemeList.Handle, 0x115, 1, 0);//scroll down
            }
            else if (point.Y < (this.tvThemeList.Top + 20f))
            {
                Win32.SendMessage(this.tvThemeList.Handle, 0x115, 0, 0);//scroll up
            }
            TreeNodeEx data = e.Data.GetData(typeof(TreeNodeEx)) as TreeNodeEx;
            TreeNodeEx hit = ((TreeView)sender).GetNodeAt(this.tvThemeList.PointToClient(new Point(e.X, e.Y))) as TreeNodeEx;
            // Removes the previous highlight before highlighting the new hit, so at most one node
            // is highlighted at a time.
            if (this.dragOverNode != null)
            {
                this.dragOverNode.BackColor = SystemColors.Window;
            }
            if (hit != null)
            {
                hit.BackColor = Color.BurlyWood;
            }
            this.dragOverNode = hit;
            e.Effect = DragDropEffects.None;
            // A move is allowed only when all of these hold: there is a target and a payload; the
            // target is not the payload or under it; the target is not already the payload's
            // parent; the payload is a CatalogBase or Catalog node; and the target is a
            // CatalogBase node. Any other combination shows the no-drop cursor.
            if ((((hit != null) && (data != null) && !this.IsSelfOrDescendant(data, hit)) && !data.Parent.Equals(hit)) && (((data.NodeType == TreeNodeType.CatalogBase) || (data.NodeType == TreeNodeType.Catalog)) && (hit.NodeType == TreeNodeType.CatalogBase)))
            {
                e.Effect = DragDropEffects.Move | DragDropEffects.Scroll;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Checks the target again at drop time because DragOver's result is advisory. Every
        /// failure is raised as an exception and shown in a single message box.
        /// </summary>
        private void tvThemeList_DragDrop(object sender, DragEventArgs e)
        {
            TreeNodeEx data = (TreeNodeEx)e.Data.GetData(typeof(TreeNodeEx));
            TreeNode hit = ((TreeView)sender).GetNodeAt(this.tvThemeList.PointToClient(new Point(e.X, e.Y)));
            if ((hit != null) && !this.IsSelfOrDescendant(data, hit))
            {
                try
                {
                    if ((data.NodeType == TreeNodeType.CatalogBase) || (data.NodeType == TreeNodeType.Catalog))
                    {
                        // Node names must be numeric because they are parsed as the ids passed to
                        // the store. A non-numeric name on either node aborts with its own
                        // message.
                        if (!StringValidate.IsNumber(data.Name))
                        {
                            throw new Exception(@"CC1.2.3.30");
                        }
                        if (!StringValidate.IsNumber(hit.Name))
                        {
                            throw new Exception(@"CC1.2.3.34");
                        }
                        int num = int.Parse(data.Name);
                        int num2 = int.Parse(hit.Name);
                        // The store is updated first. The tree node is moved only if
                        // ThemeUpdateCatalog returns true, so a failed update leaves the tree
                        // unchanged.
                        bool flag = ThemeClass.ThemeUpdateCatalog(num, num2);
                        if (flag)
                        {
                            data.BackColor = SystemColors.Window;
                            // Remove detaches the node from its old parent before it is added
                            // under the target; both highlights are cleared and the target is
                            // expanded.
                            data.Remove();
                            hit.Nodes.Add(data);
                            hit.BackColor = SystemColors.Window;
                            this.treeView3.SelectedNode = hit;
                            hit.Expand();
                        }
                        else
                        {
                            throw new Exception(@"CC1.2.3.35");
                        }
                    }
                    else
                    {
                        throw new Exception(@"CC1.2.3.31");
                    }
                }
                catch (Exception exception)
                {
                    MessageBoxEx.Show(this, exception.Message, @"CC1.2.3.32");
                }
            }
        }

        /// <summary>
        /// Clears the highlight when the drag leaves the tree, so no node stays highlighted.
        /// </summary>
        private void tvThemeType_DragLeave(object sender, EventArgs e)
        {
            if (this.dragOverNode != null)
            {
                this.dragOverNode.BackColor = SystemColors.Window;
            }
        }

        /// <summary>
        /// The menu opens only on a TreeNodeEx selection. Every item is hidden and disabled first,
        /// then one node type's items are turned back on, so nothing carries over from the last
        /// opening.
        /// </summary>
        private void MenuThemeCenter_Opening(object sender, CancelEventArgs e)
        {
            if ((this.tvThemeList.SelectedNode == null) || !(this.tvThemeList.SelectedNode is TreeNodeEx))
            {
                e.Cancel = true;
            }
            else
            {
                this.menuItemAddTo.Visible = false;
                this.menuItemAddTo.Enabled = false;
                this.tssRefresh.Visible = false;
                this.tssRefresh.Enabled = false;
                this.tssAddFavotire.Visible = false;
                this.tssAddFavotire.Enabled = false;
                this.menuItemModify.Visible = false;
                this.menuItemModify.Enabled = false;
                this.menuItemDel.Visible = false;
                this.menuItemDel.Enabled = false;
                this.toolStripSeparator4.Visible = false;
                this.tssOpen.Visible = false;
                this.tssOpen.Enabled = false;
                this.tssDirectPlaylist.Visible = false;
                this.tssDirectPlaylist.Enabled = false;
                TreeNodeEx selectedNode = this.tvThemeList.SelectedNode as TreeNodeEx;
                if (selectedNode != null)
                {
                    switch (selectedNode.NodeType)
                    {
                        // Root offers adding a catalog and refreshing the tree.
                        case TreeNodeType.Root:
                            this.menuItemAddTo.Visible = true;
                            this.menuItemAddTo.Enabled = true;
                            this.tssRefresh.Visible = true;
                            this.tssRefresh.Enabled = true;
                            break;

                        case TreeNodeType.Catalog:
                            this.tssAddFavotire.Visible = true;
                            this.tssAddFavotire.Enabled = true;
                            this.menuItemModify.Visible = true;
                            this.menuItemDel.Visible = true;
                            this.toolStripSeparator4.Visible = true;
                            // System catalogs still show modify and delete so the options are
                            // visible, but both stay disabled.
                            if (!selectedNode.IsSystem)
                            {
                                this.menuItemModify.Enabled = true;
                                this.menuItemDel.Enabled = true;
                            }
                            break;

                        case TreeNodeType.KeyWord:
                            this.tssOpen.Visible = true;
                            this.tssOpen.Enabled = true;
                            this.tssDirectPlaylist.Visible = true;
                            this.tssDirectPlaylist.Enabled = true;
                            return;

                        // Any other node type, such as CatalogBase, cancels the menu.
                        default:
                            e.Cancel = true;
                            break;
                    }
                }
            }
        }

        private void refresh_Click(object sender, EventArgs e)
        {
            // Refresh rebuilds the tree from the database instead of editing nodes in place.
            this.LoadThemeTree(sender, e);
        }

        private void new_Theme_Click(object sender, EventArgs e)
        {
            // Passes null instead of a catalog id, unlike create_Click. Subscribing
            // UpdateThemeNode lets the editor push its result back into the tree. ShowDialog makes
            // the editor modal, owned by this form.
            ThemeEdit edit = new ThemeEdit(null);
            edit.UpdateThemeTree += new ThemeEdit.UpdateTreeViewTheme(this.UpdateThemeNode);
            edit.ShowDialog(this);
        }

        /// <summary>
        /// Opens the theme editor for the selected catalog. Each check that fails throws, and all
        /// are caught and shown in one message box: nothing with a Tag selected, a selection that
        /// is not a catalog, or a Tag that is not an int.
        /// </summary>
        private void create_Click(object sender, EventArgs e)
        {
            try
            {
                if (((this.tvThemeList.SelectedNode != null) && (this.tvThemeList.SelectedNode.Tag != null)) && (this.tvThemeList.SelectedNode is TreeNodeEx))
                {
                    TreeNodeEx node = this.tvThemeList.SelectedNode as TreeNodeEx;
                    if (node.NodeType != TreeNodeType.Catalog)
                    {
                        throw new Exception(@"CC1.2.3.33");
                    }
                    if (node.Tag is int)
                    {
                        // The catalog's integer Tag is passed as a string id, so the editor knows
                        // which catalog it belongs to.
                        ThemeEdit edit = new ThemeEdit(node.Tag.ToString());
                        edit.UpdateThemeTree += new ThemeEdit.UpdateTreeViewTheme(this.UpdateThemeNode);
                        edit.ShowDialog(this);
                    }
                    else
                    {
                        throw new Exception(@"CC1.2.3.37");
                    }
                }
                else
                {
                    throw new Exception(@"CC1.2.3.22");
                }
            }
            catch (Exception exception)
            {
                MessageBoxEx.Show(this, exception.Message, @"CC1.2.3.21");
            }
        }
    }
}
