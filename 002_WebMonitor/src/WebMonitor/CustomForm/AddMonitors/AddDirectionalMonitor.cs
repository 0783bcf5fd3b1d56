/*
 * A dialog for adding one monitored website: the user enters an address, a site name and a depth,
 * picks a catalog from a pop-up tree, and the record is stored through UrldbClass.AddSimpleURL.
 * The constructor builds the catalog tree from UrldbClass.SiteCatalogList by recursively filtering
 * a single DataView. Choosing a node copies its id into a hidden label, which the add handler
 * later reads as the catalog id. After a successful add, the form raises its two events so the
 * caller can refresh its data and tree, and then closes.
 */
#region

using System;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using WebMonitor.CustomClass;
using WebMonitor.CustomControl;
using WebMonitor.Model;
using WebMonitor.Properties;

#endregion

namespace WebMonitor.CustomForm.AddMonitors
{
    public class AddDirectionalMonitor : Office2007Form
    {
        #region 委托

        /// <summary>
        /// Raised with no arguments after a site is stored, so the caller can reload its site data.
        /// </summary>
        public delegate void RefreshSiteData();

        /// <summary>
        /// Raised after a successful add, carrying the same model that was stored, so a caller can
        /// insert it into its own site tree.
        /// </summary>
        public delegate void UpdateTreeViewSite(UrldbModel model);

        #endregion

        #region 构造方法

        public AddDirectionalMonitor()
        {
            InitializeComponent();

            // The tree is built only once, here, so catalogs added elsewhere while this form is
            // open do not appear.
            UpdateSiteCatalog(); //生成目录树
        }

        #endregion

        #region 事件与字段

        public event UpdateTreeViewSite UpdateSiteTree;
        public event RefreshSiteData RefreshData;

        #endregion

        #region 方法

        /// <summary>
        /// 目录树
        /// </summary>
        private void UpdateSiteCatalog()
        {
            // Clearing first lets the method run again without duplicating nodes.
            treeViewCatalog.Nodes.Clear();
            //顶级节
            var pTreeNode = new TreeNodeEx("网站库");
            pTreeNode.NodeType = TreeNodeType.Catalog;
            // "D0000" is the root key: catalog rows whose C_ParentID equals it become top-level
            // children, and ButtonAdd_Click refuses it as a target.
            pTreeNode.Name = "D0000";
            pTreeNode.Expand();
            treeViewCatalog.Nodes.Add(pTreeNode);
            treeViewCatalog.SelectedNode = pTreeNode;
            DataTable catalogDt = UrldbClass.SiteCatalogList();
            // The one DefaultView is shared by every level of the recursion, which reassigns its
            // RowFilter for each parent.
            CreateCatalogNodes(pTreeNode, catalogDt.DefaultView);
        }

        /// <summary>
        /// 用递归的方式生成目录树
        /// </summary>
        public void CreateCatalogNodes(TreeNodeEx parentNode, DataView dv)
        {
            //为这个DataView设置查询条件（查询条件：这个DataTable中父节点为id为catalogId的数据）
            dv.RowFilter = string.Format("C_ParentID = '{0}'", parentNode.Name.ToString());
            // Example: for the root, the filter is C_ParentID = 'D0000'. A row with C_ID 12
            // becomes a child named "12", and the recursive call filters on C_ParentID = '12'. A
            // node with no matching rows ends that branch.
            foreach (DataRowView item in dv)
            {
                var childNode = new TreeNodeEx();
                childNode.Text = item["C_Name"].ToString();
                childNode.Name = item["C_ID"].ToString();
                childNode.ImageKey = "folder";
                //将节点添加到父节点
                parentNode.Nodes.Add(childNode);
                //以递归的方式继续绑定下一层级的数据
                CreateCatalogNodes(childNode, dv);
            }
        }

        #endregion

        #region 事件

        /// <summary>
        /// 添加网址
        /// </summary>
        private void ButtonAdd_Click(object sender, EventArgs e)
        {
            try
            {
                if (superValidator.Validate())
                {
                    // "0" is labelCatalogId's initial text, so it means no catalog has been picked
                    // yet. "D0000" is the root node.
                    if (labelCatalogId.Text == "D0000" || labelCatalogId.Text == "0")
                    {
                        MessageBox.Show(this, "请选择网站目录，分类未选择", "提示");
                        return;
                    }
                    
                    var model = new UrldbModel();
                    model.URL = textBoxUrl.Text.Trim();
                    model.URLNAME = textBoxSiteName.Text.Trim();
                    model.DEPTH = integerInputDepth.Value;
                    // The search option is checked by default and stores type "3". Otherwise the
                    // type is "2".
                    model.TYPEID = checkBoxMonitorSearch.Checked ? "3" : "2";
                    // A non-numeric node name makes Convert.ToInt32 throw, and the outer catch
                    // absorbs that without showing any message.
                    model.CATALOGID = Convert.ToInt32(labelCatalogId.Text);
                    var errorMsg = "";
                    // errorMsg is filled by AddSimpleURL and is shown only when the add fails.
                    bool tag = UrldbClass.AddSimpleURL(model, out errorMsg);
                    if (tag)

                    {
                        MessageBoxEx.Show(this, "添加网址成功", "提示");
                        RefreshData();
                        if (UpdateSiteTree != null)
                            UpdateSiteTree(model);
                        // Both events fire before Close, so subscribers run while the form is
                        // still open.
                        Close();
                    }
                    else
                    {
                        MessageBoxEx.Show(this, "添加错误，错误信息:" + errorMsg, "错误");
                    }
                }
            }
            catch (Exception)
            {
                // ignored
            }
        }

        /// <summary>
        /// 取消
        /// </summary>
        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 点击网站搜索按钮
        /// </summary>
        private void ButtonSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // Only emptiness is checked, and a non-empty address leads to no further action
                // here. Throwing sends the prompt through the catch's message box.
                if (string.IsNullOrEmpty(textBoxUrl.Text))
                {
                    throw new Exception("请输入网站地址");
                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(this, ex.Message, "提示");
            }
        }

        /// <summary>
        /// click
        /// </summary>
        private void DropDownCatalog_Click(object sender, EventArgs e)
        {
            panelCatalogTree.Visible = true;
        }

        /// <summary>
        /// doubleclick
        /// </summary>
        private void TreeViewCatalog_DoubleClick(object sender, EventArgs e)
        {
            // The node text goes to the display box, and the node Name (the catalog id) goes to
            // the hidden labelCatalogId that ButtonAdd_Click reads. The panel stays open until the
            // pointer leaves it.
            dropDownCatalog.Text = treeViewCatalog.SelectedNode.Text;
            labelCatalogId.Text = treeViewCatalog.SelectedNode.Name;
        }

        /// <summary>
        /// 树控件失去焦点时树消失
        /// </summary>
        private void TreeViewCatalog_MouseLeave(object sender, EventArgs e)
        {
            // Works with DropDownCatalog_Click: a click shows the tree panel and leaving the tree
            // hides it.
            panelCatalogTree.Visible = false;
        }

        #endregion

        #region 项目生成代码

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout set up by the designer. The URL box gets a regular-expression validator and the
        /// site-name box gets a required-field validator, so superValidator.Validate checks both
        /// before an add.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof (AddDirectionalMonitor));
            this.labelTip = new DevComponents.DotNetBar.LabelX();
            this.textBoxUrl = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelUrl = new DevComponents.DotNetBar.LabelX();
            this.labelCatalog = new DevComponents.DotNetBar.LabelX();
            this.buttonGenerate = new DevComponents.DotNetBar.ButtonX();
            this.groupPanelMain = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.checkBoxMonitorSearch = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxMonitorPage = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.dropDownCatalog = new DevComponents.DotNetBar.Controls.TextBoxDropDown();
            this.integerInputDepth = new DevComponents.Editors.IntegerInput();
            this.panelCatalogTree = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.treeViewCatalog = new System.Windows.Forms.TreeView();
            this.imageListTree = new System.Windows.Forms.ImageList(this.components);
            this.listViewSpace = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.columnSiteSpace = new System.Windows.Forms.ColumnHeader();
            this.columnFreeSpace = new System.Windows.Forms.ColumnHeader();
            this.labelCatalogSelect = new DevComponents.DotNetBar.LabelX();
            this.textBoxRefreshRate = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxFileName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelFileName = new DevComponents.DotNetBar.LabelX();
            this.labelDepth = new DevComponents.DotNetBar.LabelX();
            this.textBoxSiteName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelSiteName = new DevComponents.DotNetBar.LabelX();
            this.buttonSearch = new DevComponents.DotNetBar.ButtonX();
            this.labelRefreshRate = new DevComponents.DotNetBar.LabelX();
            this.labelCatalogId = new DevComponents.DotNetBar.LabelX();
            this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
            this.buttonAdd = new DevComponents.DotNetBar.ButtonX();
            this.superValidator = new DevComponents.DotNetBar.Validator.SuperValidator();
            this.urlValidator = new DevComponents.DotNetBar.Validator.RegularExpressionValidator();
            this.requiredSiteNameValidator = new DevComponents.DotNetBar.Validator.RequiredFieldValidator("");
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.highlighter = new DevComponents.DotNetBar.Validator.Highlighter();
            this.emailValidator = new DevComponents.DotNetBar.Validator.RegularExpressionValidator();
            this.groupPanelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.integerInputDepth)).BeginInit();
            this.panelCatalogTree.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // labelTip
            // 
            this.labelTip.BackColor = System.Drawing.Color.Transparent;
            this.labelTip.BackgroundStyle.Class = "";
            this.labelTip.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelTip.Location = new System.Drawing.Point(80, 85);
            this.labelTip.Name = "zstHnSLbGx";
            this.labelTip.Size = new System.Drawing.Size(401, 43);
            this.labelTip.TabIndex = 11;
            this.labelTip.Text = "如果是基本网站：输入地址后按下搜索按扭，分析网站所有的页面并添加。如果不是点击 确定添加！";
            this.labelTip.WordWrap = true;
            // 
            // textBoxUrl
            // 
            this.textBoxUrl.Border.Class = "TextBoxBorder";
            this.textBoxUrl.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxUrl.Location = new System.Drawing.Point(80, 4);
            this.textBoxUrl.Name = "zPanHnSLbGx";
            this.textBoxUrl.Size = new System.Drawing.Size(378, 21);
            this.textBoxUrl.TabIndex = 9;
            this.superValidator.SetValidator1(this.textBoxUrl, this.urlValidator);
            // 
            // labelUrl
            // 
            this.labelUrl.BackColor = System.Drawing.Color.Transparent;
            this.labelUrl.BackgroundStyle.Class = "";
            this.labelUrl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelUrl.Location = new System.Drawing.Point(4, 4);
            this.labelUrl.Name = "zTLGpPPftA";
            this.labelUrl.Size = new System.Drawing.Size(77, 23);
            this.labelUrl.TabIndex = 8;
            this.labelUrl.Text = "网站URL：";
            this.labelUrl.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelCatalog
            // 
            this.labelCatalog.BackColor = System.Drawing.Color.Transparent;
            this.labelCatalog.BackgroundStyle.Class = "";
            this.labelCatalog.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelCatalog.Location = new System.Drawing.Point(14, 127);
            this.labelCatalog.Name = "NmkZPPftA";
            this.labelCatalog.Size = new System.Drawing.Size(67, 23);
            this.labelCatalog.TabIndex = 19;
            this.labelCatalog.Text = "监测目录：";
            this.labelCatalog.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // buttonGenerate
            // 
            this.buttonGenerate.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonGenerate.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonGenerate.Location = new System.Drawing.Point(441, 60);
            this.buttonGenerate.Name = "QxcbHnSLbGx";
            this.buttonGenerate.Size = new System.Drawing.Size(52, 23);
            this.buttonGenerate.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.buttonGenerate.TabIndex = 13;
            this.buttonGenerate.Text = "生成";
            // 
            // groupPanelMain
            // 
            this.groupPanelMain.BackColor = System.Drawing.Color.Transparent;
            this.groupPanelMain.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelMain.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelMain.Controls.Add(this.checkBoxMonitorSearch);
            this.groupPanelMain.Controls.Add(this.checkBoxMonitorPage);
            this.groupPanelMain.Controls.Add(this.dropDownCatalog);
            this.groupPanelMain.Controls.Add(this.integerInputDepth);
            this.groupPanelMain.Controls.Add(this.panelCatalogTree);
            this.groupPanelMain.Controls.Add(this.listViewSpace);
            this.groupPanelMain.Controls.Add(this.labelCatalogSelect);
            this.groupPanelMain.Controls.Add(this.textBoxRefreshRate);
            this.groupPanelMain.Controls.Add(this.textBoxFileName);
            this.groupPanelMain.Controls.Add(this.labelFileName);
            this.groupPanelMain.Controls.Add(this.labelDepth);
            this.groupPanelMain.Controls.Add(this.textBoxSiteName);
            this.groupPanelMain.Controls.Add(this.labelSiteName);
            this.groupPanelMain.Controls.Add(this.labelCatalog);
            this.groupPanelMain.Controls.Add(this.buttonGenerate);
            this.groupPanelMain.Controls.Add(this.labelTip);
            this.groupPanelMain.Controls.Add(this.buttonSearch);
            this.groupPanelMain.Controls.Add(this.textBoxUrl);
            this.groupPanelMain.Controls.Add(this.labelUrl);
            this.groupPanelMain.Controls.Add(this.labelRefreshRate);
            this.groupPanelMain.Controls.Add(this.labelCatalogId);
            this.groupPanelMain.Location = new System.Drawing.Point(4, 4);
            this.groupPanelMain.Name = "SLgmxHnSLbGx";
            this.groupPanelMain.Size = new System.Drawing.Size(502, 393);
            this.groupPanelMain.Style.BackColor2SchemePart =
                DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanelMain.Style.BackColorGradientAngle = 90;
            this.groupPanelMain.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanelMain.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelMain.Style.BorderBottomWidth = 1;
            this.groupPanelMain.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanelMain.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelMain.Style.BorderLeftWidth = 1;
            this.groupPanelMain.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelMain.Style.BorderRightWidth = 1;
            this.groupPanelMain.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelMain.Style.BorderTopWidth = 1;
            this.groupPanelMain.Style.Class = "";
            this.groupPanelMain.Style.CornerDiameter = 4;
            this.groupPanelMain.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelMain.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanelMain.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanelMain.StyleMouseDown.Class = "";
            this.groupPanelMain.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelMain.StyleMouseOver.Class = "";
            this.groupPanelMain.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelMain.TabIndex = 19;
            this.groupPanelMain.Text = "groupPanel1";
            // 
            // checkBoxMonitorSearch
            // 
            this.checkBoxMonitorSearch.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxMonitorSearch.BackgroundStyle.Class = "";
            this.checkBoxMonitorSearch.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxMonitorSearch.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxMonitorSearch.Checked = true;
            this.checkBoxMonitorSearch.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxMonitorSearch.CheckValue = "Y";
            this.checkBoxMonitorSearch.Location = new System.Drawing.Point(347, 126);
            this.checkBoxMonitorSearch.Name = "SLxxQkSLbGx";
            this.checkBoxMonitorSearch.Size = new System.Drawing.Size(66, 23);
            this.checkBoxMonitorSearch.TabIndex = 36;
            this.checkBoxMonitorSearch.Tag = "N";
            this.checkBoxMonitorSearch.Text = "监测搜索";
            // 
            // checkBoxMonitorPage
            // 
            this.checkBoxMonitorPage.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxMonitorPage.BackgroundStyle.Class = "";
            this.checkBoxMonitorPage.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxMonitorPage.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxMonitorPage.Location = new System.Drawing.Point(408, 126);
            this.checkBoxMonitorPage.Name = "ZuklPPftA";
            this.checkBoxMonitorPage.Size = new System.Drawing.Size(62, 23);
            this.checkBoxMonitorPage.TabIndex = 37;
            this.checkBoxMonitorPage.Tag = "Y";
            this.checkBoxMonitorPage.Text = "监测网页";
            // 
            // dropDownCatalog
            // 
            this.dropDownCatalog.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.dropDownCatalog.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.dropDownCatalog.BackgroundStyle.Class = "TextBoxDropDown";
            this.dropDownCatalog.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dropDownCatalog.ButtonDropDown.Visible = true;
            this.dropDownCatalog.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.dropDownCatalog.Location = new System.Drawing.Point(81, 128);
            this.dropDownCatalog.Name = "BspTHnSLbGx";
            this.dropDownCatalog.Size = new System.Drawing.Size(194, 21);
            this.dropDownCatalog.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.dropDownCatalog.TabIndex = 34;
            this.dropDownCatalog.Text = "一级目录";
            this.dropDownCatalog.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.dropDownCatalog.Click += new System.EventHandler(this.DropDownCatalog_Click);
            // 
            // integerInputDepth
            // 
            this.integerInputDepth.BackgroundStyle.Class = "DateTimeInputBackground";
            this.integerInputDepth.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.integerInputDepth.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.integerInputDepth.InputHorizontalAlignment = DevComponents.Editors.eHorizontalAlignment.Left;
            this.integerInputDepth.Location = new System.Drawing.Point(445, 33);
            this.integerInputDepth.MaxValue = 5;
            this.integerInputDepth.MinValue = 1;
            this.integerInputDepth.Name = "nLybpPPftA";
            this.integerInputDepth.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.integerInputDepth.ShowUpDown = true;
            this.integerInputDepth.Size = new System.Drawing.Size(47, 21);
            this.integerInputDepth.TabIndex = 33;
            this.integerInputDepth.Value = 1;
            // 
            // panelCatalogTree
            // 
            this.panelCatalogTree.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelCatalogTree.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelCatalogTree.Controls.Add(this.treeViewCatalog);
            this.panelCatalogTree.Location = new System.Drawing.Point(81, 148);
            this.panelCatalogTree.Name = "QMOhiSLbGx";
            this.panelCatalogTree.Size = new System.Drawing.Size(194, 100);
            this.panelCatalogTree.Style.BackColor2SchemePart =
                DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelCatalogTree.Style.BackColorGradientAngle = 90;
            this.panelCatalogTree.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelCatalogTree.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.panelCatalogTree.Style.BorderBottomWidth = 1;
            this.panelCatalogTree.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelCatalogTree.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.panelCatalogTree.Style.BorderLeftWidth = 1;
            this.panelCatalogTree.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.panelCatalogTree.Style.BorderRightWidth = 1;
            this.panelCatalogTree.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.panelCatalogTree.Style.BorderTopWidth = 1;
            this.panelCatalogTree.Style.Class = "";
            this.panelCatalogTree.Style.CornerDiameter = 4;
            this.panelCatalogTree.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.panelCatalogTree.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.panelCatalogTree.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelCatalogTree.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.panelCatalogTree.StyleMouseDown.Class = "";
            this.panelCatalogTree.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panelCatalogTree.StyleMouseOver.Class = "";
            this.panelCatalogTree.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panelCatalogTree.TabIndex = 32;
            this.panelCatalogTree.Visible = false;
            // 
            // treeViewCatalog
            // 
            this.treeViewCatalog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewCatalog.ImageIndex = 0;
            this.treeViewCatalog.ImageList = this.imageListTree;
            this.treeViewCatalog.Location = new System.Drawing.Point(0, 0);
            this.treeViewCatalog.Name = "PopupTreeView1";
            this.treeViewCatalog.SelectedImageIndex = 0;
            this.treeViewCatalog.Size = new System.Drawing.Size(188, 94);
            this.treeViewCatalog.TabIndex = 0;
            this.treeViewCatalog.DoubleClick += new System.EventHandler(this.TreeViewCatalog_DoubleClick);
            this.treeViewCatalog.MouseLeave += new System.EventHandler(this.TreeViewCatalog_MouseLeave);
            // 
            // imageListTree
            // 
            this.imageListTree.ImageStream =
                ((System.Windows.Forms.ImageListStreamer) (resources.GetObject("UpJGpPPftA.ImageStream")));
            this.imageListTree.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListTree.Images.SetKeyName(0, "tree");
            this.imageListTree.Images.SetKeyName(1, "doc");
            this.imageListTree.Images.SetKeyName(2, "pic");
            this.imageListTree.Images.SetKeyName(3, "floder");
            this.imageListTree.Images.SetKeyName(4, "web");
            // 
            // listViewSpace
            // 
            this.listViewSpace.Border.Class = "ListViewBorder";
            this.listViewSpace.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.listViewSpace.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnSiteSpace,
            this.columnFreeSpace});
            this.listViewSpace.Location = new System.Drawing.Point(4, 164);
            this.listViewSpace.MultiSelect = false;
            this.listViewSpace.Name = "CQaHZPPftA";
            this.listViewSpace.Size = new System.Drawing.Size(488, 198);
            this.listViewSpace.TabIndex = 31;
            this.listViewSpace.UseCompatibleStateImageBehavior = false;
            this.listViewSpace.View = System.Windows.Forms.View.Details;
            // 
            // columnSiteSpace
            // 
            this.columnSiteSpace.Text = "网站空间";
            this.columnSiteSpace.Width = 200;
            // 
            // columnFreeSpace
            // 
            this.columnFreeSpace.Text = "剩余空间";
            this.columnFreeSpace.Width = 200;
            // 
            // labelCatalogSelect
            // 
            this.labelCatalogSelect.BackColor = System.Drawing.Color.Transparent;
            this.labelCatalogSelect.BackgroundStyle.Class = "";
            this.labelCatalogSelect.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelCatalogSelect.Location = new System.Drawing.Point(285, 127);
            this.labelCatalogSelect.Name = "ISrmssLbGx";
            this.labelCatalogSelect.Size = new System.Drawing.Size(67, 23);
            this.labelCatalogSelect.TabIndex = 29;
            this.labelCatalogSelect.Text = "目录选择：";
            this.labelCatalogSelect.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // textBoxRefreshRate
            // 
            this.textBoxRefreshRate.Border.Class = "TextBoxBorder";
            this.textBoxRefreshRate.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxRefreshRate.Location = new System.Drawing.Point(335, 60);
            this.textBoxRefreshRate.Name = "BTnFpPPftA";
            this.textBoxRefreshRate.Size = new System.Drawing.Size(100, 21);
            this.textBoxRefreshRate.TabIndex = 28;
            // 
            // textBoxFileName
            // 
            this.textBoxFileName.Border.Class = "TextBoxBorder";
            this.textBoxFileName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxFileName.Location = new System.Drawing.Point(80, 60);
            this.textBoxFileName.Name = "YQIBZPPftA";
            this.textBoxFileName.Size = new System.Drawing.Size(200, 21);
            this.textBoxFileName.TabIndex = 26;
            // 
            // labelFileName
            // 
            this.labelFileName.BackColor = System.Drawing.Color.Transparent;
            this.labelFileName.BackgroundStyle.Class = "";
            this.labelFileName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelFileName.Location = new System.Drawing.Point(5, 60);
            this.labelFileName.Name = "gLfZrKZSM2";
            this.labelFileName.Size = new System.Drawing.Size(77, 23);
            this.labelFileName.TabIndex = 25;
            this.labelFileName.Text = "文件名称：";
            this.labelFileName.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelDepth
            // 
            this.labelDepth.BackColor = System.Drawing.Color.Transparent;
            this.labelDepth.BackgroundStyle.Class = "";
            this.labelDepth.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelDepth.Location = new System.Drawing.Point(374, 32);
            this.labelDepth.Name = "tNx1rKZSM2";
            this.labelDepth.Size = new System.Drawing.Size(71, 23);
            this.labelDepth.TabIndex = 23;
            this.labelDepth.Text = "监测层数：";
            this.labelDepth.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // textBoxSiteName
            // 
            this.textBoxSiteName.Border.Class = "TextBoxBorder";
            this.textBoxSiteName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxSiteName.Location = new System.Drawing.Point(80, 32);
            this.textBoxSiteName.Name = "色";
            this.textBoxSiteName.Size = new System.Drawing.Size(298, 21);
            this.textBoxSiteName.TabIndex = 22;
            this.superValidator.SetValidator1(this.textBoxSiteName, this.requiredSiteNameValidator);
            // 
            // labelSiteName
            // 
            this.labelSiteName.BackColor = System.Drawing.Color.Transparent;
            this.labelSiteName.BackgroundStyle.Class = "";
            this.labelSiteName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelSiteName.Location = new System.Drawing.Point(4, 32);
            this.labelSiteName.Name = "ULdQpPPftA";
            this.labelSiteName.Size = new System.Drawing.Size(77, 23);
            this.labelSiteName.TabIndex = 21;
            this.labelSiteName.Text = "网站名称：";
            this.labelSiteName.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // buttonSearch
            // 
            this.buttonSearch.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonSearch.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonSearch.Image = global::WebMonitor.Properties.Resources.search;
            this.buttonSearch.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonSearch.Location = new System.Drawing.Point(464, 2);
            this.buttonSearch.Name = "udSPkmDtLm";
            this.buttonSearch.Shape = new DevComponents.DotNetBar.EllipticalShapeDescriptor();
            this.buttonSearch.Size = new System.Drawing.Size(29, 23);
            this.buttonSearch.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.buttonSearch.TabIndex = 10;
            this.buttonSearch.Click += new System.EventHandler(this.ButtonSearch_Click);
            // 
            // labelRefreshRate
            // 
            this.labelRefreshRate.BackColor = System.Drawing.Color.Transparent;
            this.labelRefreshRate.BackgroundStyle.Class = "";
            this.labelRefreshRate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelRefreshRate.Location = new System.Drawing.Point(275, 60);
            this.labelRefreshRate.Name = "piCvMUksEg";
            this.labelRefreshRate.Size = new System.Drawing.Size(61, 23);
            this.labelRefreshRate.TabIndex = 27;
            this.labelRefreshRate.Text = "刷新频率：";
            this.labelRefreshRate.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelCatalogId
            // 
            this.labelCatalogId.BackColor = System.Drawing.Color.Transparent;
            this.labelCatalogId.BackgroundStyle.Class = "";
            this.labelCatalogId.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelCatalogId.Location = new System.Drawing.Point(275, 126);
            this.labelCatalogId.Name = "sBxeRkSLbGx";
            this.labelCatalogId.Size = new System.Drawing.Size(13, 23);
            this.labelCatalogId.TabIndex = 35;
            this.labelCatalogId.Text = "0";
            this.labelCatalogId.TextAlignment = System.Drawing.StringAlignment.Far;
            this.labelCatalogId.Visible = false;
            // 
            // buttonCancel
            // 
            this.buttonCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonCancel.Image = global::WebMonitor.Properties.Resources.Erase;
            this.buttonCancel.Location = new System.Drawing.Point(429, 403);
            this.buttonCancel.Name = "rSrSkffOit";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.buttonCancel.TabIndex = 21;
            this.buttonCancel.Text = "取消(E)";
            this.buttonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // buttonAdd
            // 
            this.buttonAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonAdd.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonAdd.Image = global::WebMonitor.Properties.Resources.Apply;
            this.buttonAdd.Location = new System.Drawing.Point(348, 403);
            this.buttonAdd.Name = "QnYGpPPftA";
            this.buttonAdd.Size = new System.Drawing.Size(75, 23);
            this.buttonAdd.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.buttonAdd.TabIndex = 20;
            this.buttonAdd.Text = "添加(S)";
            this.buttonAdd.Click += new System.EventHandler(this.ButtonAdd_Click);
            // 
            // superValidator
            // 
            this.superValidator.ContainerControl = this;
            this.superValidator.ErrorProvider = this.errorProvider;
            this.superValidator.Highlighter = this.highlighter;
            // 
            // urlValidator
            // 
            this.urlValidator.ErrorMessage = "格式不正确";
            this.urlValidator.HighlightColor = DevComponents.DotNetBar.Validator.eHighlightColor.Red;
            this.urlValidator.ValidationExpression =
                "(((news|telnet|nttp|file|http|ftp|https)://)|(www|ftp)([\\w-]+\\.[\\w-]+\\.?)+[\\w-]+)([\\w-./?%&=]*)?";
            // 
            // requiredSiteNameValidator
            // 
            this.requiredSiteNameValidator.ErrorMessage = "请输入网站名称";
            this.requiredSiteNameValidator.HighlightColor = DevComponents.DotNetBar.Validator.eHighlightColor.Red;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            this.errorProvider.Icon = ((System.Drawing.Icon) (resources.GetObject("Rat1C8wJyB.Icon")));
            // 
            // highlighter
            // 
            this.highlighter.ContainerControl = this;
            // 
            // emailValidator
            // 
            this.emailValidator.ErrorMessage = "请输入正确的Email地址";
            this.emailValidator.HighlightColor = DevComponents.DotNetBar.Validator.eHighlightColor.Red;
            this.emailValidator.ValidationExpression = "\\w+([-.]\\w+)*@\\w+([-.]\\w+)*\\.\\w+([-.]\\w+)*";
            // 
            // AddDirectionalMonitor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(512, 430);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.groupPanelMain);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddDirectionalMonitor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "添加定向网站监测";
            this.groupPanelMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (this.integerInputDepth)).EndInit();
            this.panelCatalogTree.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (this.errorProvider)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #region 项目生成字段

        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.LabelX labelTip;
        private DevComponents.DotNetBar.ButtonX buttonSearch;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxUrl;
        private DevComponents.DotNetBar.LabelX labelUrl;
        private DevComponents.DotNetBar.ButtonX buttonCancel;
        private DevComponents.DotNetBar.ButtonX buttonAdd;
        private DevComponents.DotNetBar.LabelX labelCatalog;
        private DevComponents.DotNetBar.ButtonX buttonGenerate;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelMain;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxRefreshRate;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxFileName;
        private DevComponents.DotNetBar.LabelX labelFileName;
        private DevComponents.DotNetBar.LabelX labelDepth;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxSiteName;
        private DevComponents.DotNetBar.LabelX labelSiteName;
        private DevComponents.DotNetBar.LabelX labelRefreshRate;
        private DevComponents.DotNetBar.LabelX labelCatalogSelect;
        private DevComponents.DotNetBar.Validator.SuperValidator superValidator;
        private DevComponents.DotNetBar.Validator.RequiredFieldValidator requiredSiteNameValidator;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private DevComponents.DotNetBar.Validator.Highlighter highlighter;
        private DevComponents.DotNetBar.Validator.RegularExpressionValidator emailValidator;
        private DevComponents.DotNetBar.Validator.RegularExpressionValidator urlValidator;
        private DevComponents.DotNetBar.Controls.ListViewEx listViewSpace;
        private System.Windows.Forms.ColumnHeader columnSiteSpace;
        private System.Windows.Forms.ColumnHeader columnFreeSpace;
        private DevComponents.DotNetBar.Controls.GroupPanel panelCatalogTree;
        private System.Windows.Forms.TreeView treeViewCatalog;
        /// <summary>
        /// Limited to the range 1 to 5 and starts at 1. Its Value is stored as the model's DEPTH.
        /// </summary>
        private DevComponents.Editors.IntegerInput integerInputDepth;
        private System.Windows.Forms.ImageList imageListTree;
        private DevComponents.DotNetBar.Controls.TextBoxDropDown dropDownCatalog;
        /// <summary>
        /// Hidden; it holds the selected catalog id as text and starts at "0".
        /// </summary>
        private DevComponents.DotNetBar.LabelX labelCatalogId;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxMonitorSearch;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxMonitorPage;

        #endregion
    }
}
