/*
 * Shows a dialog with the report hierarchy as a tree and returns the ID of the template the user
 * picks. The constructor reads ReportClass.GetReportList into one DataView and builds folders
 * recursively beneath a root named "0", adding templates under each level. OK stores the selected
 * template's numeric Name in ReportID and closes with DialogResult.OK, so callers read ReportID
 * after the dialog returns. Adding or renaming a template saves through ReportClass.ReportUpdate
 * and then passes the saved model to the static E_ChangeReportNode delegate. Each node's Name
 * holds its report ID, and NodeType decides which actions it allows.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using WebMonitor.CustomClass;
using WebMonitor.CustomControl;
using WebMonitor.Model;
using WebMonitor.Utility;

namespace WebMonitor.CustomForm.Report
{
    public class ReportSelect : BaseForm
    {
        /// <summary>
        /// 改变Report节点的委托
        /// </summary>
        /// <param name="model"></param>
        public delegate void Dele_ChangeReportNode(ReportModel model);
        /// <summary>
        /// Static, so subscribers hear about changes made from any instance of this dialog; both
        /// places that invoke it check for null first.
        /// </summary>
        public static Dele_ChangeReportNode E_ChangeReportNode=null;

        /// <summary>
        /// Only btnOK_Click assigns this, so it keeps its default of 0 when the dialog is closed
        /// any other way.
        /// </summary>
        int reportID;
        /// <summary>
        /// 用户在选择窗口选中的报表ID
        /// </summary>
        public int ReportID
        {
            get { return reportID; }
            set { reportID = value; }
        }

        public ReportSelect()
        {
            InitializeComponent();

            // Must follow InitializeComponent, because LoadTree fills tvList, which is created
            // there.
            LoadTree();
        }

        #region 载入树
        private void LoadTree()
        {
            try
            {
                tvList.Nodes.Clear();
                // Name "0" makes the root match PARENTID=0 rows, and it is the key that
                // btnAddCatalog_Click and tvList_AfterLabelEdit use to find the root through
                // Nodes["0"].
                TreeNodeEx rootNode = new TreeNodeEx() { Text = ConfigM.g_GalreLix, NodeType = TreeNodeType.Root, Name = "0", IsSystem = true };
                tvList.Nodes.Add(rootNode);
                DataTable dt = ReportClass.GetReportList();
                // A null table gives a null view, and AddChildNode then returns at once, leaving
                // only the root.
                DataView dv = dt == null ? null : dt.DefaultView;
                AddChildNode(rootNode, dv);
                rootNode.Expand();
            }
            catch { }
        }
        private static readonly String _img_ReportCatalog = "Catalog.PNG";
        private static readonly String _img_reportSchematic = "reportSchematic.png";
        /// <summary>
        ///  树递归
        /// </summary>
        /// <param name="parentNode"></param>
        /// <param name="view"></param>
        private void AddChildNode(TreeNodeEx parentNode, DataView view)
        {
            if (view == null) { return; }
            // Every recursion level shares this one view and replaces its filter. Example: for a
            // folder named "5" the filter keeps only rows with PARENTID 5 whose two type columns
            // are both 0, meaning folders directly under report 5.
            view.RowFilter = string.Format("PARENTID={0} AND REPORTTYPE=0 AND REPORTTYPE1=0", parentNode.Name.ToString());
            //绘制报表目录
            foreach (DataRowView row in view)
            {
                TreeNodeEx newCnode = new TreeNodeEx();
                newCnode.Text = row[ReportTable.CATALOGNAME].ToString();
                newCnode.Name = row[ReportTable.REPORTID].ToString();
                newCnode.ImageKey = newCnode.SelectedImageKey = _img_ReportCatalog;
                newCnode.NodeType = TreeNodeType.ReportCatalog;
                parentNode.Nodes.Add(newCnode);
                AddChildNode(newCnode, view);
            }
            //绘制报表模板
            AddSchematicNode(parentNode, view);
        }
        /// <summary>
        /// 添加报表模板
        /// </summary>
        /// <param name="parentNode"></param>
        /// <param name="view"></param>
        private void AddSchematicNode(TreeNodeEx parentNode, DataView view)
        {
            // A row counts as a template when either type column is 1. Templates get no recursive
            // call, so they are always leaves.
            view.RowFilter = string.Format("PARENTID={0} AND (REPORTTYPE=1 OR REPORTTYPE1=1)", parentNode.Name.ToString());
            foreach (DataRowView row in view)
            {
                TreeNodeEx newCnode = new TreeNodeEx();
                newCnode.Text = row[ReportTable.REPORTNAME].ToString();
                newCnode.Name = row[ReportTable.REPORTID].ToString();
                newCnode.ImageKey = newCnode.SelectedImageKey = _img_reportSchematic;
                newCnode.NodeType = TreeNodeType.Report;
                parentNode.Nodes.Add(newCnode);
            }
        }
        #endregion

        /// <summary>
        /// 选择报表模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (tvList.SelectedNode != null)
                {
                    // The ID is read only from template nodes; root and folders fall through to
                    // the message below.
                    TreeNodeEx nc = tvList.SelectedNode as TreeNodeEx;
                    if (nc.NodeType == TreeNodeType.Report)
                    {
                        // A non-numeric Name throws here; the catch below ends it, the dialog
                        // stays open and ReportID is not changed.
                        if (!StringValidate.IsNumber(nc.Name)) { throw new Exception("报表ID不规范"); }
                        ReportID = int.Parse(nc.Name);
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                    }
                    else
                    {
                        MessageBoxEx.Show(this, "你选择的不是报表模板！", "提示");
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// 关闭按钮事件处理函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 添加子节点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddCatalog_Click(object sender, EventArgs e)
        {
            TreeNodeEx newNode = new TreeNodeEx();
            newNode.NodeType = TreeNodeType.Report;
            newNode.ImageKey = _img_reportSchematic;
            // Starts at the root. A selected folder or root becomes the parent itself, and a
            // selected template hands over its own parent, so the new template goes next to it.
            TreeNodeEx pNode = tvList.Nodes["0"] as TreeNodeEx;
            if (tvList.SelectedNode == null)
            {
                pNode = tvList.Nodes["0"] as TreeNodeEx;
            }
            else
            {
                TreeNodeEx snode = tvList.SelectedNode as TreeNodeEx;
                if (snode.NodeType == TreeNodeType.ReportCatalog || snode.NodeType == TreeNodeType.Root)
                {
                    pNode = snode;
                }
                else if (snode.NodeType == TreeNodeType.Report)
                {
                    pNode = snode.Parent as TreeNodeEx;
                }
            }
            //添加新节点到数据库
            ReportModel model = new ReportModel();
            // REPORTID starts empty; after a successful ReportUpdate the code uses model.REPORTID
            // as the new node's Name.
            model.REPORTID = "";
            model.REPORTNAME = "新模板";
            model.PARENTID = pNode.Name;
            //添加新节点并进入编辑状态
            pNode.Expand();
            string msg;
            bool f = ReportClass.ReportUpdate(model,out msg);
            if (f)
            {
                newNode.Name = model.REPORTID;
                newNode.Text = model.REPORTNAME;
                newNode.SelectedImageKey = newNode.ImageKey=_img_reportSchematic;
                pNode.Nodes.Add(newNode);

                if (E_ChangeReportNode != null) { E_ChangeReportNode(model); }

                // Opens the label for editing, so the real name is saved through
                // tvList_AfterLabelEdit.
                newNode.BeginEdit();
            }
            else
            {
                // When the save fails, no node is added to the tree.
                MessageBoxEx.Show(this, "添加模板出错：" + msg, "错误");
            }
        }
        /// <summary>
        /// 完成重命名
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tvList_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            try
            {
                //如果名称没有改变，则不需要提交
                if (e.Node.Text == e.Label) { return; }
                // Label is null when the user cancels the edit; an empty label is also rejected
                // and the old text is kept.
                if (e.Label != null && e.Label.Length > 0)
                {
                    // Uniqueness is checked against every template in the whole tree, not only its
                    // siblings, because the search starts from the root.
                    bool ck1 = IsExistsNode(e.Label, tvList.Nodes["0"] as TreeNodeEx, e.Node as TreeNodeEx);
                    if (ck1)
                    {
                        e.CancelEdit = true;
                        MessageBoxEx.Show(this, "该名称已经存在！", "错误");
                        // Reopens editing so the user can enter a different name right away.
                        e.Node.BeginEdit();
                    }
                    else
                    {
                        ReportModel model = new ReportModel();
                        model.REPORTNAME = e.Label;
                        model.REPORTID = e.Node.Name;
                        // Sends the current tree parent, so a rename does not move the template.
                        model.PARENTID = e.Node.Parent.Name;
                        string msg;
                        bool f = ReportClass.ReportUpdate(model, out msg);
                        if (f)
                        {
                            // Passing false commits the new label rather than discarding it.
                            e.Node.EndEdit(false);
                            tvList.SelectedNode = e.Node;

                            if (E_ChangeReportNode != null) { E_ChangeReportNode(model); }

                            // After a successful save the method returns before the catch. When
                            // ReportUpdate returns false the edit is cancelled and the error is
                            // shown.
                            return;
                        }
                        e.CancelEdit = true;
                        MessageBoxEx.Show(this, "重命名出错：" + msg, "错误");
                    }
                }
                else
                {
                    e.CancelEdit = true;
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the save or from reading the parent node are reported here, and
                // the label stays as it was.
                MessageBoxEx.Show(this,ex.Message, "重命名失败");
            }
        }
        /// <summary>
        /// 检查节点是否存在
        /// </summary>
        /// <param name="label"></param>
        /// <param name="rootNode"></param>
        /// <param name="editNode"></param>
        /// <returns></returns>
        private bool IsExistsNode(string label, TreeNodeEx rootNode, TreeNodeEx editNode)
        {
            //rootNode为开始检查的节点，遇到editNode(被编辑节点)则跳过
            foreach (TreeNodeEx node in rootNode.Nodes)
            {
                // Only template nodes are compared by Text; any other node is searched
                // recursively. Example: renaming to "A" returns true when a template "A" sits in a
                // nested folder, unless that node is the one being edited.
                if (node.NodeType == TreeNodeType.Report)
                {
                    if (node == editNode) { continue; }
                    if (node.Text == label) { return true; }
                }
                else
                {
                    if (IsExistsNode(label, node, editNode)) { return true; }
                }
            }
            return false;
        }
        /// <summary>
        /// 开始重命名节点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tvList_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node == null) { return; }
            if (e.Node is TreeNodeEx)
            {
                TreeNodeEx nc = e.Node as TreeNodeEx;
                // Only the root is excluded here; BeforeLabelEdit also cancels edits of folders,
                // so only templates can be renamed.
                if (nc.NodeType == TreeNodeType.Root) { return; }
                // BeginEdit raises BeforeLabelEdit, which still cancels editing of folders.
                nc.BeginEdit();
            }
        }
        private void tvList_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            if (e.Node == null) { return; }
            if (e.Node is TreeNodeEx)
            {
                TreeNodeEx nc = e.Node as TreeNodeEx;
                // These checks cancel the edit for the root and for folders.
                if (nc.NodeType == TreeNodeType.Root) { e.CancelEdit = true; return; }
                if (nc.NodeType == TreeNodeType.ReportCatalog) { e.CancelEdit = true; return; }
            }
        }

        #region 窗体设计器生成的代码
        /// <summary>
        /// Owns imageList1, so disposing it in Dispose also releases the images.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private GroupPanel groupPanel1;
        private TreeView tvList;
        private ButtonX btnCancel;
        private ButtonX btnOK;
        /// <summary>
        /// The ImageKey strings used for nodes must match the key names set on this list in
        /// InitializeComponent.
        /// </summary>
        private ImageList imageList1;
        private ButtonX btnAddCatalog;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides the layout, this wires the click and tree label-edit handlers. Without that
        /// wiring, none of the methods above would run.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportSelect));
            this.groupPanel1 = new GroupPanel();
            this.tvList = new TreeView();
            this.imageList1 = new ImageList(this.components);
            this.btnCancel = new ButtonX();
            this.btnOK = new ButtonX();
            this.btnAddCatalog = new ButtonX();
            this.groupPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.tvList);
            this.groupPanel1.Dock = DockStyle.Top;
            this.groupPanel1.Location = new Point(0, 0);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new Size(304, 292);
            this.groupPanel1.Style.BackColor2SchemePart = eColorSchemePart.PanelBackground2;
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BackColorSchemePart = eColorSchemePart.PanelBackground;
            this.groupPanel1.Style.BorderBottom = eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColorSchemePart = eColorSchemePart.PanelBorder;
            this.groupPanel1.Style.BorderLeft = eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRight = eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTop = eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.Class = "";
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.CornerType = eCornerType.Rounded;
            this.groupPanel1.Style.TextColorSchemePart = eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = eStyleTextAlignment.Near;
            this.groupPanel1.StyleMouseDown.Class = "";
            this.groupPanel1.StyleMouseDown.CornerType = eCornerType.Square;
            this.groupPanel1.StyleMouseOver.Class = "";
            this.groupPanel1.StyleMouseOver.CornerType = eCornerType.Square;
            this.groupPanel1.TabIndex = 0;
            // 
            // tvList
            // 
            this.tvList.AllowDrop = true;
            this.tvList.Dock = DockStyle.Fill;
            this.tvList.ImageKey = "Catalog.PNG";
            this.tvList.ImageList = this.imageList1;
            this.tvList.LabelEdit = true;
            this.tvList.Location = new Point(0, 0);
            this.tvList.Name = "tvList";
            this.tvList.SelectedImageIndex = 2;
            this.tvList.Size = new Size(298, 286);
            this.tvList.TabIndex = 3;
            this.tvList.BeforeLabelEdit += new NodeLabelEditEventHandler(this.tvList_BeforeLabelEdit);
            this.tvList.AfterLabelEdit += new NodeLabelEditEventHandler(this.tvList_AfterLabelEdit);
            this.tvList.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(this.tvList_NodeMouseDoubleClick);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = (ImageListStreamer)resources.GetObject("imageList1.ImageStream");
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "reportSchematic.png");
            this.imageList1.Images.SetKeyName(1, "Catalog.PNG");
            this.imageList1.Images.SetKeyName(2, "image2.png");
            this.imageList1.Images.SetKeyName(3, "image3.png");
            this.imageList1.Images.SetKeyName(4, "image4.png");
            this.imageList1.Images.SetKeyName(5, "image5.png");
            this.imageList1.Images.SetKeyName(6, "image6.png");
            this.imageList1.Images.SetKeyName(7, "image7.png");
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = AccessibleRole.PushButton;
            this.btnCancel.ColorTable = eButtonColor.OrangeWithBackground;
            this.btnCancel.Image = WebMonitor.Properties.Resources.Erase;
            this.btnCancel.Location = new Point(225, 298);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Style = eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 18;
            this.btnCancel.Text = "关闭";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = AccessibleRole.PushButton;
            this.btnOK.ColorTable = eButtonColor.OrangeWithBackground;
            this.btnOK.Image = WebMonitor.Properties.Resources.Apply;
            this.btnOK.Location = new Point(144, 298);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Style = eDotNetBarStyle.StyleManagerControlled;
            this.btnOK.TabIndex = 17;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnAddCatalog
            // 
            this.btnAddCatalog.AccessibleRole = AccessibleRole.PushButton;
            this.btnAddCatalog.ColorTable = eButtonColor.OrangeWithBackground;
            this.btnAddCatalog.Location = new Point(3, 298);
            this.btnAddCatalog.Name = "btnAddCatalog";
            this.btnAddCatalog.Size = new Size(75, 23);
            this.btnAddCatalog.Style = eDotNetBarStyle.StyleManagerControlled;
            this.btnAddCatalog.TabIndex = 20;
            this.btnAddCatalog.Text = "添加模板";
            this.btnAddCatalog.Click += new EventHandler(this.btnAddCatalog_Click);
            // 
            // ReportSelect
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(304, 325);
            this.Controls.Add(this.btnAddCatalog);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReportSelect";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "选择报表";
            this.groupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
