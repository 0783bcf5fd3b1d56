/*
 * A keyword search form over news records. The search button checks the input, stores the trimmed
 * keyword and resets to page 1, then LoadContent asks LoadContent_Thread for one page of Sphinx
 * results sorted by CrawlTime, newest first, and binds them to a read-only grid. The fields
 * curpage, maxpage and imax hold the paging state that the navigator buttons and the page box
 * share. Each of those controls changes curpage and calls LoadContent again, which reruns the
 * query with the stored keyword and field flags.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using WebMonitor.DBHelper;
using WebMonitor.Model;

namespace WebMonitor.DataAnalyse
{
	public class DataQuery : Office2007Form
	{
		private IContainer components;

		private GroupPanel groupPanel1;

		private GroupPanel groupPanel2;

		private CheckBoxX checkBoxX2;

		private CheckBoxX checkBoxX1;

		private ButtonX buttonX1;

		private TextBoxX textBoxX1;

		private BindingNavigator bindingNavigator1;

		private ToolStripLabel toolStripLabel2;

		private ToolStripLabel toolStripLabel1;

		private ToolStripButton toolStripButton4;

		private ToolStripButton toolStripButton3;

		private ToolStripSeparator toolStripSeparator2;

		private ToolStripTextBox toolStripTextBox1;

		private ToolStripSeparator toolStripSeparator1;

		private ToolStripButton toolStripButton2;

		private ToolStripButton toolStripButton1;

		private ToolStripSeparator toolStripSeparator3;

		private DataGridView dataGridView1;

		/// <summary>
		/// Rows per page, set to 20 in the constructor; used both as the query limit and as the
		/// divisor for the page count.
		/// </summary>
		private int PageIndex_Per;

		private int maxpage;

		private int curpage;

		private int imax;

		/// <summary>
		/// Row offset of the current page's first record, kept in step with curpage by every
		/// handler that changes the page.
		/// </summary>
		private int PageIndex;

		private DataTable queryDT;

		private DBSphinxQL dbh;

		private bool needTitle;

		private bool needSummary;

		private string keyWord;

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(DataQuery));
			this.groupPanel1 = new GroupPanel();
			this.checkBoxX2 = new CheckBoxX();
			this.checkBoxX1 = new CheckBoxX();
			this.buttonX1 = new ButtonX();
			this.textBoxX1 = new TextBoxX();
			this.groupPanel2 = new GroupPanel();
			this.bindingNavigator1 = new BindingNavigator(this.components);
			this.toolStripLabel2 = new ToolStripLabel();
			this.toolStripLabel1 = new ToolStripLabel();
			this.toolStripButton4 = new ToolStripButton();
			this.toolStripButton3 = new ToolStripButton();
			this.toolStripSeparator2 = new ToolStripSeparator();
			this.toolStripTextBox1 = new ToolStripTextBox();
			this.toolStripSeparator1 = new ToolStripSeparator();
			this.toolStripButton2 = new ToolStripButton();
			this.toolStripButton1 = new ToolStripButton();
			this.toolStripSeparator3 = new ToolStripSeparator();
			this.dataGridView1 = new DataGridView();
			this.groupPanel1.SuspendLayout();
			this.groupPanel2.SuspendLayout();
			((ISupportInitialize)this.bindingNavigator1).BeginInit();
			this.bindingNavigator1.SuspendLayout();
			((ISupportInitialize)this.dataGridView1).BeginInit();
			base.SuspendLayout();
			this.groupPanel1.CanvasColor = SystemColors.Control;
			this.groupPanel1.Controls.Add(this.checkBoxX2);
			this.groupPanel1.Controls.Add(this.checkBoxX1);
			this.groupPanel1.Controls.Add(this.buttonX1);
			this.groupPanel1.Controls.Add(this.textBoxX1);
			this.groupPanel1.ColorSchemeStyle = eDotNetBarStyle.Office2007;
			this.groupPanel1.Dock = DockStyle.Top;
			this.groupPanel1.Location = new Point(0, 0);
			this.groupPanel1.Name = "groupPanel1";
			this.groupPanel1.Size = new Size(647, 71);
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
			this.groupPanel1.Text = "关键字:";
			this.checkBoxX2.BackColor = Color.Transparent;
			this.checkBoxX2.BackgroundStyle.Class = "";
			this.checkBoxX2.BackgroundStyle.CornerType = eCornerType.Square;
			this.checkBoxX2.Checked = true;
			this.checkBoxX2.CheckState = CheckState.Checked;
			this.checkBoxX2.CheckValue = "Y";
			this.checkBoxX2.Location = new Point(592, 12);
			this.checkBoxX2.Name = "checkBoxX2";
			this.checkBoxX2.Size = new Size(52, 23);
			this.checkBoxX2.Style = eDotNetBarStyle.StyleManagerControlled;
			this.checkBoxX2.TabIndex = 3;
			this.checkBoxX2.Text = "正文";
			this.checkBoxX2.CheckedChanged += new EventHandler(this.checkBoxX2_CheckedChanged);
			this.checkBoxX1.BackColor = Color.Transparent;
			this.checkBoxX1.BackgroundStyle.Class = "";
			this.checkBoxX1.BackgroundStyle.CornerType = eCornerType.Square;
			this.checkBoxX1.Checked = true;
			this.checkBoxX1.CheckState = CheckState.Checked;
			this.checkBoxX1.CheckValue = "Y";
			this.checkBoxX1.Location = new Point(546, 12);
			this.checkBoxX1.Name = "checkBoxX1";
			this.checkBoxX1.Size = new Size(50, 23);
			this.checkBoxX1.Style = eDotNetBarStyle.StyleManagerControlled;
			this.checkBoxX1.TabIndex = 2;
			this.checkBoxX1.Text = "标题";
			this.checkBoxX1.CheckedChanged += new EventHandler(this.checkBoxX1_CheckedChanged);
			this.buttonX1.AccessibleRole = AccessibleRole.PushButton;
			this.buttonX1.ColorTable = eButtonColor.OrangeWithBackground;
			this.buttonX1.Location = new Point(465, 12);
			this.buttonX1.Name = "buttonX1";
			this.buttonX1.Size = new Size(75, 23);
			this.buttonX1.Style = eDotNetBarStyle.StyleManagerControlled;
			this.buttonX1.TabIndex = 1;
			this.buttonX1.Text = "搜索";
			this.buttonX1.Click += new EventHandler(this.buttonX1_Click);
			this.textBoxX1.Border.Class = "TextBoxBorder";
			this.textBoxX1.Border.CornerType = eCornerType.Square;
			this.textBoxX1.Location = new Point(9, 12);
			this.textBoxX1.Name = "textBoxX1";
			this.textBoxX1.Size = new Size(450, 21);
			this.textBoxX1.TabIndex = 0;
			this.groupPanel2.CanvasColor = SystemColors.Control;
			this.groupPanel2.Controls.Add(this.dataGridView1);
			this.groupPanel2.Controls.Add(this.bindingNavigator1);
			this.groupPanel2.ColorSchemeStyle = eDotNetBarStyle.Office2007;
			this.groupPanel2.Dock = DockStyle.Fill;
			this.groupPanel2.Location = new Point(0, 71);
			this.groupPanel2.Name = "groupPanel2";
			this.groupPanel2.Size = new Size(647, 369);
			this.groupPanel2.Style.BackColor2SchemePart = eColorSchemePart.PanelBackground2;
			this.groupPanel2.Style.BackColorGradientAngle = 90;
			this.groupPanel2.Style.BackColorSchemePart = eColorSchemePart.PanelBackground;
			this.groupPanel2.Style.BorderBottom = eStyleBorderType.Solid;
			this.groupPanel2.Style.BorderBottomWidth = 1;
			this.groupPanel2.Style.BorderColorSchemePart = eColorSchemePart.PanelBorder;
			this.groupPanel2.Style.BorderLeft = eStyleBorderType.Solid;
			this.groupPanel2.Style.BorderLeftWidth = 1;
			this.groupPanel2.Style.BorderRight = eStyleBorderType.Solid;
			this.groupPanel2.Style.BorderRightWidth = 1;
			this.groupPanel2.Style.BorderTop = eStyleBorderType.Solid;
			this.groupPanel2.Style.BorderTopWidth = 1;
			this.groupPanel2.Style.Class = "";
			this.groupPanel2.Style.CornerDiameter = 4;
			this.groupPanel2.Style.CornerType = eCornerType.Rounded;
			this.groupPanel2.Style.TextColorSchemePart = eColorSchemePart.PanelText;
			this.groupPanel2.Style.TextLineAlignment = eStyleTextAlignment.Near;
			this.groupPanel2.StyleMouseDown.Class = "";
			this.groupPanel2.StyleMouseDown.CornerType = eCornerType.Square;
			this.groupPanel2.StyleMouseOver.Class = "";
			this.groupPanel2.StyleMouseOver.CornerType = eCornerType.Square;
			this.groupPanel2.TabIndex = 1;
			this.bindingNavigator1.AddNewItem = null;
			this.bindingNavigator1.BackColor = Color.Transparent;
			this.bindingNavigator1.CountItem = this.toolStripLabel2;
			this.bindingNavigator1.CountItemFormat = "/ {0}";
			this.bindingNavigator1.DeleteItem = null;
			this.bindingNavigator1.Dock = DockStyle.Bottom;
			this.bindingNavigator1.Items.AddRange(new ToolStripItem[]
			{
				this.toolStripLabel1,
				this.toolStripButton4,
				this.toolStripButton3,
				this.toolStripSeparator2,
				this.toolStripTextBox1,
				this.toolStripLabel2,
				this.toolStripSeparator1,
				this.toolStripButton2,
				this.toolStripButton1,
				this.toolStripSeparator3
			});
			this.bindingNavigator1.Location = new Point(0, 338);
			this.bindingNavigator1.MoveFirstItem = this.toolStripButton4;
			this.bindingNavigator1.MoveLastItem = this.toolStripButton1;
			this.bindingNavigator1.MoveNextItem = this.toolStripButton2;
			this.bindingNavigator1.MovePreviousItem = this.toolStripButton3;
			this.bindingNavigator1.Name = "bindingNavigator1";
			this.bindingNavigator1.PositionItem = this.toolStripTextBox1;
			this.bindingNavigator1.Size = new Size(641, 25);
			this.bindingNavigator1.TabIndex = 4;
			this.bindingNavigator1.Text = "bindingNavigator1";
			this.bindingNavigator1.ItemClicked += new ToolStripItemClickedEventHandler(this.bindingNavigator1_ItemClicked);
			this.toolStripTextBox1.KeyPress += new KeyPressEventHandler(this.toolStripTextBox1_KeyPress);
			this.toolStripLabel2.Name = "bindingNavigatorCountItem";
			this.toolStripLabel2.Size = new Size(42, 22);
			this.toolStripLabel2.Text = "/ {0}";
			this.toolStripLabel2.ToolTipText = "总项数";
			this.toolStripLabel1.AutoSize = false;
			this.toolStripLabel1.ForeColor = SystemColors.ControlText;
			this.toolStripLabel1.Name = "toolStripLabel1";
			this.toolStripLabel1.Size = new Size(220, 22);
			this.toolStripButton4.Image = (Image)componentResourceManager.GetObject("DataQuery.toolStripButton4.Image");
			this.toolStripButton4.Name = "bindingNavigatorMoveFirstItem";
			this.toolStripButton4.RightToLeftAutoMirrorImage = true;
			this.toolStripButton4.Size = new Size(63, 22);
			this.toolStripButton4.Text = "首页";
			this.toolStripButton3.Image = (Image)componentResourceManager.GetObject("DataQuery.toolStripButton3.Image");
			this.toolStripButton3.Name = "bindingNavigatorMovePreviousItem";
			this.toolStripButton3.RightToLeftAutoMirrorImage = true;
			this.toolStripButton3.Size = new Size(63, 22);
			this.toolStripButton3.Text = "上一页";
			this.toolStripSeparator2.Name = "bindingNavigatorSeparator";
			this.toolStripSeparator2.Size = new Size(6, 25);
			this.toolStripTextBox1.AccessibleName = "位置";
			this.toolStripTextBox1.AutoSize = false;
			this.toolStripTextBox1.Name = "bindingNavigatorPositionItem";
			this.toolStripTextBox1.Size = new Size(50, 21);
			this.toolStripTextBox1.Text = "0";
			this.toolStripTextBox1.ToolTipText = "当前位置";
			this.toolStripSeparator1.Name = "bindingNavigatorSeparator2";
			this.toolStripSeparator1.Size = new Size(6, 25);
			this.toolStripButton2.Image = (Image)componentResourceManager.GetObject("DataQuery.toolStripButton2.Image");
			this.toolStripButton2.Name = "bindingNavigatorMoveNextItem";
			this.toolStripButton2.RightToLeftAutoMirrorImage = true;
			this.toolStripButton2.Size = new Size(63, 22);
			this.toolStripButton2.Text = "下一页";
			this.toolStripButton1.Image = (Image)componentResourceManager.GetObject("DataQuery.toolStripButton1.Image");
			this.toolStripButton1.Name = "bindingNavigatorMoveLastItem";
			this.toolStripButton1.RightToLeftAutoMirrorImage = true;
			this.toolStripButton1.Size = new Size(75, 22);
			this.toolStripButton1.Text = "末页";
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new Size(6, 25);
			this.dataGridView1.AllowUserToAddRows = false;
			this.dataGridView1.AllowUserToDeleteRows = false;
			this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView1.Dock = DockStyle.Fill;
			this.dataGridView1.Location = new Point(0, 0);
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.ReadOnly = true;
			this.dataGridView1.Size = new Size(641, 338);
			this.dataGridView1.TabIndex = 5;
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(647, 440);
			base.Controls.Add(this.groupPanel2);
			base.Controls.Add(this.groupPanel1);
			base.MaximizeBox = false;
			base.Name = "DataQuery";
			this.Text = "数据查询";
			this.groupPanel1.ResumeLayout(false);
			this.groupPanel2.ResumeLayout(false);
			this.groupPanel2.PerformLayout();
			((ISupportInitialize)this.bindingNavigator1).EndInit();
			this.bindingNavigator1.ResumeLayout(false);
			this.bindingNavigator1.PerformLayout();
			((ISupportInitialize)this.dataGridView1).EndInit();
			base.ResumeLayout(false);
		}

		public DataQuery()
		{
			this.PageIndex_Per = 20;
			this.dbh = new DBSphinxQL();
			this.needTitle = true;
			this.needSummary = true;
			this.keyWord = "";
			this.InitializeComponent();
		}

		/// <summary>
		/// Page numbers below 1 are treated as 1, and the offset is PageIndex_Per * (page - 1), so
		/// page 3 skips 40 rows. queryDT is replaced with a fresh five-column table on each call; a
		/// null result leaves it with columns but no rows.
		/// </summary>
		private void LoadContent_Thread(string keyWord, bool needTitle, bool needSummary, int pageIndex, out int totalCount)
		{
			if (pageIndex < 1)
			{
				pageIndex = 1;
			}
			totalCount = 0;
			// The fields searched, in Sphinx's extended query syntax: the title, the text or both.
			string fields = (needTitle && needSummary) ? "@(newstitle,newsdescription) " : (needTitle ? "@newstitle " : "@newsdescription ");
			List<tb_sitenews> list = DBSphinxQL.SelectSphinx(fields + keyWord, "CrawlTime", "desc", "", this.PageIndex_Per * (pageIndex - 1), this.PageIndex_Per, out totalCount);
			this.queryDT = new DataTable();
			this.queryDT.Columns.Add("标题");
			this.queryDT.Columns.Add("来源");
			this.queryDT.Columns.Add("发布时间");
			this.queryDT.Columns.Add("采集时间");
			this.queryDT.Columns.Add("网址");
			if (list != null)
			{
				foreach (tb_sitenews news in list)
				{
					this.queryDT.Rows.Add(news.NewsTitle, news.NewsSource, news.PubTime, news.CrawlTime, news.Url);
				}
			}
		}

		private void LoadContent()
		{
			int totalCount;
			this.Cursor = Cursors.WaitCursor;
			this.LoadContent_Thread(this.keyWord, this.needTitle, this.needSummary, this.curpage, out totalCount);
			this.Cursor = Cursors.Default;
			this.imax = totalCount;
			// Ceiling division: 45 records give 2 full pages plus 1 partial page, so 3 pages; 0
			// records give 0 pages.
			this.maxpage = this.imax / this.PageIndex_Per + (this.imax % this.PageIndex_Per > 0 ? 1 : 0);
			this.dataGridView1.DataSource = this.queryDT;
			this.toolStripTextBox1.Text = this.curpage.ToString();
			this.toolStripLabel2.Text = string.Format("/ {0}", this.maxpage);
			this.toolStripLabel1.Text = string.Format("共有 {0} 条记录，每页显示 {1} 条，共有 {2} 页!", this.imax, this.PageIndex_Per, this.maxpage);
			// The navigator has no binding source, so it keeps its page items disabled; they follow the page here.
			this.toolStripButton4.Enabled = this.toolStripButton3.Enabled = this.curpage > 1;
			this.toolStripButton2.Enabled = this.toolStripButton1.Enabled = this.curpage < this.maxpage;
			this.toolStripTextBox1.Enabled = this.maxpage > 0;
		}

		/// <summary>
		/// Buttons are matched by their Text captions, so changing a caption silently stops that
		/// button from paging. The first-page branch reloads whenever curpage is above 0, even when
		/// already on page 1.
		/// </summary>
		private void bindingNavigator1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			if (e.ClickedItem.Text == "上一页")
			{
				if (this.curpage > 1)
				{
					this.curpage--;
					this.PageIndex = this.PageIndex_Per * (this.curpage - 1);
					this.LoadContent();
					return;
				}
			}
			else if (e.ClickedItem.Text == "下一页")
			{
				if (this.curpage < this.maxpage)
				{
					this.curpage++;
					this.PageIndex = this.PageIndex_Per * (this.curpage - 1);
					this.LoadContent();
					return;
				}
			}
			else if (e.ClickedItem.Text == "首页")
			{
				if (this.curpage > 0)
				{
					this.curpage = 1;
					this.PageIndex = this.PageIndex_Per * (this.curpage - 1);
					this.LoadContent();
					return;
				}
			}
			else if (e.ClickedItem.Text == "末页" && this.curpage < this.maxpage)
			{
				this.curpage = this.maxpage;
				this.PageIndex = this.PageIndex_Per * (this.curpage - 1);
				this.LoadContent();
			}
		}

		private void toolStripTextBox1_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Enter or space commits the typed page number. Text that is not a number parses to 0
			// and is clamped to page 1; when maxpage is 0, Min gives 0 and Max then raises it to
			// 1.
			if (e.KeyChar == '\r' || e.KeyChar == ' ')
			{
				int num = 0;
				int.TryParse(this.toolStripTextBox1.Text, out num);
				// The typed page is clamped to 1..maxpage. With maxpage 5, typing 9 gives page 5
				// and offset 80.
				num = Math.Min(num, this.maxpage);
				num = Math.Max(num, 1);
				this.curpage = num;
				this.PageIndex = this.PageIndex_Per * (this.curpage - 1);
				this.LoadContent();
				e.Handled = true;
			}
		}

		/// <summary>
		/// The flag changes at once, so the next paging click searches the newly chosen fields with
		/// the keyword from the last search.
		/// </summary>
		private void checkBoxX2_CheckedChanged(object sender, EventArgs e)
		{
			this.needSummary = this.checkBoxX2.Checked;
		}

		private void checkBoxX1_CheckedChanged(object sender, EventArgs e)
		{
			this.needTitle = this.checkBoxX1.Checked;
		}

		private void buttonX1_Click(object sender, EventArgs e)
		{
			// An empty keyword or an empty field selection shows a message and leaves the previous
			// results and paging state unchanged.
			if (string.IsNullOrEmpty(this.textBoxX1.Text.Trim()))
			{
				MessageBoxEx.Show("您输入的关键字不能为空！");
				return;
			}
			if (!this.checkBoxX1.Checked && !this.checkBoxX2.Checked)
			{
				MessageBoxEx.Show("您未选择查询范围<标题/正文>！");
				return;
			}
			this.keyWord = this.textBoxX1.Text.Trim();
			this.curpage = 1;
			this.PageIndex = 0;
			this.LoadContent();
		}
	}
}
