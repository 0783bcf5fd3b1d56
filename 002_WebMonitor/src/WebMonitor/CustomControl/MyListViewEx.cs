using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using MySql.Data.MySqlClient;
using WebMonitor.CustomClass;
using WebMonitor.CustomForm.Report;
using WebMonitor.Enums;
using WebMonitor.Model;
using WebMonitor.Properties;
using WebMonitor.Utility;

namespace WebMonitor.CustomControl
{
    /// <summary>
    /// The news list of a tab: one page of news at a time, read through NewsClass for a site, a
    /// theme, a keyword, a report, or (for a tab built with a key) the news its monitor found.
    /// </summary>
    public class MyListViewEx : UserControl
    {
        public delegate void Dele_ChangeReportData(string reportId, string state);

        /// <summary>Sets the main window's cursor while a page loads.</summary>
        public static Dele_ChangeCursor E_ChangeCursor;

        /// <summary>Told the report id when news were added to a report.</summary>
        public static Dele_ChangeReportData E_ChangeReportData;

        private const int PageSize = 50;

        public ListViewEx listViewEx_NewsList;
        private Panel pnlPager;
        private Button btnFirst;
        private Button btnPrev;
        private Button btnNext;
        private Button btnLast;
        private Label lblPage;
        private ContextMenuStrip cmsNews;
        private ColorDialog colorDialog;

        private readonly string key;
        private int page = 1;

        /// <summary>The columns shown: NewsColumn numbers, comma separated.</summary>
        public string columstr;
        public int N_Total;
        public string N_SortStr;
        public string N_OrderStr = "desc";
        public string N_SqlWhereText;

        public MyListViewEx()
            : this(null)
        {
        }

        public MyListViewEx(string key)
        {
            this.key = key;
            InitializeComponent();
            if (!string.IsNullOrEmpty(key))
            {
                this.Name = string.Format("panel_{0}", key);
            }
            this.columstr = Settings.Default.NewsColumns;
            this.N_SqlWhereText = DefaultWhere();
            ReloadColums();
        }

        private void InitializeComponent()
        {
            this.listViewEx_NewsList = new ListViewEx();
            this.pnlPager = new Panel();
            this.btnFirst = new Button();
            this.btnPrev = new Button();
            this.btnNext = new Button();
            this.btnLast = new Button();
            this.lblPage = new Label();
            this.cmsNews = new ContextMenuStrip();
            this.colorDialog = new ColorDialog();
            this.listViewEx_NewsList.Dock = DockStyle.Fill;
            this.listViewEx_NewsList.View = View.Details;
            this.listViewEx_NewsList.FullRowSelect = true;
            this.listViewEx_NewsList.HideSelection = false;
            this.listViewEx_NewsList.ContextMenuStrip = this.cmsNews;
            this.listViewEx_NewsList.SelectedIndexChanged += new EventHandler(this.NewsList_SelectedIndexChanged);
            this.listViewEx_NewsList.ColumnClick += new ColumnClickEventHandler(this.NewsList_ColumnClick);
            this.pnlPager.Dock = DockStyle.Bottom;
            this.pnlPager.Height = 28;
            Button[] buttons = { this.btnFirst, this.btnPrev, this.btnNext, this.btnLast };
            string[] texts = { "首页", "上一页", "下一页", "末页" };
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].Text = texts[i];
                buttons[i].Size = new Size(60, 22);
                buttons[i].Location = new Point(4 + i * 64, 3);
                buttons[i].Click += new EventHandler(this.Pager_Click);
                this.pnlPager.Controls.Add(buttons[i]);
            }
            this.lblPage.AutoSize = true;
            this.lblPage.Location = new Point(264, 8);
            this.pnlPager.Controls.Add(this.lblPage);
            this.cmsNews.Items.Add("选择显示字段", null, this.SelectColumns_Click);
            this.cmsNews.Items.Add("添加到报表", null, this.AddToReport_Click);
            this.cmsNews.Items.Add(new ToolStripSeparator());
            this.cmsNews.Items.Add("设置背景颜色", null, this.SetBgColor_Click);
            this.cmsNews.Items.Add("设置标题颜色", null, this.SetTitleColor_Click);
            this.cmsNews.Items.Add("标题加粗", null, this.SetTitleBold_Click);
            this.cmsNews.Items.Add("标注", null, this.SetFlag_Click);
            this.cmsNews.Items.Add(new ToolStripSeparator());
            this.cmsNews.Items.Add("删除", null, this.Delete_Click);
            this.Controls.Add(this.listViewEx_NewsList);
            this.Controls.Add(this.pnlPager);
        }

        /// <summary>
        /// A tab built with a key lists the news its monitor found; the main list lists all news.
        /// </summary>
        private string DefaultWhere()
        {
            if (string.IsNullOrEmpty(this.key))
            {
                return "1=1";
            }
            return string.Format("newsenums = '{0}'", MySqlHelper.EscapeString(this.key));
        }

        /// <summary>Ids as the where text takes them: numbers, comma separated; null if any is not.</summary>
        private static string IdList(string ids)
        {
            List<string> list = new List<string>();
            foreach (string id in (ids ?? string.Empty).Split(new char[] { ',', '，' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (!StringValidate.IsNumber(id.Trim()))
                {
                    return null;
                }
                list.Add(id.Trim());
            }
            return list.Count == 0 ? null : string.Join(",", list.ToArray());
        }

        /// <summary>Loads the current page again, under the current filter.</summary>
        public void ReLoadData()
        {
            LoadPage();
        }

        /// <summary>
        /// Loads the first page of the news of the sites (ids), the theme (id), the keyword (id or
        /// text) or the report (id) given; with none given, this list's own news.
        /// </summary>
        public void ReLoadData(string siteIds, string themeId, string keyword, string reportId)
        {
            StringBuilder where = new StringBuilder();
            string ids;
            if (!string.IsNullOrEmpty(siteIds))
            {
                ids = IdList(siteIds);
                where.AppendFormat("siteid in ({0})", ids ?? "0");
            }
            else if (!string.IsNullOrEmpty(themeId))
            {
                where.AppendFormat("EXISTS (SELECT 1 FROM keyword k WHERE k.KW_THEMEID = {0} AND FIND_IN_SET(k.KW_ID, REPLACE(kwids, ' ', '')))", StringValidate.IsNumber(themeId) ? themeId : "0");
            }
            else if (!string.IsNullOrEmpty(keyword))
            {
                if (StringValidate.IsNumber(keyword))
                {
                    where.AppendFormat("FIND_IN_SET('{0}', REPLACE(kwids, ' ', ''))", keyword);
                }
                else
                {
                    where.AppendFormat("keywords LIKE '%{0}%'", MySqlHelper.EscapeString(keyword));
                }
            }
            else if (!string.IsNullOrEmpty(reportId))
            {
                string err;
                ReportModel report = new ReportClass().GetReportDetail(reportId, out err);
                ids = report == null ? null : IdList(report.NEWSIDLIST);
                where.AppendFormat("newsid in ({0})", ids ?? "0");
            }
            else
            {
                where.Append(DefaultWhere());
            }
            this.N_SqlWhereText = where.ToString();
            this.page = 1;
            LoadPage();
        }

        private void LoadPage()
        {
            if (E_ChangeCursor != null)
            {
                E_ChangeCursor(Cursors.WaitCursor);
            }
            try
            {
                int total;
                DataTable dt = NewsClass.GetNewsTable(this.page, PageSize, this.N_SortStr, this.N_OrderStr, this.N_SqlWhereText, out total);
                this.N_Total = total;
                FillItems(dt);
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(this, ex.Message, "提示");
            }
            finally
            {
                if (E_ChangeCursor != null)
                {
                    E_ChangeCursor(Cursors.Default);
                }
            }
        }

        public void ItemClear()
        {
            this.listViewEx_NewsList.Items.Clear();
            this.N_Total = 0;
            this.page = 1;
            ShowPage();
        }

        private List<NewsColumn> Columns()
        {
            List<NewsColumn> columns = new List<NewsColumn>();
            foreach (string col in (this.columstr ?? string.Empty).Split(new char[] { ',', '，' }, StringSplitOptions.RemoveEmptyEntries))
            {
                uint index;
                if (uint.TryParse(col.Trim(), out index) && Enum.IsDefined(typeof(NewsColumn), index))
                {
                    columns.Add((NewsColumn)index);
                }
            }
            if (!columns.Contains(NewsColumn.Title))
            {
                columns.Insert(0, NewsColumn.Title);
            }
            return columns;
        }

        /// <summary>Builds the columns from columstr and shows the current page under them.</summary>
        public void ReloadColums()
        {
            this.listViewEx_NewsList.BeginUpdate();
            this.listViewEx_NewsList.Items.Clear();
            this.listViewEx_NewsList.Columns.Clear();
            foreach (NewsColumn column in Columns())
            {
                ColumnHeader header = this.listViewEx_NewsList.Columns.Add(EnumUtility.GetEnumDescription(column), (int)EnumUtility.GetEnumColumnWidth(column));
                header.Tag = column;
            }
            this.listViewEx_NewsList.EndUpdate();
            if (this.N_Total > 0)
            {
                LoadPage();
            }
        }

        private static string DbColumn(NewsColumn column)
        {
            switch (column)
            {
                case NewsColumn.Title: return "newstitle";
                case NewsColumn.Theme: return "theme";
                case NewsColumn.KeyWord: return "keywords";
                case NewsColumn.Url: return "url";
                case NewsColumn.PubDate: return "pubtime";
                case NewsColumn.CrawlDate: return "crawltime";
                case NewsColumn.TypeID: return "newstype";
                case NewsColumn.Description: return "newsdescription";
                case NewsColumn.Author: return "newsauthor";
                case NewsColumn.NewsType: return "newslable";
                case NewsColumn.Source: return "newssource";
                default: return "PinglunCount";
            }
        }

        private static string CellText(DataRow row, NewsColumn column)
        {
            switch (column)
            {
                case NewsColumn.PubDate:
                case NewsColumn.CrawlDate:
                    DateTime? time = ObjectEx.GetDateTime(row[DbColumn(column)]);
                    return time == null ? string.Empty : time.Value.ToString("yyyy-MM-dd HH:mm:ss");
                case NewsColumn.TypeID:
                    return new tb_sitenews { NewsType = ObjectEx.GetInt(row["newstype"]) }.NewsTypeStr;
                case NewsColumn.NewsType:
                    int lable = ObjectEx.GetInt(row["newslable"]) ?? 0;
                    return Program.NewsLableDictonary != null && Program.NewsLableDictonary.ContainsKey(lable) ? Program.NewsLableDictonary[lable].Name : string.Empty;
                default:
                    return ObjectEx.GetString(row[DbColumn(column)]) ?? string.Empty;
            }
        }

        private void FillItems(DataTable dt)
        {
            List<NewsColumn> columns = new List<NewsColumn>();
            foreach (ColumnHeader header in this.listViewEx_NewsList.Columns)
            {
                columns.Add((NewsColumn)header.Tag);
            }
            this.listViewEx_NewsList.BeginUpdate();
            this.listViewEx_NewsList.Items.Clear();
            if (dt != null)
            {
                foreach (DataRow row in dt.Rows)
                {
                    ListViewItem item = new ListViewItem(CellText(row, columns[0]));
                    for (int i = 1; i < columns.Count; i++)
                    {
                        item.SubItems.Add(CellText(row, columns[i]));
                    }
                    item.Tag = new tb_sitenews { NewsID = ObjectEx.GetInt(row["newsid"]).Value };
                    item.UseItemStyleForSubItems = true;
                    string bgcolor = ObjectEx.GetString(row["bgcolor"]);
                    string titlecolor = ObjectEx.GetString(row["titlecolor"]);
                    try
                    {
                        if (!string.IsNullOrEmpty(bgcolor))
                        {
                            item.BackColor = ColorTranslator.FromHtml(bgcolor);
                        }
                        if (!string.IsNullOrEmpty(titlecolor))
                        {
                            item.ForeColor = ColorTranslator.FromHtml(titlecolor);
                        }
                    }
                    catch (Exception)
                    {
                    }
                    if (ObjectEx.GetBoolean(row["istitlebold"]) ?? false)
                    {
                        item.Font = new Font(this.listViewEx_NewsList.Font, FontStyle.Bold);
                    }
                    if (ObjectEx.GetBoolean(row["newsflag"]) ?? false)
                    {
                        item.Text = "★" + item.Text;
                    }
                    this.listViewEx_NewsList.Items.Add(item);
                }
            }
            this.listViewEx_NewsList.EndUpdate();
            ShowPage();
        }

        private int PageCount
        {
            get { return Math.Max(1, this.N_Total / PageSize + (this.N_Total % PageSize > 0 ? 1 : 0)); }
        }

        private void ShowPage()
        {
            this.lblPage.Text = string.Format("第{0}/{1}页  共{2}条", this.page, this.PageCount, this.N_Total);
            this.btnFirst.Enabled = this.btnPrev.Enabled = this.page > 1;
            this.btnNext.Enabled = this.btnLast.Enabled = this.page < this.PageCount;
        }

        private void Pager_Click(object sender, EventArgs e)
        {
            if (sender == this.btnFirst)
            {
                this.page = 1;
            }
            else if (sender == this.btnPrev)
            {
                this.page = Math.Max(1, this.page - 1);
            }
            else if (sender == this.btnNext)
            {
                this.page = Math.Min(this.PageCount, this.page + 1);
            }
            else
            {
                this.page = this.PageCount;
            }
            LoadPage();
        }

        /// <summary>A click on a column sorts by it; a second click turns the order round.</summary>
        private void NewsList_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            string column = DbColumn((NewsColumn)this.listViewEx_NewsList.Columns[e.Column].Tag);
            this.N_OrderStr = column == this.N_SortStr && this.N_OrderStr == "asc" ? "desc" : "asc";
            this.N_SortStr = column;
            LoadPage();
        }

        private void NewsList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.listViewEx_NewsList.SelectedItems.Count != 1)
            {
                return;
            }
            ListViewItem item = this.listViewEx_NewsList.SelectedItems[0];
            MainForm.CurrentListItem = item;
            if (item.Tag is tb_sitenews && MainForm.ChangeWebBrowserNews != null)
            {
                MainForm.ChangeWebBrowserNews(((tb_sitenews)item.Tag).NewsID);
            }
        }

        private List<int> SelectedIds()
        {
            List<int> ids = new List<int>();
            foreach (ListViewItem item in this.listViewEx_NewsList.SelectedItems)
            {
                if (item.Tag is tb_sitenews)
                {
                    ids.Add(((tb_sitenews)item.Tag).NewsID);
                }
            }
            return ids;
        }

        private void SelectColumns_Click(object sender, EventArgs e)
        {
            new ColumnSelector().ShowDialog(this);
        }

        private void AddToReport_Click(object sender, EventArgs e)
        {
            List<int> ids = SelectedIds();
            if (ids.Count == 0)
            {
                MessageBoxEx.Show(this, "请先选择要添加到报表的信息！", "提示");
                return;
            }
            ReportSelect select = new ReportSelect();
            if (select.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            string reportId = select.ReportID.ToString();
            string err;
            ReportModel report = new ReportClass().GetReportDetail(reportId, out err);
            List<string> list = new List<string>();
            string old = report == null ? null : IdList(report.NEWSIDLIST);
            if (old != null)
            {
                list.AddRange(old.Split(','));
            }
            foreach (int id in ids)
            {
                if (!list.Contains(id.ToString()))
                {
                    list.Add(id.ToString());
                }
            }
            if (ReportClass.ReportNewsUpdate(reportId, string.Join(",", list.ToArray()), out err))
            {
                if (E_ChangeReportData != null)
                {
                    E_ChangeReportData(reportId, reportId);
                }
                MessageBoxEx.Show(this, "添加到报表成功", "提示");
            }
            else
            {
                MessageBoxEx.Show(this, "添加到报表失败。\r\n" + err, "提示");
            }
        }

        private static string Color16(Color color)
        {
            return string.Format("#{0:X2}{1:X2}{2:X2}", color.R, color.G, color.B);
        }

        /// <summary>Applies one NewsClass setting to each selected news, then shows the page again.</summary>
        private void ForSelected(Func<int, bool> action)
        {
            List<int> ids = SelectedIds();
            if (ids.Count == 0)
            {
                return;
            }
            foreach (int id in ids)
            {
                if (!action(id))
                {
                    MessageBoxEx.Show(this, "操作失败", "提示");
                    break;
                }
            }
            LoadPage();
        }

        private void SetBgColor_Click(object sender, EventArgs e)
        {
            if (SelectedIds().Count > 0 && this.colorDialog.ShowDialog(this) == DialogResult.OK)
            {
                string color = Color16(this.colorDialog.Color);
                ForSelected(id => NewsClass.SetBgColor(id, color));
            }
        }

        private void SetTitleColor_Click(object sender, EventArgs e)
        {
            if (SelectedIds().Count > 0 && this.colorDialog.ShowDialog(this) == DialogResult.OK)
            {
                string color = Color16(this.colorDialog.Color);
                ForSelected(id => NewsClass.SetTitleColor(id, color));
            }
        }

        private void SetTitleBold_Click(object sender, EventArgs e)
        {
            bool bold = this.listViewEx_NewsList.SelectedItems.Count > 0 && !this.listViewEx_NewsList.SelectedItems[0].Font.Bold;
            ForSelected(id => NewsClass.SetTitleBold(id, bold));
        }

        private void SetFlag_Click(object sender, EventArgs e)
        {
            ForSelected(NewsClass.SetFlag);
        }

        private void Delete_Click(object sender, EventArgs e)
        {
            List<int> ids = SelectedIds();
            if (ids.Count == 0 || MessageBoxEx.Show(this, "确定要删除选中的信息吗？", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            if (!NewsClass.NewsDelete(string.Join(",", ids.ConvertAll(id => id.ToString()).ToArray())))
            {
                MessageBoxEx.Show(this, "删除失败", "提示");
            }
            LoadPage();
        }
    }
}
