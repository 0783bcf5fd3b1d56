/*
 * Lays out the keyword management form and declares the state its handlers share. A ribbon of
 * command buttons sits on top, a read-only full-row-select grid in the middle and a paging
 * navigator at the bottom, each wired to handlers in the form's other partial file. The paging
 * counters and the table and view fields carry state between those handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WebMonitor.CustomClass;
using DevComponents.DotNetBar;
using Gartador.Monitor.Engine.Common;
using WebMonitor.Model;
using org.in2bits.MyXls;

namespace WebMonitor.CustomForm.KeywordManage
{
	partial class KeywordManage : Office2007Form
	{
		#region 变量定义

		/// <summary>
		/// Raised with the saved model after a keyword is added or edited through the edit dialog.
		/// </summary>
		public delegate void UpdateThemeTreeView_Keyword(KeywordModel model);
		public event UpdateThemeTreeView_Keyword UpdateThemeTree_Keyword; //更新主窗口操作系列事件
		/// <summary>
		/// Raised once for each keyword ID that the delete call reported as removed.
		/// </summary>
		public delegate void DeleteThemeTreeView_Keyword(String strKeywordID); //主窗口操作删除事件
		public event DeleteThemeTreeView_Keyword DeleteThemeTree_Keyword;
		public delegate void UpdateThemeTreeView_Theme(ThemeModel model);
		public event UpdateThemeTreeView_Theme UpdateThemeTree_Theme; //主窗口操作系列事件

		#endregion

		#region 清理所有正在使用的资源。
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Windows 窗体设计器生成的代码

		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KeywordManage));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.bindingNavigatorCountItem = new System.Windows.Forms.ToolStripLabel();
			this.bsc_keyword_Position = new System.Windows.Forms.ToolStripTextBox();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.bindingNavigatorCountItem2 = new System.Windows.Forms.ToolStripLabel();
			this.bindingNavigator1 = new System.Windows.Forms.BindingNavigator(this.components);
			this.bindingNavigatorMoveFirstItem = new System.Windows.Forms.ToolStripButton();
			this.bindingNavigatorMovePreviousItem = new System.Windows.Forms.ToolStripButton();
			this.bindingNavigatorMoveNextItem = new System.Windows.Forms.ToolStripButton();
			this.bindingNavigatorMoveLastItem = new System.Windows.Forms.ToolStripButton();
			this.dgvList = new DevComponents.DotNetBar.Controls.DataGridViewX();
			this.ribbonBar1 = new DevComponents.DotNetBar.RibbonBar();
			this.btnRefresh = new DevComponents.DotNetBar.ButtonItem();
			this.btnSearch = new DevComponents.DotNetBar.ButtonItem();
			this.btnExportToExcel = new DevComponents.DotNetBar.ButtonItem();
			this.btnEdit = new DevComponents.DotNetBar.ButtonItem();
			this.btnAdd = new DevComponents.DotNetBar.ButtonItem();
			this.btnClear = new DevComponents.DotNetBar.ButtonItem();
			this.btnStart = new DevComponents.DotNetBar.ButtonItem();
			this.btnStop = new DevComponents.DotNetBar.ButtonItem();
			this.btnClose = new DevComponents.DotNetBar.ButtonItem();
			this.btnSet = new DevComponents.DotNetBar.ButtonItem();
			this.btnOpenAccessory = new DevComponents.DotNetBar.ButtonItem();
			((System.ComponentModel.ISupportInitialize)(this.bindingNavigator1)).BeginInit();
			this.bindingNavigator1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvList)).BeginInit();
			this.SuspendLayout();
			// toolStripSeparator3
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
			// bindingNavigatorCountItem
			this.bindingNavigatorCountItem.AutoSize = false;
			this.bindingNavigatorCountItem.ForeColor = System.Drawing.SystemColors.ControlText;
			this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
			this.bindingNavigatorCountItem.Size = new System.Drawing.Size(220, 22);
			// bsc_keyword_Position
			this.bsc_keyword_Position.AccessibleName = "位置";
			this.bsc_keyword_Position.AutoSize = false;
			this.bsc_keyword_Position.Name = "bsc_keyword_Position";
			this.bsc_keyword_Position.Size = new System.Drawing.Size(50, 21);
			this.bsc_keyword_Position.Text = "0";
			this.bsc_keyword_Position.ToolTipText = "当前位置";
			this.bsc_keyword_Position.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_Page_KeyPress);
			// toolStripSeparator1
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// toolStripSeparator2
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// bindingNavigatorCountItem2
			this.bindingNavigatorCountItem2.Name = "bindingNavigatorCountItem2";
			this.bindingNavigatorCountItem2.Size = new System.Drawing.Size(44, 22);
			this.bindingNavigatorCountItem2.Text = "/{0}";
			this.bindingNavigatorCountItem2.ToolTipText = "总页数";
			// bindingNavigator1
			this.bindingNavigator1.AddNewItem = null;
			this.bindingNavigator1.BackColor = System.Drawing.Color.Transparent;
			this.bindingNavigator1.CountItemFormat = "/{0}条";
			this.bindingNavigator1.DeleteItem = null;
			this.bindingNavigator1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.bindingNavigator1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bindingNavigatorCountItem,
            this.bindingNavigatorMoveFirstItem,
            this.bindingNavigatorMovePreviousItem,
            this.toolStripSeparator3,
            this.bsc_keyword_Position,
            this.bindingNavigatorCountItem2,
            this.toolStripSeparator2,
            this.bindingNavigatorMoveNextItem,
            this.bindingNavigatorMoveLastItem,
            this.toolStripSeparator1});
			this.bindingNavigator1.Location = new System.Drawing.Point(0, 451);
			this.bindingNavigator1.Name = "bindingNavigator1";
			this.bindingNavigator1.Size = new System.Drawing.Size(780, 25);
			this.bindingNavigator1.TabIndex = 6;
			this.bindingNavigator1.Text = "bindingNavigator1";
			this.bindingNavigator1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.bn_PageIndexChanged);
			// bindingNavigatorMoveFirstItem
			this.bindingNavigatorMoveFirstItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveFirstItem.Image")));
			this.bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
			this.bindingNavigatorMoveFirstItem.RightToLeftAutoMirrorImage = true;
			this.bindingNavigatorMoveFirstItem.Size = new System.Drawing.Size(64, 22);
			this.bindingNavigatorMoveFirstItem.Text = "首页";
			// bindingNavigatorMovePreviousItem
			this.bindingNavigatorMovePreviousItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMovePreviousItem.Image")));
			this.bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
			this.bindingNavigatorMovePreviousItem.RightToLeftAutoMirrorImage = true;
			this.bindingNavigatorMovePreviousItem.Size = new System.Drawing.Size(64, 22);
			this.bindingNavigatorMovePreviousItem.Text = "上一页";
			// bindingNavigatorMoveNextItem
			this.bindingNavigatorMoveNextItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveNextItem.Image")));
			this.bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
			this.bindingNavigatorMoveNextItem.RightToLeftAutoMirrorImage = true;
			this.bindingNavigatorMoveNextItem.Size = new System.Drawing.Size(64, 22);
			this.bindingNavigatorMoveNextItem.Text = "下一页";
			// bindingNavigatorMoveLastItem
			this.bindingNavigatorMoveLastItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveLastItem.Image")));
			this.bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
			this.bindingNavigatorMoveLastItem.RightToLeftAutoMirrorImage = true;
			this.bindingNavigatorMoveLastItem.Size = new System.Drawing.Size(76, 22);
			this.bindingNavigatorMoveLastItem.Text = "尾页";
			// dgvList
			this.dgvList.AllowUserToAddRows = false;
			this.dgvList.AllowUserToDeleteRows = false;
			this.dgvList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right));
			this.dgvList.BackgroundColor = System.Drawing.SystemColors.Control;
			this.dgvList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgvList.DefaultCellStyle = dataGridViewCellStyle1;
			this.dgvList.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.dgvList.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
			this.dgvList.Location = new System.Drawing.Point(0, 57);
			this.dgvList.Name = "dgvList";
			this.dgvList.RowTemplate.Height = 23;
			this.dgvList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvList.Size = new System.Drawing.Size(780, 391);
			this.dgvList.TabIndex = 5;
			this.dgvList.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgvList_RowPostPaint);
			this.dgvList.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView_CellFormatting);
			this.dgvList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvList_KeyDown);
			// ribbonBar1
			this.ribbonBar1.AutoOverflowEnabled = true;
			this.ribbonBar1.BackgroundMouseOverStyle.Class = "";
			this.ribbonBar1.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonBar1.BackgroundStyle.Class = "";
			this.ribbonBar1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonBar1.ContainerControlProcessDialogKey = true;
			this.ribbonBar1.Dock = System.Windows.Forms.DockStyle.Top;
			this.ribbonBar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnRefresh,
            this.btnSearch,
            this.btnExportToExcel,
            this.btnEdit,
            this.btnAdd,
            this.btnClear,
            this.btnStart,
            this.btnStop,
            this.btnClose});
			this.ribbonBar1.Location = new System.Drawing.Point(0, 0);
			this.ribbonBar1.Name = "ribbonBar1";
			this.ribbonBar1.Size = new System.Drawing.Size(780, 61);
			this.ribbonBar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.ribbonBar1.TabIndex = 4;
			this.ribbonBar1.TitleStyle.Class = "";
			this.ribbonBar1.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonBar1.TitleStyleMouseOver.Class = "";
			this.ribbonBar1.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonBar1.TitleVisible = false;
			// btnRefresh
			this.btnRefresh.Image = global::WebMonitor.Properties.Resources.refresh;
			this.btnRefresh.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.btnRefresh.Name = "btnRefresh";
			this.btnRefresh.SubItemsExpandWidth = 14;
			this.btnRefresh.Text = "刷新";
			this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
			// btnSearch
			this.btnSearch.Image = global::WebMonitor.Properties.Resources.search;
			this.btnSearch.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.SubItemsExpandWidth = 14;
			this.btnSearch.Text = "搜索";
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// btnExportToExcel
			this.btnExportToExcel.Image = global::WebMonitor.Properties.Resources.output;
			this.btnExportToExcel.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.btnExportToExcel.Name = "btnExportToExcel";
			this.btnExportToExcel.SubItemsExpandWidth = 14;
			this.btnExportToExcel.Text = "导出Excel";
			this.btnExportToExcel.Click += new System.EventHandler(this.btnExportToExcel_Click);
			// btnEdit
			this.btnEdit.Image = global::WebMonitor.Properties.Resources.edit;
			this.btnEdit.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.SubItemsExpandWidth = 14;
			this.btnEdit.Text = "操作";
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// btnAdd
			this.btnAdd.Image = global::WebMonitor.Properties.Resources.add;
			this.btnAdd.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.SubItemsExpandWidth = 14;
			this.btnAdd.Text = "新增";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// btnClear
			this.btnClear.Image = global::WebMonitor.Properties.Resources.Erase;
			this.btnClear.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.btnClear.Name = "btnClear";
			this.btnClear.SubItemsExpandWidth = 14;
			this.btnClear.Text = "清除关键词";
			this.btnClear.Click += new System.EventHandler(this.btnDelete_Click);
			// btnStart
			this.btnStart.Image = global::WebMonitor.Properties.Resources.start;
			this.btnStart.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.btnStart.Name = "btnStart";
			this.btnStart.SubItemsExpandWidth = 14;
			this.btnStart.Text = "激活";
			this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
			// btnStop
			this.btnStop.Image = global::WebMonitor.Properties.Resources.stop3;
			this.btnStop.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.btnStop.Name = "btnStop";
			this.btnStop.SubItemsExpandWidth = 14;
			this.btnStop.Text = "停止活动";
			this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
			// btnClose
			this.btnClose.Image = global::WebMonitor.Properties.Resources.close;
			this.btnClose.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.btnClose.Name = "btnClose";
			this.btnClose.SubItemsExpandWidth = 14;
			this.btnClose.Text = "关闭";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// btnSet
			this.btnSet.Image = global::WebMonitor.Properties.Resources.Pinion;
			this.btnSet.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.btnSet.Name = "btnSet";
			this.btnSet.SubItemsExpandWidth = 14;
			this.btnSet.Text = "设置";
			// btnOpenAccessory
			this.btnOpenAccessory.Image = global::WebMonitor.Properties.Resources.Pinion;
			this.btnOpenAccessory.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.btnOpenAccessory.Name = "btnOpenAccessory";
			this.btnOpenAccessory.SubItemsExpandWidth = 14;
			this.btnOpenAccessory.Text = "查看原文";
			// KeywordManage
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(780, 476);
			this.Controls.Add(this.bindingNavigator1);
			this.Controls.Add(this.dgvList);
			this.Controls.Add(this.ribbonBar1);
			this.DoubleBuffered = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "KeywordManage";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "关键词管理维护窗口";
			((System.ComponentModel.ISupportInitialize)(this.bindingNavigator1)).EndInit();
			this.bindingNavigator1.ResumeLayout(false);
			this.bindingNavigator1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvList)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private System.ComponentModel.IContainer components;
		private DevComponents.DotNetBar.Controls.DataGridViewX dgvList;
		private DevComponents.DotNetBar.RibbonBar ribbonBar1;
		private DevComponents.DotNetBar.ButtonItem btnSearch;
		private System.Windows.Forms.ToolStripButton bindingNavigatorMoveLastItem;
		private DevComponents.DotNetBar.ButtonItem btnRefresh;
		private System.Windows.Forms.BindingNavigator bindingNavigator1;
		private System.Windows.Forms.ToolStripButton bindingNavigatorMoveNextItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripLabel bindingNavigatorCountItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripTextBox bsc_keyword_Position;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton bindingNavigatorMovePreviousItem;
		private System.Windows.Forms.ToolStripLabel bindingNavigatorCountItem2;
		private System.Windows.Forms.ToolStripButton bindingNavigatorMoveFirstItem;
		private DevComponents.DotNetBar.ButtonItem btnClear;
		private CustomClass.KeywordClass keywordClass;
		/// <summary>
		/// PageCount is RecordCount divided by SearchCount, rounded up, so 250 records give 3
		/// pages.
		/// </summary>
		private int SearchCount = 100; //每页显示记录数
		private int RecordCount = 0; //记录总条数
		private int PageCount = 0; //总页数
		private int CurrentPage = 0; //当前页
		/// <summary>
		/// Index of the first row to copy for the page; bindData starts there and advances it, so
		/// it must be set before each bindData call.
		/// </summary>
		private int CurNum = 0; //当前从第几条开始
		private DevComponents.DotNetBar.ButtonItem btnEdit;
		private DevComponents.DotNetBar.ButtonItem btnAdd;
		private DevComponents.DotNetBar.ButtonItem btnStart;
		private DevComponents.DotNetBar.ButtonItem btnExportToExcel;
		private DevComponents.DotNetBar.ButtonItem btnStop;
		/// <summary>
		/// dt holds the full keyword list with its first column as primary key; the grid normally
		/// shows a per-page copy, and dv is dt's default view, filtered when searching.
		/// </summary>
		private System.Data.DataTable dt;
		private System.Data.DataView dv;
		private DevComponents.DotNetBar.ButtonItem btnClose;
		/// <summary>
		/// Read after the search dialog closes; when non-empty it becomes dv's row filter and is
		/// then reset to empty.
		/// </summary>
		public String _SearchConditions = ""; //搜索条件
		private Boolean isSearch = false; //是否是进入搜索
		private DevComponents.DotNetBar.ButtonItem btnSet;
		private DevComponents.DotNetBar.ButtonItem btnOpenAccessory;
	}
}
