/*
 * A Windows Forms analysis window that plots three data sets from FenxiClass into nine charts and
 * can request a statistics report for a chosen date range. The constructor fetches all three
 * DataSets first and only then fills the charts, so an exception from any fetch leaves every chart
 * empty. Each fill method maps table 0, 1 and 2 of its DataSet onto the first, second and third
 * chart of one tab group: category bar charts, hot-keyword bar charts with tooltips, and comment
 * pie charts with percentage labels. The report button reads four radio buttons, and only the
 * fourth enables the custom date panel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Windows.Forms.DataVisualization.Charting;
using WebMonitor.CustomClass;

namespace WebMonitor.CustomForm.Fenxi
{
    public class FenxiManage : Office2007Form
    {
        FenxiClass fenxi = null;//分析类
        /// <summary>
        /// Must contain exactly three tables, read in order as first, second and third level with
        /// columns first_name, second_name or third_name plus newsnum.
        /// </summary>
        private DataSet ds = null;//新闻分类
        private DataSet ds2 = null;//热点关键词
        private DataSet ds3 = null;//新闻评论数比
        public FenxiManage()
        {
            // This must run before the fill calls, because they reach each designer-built chart
            // through Series[0].
            InitializeComponent();
            fenxi = new FenxiClass();//分析类
            
            // One try covers both the fetches and the drawing, so an exception stops at the
            // failing step, later charts stay empty, and the form still opens.
            try
            {
                ds = fenxi.FenxiNewsType();
                ds2 = fenxi.FenxiHotKeyword();
                ds3 = fenxi.FenxiPNJustify();
                FenxiNewsType();
                FenxiHotKeyword();
                FenxiPNJustify();
            }
            catch (Exception ex)
            {
                // Only the exception message is shown; the form stays usable and the report button
                // still works.
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// 分析新闻分类
        /// </summary>
        private void FenxiNewsType()
        { 
            // A null DataSet or any table count other than three skips all three charts silently,
            // leaving the empty series created in InitializeComponent.
            if (ds!=null&& ds.Tables.Count==3)
            {
                Series s = this.chartTypeFirst.Series[0];
                s.Points.Clear();//清空历史数据
                foreach(DataRow dr in ds.Tables[0].Rows)
                {
                    // Each row becomes one bar in table order, with the category name on X and the
                    // newsnum text as the Y value.
                    s.Points.AddXY(dr["first_name"].ToString(),dr["newsnum"].ToString());
                }
                //第二个图表
                Series s1 = this.chartTypeSecond.Series[0];
                s1.Points.Clear();//清空历史数据
                foreach (DataRow dr in ds.Tables[1].Rows)
                {
                    s1.Points.AddXY(dr["second_name"].ToString(), dr["newsnum"].ToString());
                }
                //第三个图表
                Series s2 = this.chartTypeThird.Series[0];
                s2.Points.Clear();//清空历史数据
                foreach (DataRow dr in ds.Tables[2].Rows)
                {
                    s2.Points.AddXY(dr["third_name"].ToString(), dr["newsnum"].ToString());
                }
            }
        }
        /// <summary>
        /// 分析新闻热点关键词
        /// </summary>
        private void FenxiHotKeyword()
        {
            // Tables must be news, video and picture in that order, each with keyword, num and
            // description columns.
            if (ds2 != null && ds2.Tables.Count == 3)
            {
                //最热新闻
                Series s = this.chartHotNews.Series[0];
                s.Points.Clear();//清空历史数据
                foreach (DataRow dr in ds2.Tables[0].Rows)
                {
                    s.Points.AddXY(dr["keyword"].ToString(),dr["num"].ToString());//横      纵
                    // The tooltip is attached to the point just added, at index Count-1, so every
                    // row needs a description value.
                    s.Points[s.Points.Count-1].ToolTip = dr["description"].ToString();
                }
                //最热视频
                Series s1 = this.chartHotVideo.Series[0];
                s1.Points.Clear();//清空历史数据
                foreach (DataRow dr in ds2.Tables[1].Rows)
                {
                    s1.Points.AddXY(dr["keyword"].ToString(), dr["num"].ToString());
                    s1.Points[s1.Points.Count-1].ToolTip = dr["description"].ToString();
                }
                //最热图片
                Series s2 = this.chartHotPicture.Series[0];
                s2.Points.Clear();//清空历史数据
                foreach (DataRow dr in ds2.Tables[2].Rows)
                {
                    s2.Points.AddXY(dr["keyword"].ToString(), dr["num"].ToString());
                    s2.Points[s2.Points.Count-1].ToolTip = dr["description"].ToString();
                }
            }
        }
        /// <summary>
        /// 新闻评论数比
        /// </summary>
        private void FenxiPNJustify()
        {
            // Each table row supplies name and num, and one pie slice is drawn per row.
            if (ds3 != null && ds3.Tables.Count == 3)
            {
                //最热新闻
                Series s = this.chartCommentNews.Series[0];
                s.Points.Clear();
                // The chart keyword makes each slice label show its share of the series total with
                // two decimals: values 30 and 10 are labelled 75.00% and 25.00%.
                s.Label = "#PERCENT{P2}";
                foreach (DataRow dr in ds3.Tables[0].Rows)
                {
                    s.Points.AddXY(dr["name"].ToString(),dr["num"].ToString());
                    // The pie legend lists points rather than series, so each point carries its
                    // own legend text; only the comment charts keep their legend enabled.
                    s.Points[s.Points.Count - 1].LegendText = dr["name"].ToString();
                }
                //最热视频
                Series s1 = this.chartCommentVideo.Series[0];
                s1.Points.Clear();
                s1.Label = "#PERCENT{P2}";
                foreach (DataRow dr in ds3.Tables[1].Rows)
                {
                    s1.Points.AddXY(dr["name"].ToString(),dr["num"].ToString());
                    s1.Points[s1.Points.Count-1].LegendText = dr["name"].ToString();
                }
                //最热图片
                Series s2 = this.chartCommentPicture.Series[0];
                s2.Points.Clear();
                s2.Label = "#PERCENT{P2}";
                foreach (DataRow dr in ds3.Tables[2].Rows)
                {
                    s2.Points.AddXY(dr["name"].ToString(),dr["num"].ToString());
                    s2.Points[s2.Points.Count-1].LegendText = dr["name"].ToString();
                }
            }
        }

        /// <summary>
        /// 一键生成分析报表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonX1_Click(object sender, EventArgs e)
        {
            // radioButton2 starts checked in InitializeComponent, and only one branch runs per
            // click.
            if (radioButton1.Checked)
            {
                // Both bounds keep the current time of day: at 15:00 the range runs from 15:00
                // today to 15:00 tomorrow.
                ReportClass.CreateTongJiOutPut(DateTime.Now, DateTime.Now.AddDays(1), "显示当日数据分析统计报表！");
            }
            else if(radioButton2.Checked)
            {
                // Now-6 to Now+1 spans seven days: clicked at 15:00 on day D, it covers D-6 15:00
                // through D+1 15:00.
                ReportClass.CreateTongJiOutPut(DateTime.Now.AddDays(-6), DateTime.Now.AddDays(1), "显示近一周数据分析统计报表！");
            }
            else if(radioButton3.Checked)
            {
                ReportClass.CreateTongJiOutPut(DateTime.Now.AddDays(-30), DateTime.Now.AddDays(1), "显示近一个月数据分析统计报表！");
            }
            else if (radioButton4.Checked)
            {
                // Equal start and end values pass this check; only a start later than the end is
                // rejected, and no report is requested.
                if (dateTimePicker1.Value > dateTimePicker2.Value)
                {
                    MessageBox.Show("结束日期不能小于开始日期！", "系统提示");
                    return;
                }
                // The picker values go through unchanged, with whatever time of day they hold;
                // only the message text is cut to yyyy-MM-dd.
                ReportClass.CreateTongJiOutPut(dateTimePicker1.Value, dateTimePicker2.Value, string.Format("显示从{0}到{1}日期范围内数据分析统计报表！", dateTimePicker1.Value.ToString("yyyy-MM-dd"), dateTimePicker2.Value.ToString("yyyy-MM-dd")));
            }
        }

        /// <summary>
        /// Keeps the date pickers usable only while the custom option is selected;
        /// InitializeComponent starts panelDate disabled to match the default selection.
        /// </summary>
        private void radioButton4_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton4.Checked == true)
            {
                panelDate.Enabled = true;
            }
            else
            {
                panelDate.Enabled = false;
            }
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer component container when called with disposing true, then lets the
        /// base form release its own controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds one main tab holding the three chart tab controls and the report panel; the hot
        /// and category charts are 3D cylinder bars with Int32 Y values and hidden legends, and the
        /// comment charts are 3D pies.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend2 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title2 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea3 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend3 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title3 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea4 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend4 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series4 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title4 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea5 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend5 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series5 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title5 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea6 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend6 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series6 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title6 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea7 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend7 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series7 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title7 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea8 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend8 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series8 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title8 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea9 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend9 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series9 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title9 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea10 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend10 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series10 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title10 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea11 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend11 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series11 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title11 = new System.Windows.Forms.DataVisualization.Charting.Title();
            this.superTabControlMain = new DevComponents.DotNetBar.SuperTabControl();
            this.superTabControlPanelMain = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.panelDate = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.buttonX1 = new DevComponents.DotNetBar.ButtonX();
            this.superTabControlComment = new DevComponents.DotNetBar.SuperTabControl();
            this.panelCommentNews = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.chartCommentNews = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.tabCommentNews = new DevComponents.DotNetBar.SuperTabItem();
            this.panelCommentPicture = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.chartCommentPicture = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.tabCommentPicture = new DevComponents.DotNetBar.SuperTabItem();
            this.panelCommentVideo = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.chartCommentVideo = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.tabCommentVideo = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlHot = new DevComponents.DotNetBar.SuperTabControl();
            this.panelHotNews = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.chartHotNews = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.tabHotNews = new DevComponents.DotNetBar.SuperTabItem();
            this.panelHotVideo = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.chartHotVideo = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.tabHotVideo = new DevComponents.DotNetBar.SuperTabItem();
            this.panelHotPicture = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.chartHotPicture = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.tabHotPicture = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlType = new DevComponents.DotNetBar.SuperTabControl();
            this.panelTypeFirst = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.chartTypeFirst = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.tabTypeFirst = new DevComponents.DotNetBar.SuperTabItem();
            this.panelTypeSecond = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.chartTypeSecond = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.tabTypeSecond = new DevComponents.DotNetBar.SuperTabItem();
            this.panelTypeThird = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.chartTypeThird = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.tabTypeThird = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabItemMain = new DevComponents.DotNetBar.SuperTabItem();
            this.panelSpare1 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.chartSpare1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.tabSpare1 = new DevComponents.DotNetBar.SuperTabItem();
            this.panelSpare2 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.chartSpare2 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.tabSpare2 = new DevComponents.DotNetBar.SuperTabItem();
            ((System.ComponentModel.ISupportInitialize)(this.superTabControlMain)).BeginInit();
            this.superTabControlMain.SuspendLayout();
            this.superTabControlPanelMain.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.panelDate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.superTabControlComment)).BeginInit();
            this.superTabControlComment.SuspendLayout();
            this.panelCommentNews.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartCommentNews)).BeginInit();
            this.panelCommentPicture.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartCommentPicture)).BeginInit();
            this.panelCommentVideo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartCommentVideo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.superTabControlHot)).BeginInit();
            this.superTabControlHot.SuspendLayout();
            this.panelHotNews.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartHotNews)).BeginInit();
            this.panelHotVideo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartHotVideo)).BeginInit();
            this.panelHotPicture.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartHotPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.superTabControlType)).BeginInit();
            this.superTabControlType.SuspendLayout();
            this.panelTypeFirst.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartTypeFirst)).BeginInit();
            this.panelTypeSecond.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartTypeSecond)).BeginInit();
            this.panelTypeThird.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartTypeThird)).BeginInit();
            this.panelSpare1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartSpare1)).BeginInit();
            this.panelSpare2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartSpare2)).BeginInit();
            this.SuspendLayout();
            // 
            // superTabControlMain
            // 
            this.superTabControlMain.AntiAlias = true;
            this.superTabControlMain.ControlBox.CloseBox.Name = "";
            this.superTabControlMain.ControlBox.MenuBox.Name = "";
            this.superTabControlMain.ControlBox.Name = "";
            this.superTabControlMain.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabControlMain.ControlBox.MenuBox,
            this.superTabControlMain.ControlBox.CloseBox});
            this.superTabControlMain.Controls.Add(this.superTabControlPanelMain);
            this.superTabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlMain.Location = new System.Drawing.Point(0, 0);
            this.superTabControlMain.Name = "superTabControlMain";
            this.superTabControlMain.ReorderTabsEnabled = true;
            this.superTabControlMain.SelectedTabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.superTabControlMain.SelectedTabIndex = 0;
            this.superTabControlMain.Size = new System.Drawing.Size(838, 605);
            this.superTabControlMain.TabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.superTabControlMain.TabIndex = 0;
            this.superTabControlMain.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabItemMain});
            this.superTabControlMain.Text = "superTabControlMain";
            // 
            // superTabControlPanelMain
            // 
            this.superTabControlPanelMain.Controls.Add(this.panelEx2);
            this.superTabControlPanelMain.Controls.Add(this.superTabControlComment);
            this.superTabControlPanelMain.Controls.Add(this.superTabControlHot);
            this.superTabControlPanelMain.Controls.Add(this.superTabControlType);
            this.superTabControlPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanelMain.Location = new System.Drawing.Point(0, 28);
            this.superTabControlPanelMain.Name = "superTabControlPanelMain";
            this.superTabControlPanelMain.Size = new System.Drawing.Size(838, 577);
            this.superTabControlPanelMain.TabIndex = 1;
            this.superTabControlPanelMain.TabItem = this.superTabItemMain;
            // 
            // panelEx2
            // 
            this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx2.Controls.Add(this.panelDate);
            this.panelEx2.Controls.Add(this.radioButton4);
            this.panelEx2.Controls.Add(this.radioButton3);
            this.panelEx2.Controls.Add(this.radioButton2);
            this.panelEx2.Controls.Add(this.radioButton1);
            this.panelEx2.Controls.Add(this.buttonX1);
            this.panelEx2.Location = new System.Drawing.Point(422, 333);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(413, 241);
            this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx2.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx2.Style.GradientAngle = 90;
            this.panelEx2.TabIndex = 7;
            // 
            // panelDate
            // 
            this.panelDate.Controls.Add(this.label2);
            this.panelDate.Controls.Add(this.label1);
            this.panelDate.Controls.Add(this.dateTimePicker2);
            this.panelDate.Controls.Add(this.dateTimePicker1);
            this.panelDate.Enabled = false;
            this.panelDate.Location = new System.Drawing.Point(83, 99);
            this.panelDate.Name = "panelDate";
            this.panelDate.Size = new System.Drawing.Size(330, 42);
            this.panelDate.TabIndex = 12;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(159, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 10;
            this.label2.Text = "到";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 12);
            this.label1.TabIndex = 9;
            this.label1.Text = "从";
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.Location = new System.Drawing.Point(193, 12);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size(117, 21);
            this.dateTimePicker2.TabIndex = 8;
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(36, 12);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(117, 21);
            this.dateTimePicker1.TabIndex = 7;
            // 
            // radioButton4
            // 
            this.radioButton4.AutoSize = true;
            this.radioButton4.Location = new System.Drawing.Point(53, 68);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(95, 16);
            this.radioButton4.TabIndex = 11;
            this.radioButton4.TabStop = true;
            this.radioButton4.Text = "自定义日期";
            this.radioButton4.UseVisualStyleBackColor = true;
            this.radioButton4.CheckedChanged += new System.EventHandler(this.radioButton4_CheckedChanged);
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Location = new System.Drawing.Point(242, 28);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(71, 16);
            this.radioButton3.TabIndex = 10;
            this.radioButton3.TabStop = true;
            this.radioButton3.Text = "近一个月";
            this.radioButton3.UseVisualStyleBackColor = true;
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Checked = true;
            this.radioButton2.Location = new System.Drawing.Point(146, 28);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(71, 16);
            this.radioButton2.TabIndex = 9;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "近一周";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(53, 28);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(71, 16);
            this.radioButton1.TabIndex = 8;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "当日";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // buttonX1
            // 
            this.buttonX1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX1.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX1.Image = global::WebMonitor.Properties.Resources.word;
            this.buttonX1.ImageFixedSize = new System.Drawing.Size(32, 32);
            this.buttonX1.Location = new System.Drawing.Point(151, 160);
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Size = new System.Drawing.Size(162, 37);
            this.buttonX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonX1.TabIndex = 4;
            this.buttonX1.Text = "一键生成分析报表";
            this.buttonX1.Click += new System.EventHandler(this.buttonX1_Click);
            // 
            // superTabControlComment
            // 
            this.superTabControlComment.AntiAlias = true;
            this.superTabControlComment.ControlBox.CloseBox.Name = "";
            this.superTabControlComment.ControlBox.MenuBox.Name = "";
            this.superTabControlComment.ControlBox.Name = "";
            this.superTabControlComment.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabControlComment.ControlBox.MenuBox,
            this.superTabControlComment.ControlBox.CloseBox});
            this.superTabControlComment.Controls.Add(this.panelCommentNews);
            this.superTabControlComment.Controls.Add(this.panelCommentPicture);
            this.superTabControlComment.Controls.Add(this.panelCommentVideo);
            this.superTabControlComment.Location = new System.Drawing.Point(3, 333);
            this.superTabControlComment.Name = "superTabControlComment";
            this.superTabControlComment.ReorderTabsEnabled = true;
            this.superTabControlComment.SelectedTabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.superTabControlComment.SelectedTabIndex = 2;
            this.superTabControlComment.Size = new System.Drawing.Size(413, 244);
            this.superTabControlComment.TabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.superTabControlComment.TabIndex = 3;
            this.superTabControlComment.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tabCommentNews,
            this.tabCommentVideo,
            this.tabCommentPicture});
            this.superTabControlComment.Text = "superTabControlComment";
            // 
            // panelCommentNews
            // 
            this.panelCommentNews.Controls.Add(this.chartCommentNews);
            this.panelCommentNews.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCommentNews.Location = new System.Drawing.Point(0, 28);
            this.panelCommentNews.Name = "panelCommentNews";
            this.panelCommentNews.Size = new System.Drawing.Size(413, 216);
            this.panelCommentNews.TabIndex = 1;
            this.panelCommentNews.TabItem = this.tabCommentNews;
            // 
            // chartCommentNews
            // 
            this.chartCommentNews.BackColor = System.Drawing.Color.FromArgb(211, 223, 240);
            this.chartCommentNews.BackGradientStyle = GradientStyle.TopBottom;
            this.chartCommentNews.BorderlineColor = System.Drawing.Color.FromArgb(26, 59, 105);
            this.chartCommentNews.BorderlineDashStyle = ChartDashStyle.Solid;
            this.chartCommentNews.BorderlineWidth = 2;
            this.chartCommentNews.BorderSkin.SkinStyle = BorderSkinStyle.Emboss;
            chartArea1.Area3DStyle.Enable3D = true;
            chartArea1.Area3DStyle.Inclination = 51;
            chartArea1.Area3DStyle.IsClustered = true;
            chartArea1.Area3DStyle.IsRightAngleAxes = false;
            chartArea1.Area3DStyle.Perspective = 10;
            chartArea1.Area3DStyle.Rotation = 14;
            chartArea1.Area3DStyle.WallWidth = 0;
            chartArea1.AxisX.ArrowStyle = AxisArrowStyle.Triangle;
            chartArea1.AxisX.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            chartArea1.AxisX.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea1.AxisX2.Enabled = AxisEnabled.False;
            chartArea1.AxisY.ArrowStyle = AxisArrowStyle.Triangle;
            chartArea1.AxisY.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            chartArea1.AxisY.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea1.AxisY2.Enabled = AxisEnabled.False;
            chartArea1.BackColor = System.Drawing.Color.FromArgb(64, 165, 191, 228);
            chartArea1.BackGradientStyle = GradientStyle.TopBottom;
            chartArea1.BackSecondaryColor = System.Drawing.Color.Transparent;
            chartArea1.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea1.Name = "ChartArea1";
            chartArea1.ShadowColor = System.Drawing.Color.Transparent;
            this.chartCommentNews.ChartAreas.Add(chartArea1);
            this.chartCommentNews.Dock = System.Windows.Forms.DockStyle.Fill;
            legend1.BackColor = System.Drawing.Color.Transparent;
            legend1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            legend1.IsTextAutoFit = false;
            legend1.Name = "Legend1";
            this.chartCommentNews.Legends.Add(legend1);
            this.chartCommentNews.Location = new System.Drawing.Point(0, 0);
            this.chartCommentNews.Name = "chartCommentNews";
            series1.BorderColor = System.Drawing.Color.FromArgb(180, 26, 59, 105);
            series1.ChartArea = "ChartArea1";
            series1.ChartType = SeriesChartType.Pie;
            series1.Color = System.Drawing.Color.FromArgb(220, 65, 140, 240);
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            series1.XValueType = ChartValueType.String;
            this.chartCommentNews.Series.Add(series1);
            this.chartCommentNews.Size = new System.Drawing.Size(413, 216);
            this.chartCommentNews.TabIndex = 2;
            title1.Alignment = System.Drawing.ContentAlignment.TopLeft;
            title1.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Bold);
            title1.ForeColor = System.Drawing.Color.FromArgb(26, 59, 105);
            title1.Name = "Title1";
            title1.ShadowColor = System.Drawing.Color.FromArgb(32, 0, 0, 0);
            title1.ShadowOffset = 3;
            title1.Text = "新闻评论数比";
            this.chartCommentNews.Titles.Add(title1);
            // 
            // tabCommentNews
            // 
            this.tabCommentNews.AttachedControl = this.panelCommentNews;
            this.tabCommentNews.GlobalItem = false;
            this.tabCommentNews.Name = "tabCommentNews";
            this.tabCommentNews.Text = "新闻评论";
            // 
            // panelCommentPicture
            // 
            this.panelCommentPicture.Controls.Add(this.chartCommentPicture);
            this.panelCommentPicture.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCommentPicture.Location = new System.Drawing.Point(0, 0);
            this.panelCommentPicture.Name = "panelCommentPicture";
            this.panelCommentPicture.Size = new System.Drawing.Size(413, 244);
            this.panelCommentPicture.TabIndex = 0;
            this.panelCommentPicture.TabItem = this.tabCommentPicture;
            // 
            // chartCommentPicture
            // 
            this.chartCommentPicture.BackColor = System.Drawing.Color.FromArgb(211, 223, 240);
            this.chartCommentPicture.BackGradientStyle = GradientStyle.TopBottom;
            this.chartCommentPicture.BorderlineColor = System.Drawing.Color.FromArgb(26, 59, 105);
            this.chartCommentPicture.BorderlineDashStyle = ChartDashStyle.Solid;
            this.chartCommentPicture.BorderlineWidth = 2;
            this.chartCommentPicture.BorderSkin.SkinStyle = BorderSkinStyle.Emboss;
            chartArea2.Area3DStyle.Enable3D = true;
            chartArea2.Area3DStyle.Inclination = 51;
            chartArea2.Area3DStyle.IsClustered = true;
            chartArea2.Area3DStyle.IsRightAngleAxes = false;
            chartArea2.Area3DStyle.Perspective = 10;
            chartArea2.Area3DStyle.Rotation = 14;
            chartArea2.Area3DStyle.WallWidth = 0;
            chartArea2.AxisX.ArrowStyle = AxisArrowStyle.Triangle;
            chartArea2.AxisX.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            chartArea2.AxisX.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea2.AxisX.MajorGrid.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea2.AxisX2.Enabled = AxisEnabled.False;
            chartArea2.AxisY.ArrowStyle = AxisArrowStyle.Triangle;
            chartArea2.AxisY.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            chartArea2.AxisY.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea2.AxisY.MajorGrid.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea2.AxisY2.Enabled = AxisEnabled.False;
            chartArea2.BackColor = System.Drawing.Color.FromArgb(64, 165, 191, 228);
            chartArea2.BackGradientStyle = GradientStyle.TopBottom;
            chartArea2.BackSecondaryColor = System.Drawing.Color.Transparent;
            chartArea2.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea2.Name = "ChartArea1";
            chartArea2.ShadowColor = System.Drawing.Color.Transparent;
            this.chartCommentPicture.ChartAreas.Add(chartArea2);
            this.chartCommentPicture.Dock = System.Windows.Forms.DockStyle.Fill;
            legend2.BackColor = System.Drawing.Color.Transparent;
            legend2.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            legend2.IsTextAutoFit = false;
            legend2.Name = "Legend1";
            this.chartCommentPicture.Legends.Add(legend2);
            this.chartCommentPicture.Location = new System.Drawing.Point(0, 0);
            this.chartCommentPicture.Name = "chartCommentPicture";
            series2.BorderColor = System.Drawing.Color.FromArgb(180, 26, 59, 105);
            series2.ChartArea = "ChartArea1";
            series2.ChartType = SeriesChartType.Pie;
            series2.Color = System.Drawing.Color.FromArgb(220, 65, 140, 240);
            series2.Legend = "Legend1";
            series2.Name = "Series1";
            series2.XValueType = ChartValueType.String;
            this.chartCommentPicture.Series.Add(series2);
            this.chartCommentPicture.Size = new System.Drawing.Size(413, 244);
            this.chartCommentPicture.TabIndex = 3;
            title2.Alignment = System.Drawing.ContentAlignment.TopLeft;
            title2.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Bold);
            title2.ForeColor = System.Drawing.Color.FromArgb(26, 59, 105);
            title2.Name = "Title1";
            title2.ShadowColor = System.Drawing.Color.FromArgb(32, 0, 0, 0);
            title2.ShadowOffset = 3;
            title2.Text = "图片评论数比";
            this.chartCommentPicture.Titles.Add(title2);
            // 
            // tabCommentPicture
            // 
            this.tabCommentPicture.AttachedControl = this.panelCommentPicture;
            this.tabCommentPicture.GlobalItem = false;
            this.tabCommentPicture.Name = "tabCommentPicture";
            this.tabCommentPicture.Text = "图片评论";
            // 
            // panelCommentVideo
            // 
            this.panelCommentVideo.Controls.Add(this.chartCommentVideo);
            this.panelCommentVideo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCommentVideo.Location = new System.Drawing.Point(0, 0);
            this.panelCommentVideo.Name = "panelCommentVideo";
            this.panelCommentVideo.Size = new System.Drawing.Size(413, 244);
            this.panelCommentVideo.TabIndex = 0;
            this.panelCommentVideo.TabItem = this.tabCommentVideo;
            // 
            // chartCommentVideo
            // 
            this.chartCommentVideo.BackColor = System.Drawing.Color.FromArgb(211, 223, 240);
            this.chartCommentVideo.BackGradientStyle = GradientStyle.TopBottom;
            this.chartCommentVideo.BorderlineColor = System.Drawing.Color.FromArgb(26, 59, 105);
            this.chartCommentVideo.BorderlineDashStyle = ChartDashStyle.Solid;
            this.chartCommentVideo.BorderlineWidth = 2;
            this.chartCommentVideo.BorderSkin.SkinStyle = BorderSkinStyle.Emboss;
            chartArea3.Area3DStyle.Enable3D = true;
            chartArea3.Area3DStyle.Inclination = 51;
            chartArea3.Area3DStyle.IsClustered = true;
            chartArea3.Area3DStyle.IsRightAngleAxes = false;
            chartArea3.Area3DStyle.Perspective = 10;
            chartArea3.Area3DStyle.Rotation = 14;
            chartArea3.Area3DStyle.WallWidth = 0;
            chartArea3.AxisX.ArrowStyle = AxisArrowStyle.Triangle;
            chartArea3.AxisX.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            chartArea3.AxisX.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea3.AxisX.MajorGrid.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea3.AxisX2.Enabled = AxisEnabled.False;
            chartArea3.AxisY.ArrowStyle = AxisArrowStyle.Triangle;
            chartArea3.AxisY.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            chartArea3.AxisY.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea3.AxisY.MajorGrid.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea3.AxisY2.Enabled = AxisEnabled.False;
            chartArea3.BackColor = System.Drawing.Color.FromArgb(64, 165, 191, 228);
            chartArea3.BackGradientStyle = GradientStyle.TopBottom;
            chartArea3.BackSecondaryColor = System.Drawing.Color.Transparent;
            chartArea3.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea3.Name = "ChartArea1";
            chartArea3.ShadowColor = System.Drawing.Color.Transparent;
            this.chartCommentVideo.ChartAreas.Add(chartArea3);
            this.chartCommentVideo.Dock = System.Windows.Forms.DockStyle.Fill;
            legend3.BackColor = System.Drawing.Color.Transparent;
            legend3.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            legend3.IsTextAutoFit = false;
            legend3.Name = "Legend1";
            this.chartCommentVideo.Legends.Add(legend3);
            this.chartCommentVideo.Location = new System.Drawing.Point(0, 0);
            this.chartCommentVideo.Name = "chartCommentVideo";
            series3.BorderColor = System.Drawing.Color.FromArgb(180, 26, 59, 105);
            series3.ChartArea = "ChartArea1";
            series3.ChartType = SeriesChartType.Pie;
            series3.Color = System.Drawing.Color.FromArgb(220, 65, 140, 240);
            series3.Legend = "Legend1";
            series3.Name = "Series1";
            series3.XValueType = ChartValueType.String;
            this.chartCommentVideo.Series.Add(series3);
            this.chartCommentVideo.Size = new System.Drawing.Size(413, 244);
            this.chartCommentVideo.TabIndex = 3;
            title3.Alignment = System.Drawing.ContentAlignment.TopLeft;
            title3.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Bold);
            title3.ForeColor = System.Drawing.Color.FromArgb(26, 59, 105);
            title3.Name = "Title1";
            title3.ShadowColor = System.Drawing.Color.FromArgb(32, 0, 0, 0);
            title3.ShadowOffset = 3;
            title3.Text = "视频评论数比";
            this.chartCommentVideo.Titles.Add(title3);
            // 
            // tabCommentVideo
            // 
            this.tabCommentVideo.AttachedControl = this.panelCommentVideo;
            this.tabCommentVideo.GlobalItem = false;
            this.tabCommentVideo.Name = "tabCommentVideo";
            this.tabCommentVideo.Text = "视频评论";
            // 
            // superTabControlHot
            // 
            this.superTabControlHot.AntiAlias = true;
            this.superTabControlHot.ControlBox.CloseBox.Name = "";
            this.superTabControlHot.ControlBox.MenuBox.Name = "";
            this.superTabControlHot.ControlBox.Name = "";
            this.superTabControlHot.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabControlHot.ControlBox.MenuBox,
            this.superTabControlHot.ControlBox.CloseBox});
            this.superTabControlHot.Controls.Add(this.panelHotNews);
            this.superTabControlHot.Controls.Add(this.panelHotVideo);
            this.superTabControlHot.Controls.Add(this.panelHotPicture);
            this.superTabControlHot.Location = new System.Drawing.Point(422, 0);
            this.superTabControlHot.Name = "superTabControlHot";
            this.superTabControlHot.ReorderTabsEnabled = true;
            this.superTabControlHot.SelectedTabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.superTabControlHot.SelectedTabIndex = 2;
            this.superTabControlHot.Size = new System.Drawing.Size(416, 324);
            this.superTabControlHot.TabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.superTabControlHot.TabIndex = 1;
            this.superTabControlHot.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tabHotNews,
            this.tabHotVideo,
            this.tabHotPicture});
            // 
            // panelHotNews
            // 
            this.panelHotNews.Controls.Add(this.chartHotNews);
            this.panelHotNews.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelHotNews.Location = new System.Drawing.Point(0, 28);
            this.panelHotNews.Name = "panelHotNews";
            this.panelHotNews.Size = new System.Drawing.Size(416, 296);
            this.panelHotNews.TabIndex = 2;
            this.panelHotNews.TabItem = this.tabHotNews;
            // 
            // chartHotNews
            // 
            this.chartHotNews.BackColor = System.Drawing.Color.FromArgb(211, 223, 240);
            this.chartHotNews.BackGradientStyle = GradientStyle.TopBottom;
            this.chartHotNews.BackSecondaryColor = System.Drawing.Color.White;
            this.chartHotNews.BorderlineColor = System.Drawing.Color.FromArgb(26, 59, 105);
            this.chartHotNews.BorderlineDashStyle = ChartDashStyle.Solid;
            this.chartHotNews.BorderlineWidth = 2;
            this.chartHotNews.BorderSkin.SkinStyle = BorderSkinStyle.Emboss;
            chartArea4.Area3DStyle.Inclination = 15;
            chartArea4.Area3DStyle.IsClustered = true;
            chartArea4.Area3DStyle.IsRightAngleAxes = false;
            chartArea4.Area3DStyle.Perspective = 10;
            chartArea4.Area3DStyle.Rotation = 10;
            chartArea4.Area3DStyle.WallWidth = 0;
            chartArea4.AxisX.ArrowStyle = AxisArrowStyle.Triangle;
            chartArea4.AxisX.LabelAutoFitStyle = LabelAutoFitStyles.DecreaseFont | LabelAutoFitStyles.StaggeredLabels | LabelAutoFitStyles.LabelsAngleStep30 | LabelAutoFitStyles.WordWrap;
            chartArea4.AxisX.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            chartArea4.AxisX.LabelStyle.IsStaggered = true;
            chartArea4.AxisX.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea4.AxisX.MajorGrid.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea4.AxisX2.Enabled = AxisEnabled.False;
            chartArea4.AxisY.ArrowStyle = AxisArrowStyle.Triangle;
            chartArea4.AxisY.LabelAutoFitStyle = LabelAutoFitStyles.DecreaseFont | LabelAutoFitStyles.StaggeredLabels | LabelAutoFitStyles.LabelsAngleStep30 | LabelAutoFitStyles.WordWrap;
            chartArea4.AxisY.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            chartArea4.AxisY.LabelStyle.Format = "0";
            chartArea4.AxisY.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea4.AxisY.MajorGrid.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea4.AxisY.Title = "次数";
            chartArea4.AxisY2.Enabled = AxisEnabled.False;
            chartArea4.BackColor = System.Drawing.Color.FromArgb(64, 165, 191, 228);
            chartArea4.BackGradientStyle = GradientStyle.TopBottom;
            chartArea4.BackSecondaryColor = System.Drawing.Color.White;
            chartArea4.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea4.BorderDashStyle = ChartDashStyle.Solid;
            chartArea4.Name = "ChartArea1";
            chartArea4.ShadowColor = System.Drawing.Color.Transparent;
            this.chartHotNews.ChartAreas.Add(chartArea4);
            this.chartHotNews.Dock = System.Windows.Forms.DockStyle.Fill;
            legend4.BackColor = System.Drawing.Color.Transparent;
            legend4.Enabled = false;
            legend4.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            legend4.IsTextAutoFit = false;
            legend4.Name = "Legend1";
            this.chartHotNews.Legends.Add(legend4);
            this.chartHotNews.Location = new System.Drawing.Point(0, 0);
            this.chartHotNews.Name = "chartHotNews";
            series4.BorderColor = System.Drawing.Color.FromArgb(180, 26, 59, 105);
            series4.ChartArea = "ChartArea1";
            series4.CustomProperties = "DrawingStyle=Cylinder";
            series4.IsValueShownAsLabel = true;
            series4.Legend = "Legend1";
            series4.Name = "Series1";
            series4.XValueType = ChartValueType.String;
            series4.YValueType = ChartValueType.Int32;
            this.chartHotNews.Series.Add(series4);
            this.chartHotNews.Size = new System.Drawing.Size(416, 296);
            this.chartHotNews.TabIndex = 5;
            title4.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Bold);
            title4.ForeColor = System.Drawing.Color.FromArgb(26, 59, 105);
            title4.Name = "Title1";
            title4.ShadowColor = System.Drawing.Color.FromArgb(32, 0, 0, 0);
            title4.ShadowOffset = 3;
            title4.Text = "最热新闻关键词";
            this.chartHotNews.Titles.Add(title4);
            // 
            // tabHotNews
            // 
            this.tabHotNews.AttachedControl = this.panelHotNews;
            this.tabHotNews.GlobalItem = false;
            this.tabHotNews.Name = "tabHotNews";
            this.tabHotNews.Text = "最热新闻";
            // 
            // panelHotVideo
            // 
            this.panelHotVideo.Controls.Add(this.chartHotVideo);
            this.panelHotVideo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelHotVideo.Location = new System.Drawing.Point(0, 0);
            this.panelHotVideo.Name = "panelHotVideo";
            this.panelHotVideo.Size = new System.Drawing.Size(416, 324);
            this.panelHotVideo.TabIndex = 2;
            this.panelHotVideo.TabItem = this.tabHotVideo;
            // 
            // chartHotVideo
            // 
            this.chartHotVideo.BackColor = System.Drawing.Color.FromArgb(211, 223, 240);
            this.chartHotVideo.BackGradientStyle = GradientStyle.TopBottom;
            this.chartHotVideo.BackSecondaryColor = System.Drawing.Color.White;
            this.chartHotVideo.BorderlineColor = System.Drawing.Color.FromArgb(26, 59, 105);
            this.chartHotVideo.BorderlineDashStyle = ChartDashStyle.Solid;
            this.chartHotVideo.BorderlineWidth = 2;
            this.chartHotVideo.BorderSkin.SkinStyle = BorderSkinStyle.Emboss;
            chartArea5.Area3DStyle.Inclination = 15;
            chartArea5.Area3DStyle.IsClustered = true;
            chartArea5.Area3DStyle.IsRightAngleAxes = false;
            chartArea5.Area3DStyle.Perspective = 10;
            chartArea5.Area3DStyle.Rotation = 10;
            chartArea5.Area3DStyle.WallWidth = 0;
            chartArea5.AxisX.ArrowStyle = AxisArrowStyle.Triangle;
            chartArea5.AxisX.LabelAutoFitStyle = LabelAutoFitStyles.DecreaseFont | LabelAutoFitStyles.StaggeredLabels | LabelAutoFitStyles.LabelsAngleStep30 | LabelAutoFitStyles.WordWrap;
            chartArea5.AxisX.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            chartArea5.AxisX.LabelStyle.IsStaggered = true;
            chartArea5.AxisX.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea5.AxisX.MajorGrid.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea5.AxisX2.Enabled = AxisEnabled.False;
            chartArea5.AxisY.ArrowStyle = AxisArrowStyle.Triangle;
            chartArea5.AxisY.LabelAutoFitStyle = LabelAutoFitStyles.DecreaseFont | LabelAutoFitStyles.StaggeredLabels | LabelAutoFitStyles.LabelsAngleStep30 | LabelAutoFitStyles.WordWrap;
            chartArea5.AxisY.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            chartArea5.AxisY.LabelStyle.Format = "0";
            chartArea5.AxisY.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea5.AxisY.MajorGrid.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea5.AxisY.Title = "次数";
            chartArea5.AxisY2.Enabled = AxisEnabled.False;
            chartArea5.BackColor = System.Drawing.Color.FromArgb(64, 165, 191, 228);
            chartArea5.BackGradientStyle = GradientStyle.TopBottom;
            chartArea5.BackSecondaryColor = System.Drawing.Color.White;
            chartArea5.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea5.BorderDashStyle = ChartDashStyle.Solid;
            chartArea5.Name = "ChartArea1";
            chartArea5.ShadowColor = System.Drawing.Color.Transparent;
            this.chartHotVideo.ChartAreas.Add(chartArea5);
            this.chartHotVideo.Dock = System.Windows.Forms.DockStyle.Fill;
            legend5.BackColor = System.Drawing.Color.Transparent;
            legend5.Enabled = false;
            legend5.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            legend5.IsTextAutoFit = false;
            legend5.Name = "Legend1";
            this.chartHotVideo.Legends.Add(legend5);
            this.chartHotVideo.Location = new System.Drawing.Point(0, 0);
            this.chartHotVideo.Name = "chartHotVideo";
            series5.BorderColor = System.Drawing.Color.FromArgb(180, 26, 59, 105);
            series5.ChartArea = "ChartArea1";
            series5.CustomProperties = "DrawingStyle=Cylinder";
            series5.IsValueShownAsLabel = true;
            series5.Legend = "Legend1";
            series5.Name = "Series1";
            series5.XValueType = ChartValueType.String;
            series5.YValueType = ChartValueType.Int32;
            this.chartHotVideo.Series.Add(series5);
            this.chartHotVideo.Size = new System.Drawing.Size(416, 324);
            this.chartHotVideo.TabIndex = 4;
            title5.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Bold);
            title5.ForeColor = System.Drawing.Color.FromArgb(26, 59, 105);
            title5.Name = "Title1";
            title5.ShadowColor = System.Drawing.Color.FromArgb(32, 0, 0, 0);
            title5.ShadowOffset = 3;
            title5.Text = "最热视频关键词";
            this.chartHotVideo.Titles.Add(title5);
            // 
            // tabHotVideo
            // 
            this.tabHotVideo.AttachedControl = this.panelHotVideo;
            this.tabHotVideo.GlobalItem = false;
            this.tabHotVideo.Name = "tabHotVideo";
            this.tabHotVideo.Text = "最热视频";
            // 
            // panelHotPicture
            // 
            this.panelHotPicture.Controls.Add(this.chartHotPicture);
            this.panelHotPicture.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelHotPicture.Location = new System.Drawing.Point(0, 0);
            this.panelHotPicture.Name = "panelHotPicture";
            this.panelHotPicture.Size = new System.Drawing.Size(416, 324);
            this.panelHotPicture.TabIndex = 0;
            this.panelHotPicture.TabItem = this.tabHotPicture;
            // 
            // chartHotPicture
            // 
            this.chartHotPicture.BackColor = System.Drawing.Color.FromArgb(211, 223, 240);
            this.chartHotPicture.BackGradientStyle = GradientStyle.TopBottom;
            this.chartHotPicture.BackSecondaryColor = System.Drawing.Color.White;
            this.chartHotPicture.BorderlineColor = System.Drawing.Color.FromArgb(26, 59, 105);
            this.chartHotPicture.BorderlineDashStyle = ChartDashStyle.Solid;
            this.chartHotPicture.BorderlineWidth = 2;
            this.chartHotPicture.BorderSkin.SkinStyle = BorderSkinStyle.Emboss;
            chartArea6.Area3DStyle.Inclination = 15;
            chartArea6.Area3DStyle.IsClustered = true;
            chartArea6.Area3DStyle.IsRightAngleAxes = false;
            chartArea6.Area3DStyle.Perspective = 10;
            chartArea6.Area3DStyle.Rotation = 10;
            chartArea6.Area3DStyle.WallWidth = 0;
            chartArea6.AxisX.ArrowStyle = AxisArrowStyle.Triangle;
            chartArea6.AxisX.LabelAutoFitStyle = LabelAutoFitStyles.DecreaseFont | LabelAutoFitStyles.StaggeredLabels | LabelAutoFitStyles.LabelsAngleStep30 | LabelAutoFitStyles.WordWrap;
            chartArea6.AxisX.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            chartArea6.AxisX.LabelStyle.IsStaggered = true;
            chartArea6.AxisX.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea6.AxisX.MajorGrid.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea6.AxisX2.Enabled = AxisEnabled.False;
            chartArea6.AxisY.ArrowStyle = AxisArrowStyle.Triangle;
            chartArea6.AxisY.LabelAutoFitStyle = LabelAutoFitStyles.DecreaseFont | LabelAutoFitStyles.StaggeredLabels | LabelAutoFitStyles.LabelsAngleStep30 | LabelAutoFitStyles.WordWrap;
            chartArea6.AxisY.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            chartArea6.AxisY.LabelStyle.Format = "0";
            chartArea6.AxisY.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea6.AxisY.MajorGrid.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea6.AxisY.Title = "次数";
            chartArea6.AxisY2.Enabled = AxisEnabled.False;
            chartArea6.BackColor = System.Drawing.Color.FromArgb(64, 165, 191, 228);
            chartArea6.BackGradientStyle = GradientStyle.TopBottom;
            chartArea6.BackSecondaryColor = System.Drawing.Color.White;
            chartArea6.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea6.BorderDashStyle = ChartDashStyle.Solid;
            chartArea6.Name = "ChartArea1";
            chartArea6.ShadowColor = System.Drawing.Color.Transparent;
            this.chartHotPicture.ChartAreas.Add(chartArea6);
            this.chartHotPicture.Dock = System.Windows.Forms.DockStyle.Fill;
            legend6.BackColor = System.Drawing.Color.Transparent;
            legend6.Enabled = false;
            legend6.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            legend6.IsTextAutoFit = false;
            legend6.Name = "Legend1";
            this.chartHotPicture.Legends.Add(legend6);
            this.chartHotPicture.Location = new System.Drawing.Point(0, 0);
            this.chartHotPicture.Name = "chartHotPicture";
            series6.BorderColor = System.Drawing.Color.FromArgb(180, 26, 59, 105);
            series6.ChartArea = "ChartArea1";
            series6.CustomProperties = "DrawingStyle=Cylinder";
            series6.IsValueShownAsLabel = true;
            series6.Legend = "Legend1";
            series6.Name = "Series1";
            series6.XValueType = ChartValueType.String;
            series6.YValueType = ChartValueType.Int32;
            this.chartHotPicture.Series.Add(series6);
            this.chartHotPicture.Size = new System.Drawing.Size(416, 324);
            this.chartHotPicture.TabIndex = 3;
            title6.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Bold);
            title6.ForeColor = System.Drawing.Color.FromArgb(26, 59, 105);
            title6.Name = "Title1";
            title6.ShadowColor = System.Drawing.Color.FromArgb(32, 0, 0, 0);
            title6.ShadowOffset = 3;
            title6.Text = "最热图片关键词";
            this.chartHotPicture.Titles.Add(title6);
            // 
            // tabHotPicture
            // 
            this.tabHotPicture.AttachedControl = this.panelHotPicture;
            this.tabHotPicture.GlobalItem = false;
            this.tabHotPicture.Name = "tabHotPicture";
            this.tabHotPicture.Text = "最热图片";
            // 
            // superTabControlType
            // 
            this.superTabControlType.AntiAlias = true;
            this.superTabControlType.ControlBox.CloseBox.Name = "";
            this.superTabControlType.ControlBox.MenuBox.Name = "";
            this.superTabControlType.ControlBox.Name = "";
            this.superTabControlType.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabControlType.ControlBox.MenuBox,
            this.superTabControlType.ControlBox.CloseBox});
            this.superTabControlType.Controls.Add(this.panelTypeThird);
            this.superTabControlType.Controls.Add(this.panelTypeSecond);
            this.superTabControlType.Controls.Add(this.panelTypeFirst);
            this.superTabControlType.Location = new System.Drawing.Point(0, 3);
            this.superTabControlType.Name = "superTabControlType";
            this.superTabControlType.ReorderTabsEnabled = true;
            this.superTabControlType.SelectedTabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.superTabControlType.SelectedTabIndex = 2;
            this.superTabControlType.Size = new System.Drawing.Size(416, 324);
            this.superTabControlType.TabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.superTabControlType.TabIndex = 0;
            this.superTabControlType.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tabTypeFirst,
            this.tabTypeSecond,
            this.tabTypeThird});
            // 
            // panelTypeFirst
            // 
            this.panelTypeFirst.Controls.Add(this.chartTypeFirst);
            this.panelTypeFirst.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTypeFirst.Location = new System.Drawing.Point(0, 28);
            this.panelTypeFirst.Name = "panelTypeFirst";
            this.panelTypeFirst.Size = new System.Drawing.Size(416, 296);
            this.panelTypeFirst.TabIndex = 1;
            this.panelTypeFirst.TabItem = this.tabTypeFirst;
            // 
            // chartTypeFirst
            // 
            this.chartTypeFirst.BackColor = System.Drawing.Color.FromArgb(211, 223, 240);
            this.chartTypeFirst.BackGradientStyle = GradientStyle.TopBottom;
            this.chartTypeFirst.BackSecondaryColor = System.Drawing.Color.White;
            this.chartTypeFirst.BorderlineColor = System.Drawing.Color.FromArgb(26, 59, 105);
            this.chartTypeFirst.BorderlineDashStyle = ChartDashStyle.Solid;
            this.chartTypeFirst.BorderlineWidth = 2;
            this.chartTypeFirst.BorderSkin.SkinStyle = BorderSkinStyle.Emboss;
            chartArea7.Area3DStyle.Inclination = 15;
            chartArea7.Area3DStyle.IsClustered = true;
            chartArea7.Area3DStyle.IsRightAngleAxes = false;
            chartArea7.Area3DStyle.Perspective = 10;
            chartArea7.Area3DStyle.Rotation = 10;
            chartArea7.Area3DStyle.WallWidth = 0;
            chartArea7.AxisX.ArrowStyle = AxisArrowStyle.Triangle;
            chartArea7.AxisX.LabelAutoFitStyle = LabelAutoFitStyles.DecreaseFont | LabelAutoFitStyles.StaggeredLabels | LabelAutoFitStyles.LabelsAngleStep30 | LabelAutoFitStyles.WordWrap;
            chartArea7.AxisX.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            chartArea7.AxisX.LabelStyle.IsStaggered = true;
            chartArea7.AxisX.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea7.AxisX.MajorGrid.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea7.AxisX.Title = "分类";
            chartArea7.AxisX2.Enabled = AxisEnabled.False;
            chartArea7.AxisY.ArrowStyle = AxisArrowStyle.Triangle;
            chartArea7.AxisY.LabelAutoFitStyle = LabelAutoFitStyles.DecreaseFont | LabelAutoFitStyles.StaggeredLabels | LabelAutoFitStyles.LabelsAngleStep30 | LabelAutoFitStyles.WordWrap;
            chartArea7.AxisY.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            chartArea7.AxisY.LabelStyle.Format = "0";
            chartArea7.AxisY.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea7.AxisY.MajorGrid.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea7.AxisY.Title = "新闻数";
            chartArea7.AxisY2.Enabled = AxisEnabled.False;
            chartArea7.BackColor = System.Drawing.Color.FromArgb(64, 165, 191, 228);
            chartArea7.BackGradientStyle = GradientStyle.TopBottom;
            chartArea7.BackSecondaryColor = System.Drawing.Color.White;
            chartArea7.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea7.BorderDashStyle = ChartDashStyle.Solid;
            chartArea7.Name = "ChartArea1";
            chartArea7.ShadowColor = System.Drawing.Color.Transparent;
            this.chartTypeFirst.ChartAreas.Add(chartArea7);
            this.chartTypeFirst.Dock = System.Windows.Forms.DockStyle.Fill;
            legend7.BackColor = System.Drawing.Color.Transparent;
            legend7.Enabled = false;
            legend7.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            legend7.IsTextAutoFit = false;
            legend7.Name = "Legend1";
            this.chartTypeFirst.Legends.Add(legend7);
            this.chartTypeFirst.Location = new System.Drawing.Point(0, 0);
            this.chartTypeFirst.Name = "chartTypeFirst";
            series7.BorderColor = System.Drawing.Color.FromArgb(180, 26, 59, 105);
            series7.ChartArea = "ChartArea1";
            series7.CustomProperties = "DrawingStyle=Cylinder";
            series7.IsValueShownAsLabel = true;
            series7.Legend = "Legend1";
            series7.Name = "Series1";
            series7.XValueType = ChartValueType.String;
            series7.YValueType = ChartValueType.Int32;
            this.chartTypeFirst.Series.Add(series7);
            this.chartTypeFirst.Size = new System.Drawing.Size(416, 296);
            this.chartTypeFirst.TabIndex = 2;
            title7.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Bold);
            title7.ForeColor = System.Drawing.Color.FromArgb(26, 59, 105);
            title7.Name = "Title1";
            title7.ShadowColor = System.Drawing.Color.FromArgb(32, 0, 0, 0);
            title7.ShadowOffset = 3;
            title7.Text = "一级分类新闻数";
            this.chartTypeFirst.Titles.Add(title7);
            // 
            // tabTypeFirst
            // 
            this.tabTypeFirst.AttachedControl = this.panelTypeFirst;
            this.tabTypeFirst.GlobalItem = false;
            this.tabTypeFirst.Name = "tabTypeFirst";
            this.tabTypeFirst.Text = "一级分类";
            // 
            // panelTypeSecond
            // 
            this.panelTypeSecond.Controls.Add(this.chartTypeSecond);
            this.panelTypeSecond.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTypeSecond.Location = new System.Drawing.Point(0, 28);
            this.panelTypeSecond.Name = "panelTypeSecond";
            this.panelTypeSecond.Size = new System.Drawing.Size(416, 296);
            this.panelTypeSecond.TabIndex = 0;
            this.panelTypeSecond.TabItem = this.tabTypeSecond;
            // 
            // chartTypeSecond
            // 
            this.chartTypeSecond.BackColor = System.Drawing.Color.FromArgb(211, 223, 240);
            this.chartTypeSecond.BackGradientStyle = GradientStyle.TopBottom;
            this.chartTypeSecond.BackSecondaryColor = System.Drawing.Color.White;
            this.chartTypeSecond.BorderlineColor = System.Drawing.Color.FromArgb(26, 59, 105);
            this.chartTypeSecond.BorderlineDashStyle = ChartDashStyle.Solid;
            this.chartTypeSecond.BorderlineWidth = 2;
            this.chartTypeSecond.BorderSkin.SkinStyle = BorderSkinStyle.Emboss;
            chartArea8.Area3DStyle.Inclination = 15;
            chartArea8.Area3DStyle.IsClustered = true;
            chartArea8.Area3DStyle.IsRightAngleAxes = false;
            chartArea8.Area3DStyle.Perspective = 10;
            chartArea8.Area3DStyle.Rotation = 10;
            chartArea8.Area3DStyle.WallWidth = 0;
            chartArea8.AxisX.ArrowStyle = AxisArrowStyle.Triangle;
            chartArea8.AxisX.LabelAutoFitStyle = LabelAutoFitStyles.DecreaseFont | LabelAutoFitStyles.StaggeredLabels | LabelAutoFitStyles.LabelsAngleStep30 | LabelAutoFitStyles.WordWrap;
            chartArea8.AxisX.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            chartArea8.AxisX.LabelStyle.IsStaggered = true;
            chartArea8.AxisX.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea8.AxisX.MajorGrid.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea8.AxisX.Title = "分类";
            chartArea8.AxisX2.Enabled = AxisEnabled.False;
            chartArea8.AxisY.ArrowStyle = AxisArrowStyle.Triangle;
            chartArea8.AxisY.LabelAutoFitStyle = LabelAutoFitStyles.DecreaseFont | LabelAutoFitStyles.StaggeredLabels | LabelAutoFitStyles.LabelsAngleStep30 | LabelAutoFitStyles.WordWrap;
            chartArea8.AxisY.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            chartArea8.AxisY.LabelStyle.Format = "0";
            chartArea8.AxisY.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea8.AxisY.MajorGrid.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea8.AxisY.Title = "新闻数";
            chartArea8.AxisY2.Enabled = AxisEnabled.False;
            chartArea8.BackColor = System.Drawing.Color.FromArgb(64, 165, 191, 228);
            chartArea8.BackGradientStyle = GradientStyle.TopBottom;
            chartArea8.BackSecondaryColor = System.Drawing.Color.White;
            chartArea8.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea8.BorderDashStyle = ChartDashStyle.Solid;
            chartArea8.Name = "ChartArea1";
            chartArea8.ShadowColor = System.Drawing.Color.Transparent;
            this.chartTypeSecond.ChartAreas.Add(chartArea8);
            this.chartTypeSecond.Dock = System.Windows.Forms.DockStyle.Fill;
            legend8.BackColor = System.Drawing.Color.Transparent;
            legend8.Enabled = false;
            legend8.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            legend8.IsTextAutoFit = false;
            legend8.Name = "Legend1";
            this.chartTypeSecond.Legends.Add(legend8);
            this.chartTypeSecond.Location = new System.Drawing.Point(0, 0);
            this.chartTypeSecond.Name = "chartTypeSecond";
            series8.BorderColor = System.Drawing.Color.FromArgb(180, 26, 59, 105);
            series8.ChartArea = "ChartArea1";
            series8.CustomProperties = "DrawingStyle=Cylinder";
            series8.IsValueShownAsLabel = true;
            series8.Legend = "Legend1";
            series8.Name = "Series1";
            series8.XValueType = ChartValueType.String;
            series8.YValueType = ChartValueType.Int32;
            this.chartTypeSecond.Series.Add(series8);
            this.chartTypeSecond.Size = new System.Drawing.Size(416, 296);
            this.chartTypeSecond.TabIndex = 3;
            title8.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Bold);
            title8.ForeColor = System.Drawing.Color.FromArgb(26, 59, 105);
            title8.Name = "Title1";
            title8.ShadowColor = System.Drawing.Color.FromArgb(32, 0, 0, 0);
            title8.ShadowOffset = 3;
            title8.Text = "二级分类新闻数";
            this.chartTypeSecond.Titles.Add(title8);
            // 
            // tabTypeSecond
            // 
            this.tabTypeSecond.AttachedControl = this.panelTypeSecond;
            this.tabTypeSecond.GlobalItem = false;
            this.tabTypeSecond.Name = "tabTypeSecond";
            this.tabTypeSecond.Text = "二级分类";
            // 
            // panelTypeThird
            // 
            this.panelTypeThird.Controls.Add(this.chartTypeThird);
            this.panelTypeThird.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTypeThird.Location = new System.Drawing.Point(0, 28);
            this.panelTypeThird.Name = "panelTypeThird";
            this.panelTypeThird.Size = new System.Drawing.Size(416, 296);
            this.panelTypeThird.TabIndex = 0;
            this.panelTypeThird.TabItem = this.tabTypeThird;
            // 
            // chartTypeThird
            // 
            this.chartTypeThird.BackColor = System.Drawing.Color.FromArgb(211, 223, 240);
            this.chartTypeThird.BackGradientStyle = GradientStyle.TopBottom;
            this.chartTypeThird.BackSecondaryColor = System.Drawing.Color.White;
            this.chartTypeThird.BorderlineColor = System.Drawing.Color.FromArgb(26, 59, 105);
            this.chartTypeThird.BorderlineDashStyle = ChartDashStyle.Solid;
            this.chartTypeThird.BorderlineWidth = 2;
            this.chartTypeThird.BorderSkin.SkinStyle = BorderSkinStyle.Emboss;
            chartArea9.Area3DStyle.Inclination = 15;
            chartArea9.Area3DStyle.IsClustered = true;
            chartArea9.Area3DStyle.IsRightAngleAxes = false;
            chartArea9.Area3DStyle.Perspective = 10;
            chartArea9.Area3DStyle.Rotation = 10;
            chartArea9.Area3DStyle.WallWidth = 0;
            chartArea9.AxisX.ArrowStyle = AxisArrowStyle.Triangle;
            chartArea9.AxisX.LabelAutoFitStyle = LabelAutoFitStyles.DecreaseFont | LabelAutoFitStyles.StaggeredLabels | LabelAutoFitStyles.LabelsAngleStep30 | LabelAutoFitStyles.WordWrap;
            chartArea9.AxisX.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            chartArea9.AxisX.LabelStyle.IsStaggered = true;
            chartArea9.AxisX.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea9.AxisX.MajorGrid.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea9.AxisX.Title = "分类";
            chartArea9.AxisX2.Enabled = AxisEnabled.False;
            chartArea9.AxisY.ArrowStyle = AxisArrowStyle.Triangle;
            chartArea9.AxisY.LabelAutoFitStyle = LabelAutoFitStyles.DecreaseFont | LabelAutoFitStyles.StaggeredLabels | LabelAutoFitStyles.LabelsAngleStep30 | LabelAutoFitStyles.WordWrap;
            chartArea9.AxisY.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            chartArea9.AxisY.LabelStyle.Format = "0";
            chartArea9.AxisY.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea9.AxisY.MajorGrid.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea9.AxisY.Title = "新闻数";
            chartArea9.AxisY2.Enabled = AxisEnabled.False;
            chartArea9.BackColor = System.Drawing.Color.FromArgb(64, 165, 191, 228);
            chartArea9.BackGradientStyle = GradientStyle.TopBottom;
            chartArea9.BackSecondaryColor = System.Drawing.Color.White;
            chartArea9.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea9.BorderDashStyle = ChartDashStyle.Solid;
            chartArea9.Name = "ChartArea1";
            chartArea9.ShadowColor = System.Drawing.Color.Transparent;
            this.chartTypeThird.ChartAreas.Add(chartArea9);
            this.chartTypeThird.Dock = System.Windows.Forms.DockStyle.Fill;
            legend9.BackColor = System.Drawing.Color.Transparent;
            legend9.Enabled = false;
            legend9.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            legend9.IsTextAutoFit = false;
            legend9.Name = "Legend1";
            this.chartTypeThird.Legends.Add(legend9);
            this.chartTypeThird.Location = new System.Drawing.Point(0, 0);
            this.chartTypeThird.Name = "chartTypeThird";
            series9.BorderColor = System.Drawing.Color.FromArgb(180, 26, 59, 105);
            series9.ChartArea = "ChartArea1";
            series9.CustomProperties = "DrawingStyle=Cylinder";
            series9.IsValueShownAsLabel = true;
            series9.Legend = "Legend1";
            series9.Name = "Series1";
            series9.XValueType = ChartValueType.String;
            series9.YValueType = ChartValueType.Int32;
            this.chartTypeThird.Series.Add(series9);
            this.chartTypeThird.Size = new System.Drawing.Size(416, 296);
            this.chartTypeThird.TabIndex = 3;
            title9.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Bold);
            title9.ForeColor = System.Drawing.Color.FromArgb(26, 59, 105);
            title9.Name = "Title1";
            title9.ShadowColor = System.Drawing.Color.FromArgb(32, 0, 0, 0);
            title9.ShadowOffset = 3;
            title9.Text = "三级分类新闻数";
            this.chartTypeThird.Titles.Add(title9);
            // 
            // tabTypeThird
            // 
            this.tabTypeThird.AttachedControl = this.panelTypeThird;
            this.tabTypeThird.GlobalItem = false;
            this.tabTypeThird.Name = "tabTypeThird";
            this.tabTypeThird.Text = "三级分类";
            // 
            // superTabItemMain
            // 
            this.superTabItemMain.AttachedControl = this.superTabControlPanelMain;
            this.superTabItemMain.GlobalItem = false;
            this.superTabItemMain.Name = "superTabItemMain";
            this.superTabItemMain.Text = "数据分析";
            // 
            // panelSpare1
            // 
            this.panelSpare1.Controls.Add(this.chartSpare1);
            this.panelSpare1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSpare1.Location = new System.Drawing.Point(0, 28);
            this.panelSpare1.Name = "panelSpare1";
            this.panelSpare1.Size = new System.Drawing.Size(416, 296);
            this.panelSpare1.TabIndex = 1;
            this.panelSpare1.TabItem = this.tabSpare1;
            // 
            // chartSpare1
            // 
            this.chartSpare1.BackColor = System.Drawing.Color.FromArgb(211, 223, 240);
            this.chartSpare1.BackGradientStyle = GradientStyle.TopBottom;
            this.chartSpare1.BackSecondaryColor = System.Drawing.Color.White;
            this.chartSpare1.BorderlineColor = System.Drawing.Color.FromArgb(26, 59, 105);
            this.chartSpare1.BorderlineDashStyle = ChartDashStyle.Solid;
            this.chartSpare1.BorderlineWidth = 2;
            this.chartSpare1.BorderSkin.SkinStyle = BorderSkinStyle.Emboss;
            chartArea10.Area3DStyle.Inclination = 15;
            chartArea10.Area3DStyle.IsClustered = true;
            chartArea10.Area3DStyle.IsRightAngleAxes = false;
            chartArea10.Area3DStyle.Perspective = 10;
            chartArea10.Area3DStyle.Rotation = 10;
            chartArea10.Area3DStyle.WallWidth = 0;
            chartArea10.AxisX.ArrowStyle = AxisArrowStyle.Triangle;
            chartArea10.AxisX.LabelAutoFitStyle = LabelAutoFitStyles.DecreaseFont | LabelAutoFitStyles.StaggeredLabels | LabelAutoFitStyles.LabelsAngleStep30 | LabelAutoFitStyles.WordWrap;
            chartArea10.AxisX.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            chartArea10.AxisX.LabelStyle.IsStaggered = true;
            chartArea10.AxisX.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea10.AxisX.MajorGrid.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea10.AxisX2.Enabled = AxisEnabled.False;
            chartArea10.AxisY.ArrowStyle = AxisArrowStyle.Triangle;
            chartArea10.AxisY.LabelAutoFitStyle = LabelAutoFitStyles.DecreaseFont | LabelAutoFitStyles.StaggeredLabels | LabelAutoFitStyles.LabelsAngleStep30 | LabelAutoFitStyles.WordWrap;
            chartArea10.AxisY.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            chartArea10.AxisY.LabelStyle.Format = "0";
            chartArea10.AxisY.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea10.AxisY.MajorGrid.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea10.AxisY2.Enabled = AxisEnabled.False;
            chartArea10.BackColor = System.Drawing.Color.FromArgb(64, 165, 191, 228);
            chartArea10.BackGradientStyle = GradientStyle.TopBottom;
            chartArea10.BackSecondaryColor = System.Drawing.Color.White;
            chartArea10.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea10.BorderDashStyle = ChartDashStyle.Solid;
            chartArea10.Name = "ChartArea1";
            chartArea10.ShadowColor = System.Drawing.Color.Transparent;
            this.chartSpare1.ChartAreas.Add(chartArea10);
            this.chartSpare1.Dock = System.Windows.Forms.DockStyle.Fill;
            legend10.BackColor = System.Drawing.Color.Transparent;
            legend10.Enabled = false;
            legend10.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            legend10.IsTextAutoFit = false;
            legend10.Name = "Legend1";
            this.chartSpare1.Legends.Add(legend10);
            this.chartSpare1.Location = new System.Drawing.Point(0, 0);
            this.chartSpare1.Name = "chartSpare1";
            series10.BorderColor = System.Drawing.Color.FromArgb(180, 26, 59, 105);
            series10.ChartArea = "ChartArea1";
            series10.CustomProperties = "DrawingStyle=Cylinder";
            series10.IsValueShownAsLabel = true;
            series10.Legend = "Legend1";
            series10.Name = "Series1";
            series10.XValueType = ChartValueType.String;
            series10.YValueType = ChartValueType.Int32;
            this.chartSpare1.Series.Add(series10);
            this.chartSpare1.Size = new System.Drawing.Size(416, 296);
            this.chartSpare1.TabIndex = 2;
            title10.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Bold);
            title10.ForeColor = System.Drawing.Color.FromArgb(26, 59, 105);
            title10.Name = "Title1";
            title10.ShadowColor = System.Drawing.Color.FromArgb(32, 0, 0, 0);
            title10.ShadowOffset = 3;
            title10.Text = "统计";
            this.chartSpare1.Titles.Add(title10);
            // 
            // tabSpare1
            // 
            this.tabSpare1.AttachedControl = this.panelSpare1;
            this.tabSpare1.GlobalItem = false;
            this.tabSpare1.Name = "tabSpare1";
            this.tabSpare1.TabStripItem = null;
            this.tabSpare1.Text = "统计";
            // 
            // panelSpare2
            // 
            this.panelSpare2.Controls.Add(this.chartSpare2);
            this.panelSpare2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSpare2.Location = new System.Drawing.Point(0, 28);
            this.panelSpare2.Name = "panelSpare2";
            this.panelSpare2.Size = new System.Drawing.Size(416, 296);
            this.panelSpare2.TabIndex = 0;
            this.panelSpare2.TabItem = this.tabSpare2;
            // 
            // chartSpare2
            // 
            this.chartSpare2.BackColor = System.Drawing.Color.FromArgb(211, 223, 240);
            this.chartSpare2.BackGradientStyle = GradientStyle.TopBottom;
            this.chartSpare2.BackSecondaryColor = System.Drawing.Color.White;
            this.chartSpare2.BorderlineColor = System.Drawing.Color.FromArgb(26, 59, 105);
            this.chartSpare2.BorderlineDashStyle = ChartDashStyle.Solid;
            this.chartSpare2.BorderlineWidth = 2;
            this.chartSpare2.BorderSkin.SkinStyle = BorderSkinStyle.Emboss;
            chartArea11.Area3DStyle.Inclination = 15;
            chartArea11.Area3DStyle.IsClustered = true;
            chartArea11.Area3DStyle.IsRightAngleAxes = false;
            chartArea11.Area3DStyle.Perspective = 10;
            chartArea11.Area3DStyle.Rotation = 10;
            chartArea11.Area3DStyle.WallWidth = 0;
            chartArea11.AxisX.ArrowStyle = AxisArrowStyle.Triangle;
            chartArea11.AxisX.LabelAutoFitStyle = LabelAutoFitStyles.DecreaseFont | LabelAutoFitStyles.StaggeredLabels | LabelAutoFitStyles.LabelsAngleStep30 | LabelAutoFitStyles.WordWrap;
            chartArea11.AxisX.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            chartArea11.AxisX.LabelStyle.IsStaggered = true;
            chartArea11.AxisX.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea11.AxisX.MajorGrid.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea11.AxisX2.Enabled = AxisEnabled.False;
            chartArea11.AxisY.ArrowStyle = AxisArrowStyle.Triangle;
            chartArea11.AxisY.LabelAutoFitStyle = LabelAutoFitStyles.DecreaseFont | LabelAutoFitStyles.StaggeredLabels | LabelAutoFitStyles.LabelsAngleStep30 | LabelAutoFitStyles.WordWrap;
            chartArea11.AxisY.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            chartArea11.AxisY.LabelStyle.Format = "0";
            chartArea11.AxisY.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea11.AxisY.MajorGrid.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea11.AxisY2.Enabled = AxisEnabled.False;
            chartArea11.BackColor = System.Drawing.Color.FromArgb(64, 165, 191, 228);
            chartArea11.BackGradientStyle = GradientStyle.TopBottom;
            chartArea11.BackSecondaryColor = System.Drawing.Color.White;
            chartArea11.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea11.BorderDashStyle = ChartDashStyle.Solid;
            chartArea11.Name = "ChartArea1";
            chartArea11.ShadowColor = System.Drawing.Color.Transparent;
            this.chartSpare2.ChartAreas.Add(chartArea11);
            this.chartSpare2.Dock = System.Windows.Forms.DockStyle.Fill;
            legend11.BackColor = System.Drawing.Color.Transparent;
            legend11.Enabled = false;
            legend11.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            legend11.IsTextAutoFit = false;
            legend11.Name = "Legend1";
            this.chartSpare2.Legends.Add(legend11);
            this.chartSpare2.Location = new System.Drawing.Point(0, 0);
            this.chartSpare2.Name = "chartSpare2";
            series11.BorderColor = System.Drawing.Color.FromArgb(180, 26, 59, 105);
            series11.ChartArea = "ChartArea1";
            series11.CustomProperties = "DrawingStyle=Cylinder";
            series11.IsValueShownAsLabel = true;
            series11.Legend = "Legend1";
            series11.Name = "Series1";
            series11.XValueType = ChartValueType.String;
            series11.YValueType = ChartValueType.Int32;
            this.chartSpare2.Series.Add(series11);
            this.chartSpare2.Size = new System.Drawing.Size(416, 296);
            this.chartSpare2.TabIndex = 3;
            title11.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Bold);
            title11.ForeColor = System.Drawing.Color.FromArgb(26, 59, 105);
            title11.Name = "Title1";
            title11.ShadowColor = System.Drawing.Color.FromArgb(32, 0, 0, 0);
            title11.ShadowOffset = 3;
            title11.Text = "统计";
            this.chartSpare2.Titles.Add(title11);
            // 
            // tabSpare2
            // 
            this.tabSpare2.AttachedControl = this.panelSpare2;
            this.tabSpare2.GlobalItem = false;
            this.tabSpare2.Name = "tabSpare2";
            this.tabSpare2.TabStripItem = null;
            this.tabSpare2.Text = "统计";
            // 
            // FenxiManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(838, 605);
            this.Controls.Add(this.superTabControlMain);
            this.DoubleBuffered = true;
            this.MaximizeBox = false;
            this.Name = "FenxiManage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "数据分析";
            ((System.ComponentModel.ISupportInitialize)(this.superTabControlMain)).EndInit();
            this.superTabControlMain.ResumeLayout(false);
            this.superTabControlPanelMain.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.panelEx2.PerformLayout();
            this.panelDate.ResumeLayout(false);
            this.panelDate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.superTabControlComment)).EndInit();
            this.superTabControlComment.ResumeLayout(false);
            this.panelCommentNews.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chartCommentNews)).EndInit();
            this.panelCommentPicture.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chartCommentPicture)).EndInit();
            this.panelCommentVideo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chartCommentVideo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.superTabControlHot)).EndInit();
            this.superTabControlHot.ResumeLayout(false);
            this.panelHotNews.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chartHotNews)).EndInit();
            this.panelHotVideo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chartHotVideo)).EndInit();
            this.panelHotPicture.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chartHotPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.superTabControlType)).EndInit();
            this.superTabControlType.ResumeLayout(false);
            this.panelTypeFirst.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chartTypeFirst)).EndInit();
            this.panelTypeSecond.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chartTypeSecond)).EndInit();
            this.panelTypeThird.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chartTypeThird)).EndInit();
            this.panelSpare1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chartSpare1)).EndInit();
            this.panelSpare2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chartSpare2)).EndInit();
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.SuperTabControl superTabControlMain;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanelMain;
        private DevComponents.DotNetBar.SuperTabItem superTabItemMain;
        private DevComponents.DotNetBar.SuperTabControl superTabControlType;
        private DevComponents.DotNetBar.SuperTabControlPanel panelTypeFirst;
        private DevComponents.DotNetBar.SuperTabItem tabTypeFirst;
        private DevComponents.DotNetBar.SuperTabControlPanel panelTypeSecond;
        private DevComponents.DotNetBar.SuperTabItem tabTypeSecond;
        private DevComponents.DotNetBar.SuperTabControlPanel panelTypeThird;
        private DevComponents.DotNetBar.SuperTabItem tabTypeThird;
        /// <summary>
        /// Each of these category charts has a single series, reached as Series[0] by
        /// FenxiNewsType, with category names on X and news counts on Y.
        /// </summary>
        private System.Windows.Forms.DataVisualization.Charting.Chart chartTypeFirst;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartTypeSecond;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartTypeThird;
        private DevComponents.DotNetBar.SuperTabControl superTabControlHot;
        private DevComponents.DotNetBar.SuperTabControlPanel panelHotPicture;
        /// <summary>
        /// Filled from the third table of the hot-keyword data, like its news and video
        /// counterparts.
        /// </summary>
        private System.Windows.Forms.DataVisualization.Charting.Chart chartHotPicture;
        private DevComponents.DotNetBar.SuperTabItem tabHotPicture;
        private DevComponents.DotNetBar.SuperTabControlPanel panelSpare2;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartSpare2;
        private DevComponents.DotNetBar.SuperTabItem tabSpare2;
        private DevComponents.DotNetBar.SuperTabControlPanel panelSpare1;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartSpare1;
        private DevComponents.DotNetBar.SuperTabItem tabSpare1;
        private DevComponents.DotNetBar.SuperTabControlPanel panelHotNews;
        private DevComponents.DotNetBar.SuperTabItem tabHotNews;
        private DevComponents.DotNetBar.SuperTabControlPanel panelHotVideo;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartHotVideo;
        private DevComponents.DotNetBar.SuperTabItem tabHotVideo;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartHotNews;
        /// <summary>
        /// The comment pie charts use the same single-series layout, filled by FenxiPNJustify with
        /// one slice per row.
        /// </summary>
        private System.Windows.Forms.DataVisualization.Charting.Chart chartCommentNews;
        private DevComponents.DotNetBar.SuperTabControl superTabControlComment;
        private DevComponents.DotNetBar.SuperTabControlPanel panelCommentNews;
        private DevComponents.DotNetBar.SuperTabItem tabCommentNews;
        private DevComponents.DotNetBar.SuperTabControlPanel panelCommentPicture;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartCommentPicture;
        private DevComponents.DotNetBar.SuperTabItem tabCommentPicture;
        private DevComponents.DotNetBar.SuperTabControlPanel panelCommentVideo;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartCommentVideo;
        private DevComponents.DotNetBar.SuperTabItem tabCommentVideo;
        private DevComponents.DotNetBar.ButtonX buttonX1;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        /// <summary>
        /// Holds both date pickers; its Enabled state follows radioButton4.
        /// </summary>
        private System.Windows.Forms.Panel panelDate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dateTimePicker2;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.RadioButton radioButton4;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
    }
}
