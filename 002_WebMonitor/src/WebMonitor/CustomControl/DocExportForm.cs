/*
 * Runs a three-page export wizard that writes collected news records to Excel or Word files. Page
 * one picks the mode. The selected rows, or the whole current list of the list view passed in
 * through myListViewObj, go on to page three to choose a format. Custom mode goes to page two,
 * where a category, quick date boxes and a crawl-time range are turned into an SQL WHERE clause.
 * The Finish handler does all the work: it fetches data in pages of 100 and hands each page to
 * Export2Excel or DataToWord, each page becoming its own numbered file, and any error ends as a
 * message box before the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Aspose.Words;
using System.IO;
using WebMonitor.CustomClass;
using System.Data;
using WebMonitor.Utility;
using WebMonitor.DBHelper;
using WebMonitor.Model;
using WebMonitor.Properties;

namespace WebMonitor.CustomControl
{
    /// <summary>
    /// 文档管理--导出文档
    /// </summary>
    public class DocExportForm : WebMonitor.BaseForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Disposes resources used by this form.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Hosts the three pages in order; the Next and Back handlers below jump between them out
        /// of that order.
        /// </summary>
        private Wizard wizard1;
        private WizardPage wizardPage1;
        /// <summary>
        /// The three radio buttons on page one share one container, so exactly one export mode is
        /// checked at a time; radioButton1 starts checked.
        /// </summary>
        private RadioButton radioButton2;
        private RadioButton rbCustiomExport;
        private RadioButton radioButton1;
        private WizardPage wizardPage2;
        private CheckBox checkBox1;
        private CheckBox cb_DateYesterday;
        private Label label4;
        private RadioButton rb_excel;
        private Label label5;
        private Label label1;
        private DateTimePicker dtp_End;
        private DateTimePicker dtp_Start;
        private CheckBox cb_DateNextWeek;
        private CheckBox cb_DateNextDay;
        private CheckBox cb_DateMonth;
        private CheckBox cb_DateWeek;
        private CheckBox cb_Date_All;
        private WizardPage wizardPage3;
        /// <summary>
        /// Format choice for the two list-based modes; page two's rb_excel and rb_word serve custom
        /// mode only.
        /// </summary>
        private RadioButton rb_excelList;
        private RadioButton rb_wordList;
        private Label label3;
        private CheckBox cb_DateToday;
        private RadioButton rb_word;
        private Label label6;
        /// <summary>
        /// Holds the category filter; each item's Tag is a label key, or an empty string for the
        /// catch-all first item.
        /// </summary>
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBox1;
        /// <summary>
        /// 
        /// </summary>
        public MyListViewEx myListViewObj { get; set; }
        /// <summary>
        /// 
        /// </summary>
        public DocExportForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DocExportForm));
            this.wizard1 = new DevComponents.DotNetBar.Wizard();
            this.wizardPage1 = new DevComponents.DotNetBar.WizardPage();
            this.rbCustiomExport = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.wizardPage2 = new DevComponents.DotNetBar.WizardPage();
            this.label6 = new System.Windows.Forms.Label();
            this.rb_word = new System.Windows.Forms.RadioButton();
            this.cb_DateToday = new System.Windows.Forms.CheckBox();
            this.rb_excel = new System.Windows.Forms.RadioButton();
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dtp_End = new System.Windows.Forms.DateTimePicker();
            this.dtp_Start = new System.Windows.Forms.DateTimePicker();
            this.cb_DateNextWeek = new System.Windows.Forms.CheckBox();
            this.cb_DateNextDay = new System.Windows.Forms.CheckBox();
            this.cb_DateMonth = new System.Windows.Forms.CheckBox();
            this.cb_DateWeek = new System.Windows.Forms.CheckBox();
            this.cb_Date_All = new System.Windows.Forms.CheckBox();
            this.cb_DateYesterday = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.wizardPage3 = new DevComponents.DotNetBar.WizardPage();
            this.rb_excelList = new System.Windows.Forms.RadioButton();
            this.rb_wordList = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBox1 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.wizard1.SuspendLayout();
            this.wizardPage1.SuspendLayout();
            this.wizardPage2.SuspendLayout();
            this.wizardPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // wizard1
            // 
            this.wizard1.BackButtonText = "上一步";
            this.wizard1.CancelButtonText = "取消";
            this.wizard1.Cursor = System.Windows.Forms.Cursors.Default;
            this.wizard1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizard1.FinishButtonTabIndex = 3;
            this.wizard1.FinishButtonText = "导出";
            // 
            // 
            // 
            this.wizard1.FooterStyle.BackColor = System.Drawing.SystemColors.Control;
            this.wizard1.FooterStyle.BackColorGradientAngle = 90;
            this.wizard1.FooterStyle.BorderBottomWidth = 1;
            this.wizard1.FooterStyle.BorderColor = System.Drawing.SystemColors.Control;
            this.wizard1.FooterStyle.BorderLeftWidth = 1;
            this.wizard1.FooterStyle.BorderRightWidth = 1;
            this.wizard1.FooterStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Etched;
            this.wizard1.FooterStyle.BorderTopColor = System.Drawing.SystemColors.Control;
            this.wizard1.FooterStyle.BorderTopWidth = 1;
            this.wizard1.FooterStyle.Class = "";
            this.wizard1.FooterStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wizard1.FooterStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.wizard1.FooterStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.wizard1.HeaderCaptionFont = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // 
            // 
            this.wizard1.HeaderStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.wizard1.HeaderStyle.BackColorGradientAngle = 90;
            this.wizard1.HeaderStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Etched;
            this.wizard1.HeaderStyle.BorderBottomWidth = 1;
            this.wizard1.HeaderStyle.BorderColor = System.Drawing.SystemColors.Control;
            this.wizard1.HeaderStyle.BorderLeftWidth = 1;
            this.wizard1.HeaderStyle.BorderRightWidth = 1;
            this.wizard1.HeaderStyle.BorderTopWidth = 1;
            this.wizard1.HeaderStyle.Class = "";
            this.wizard1.HeaderStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wizard1.HeaderStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.wizard1.HeaderStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.wizard1.HelpButtonText = "帮助";
            this.wizard1.HelpButtonVisible = false;
            this.wizard1.Location = new System.Drawing.Point(0, 0);
            this.wizard1.Name = "wizard1";
            this.wizard1.NextButtonText = "下一步";
            this.wizard1.Size = new System.Drawing.Size(516, 291);
            this.wizard1.TabIndex = 0;
            this.wizard1.WizardPages.AddRange(new DevComponents.DotNetBar.WizardPage[] {
            this.wizardPage1,
            this.wizardPage2,
            this.wizardPage3});
            this.wizard1.BackButtonClick += new System.ComponentModel.CancelEventHandler(this.wizard1_BackButtonClick);
            this.wizard1.FinishButtonClick += new System.ComponentModel.CancelEventHandler(this.wizard1_FinishButtonClick);
            // 
            // wizardPage1
            // 
            // 
            // 
            // 
            this.wizardPage1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wizardPage1.BackButtonVisible = DevComponents.DotNetBar.eWizardButtonState.False;
            this.wizardPage1.BackColor = System.Drawing.Color.White;
            this.wizardPage1.CancelButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
            this.wizardPage1.CancelButtonVisible = DevComponents.DotNetBar.eWizardButtonState.True;
            this.wizardPage1.Controls.Add(this.rbCustiomExport);
            this.wizardPage1.Controls.Add(this.radioButton1);
            this.wizardPage1.Controls.Add(this.radioButton2);
            this.wizardPage1.FinishButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            this.wizardPage1.HelpButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            this.wizardPage1.HelpButtonVisible = DevComponents.DotNetBar.eWizardButtonState.False;
            this.wizardPage1.InteriorPage = false;
            this.wizardPage1.Location = new System.Drawing.Point(0, 0);
            this.wizardPage1.Name = "wizardPage1";
            this.wizardPage1.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
            this.wizardPage1.NextButtonVisible = DevComponents.DotNetBar.eWizardButtonState.True;
            this.wizardPage1.Size = new System.Drawing.Size(516, 245);
            // 
            // 
            // 
            this.wizardPage1.Style.BackColor = System.Drawing.Color.White;
            this.wizardPage1.Style.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.TopLeft;
            this.wizardPage1.Style.Class = "";
            this.wizardPage1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.wizardPage1.StyleMouseDown.Class = "";
            this.wizardPage1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.wizardPage1.StyleMouseOver.Class = "";
            this.wizardPage1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wizardPage1.TabIndex = 7;
            this.wizardPage1.NextButtonClick += new System.ComponentModel.CancelEventHandler(this.wizardPage1_NextButtonClick);
            // 
            // rbCustiomExport
            // 
            this.rbCustiomExport.AutoSize = true;
            this.rbCustiomExport.Location = new System.Drawing.Point(111, 165);
            this.rbCustiomExport.Name = "rbCustiomExport";
            this.rbCustiomExport.Size = new System.Drawing.Size(107, 16);
            this.rbCustiomExport.TabIndex = 3;
            this.rbCustiomExport.Text = "高级自定义导出";
            this.rbCustiomExport.UseVisualStyleBackColor = true;
            this.rbCustiomExport.CheckedChanged += new System.EventHandler(this.rbCustiomExport_CheckedChanged);
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new System.Drawing.Point(113, 62);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(107, 16);
            this.radioButton1.TabIndex = 2;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "导出选中的信息";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(111, 113);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(131, 16);
            this.radioButton2.TabIndex = 1;
            this.radioButton2.Text = "导出当前列表的信息";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            // 
            // wizardPage2
            // 
            // 
            // 
            // 
            this.wizardPage2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wizardPage2.Controls.Add(this.comboBox1);
            this.wizardPage2.Controls.Add(this.label6);
            this.wizardPage2.Controls.Add(this.rb_word);
            this.wizardPage2.Controls.Add(this.cb_DateToday);
            this.wizardPage2.Controls.Add(this.rb_excel);
            this.wizardPage2.Controls.Add(this.label5);
            this.wizardPage2.Controls.Add(this.label1);
            this.wizardPage2.Controls.Add(this.dtp_End);
            this.wizardPage2.Controls.Add(this.dtp_Start);
            this.wizardPage2.Controls.Add(this.cb_DateNextWeek);
            this.wizardPage2.Controls.Add(this.cb_DateNextDay);
            this.wizardPage2.Controls.Add(this.cb_DateMonth);
            this.wizardPage2.Controls.Add(this.cb_DateWeek);
            this.wizardPage2.Controls.Add(this.cb_Date_All);
            this.wizardPage2.Controls.Add(this.cb_DateYesterday);
            this.wizardPage2.Controls.Add(this.label4);
            this.wizardPage2.Controls.Add(this.checkBox1);
            this.wizardPage2.FinishButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
            this.wizardPage2.HelpButtonVisible = DevComponents.DotNetBar.eWizardButtonState.False;
            this.wizardPage2.Location = new System.Drawing.Point(7, 72);
            this.wizardPage2.Name = "wizardPage2";
            this.wizardPage2.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            this.wizardPage2.NextButtonVisible = DevComponents.DotNetBar.eWizardButtonState.False;
            this.wizardPage2.Size = new System.Drawing.Size(502, 161);
            // 
            // 
            // 
            this.wizardPage2.Style.Class = "";
            this.wizardPage2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.wizardPage2.StyleMouseDown.Class = "";
            this.wizardPage2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.wizardPage2.StyleMouseOver.Class = "";
            this.wizardPage2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wizardPage2.TabIndex = 8;
            this.wizardPage2.Text = "查询条件";
            this.wizardPage2.ThemeAware = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(34, 55);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 16;
            this.label6.Text = "文档类型";
            // 
            // rb_word
            // 
            this.rb_word.AutoSize = true;
            this.rb_word.BackColor = System.Drawing.Color.Transparent;
            this.rb_word.Location = new System.Drawing.Point(204, 136);
            this.rb_word.Name = "rb_word";
            this.rb_word.Size = new System.Drawing.Size(95, 16);
            this.rb_word.TabIndex = 15;
            this.rb_word.Text = "Word格式文档";
            this.rb_word.UseVisualStyleBackColor = false;
            // 
            // cb_DateToday
            // 
            this.cb_DateToday.AutoSize = true;
            this.cb_DateToday.BackColor = System.Drawing.Color.Transparent;
            this.cb_DateToday.Location = new System.Drawing.Point(96, 7);
            this.cb_DateToday.Name = "cb_DateToday";
            this.cb_DateToday.Size = new System.Drawing.Size(72, 16);
            this.cb_DateToday.TabIndex = 14;
            this.cb_DateToday.Text = "  本日数据";
            this.cb_DateToday.UseVisualStyleBackColor = false;
            // 
            // rb_excel
            // 
            this.rb_excel.AutoSize = true;
            this.rb_excel.BackColor = System.Drawing.Color.Transparent;
            this.rb_excel.Checked = true;
            this.rb_excel.Location = new System.Drawing.Point(97, 136);
            this.rb_excel.Name = "rb_excel";
            this.rb_excel.Size = new System.Drawing.Size(101, 16);
            this.rb_excel.TabIndex = 13;
            this.rb_excel.TabStop = true;
            this.rb_excel.Text = "Excel格式文档";
            this.rb_excel.UseVisualStyleBackColor = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(32, 137);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 12);
            this.label5.TabIndex = 11;
            this.label5.Text = "文档类型";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(274, 90);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 12);
            this.label1.TabIndex = 10;
            this.label1.Text = "≤";
            // 
            // dtp_End
            // 
            this.dtp_End.Location = new System.Drawing.Point(301, 86);
            this.dtp_End.Name = "dtp_End";
            this.dtp_End.Size = new System.Drawing.Size(110, 21);
            this.dtp_End.TabIndex = 9;
            this.dtp_End.ValueChanged += new System.EventHandler(this.dtp_End_ValueChanged);
            // 
            // dtp_Start
            // 
            this.dtp_Start.Location = new System.Drawing.Point(151, 86);
            this.dtp_Start.Name = "dtp_Start";
            this.dtp_Start.Size = new System.Drawing.Size(113, 21);
            this.dtp_Start.TabIndex = 8;
            this.dtp_Start.ValueChanged += new System.EventHandler(this.dtp_Start_ValueChanged);
            // 
            // cb_DateNextWeek
            // 
            this.cb_DateNextWeek.AutoSize = true;
            this.cb_DateNextWeek.BackColor = System.Drawing.Color.Transparent;
            this.cb_DateNextWeek.Location = new System.Drawing.Point(253, 27);
            this.cb_DateNextWeek.Name = "cb_DateNextWeek";
            this.cb_DateNextWeek.Size = new System.Drawing.Size(72, 16);
            this.cb_DateNextWeek.TabIndex = 7;
            this.cb_DateNextWeek.Text = "  下周数据";
            this.cb_DateNextWeek.UseVisualStyleBackColor = false;
            this.cb_DateNextWeek.CheckedChanged += new System.EventHandler(this.cbDateRange_CheckedChanged);
            // 
            // cb_DateNextDay
            // 
            this.cb_DateNextDay.AutoSize = true;
            this.cb_DateNextDay.BackColor = System.Drawing.Color.Transparent;
            this.cb_DateNextDay.Location = new System.Drawing.Point(175, 27);
            this.cb_DateNextDay.Name = "cb_DateNextDay";
            this.cb_DateNextDay.Size = new System.Drawing.Size(72, 16);
            this.cb_DateNextDay.TabIndex = 6;
            this.cb_DateNextDay.Text = "  明日数据";
            this.cb_DateNextDay.UseVisualStyleBackColor = false;
            this.cb_DateNextDay.CheckedChanged += new System.EventHandler(this.cbDateRange_CheckedChanged);
            // 
            // cb_DateMonth
            // 
            this.cb_DateMonth.AutoSize = true;
            this.cb_DateMonth.BackColor = System.Drawing.Color.Transparent;
            this.cb_DateMonth.Location = new System.Drawing.Point(96, 27);
            this.cb_DateMonth.Name = "cb_DateMonth";
            this.cb_DateMonth.Size = new System.Drawing.Size(72, 16);
            this.cb_DateMonth.TabIndex = 5;
            this.cb_DateMonth.Text = "  本月数据";
            this.cb_DateMonth.UseVisualStyleBackColor = false;
            this.cb_DateMonth.CheckedChanged += new System.EventHandler(this.cbDateRange_CheckedChanged);
            // 
            // cb_DateWeek
            // 
            this.cb_DateWeek.AutoSize = true;
            this.cb_DateWeek.BackColor = System.Drawing.Color.Transparent;
            this.cb_DateWeek.Checked = true;
            this.cb_DateWeek.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_DateWeek.Location = new System.Drawing.Point(331, 7);
            this.cb_DateWeek.Name = "cb_DateWeek";
            this.cb_DateWeek.Size = new System.Drawing.Size(72, 16);
            this.cb_DateWeek.TabIndex = 4;
            this.cb_DateWeek.Text = "以往数据";
            this.cb_DateWeek.UseVisualStyleBackColor = false;
            this.cb_DateWeek.CheckedChanged += new System.EventHandler(this.cbDateRange_CheckedChanged);
            // 
            // cb_Date_All
            // 
            this.cb_Date_All.AutoSize = true;
            this.cb_Date_All.BackColor = System.Drawing.Color.Transparent;
            this.cb_Date_All.Location = new System.Drawing.Point(254, 7);
            this.cb_Date_All.Name = "cb_Date_All";
            this.cb_Date_All.Size = new System.Drawing.Size(72, 16);
            this.cb_Date_All.TabIndex = 3;
            this.cb_Date_All.Text = "  全部数据";
            this.cb_Date_All.UseVisualStyleBackColor = false;
            this.cb_Date_All.CheckedChanged += new System.EventHandler(this.cbDateRange_CheckedChanged);
            // 
            // cb_DateYesterday
            // 
            this.cb_DateYesterday.AutoSize = true;
            this.cb_DateYesterday.BackColor = System.Drawing.Color.Transparent;
            this.cb_DateYesterday.Location = new System.Drawing.Point(175, 7);
            this.cb_DateYesterday.Name = "cb_DateYesterday";
            this.cb_DateYesterday.Size = new System.Drawing.Size(72, 16);
            this.cb_DateYesterday.TabIndex = 2;
            this.cb_DateYesterday.Text = "  昨日数据";
            this.cb_DateYesterday.UseVisualStyleBackColor = false;
            this.cb_DateYesterday.CheckedChanged += new System.EventHandler(this.cbDateRange_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(31, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 1;
            this.label4.Text = "(带*为必填)";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.BackColor = System.Drawing.Color.Transparent;
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Location = new System.Drawing.Point(33, 88);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(120, 16);
            this.checkBox1.TabIndex = 0;
            this.checkBox1.Text = "采集时间*（必填项）";
            this.checkBox1.UseVisualStyleBackColor = false;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.ckb_CheckedChanged1);
            // 
            // wizardPage3
            // 
            // 
            // 
            // 
            this.wizardPage3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wizardPage3.BackButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
            this.wizardPage3.BackButtonVisible = DevComponents.DotNetBar.eWizardButtonState.True;
            this.wizardPage3.CancelButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
            this.wizardPage3.CancelButtonVisible = DevComponents.DotNetBar.eWizardButtonState.True;
            this.wizardPage3.Controls.Add(this.rb_excelList);
            this.wizardPage3.Controls.Add(this.rb_wordList);
            this.wizardPage3.Controls.Add(this.label3);
            this.wizardPage3.FinishButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
            this.wizardPage3.HelpButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            this.wizardPage3.HelpButtonVisible = DevComponents.DotNetBar.eWizardButtonState.False;
            this.wizardPage3.Location = new System.Drawing.Point(7, 72);
            this.wizardPage3.Name = "wizardPage3";
            this.wizardPage3.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            this.wizardPage3.NextButtonVisible = DevComponents.DotNetBar.eWizardButtonState.False;
            this.wizardPage3.Size = new System.Drawing.Size(502, 161);
            // 
            // 
            // 
            this.wizardPage3.Style.Class = "";
            this.wizardPage3.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.wizardPage3.StyleMouseDown.Class = "";
            this.wizardPage3.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.wizardPage3.StyleMouseOver.Class = "";
            this.wizardPage3.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wizardPage3.TabIndex = 9;
            this.wizardPage3.Text = "导出格式";
            this.wizardPage3.BackButtonClick += new System.ComponentModel.CancelEventHandler(this.wizardPage3_BackButtonClick);
            // 
            // rb_excelList
            // 
            this.rb_excelList.AutoSize = true;
            this.rb_excelList.Checked = true;
            this.rb_excelList.Location = new System.Drawing.Point(157, 56);
            this.rb_excelList.Name = "rb_excelList";
            this.rb_excelList.Size = new System.Drawing.Size(101, 16);
            this.rb_excelList.TabIndex = 16;
            this.rb_excelList.TabStop = true;
            this.rb_excelList.Text = "Excel格式文档";
            this.rb_excelList.UseVisualStyleBackColor = true;
            // 
            // rb_wordList
            // 
            this.rb_wordList.AutoSize = true;
            this.rb_wordList.Location = new System.Drawing.Point(276, 56);
            this.rb_wordList.Name = "rb_wordList";
            this.rb_wordList.Size = new System.Drawing.Size(95, 16);
            this.rb_wordList.TabIndex = 15;
            this.rb_wordList.Text = "Word格式文档";
            this.rb_wordList.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(92, 56);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 12);
            this.label3.TabIndex = 14;
            this.label3.Text = "文档类型";
            // 
            // comboBox1
            // 
            this.comboBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBox1.DisplayMember = "Text";
            this.comboBox1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.ItemHeight = 15;
            this.comboBox1.Location = new System.Drawing.Point(93, 53);
            this.comboBox1.MaxDropDownItems = 10;
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(171, 21);
            this.comboBox1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.comboBox1.TabIndex = 18;
            // 
            // DocExportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(516, 291);
            this.Controls.Add(this.wizard1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DocExportForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "数据导出";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.AdvancedExportForm_Load);
            this.wizard1.ResumeLayout(false);
            this.wizardPage1.ResumeLayout(false);
            this.wizardPage1.PerformLayout();
            this.wizardPage2.ResumeLayout(false);
            this.wizardPage2.PerformLayout();
            this.wizardPage3.ResumeLayout(false);
            this.wizardPage3.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void rbCustiomExport_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void wizard1_BackButtonClick(object sender, CancelEventArgs e)
        {

        }

        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void AdvancedExportForm_Load(object sender, EventArgs e)
        {
            // The end picker keeps its default of the moment the form was built, so the range
            // starts as the last 24 hours; because the new start is still before the end,
            // dtp_Start_ValueChanged shows no message.
            dtp_Start.Value = DateTime.Now.AddDays(-1);

            #region 获取类别
            // Index 0 is the catch-all entry with an empty Tag; the Finish handler adds a category
            // clause only when SelectedIndex is above 0, so this entry means no category filter.
            comboBox1.Items.Clear();
            System.Windows.Forms.ComboBox.ObjectCollection ob = comboBox1.Items;
            DevComponents.DotNetBar.ComboBoxItem c = new DevComponents.DotNetBar.ComboBoxItem();
            c.Text = "所有类别";
            c.Tag = "";
            ob.Add(c);

            // A failure while reading categories is swallowed, keeping whatever entries were added
            // before it, so the form still opens.
            try
            {
                var list = NewsLabelProvider.Distance;
                if (list != null)
                {
                    foreach (KeyValuePair<int, WebMonitor.Model.tb_newslable> kvp in list)
                    {
                        // Labels with a null value or empty name are skipped; each added item
                        // carries its dictionary key as Tag, which later becomes the LableID value
                        // in the query.
                        if (kvp.Value != null && !string.IsNullOrEmpty(kvp.Value.Name))
                        {
                            System.Windows.Forms.ComboBox.ObjectCollection o = comboBox1.Items;
                            DevComponents.DotNetBar.ComboBoxItem t = new DevComponents.DotNetBar.ComboBoxItem();
                            // Names longer than 20 characters are cut to their first 18: a
                            // 25-character name shows 18 characters, while one of exactly 20 is
                            // kept whole.
                            t.Text = kvp.Value.Name.Length > 20 ? kvp.Value.Name.Substring(0, 18) : kvp.Value.Name;
                            t.Tag = kvp.Key;
                            o.Add(t);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

            // Selects the catch-all entry so the combo never starts empty.
            comboBox1.SelectedIndex = 0;

            #endregion
        }

        private void wizard1_FinishButtonClick(object sender, CancelEventArgs e)
        {
            try
            {
                // Page size shared by the paged exports; each page of up to 100 records becomes
                // its own output file.
                int pagesize = 100;
                if (radioButton1.Checked)
                {
                    //导出选中的信息
                    if (this.myListViewObj == null)
                    {
                        throw new Exception("请重新选择查询条件进行操作!");
                    }
                    // This checks the whole list, not the selection; an empty selection is caught
                    // later, where the Word path throws when no selected item has a tb_sitenews
                    // Tag and ExportNews returns without a dialog.
                    if (this.myListViewObj.listViewEx_NewsList.Items.Count == 0)
                    {
                        throw new Exception("当前没有可导出的文档信息!");
                    }
                    // With the Word format the selected items' news IDs become a quoted,
                    // comma-separated list such as '12','15'; only items whose Tag is a
                    // tb_sitenews contribute. The Excel branch exports the selected rows.
                    if (rb_wordList.Checked)
                    {
                        StringBuilder sb = new System.Text.StringBuilder();
                        foreach (System.Windows.Forms.ListViewItem item in this.myListViewObj.listViewEx_NewsList.SelectedItems)
                        {
                            if (item.Tag is tb_sitenews)
                            {
                                tb_sitenews news = item.Tag as tb_sitenews;
                                sb.AppendFormat("'{0}',", news.NewsID);
                            }
                        }
                        // If no selected item contributed an id, the export stops before any save
                        // dialog appears.
                        if (sb.Length == 0)
                            throw new Exception("什么数据都没采到！");
                        // Drops the trailing comma, so '12','15', becomes '12','15'.
                        sb.Remove(sb.Length - 1, 1);
                        ExportWordByIds(sb.ToString());
                    }
                    else
                    {
                        // The Excel path copies the visible text of the selected list rows, not
                        // the database records.
                        ExportNews(true);
                    }
                }
                else if (radioButton2.Checked)
                {
                    //导出当前列表的信息
                    if (this.myListViewObj == null)
                    {
                        throw new Exception("请重新选择查询条件进行操作!");
                    }
                    if (this.myListViewObj.listViewEx_NewsList.Items.Count == 0)
                    {
                        throw new Exception("当前没有可导出的文档信息!");
                    }
                    // One dialog serves both format branches; only its filter and suggested name
                    // differ.
                    SaveFileDialog sdialog = new System.Windows.Forms.SaveFileDialog();
                    sdialog.AddExtension = true;
                    sdialog.RestoreDirectory = true;
                    sdialog.OverwritePrompt = true;
                    sdialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

                    // Rounds N_Total up to whole pages: 250 records gives 2 + 1 = 3 pages, 200
                    // gives exactly 2, and 0 gives no pages, so the loops write nothing.
                    int maxpage = this.myListViewObj.N_Total / pagesize + (this.myListViewObj.N_Total % pagesize > 0 ? 1 : 0);
                    if (rb_wordList.Checked)
                    {
                        sdialog.Filter = "Office97-2003 Word格式文档|*.doc|所用文件(*.*)|*.*";
                        sdialog.Title = "请选择导出文件地址";
                        sdialog.FileName =
                            string.Format("{0}{1}.doc", "采集信息", DateTime.Now.ToString("yyyyMMddHHmmssfff"));
                        if (sdialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            // Strips the extension from the chosen name so each page gets a
                            // numbered suffix: picking report.doc yields report-1.doc,
                            // report-2.doc and so on.
                            string outputFilePath = sdialog.FileName.Substring(0, sdialog.FileName.LastIndexOf('.'));
                            // Pages here count from 1, and the list view's own sort, order and
                            // where text are reused, so the files follow the same query the list
                            // was built from.
                            for (int pageindex = 1; pageindex <= maxpage; pageindex++)
                            {
                                int outNum = 0;
                                DataTable newsTable = NewsClass.GetNewsTableWithContent(pageindex, pagesize, myListViewObj.N_SortStr, myListViewObj.N_OrderStr, myListViewObj.N_SqlWhereText, out outNum);
                                DataToWord(newsTable, outputFilePath + "-" + pageindex + ".doc");
                            }
                        }
                    }
                    else
                    {
                        sdialog.Filter = "Office97-2003 Excel格式文档|*.xls|所用文件(*.*)|*.*";
                        sdialog.Title = "请选择导出文件地址";
                        sdialog.FileName =
                            string.Format("{0}{1}.xls", "采集信息", DateTime.Now.ToString("yyyyMMddHHmmssfff"));
                        if (sdialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            string outputFilePath = sdialog.FileName.Substring(0, sdialog.FileName.LastIndexOf('.'));
                            for (int pageindex = 1; pageindex <= maxpage; pageindex++)
                            {
                                int outNum = 0;
                                IList<tb_sitenews> newsTable = NewsClass.GetNewsList(pageindex, pagesize, myListViewObj.N_SortStr, myListViewObj.N_OrderStr, myListViewObj.N_SqlWhereText, out outNum);
                                Export2Excel(newsTable, outputFilePath + "-" + pageindex + ".xls");
                            }
                        }
                    }

                }
                else if (rbCustiomExport.Checked)
                {
                    //高级自定义导出
                    var strBuilder = new StringBuilder();
                    // Index 0 is the catch-all, so only a real category adds a LableID condition.
                    if (this.comboBox1.SelectedIndex > 0)
                    {
                        Object lableinfo = ((DevComponents.DotNetBar.ComboBoxItem)this.comboBox1.SelectedItem).Tag;
                        if (lableinfo != null)
                        {
                            string lableid = lableinfo.ToString();
                            if (!string.IsNullOrEmpty(lableid))
                            {
                                // The clause ends in AND because the fixed filter is always
                                // appended right after it; with Tag 7 the text becomes
                                // d.`LableID`='7' AND d.`NewsClass` IN (0,1,2) AND
                                // d.`IsValid`='1'.
                                strBuilder.AppendFormat("  d.`LableID`='{0}' AND", lableid);
                            }
                        }
                    }
                    // This base filter is always present, so every date clause below is joined to
                    // it with AND.
                    strBuilder.Append(" d.`NewsClass` IN (0,1,2) AND d.`IsValid`='1' ");
                    // Each checked quick-date box adds its own condition, and all are combined
                    // with AND, so ticking two boxes keeps only rows meeting both; today plus this
                    // month, for instance, leaves rows crawled after today's midnight.
                    if (this.cb_DateToday.Checked)
                    {
                        if (strBuilder.ToString().EndsWith(" AND"))
                            strBuilder.Append("   d.`CrawlTime`>CURDATE() ");
                        else
                            strBuilder.Append(" AND d.`CrawlTime`>CURDATE() ");
                    }
                    if (this.cb_DateYesterday.Checked)
                    {
                        if (strBuilder.ToString().EndsWith(" AND"))
                            strBuilder.Append(" d.`CrawlTime`>CURDATE() - INTERVAL 1 DAY AND `CrawlTime`<CURDATE() ");
                        else
                            strBuilder.Append(" AND d.`CrawlTime`>CURDATE() - INTERVAL 1 DAY AND d.`CrawlTime`<CURDATE() ");
                    }
                    if (this.cb_Date_All.Checked)
                    {
                        if (strBuilder.ToString().EndsWith(" AND"))
                            strBuilder.Append(" d.`CrawlTime`>=CONCAT('1900-01-01') ");
                        else
                            strBuilder.Append(" AND d.`CrawlTime`>=CONCAT('1900-01-01') ");
                    }
                    // cb_DateWeek starts checked, so by default only rows with CrawlTime at or
                    // before the start of today pass.
                    if (this.cb_DateWeek.Checked)
                    {
                        if (strBuilder.ToString().EndsWith(" AND"))
                            strBuilder.Append(" d.`CrawlTime` <= CURDATE() ");
                        else
                            strBuilder.Append(" AND d.`CrawlTime` <= CURDATE() ");
                    }
                    // LEFT(CURDATE(),7) keeps the year-month prefix of today's date, and appending
                    // -01 gives the first day of the current month as the lower bound.
                    if (this.cb_DateMonth.Checked)
                    {
                        if (strBuilder.ToString().EndsWith(" AND"))
                            strBuilder.Append(" d.`CrawlTime`>CONCAT(LEFT(CURDATE(),7),'-01') ");
                        else
                            strBuilder.Append(" AND d.`CrawlTime`>CONCAT(LEFT(CURDATE(),7),'-01') ");
                    }
                    // Tomorrow's window is open at both ends: after midnight plus one day and
                    // before midnight plus two days.
                    if (this.cb_DateNextDay.Checked)
                    {
                        if (strBuilder.ToString().EndsWith(" AND"))
                            strBuilder.Append(" d.`CrawlTime`>CURDATE() + INTERVAL 1 DAY AND d.`CrawlTime`<CURDATE() + INTERVAL 2 DAY ");
                        else
                            strBuilder.Append(" AND d.`CrawlTime`>CURDATE() + INTERVAL 1 DAY AND d.`CrawlTime`<CURDATE() + INTERVAL 2 DAY ");
                    }
                    // This window covers the single day that begins seven days after today's
                    // midnight, ending before midnight plus eight days.
                    if (this.cb_DateNextWeek.Checked)
                    {
                        if (strBuilder.ToString().EndsWith(" AND"))
                            strBuilder.Append(" d.`CrawlTime`>CURDATE() + INTERVAL 1 WEEK AND d.`CrawlTime`<CURDATE() + INTERVAL 8 DAY ");
                        else
                            strBuilder.Append(" AND d.`CrawlTime`>CURDATE() + INTERVAL 1 WEEK AND d.`CrawlTime`<CURDATE() + INTERVAL 8 DAY ");
                    }
                    strBuilder.Append(" ");
                    // The picker range is added only while checkBox1 is ticked; both ends are
                    // formatted to the second and compared inclusively.
                    if (this.checkBox1.Checked)
                    {
                        strBuilder.AppendFormat(" AND d.`CrawlTime`>='{0}' AND d.`CrawlTime`<='{1}' ", dtp_Start.Value.ToString("yyyy-MM-dd HH:mm:ss"), dtp_End.Value.ToString("yyyy-MM-dd HH:mm:ss"));
                    }

                    // The count uses the same join and WHERE text as the data queries below, so
                    // the page count matches the rows they return.
                    string sqlCount = string.Format("SELECT count(*) FROM `tb_sitenews` d INNER JOIN `tb_siteconfig` e ON d.SiteNum=e.SiteNum  WHERE {0}", strBuilder.ToString());
                    object obj = Mysql.ExecuteScaler(sqlCount, System.Data.CommandType.Text, null);
                    // A null or zero count stops the export before any save dialog appears.
                    if (obj == null)
                        throw new Exception("没有数据可以导出");
                    int count = Convert.ToInt32(obj);
                    if (count == 0)
                        throw new Exception("没有数据可以导出");
                    // Same rounding up as the list export: 150 matching rows gives 1 + 1 = 2
                    // pages.
                    int maxpage = count / pagesize + (count % pagesize > 0 ? 1 : 0);
                    var commandText = new StringBuilder();

                    SaveFileDialog sdialog = new System.Windows.Forms.SaveFileDialog();
                    sdialog.AddExtension = true;
                    sdialog.RestoreDirectory = true;
                    sdialog.OverwritePrompt = true;
                    sdialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    if (rb_word.Checked)
                    {
                        sdialog.Filter = "Office97-2003 Word格式文档|*.doc|所用文件(*.*)|*.*";

                        sdialog.Title = "请选择导出文件地址";
                        sdialog.FileName =
                            string.Format("{0}{1}.doc", "采集信息", DateTime.Now.ToString("yyyyMMddHHmmssfff"));

                        // The Word query takes every column of both joined tables so the merge can
                        // use either table's fields; the Excel query below takes only d.* so
                        // NewsClass.DataTableToList can map rows to tb_sitenews.
                        commandText.Append("SELECT * FROM `tb_sitenews` d INNER JOIN `tb_siteconfig` e ON d.SiteNum=e.SiteNum  WHERE ");
                        commandText.Append(strBuilder.ToString());


                        if (sdialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            string outputFilePath = sdialog.FileName.Substring(0, sdialog.FileName.LastIndexOf('.'));
                            // Pages here count from 0 to compute the LIMIT offset, so page 0 reads
                            // from offset 0 and page 2 from offset 200; the file suffix adds 1 so
                            // names still start at -1.
                            for (int pageindex = 0; pageindex < maxpage; pageindex++)
                            {
                                // Each page is a separate query ordered by CrawlDate descending,
                                // with the offset and page size formatted into the LIMIT clause.
                                string sql = string.Format(commandText.ToString() + " ORDER BY d.`CrawlDate` DESC LIMIT {0},{1}", pageindex * pagesize, pagesize);
                                DataTable dataTable = Mysql.GetDataTable(sql, System.Data.CommandType.Text, null);
                                DataToWord(dataTable, outputFilePath + "-" + (pageindex + 1) + ".doc");
                            }
                        }
                    }
                    else
                    {
                        commandText.Append("SELECT d.* FROM `tb_sitenews` d INNER JOIN `tb_siteconfig` e ON d.SiteNum=e.SiteNum  WHERE ");
                        commandText.Append(strBuilder.ToString());

                        sdialog.Filter = "Office97-2003 Excel格式文档|*.xls|所用文件(*.*)|*.*";
                        sdialog.Title = "请选择导出文件地址";
                        sdialog.FileName =
                            string.Format("{0}{1}.xls", "采集信息", DateTime.Now.ToString("yyyyMMddHHmmssfff"));
                        if (sdialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            string outputFilePath = sdialog.FileName.Substring(0, sdialog.FileName.LastIndexOf('.'));
                            // Same paging as the Word branch; each page's rows are converted to
                            // tb_sitenews objects before being written.
                            for (int pageindex = 0; pageindex < maxpage; pageindex++)
                            {
                                string sql = string.Format(commandText.ToString() + " ORDER BY d.`CrawlDate` DESC LIMIT {0},{1}", pageindex * pagesize, pagesize);
                                DataTable dataTable = Mysql.GetDataTable(sql, System.Data.CommandType.Text, null);
                                IList<tb_sitenews> list = NewsClass.DataTableToList(dataTable);
                                Export2Excel(list, outputFilePath + "-" + (pageindex + 1) + ".xls");
                            }
                        }
                    }

                }

            }
            catch (Exception ex)
            {
                // Errors thrown by any branch, including the guard checks above, end up here as a
                // plain message.
                MessageBox.Show(ex.Message);
            }
            // Close runs after success, after an error message and also when the user cancels the
            // save dialog, so pressing Finish always ends the wizard.
            this.Close();
        }

        private void wizardPage1_NextButtonClick(object sender, CancelEventArgs e)
        {
            // Page two, with the custom query options, is reached only in custom mode; the other
            // two modes go straight to page three for the format choice.
            if (rbCustiomExport.Checked)
                this.wizard1.SelectedPage = this.wizardPage2;
            else
                this.wizard1.SelectedPage = this.wizardPage3;
            // Cancelling the event stops the wizard's own step to the next page in order, which
            // would otherwise replace the page chosen here.
            e.Cancel = true;
        }

        private void wizardPage3_BackButtonClick(object sender, CancelEventArgs e)
        {
            // Back from page three always returns to page one, since page two is skipped in the
            // list modes; cancelling stops the wizard stepping back to page two.
            this.wizard1.SelectedPage = this.wizardPage1;
            e.Cancel = true;
        }

        /// <summary>
        /// 导出Word方法
        /// </summary>
        private void DataToWord(DataTable dt, string FileName)
        {
            // A null or empty table writes no file at all for that page.
            if (dt == null)
                return;
            if (dt.Rows.Count == 0)
                return;
            // The template is looked up under the Templates folder beside the executable.
            string Path_Template = System.Windows.Forms.Application.StartupPath + "/Templates/NewsOutput.doc";
            // A missing template is recreated from bytes in the application resources; a write
            // failure, such as the Templates folder not existing, is swallowed, and the second
            // existence check turns it into the error the user sees.
            if (!File.Exists(Path_Template))
            {
                try
                {
                    using (FileStream infile = new FileStream(Path_Template, FileMode.Create))
                    {
                        byte[] b = Resources.NewsOutput;
                        infile.Write(b, 0, b.Length);
                        infile.Close();
                    }
                }
                catch
                {
                }

                if (!File.Exists(Path_Template))
                {
                    throw new Exception("导出模板不存在！");
                }
            }
            // The template is opened again on every call, so each page file starts from the
            // unmodified template.
            using (Stream model = new FileStream(Path_Template, FileMode.Open))
            {
                Aspose.Words.Document doc = new Aspose.Words.Document(model);
                DocumentBuilder builder = new DocumentBuilder(doc);
                // Writes the export time, right-aligned in grey 10-point text, into the primary
                // page header before merging.
                builder.MoveToHeaderFooter(HeaderFooterType.HeaderPrimary);
                builder.ParagraphFormat.Alignment = ParagraphAlignment.Right;
                builder.Font.Color = Color.Gray;
                builder.Font.Size = 10;
                builder.Font.Name = "微软雅黑";
                builder.Writeln(string.Format("报表导出日期：{0}",
                                     DateTime.Now.ToString("yyyy年MM月dd日 HH:mm:ss")));
                // MailMerge.Execute fills the template's merge fields from the table rows by
                // column name, and DeleteFields removes any merge fields left unfilled before the
                // document is saved in the binary .doc format.
                doc.MailMerge.Execute(dt);
                doc.MailMerge.DeleteFields();
                doc.Save(FileName, SaveFormat.Doc);
                model.Close();
            }
        }
        /// <summary>
        /// 按编号导出Word方法
        /// </summary>
        /// <param name="ids"></param>
        private void ExportWordByIds(string ids)
        {
            // Nothing is fetched when the dialog is cancelled; the record lookup happens only
            // after a path is chosen.
            SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog();
            dialog.Filter = "Office97-2003 Word格式文档|*.doc|所用文件(*.*)|*.*";
            dialog.Title = "请选择导出文件地址";
            dialog.FileName = string.Format("{0}{1}.doc", "采集信息", DateTime.Now.ToString("yyyyMMddHHmmssfff"));
            dialog.AddExtension = true;
            dialog.RestoreDirectory = true;
            dialog.OverwritePrompt = true;
            dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // This list only detects an empty result; the document itself is merged from the
                // DataTable fetched with the same id text below.
                var list_news = WebMonitor.CustomClass.NewsClass.GetNewsListByIds(ids);
                if (list_news == null || list_news.Count == 0)
                    throw new Exception("什么数据都没采到！");

                // Same template recovery as in DataToWord: rewrite from resources, then fail with
                // a message if the file is still absent.
                string Path_Template = System.Windows.Forms.Application.StartupPath + "/Templates/NewsOutput.doc";
                if (!File.Exists(Path_Template))
                {
                    try
                    {
                        using (FileStream infile = new FileStream(Path_Template, FileMode.Create))
                        {
                            byte[] b = Resources.NewsOutput;
                            infile.Write(b, 0, b.Length);
                            infile.Close();
                        }
                    }
                    catch
                    {
                    }

                    if (!File.Exists(Path_Template))
                    {
                        throw new Exception("导出模板不存在！");
                    }
                }


                DataTable dt = WebMonitor.CustomClass.NewsClass.GetNewsTableByIds(ids);

                // The whole selection goes into the single file chosen, with no page suffix,
                // unlike the paged exports.
                Stream model = new FileStream(Path_Template, FileMode.Open);
                Aspose.Words.Document doc = new Aspose.Words.Document(model);
                DocumentBuilder builder = new DocumentBuilder(doc);
                builder.MoveToHeaderFooter(HeaderFooterType.HeaderPrimary);
                builder.ParagraphFormat.Alignment = ParagraphAlignment.Right;
                builder.Font.Color = Color.Gray;
                builder.Font.Size = 10;
                builder.Font.Name = "微软雅黑";
                builder.Writeln(string.Format("报表导出日期：{0}",
                                     DateTime.Now.ToString("yyyy年MM月dd日 HH:mm:ss")));
                // Merges the fetched rows into the template, then strips leftover fields as in
                // DataToWord.
                doc.MailMerge.Execute(dt);
                doc.MailMerge.DeleteFields();
                doc.Save(dialog.FileName, SaveFormat.Doc);
                model.Close();
            }

        }

        /// <summary>
        /// 导出方法
        /// </summary>
        /// <param name="list"></param>
        /// <param name="FileName"></param>
        private void Export2Excel(IList<tb_sitenews> list, string FileName)
        {
            // A null or empty page writes no file.
            if (list == null)
                return;
            if (list.Count == 0)
                return;
            // Builds an eight-column table with fixed Chinese headers, one row per record: title,
            // theme, keywords, URL, publish time, crawl time, category text and source.
            DataTable dt = new DataTable();
            dt.Columns.Add(new DataColumn("标题"));
            dt.Columns.Add(new DataColumn("主题"));
            dt.Columns.Add(new DataColumn("关键词"));
            dt.Columns.Add(new DataColumn("网址"));
            dt.Columns.Add(new DataColumn("发布日期"));
            dt.Columns.Add(new DataColumn("采集时间"));
            dt.Columns.Add(new DataColumn("类别"));
            dt.Columns.Add(new DataColumn("来源"));
            foreach (var item in list)
            {
                DataRow row = dt.NewRow();
                row[0] = item.NewsTitle;
                row[1] = item.Theme;
                row[2] = item.KeyWords;
                row[3] = item.Url;
                row[4] = item.PubTime;
                row[5] = item.CrawlTime;
                row[6] = item.NewsTypeStr;
                row[7] = item.NewsSource;
                dt.Rows.Add(row);
            }
            // The table is written to the given path as a worksheet named sheet1.
            DocUtility.DataTable2Excel(dt, FileName, "sheet1");
        }
        /// <summary>
        /// 导出数据
        /// </summary>
        /// <param name="isSel">false：导出全部；true：导出选中数据</param>
        private void ExportNews(bool isSel)
        {
            // Repeats the caller's null check so the method also stands on its own.
            if (this.myListViewObj == null)
            {
                throw new Exception("请重新选择查询条件进行操作!");
            }
            // With isSel set and nothing selected, the method returns before any dialog, so no
            // file is written and the caller still closes the form.
            if (isSel && this.myListViewObj.listViewEx_NewsList.SelectedItems.Count == 0)
            {
                return;
            }

            SaveFileDialog sdialog = new System.Windows.Forms.SaveFileDialog();
            sdialog.Filter = "Office97-2003 Excel格式文档|*.xls|所用文件(*.*)|*.*";
            sdialog.OverwritePrompt = true;
            sdialog.FileName =
                string.Format("{0}{1}.xls", "采集信息", DateTime.Now.ToString("yyyyMMddHHmmssfff"));
            if (sdialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Column names come from the list view header texts; DataTable rejects duplicate
                // column names, so two headers with the same text make Columns.Add throw, which
                // the Finish handler shows as a message.
                DataTable oDataTable = new DataTable();
                foreach (
                    System.Windows.Forms.ColumnHeader item in
                        this.myListViewObj.listViewEx_NewsList.Columns)
                {
                    oDataTable.Columns.Add(new DataColumn(item.Text));
                }
                if (isSel)
                {
                    for (int i = 0;
                         i < this.myListViewObj.listViewEx_NewsList.SelectedItems.Count;
                         i++)
                    {
                        DataRow row = oDataTable.NewRow();
                        // Each row copies SubItems by column position, so every item needs at
                        // least as many subitems as the list has columns.
                        for (int j = 0; j < this.myListViewObj.listViewEx_NewsList.Columns.Count; j++)
                        {
                            row[j] =
                                this.myListViewObj.listViewEx_NewsList.SelectedItems[i].SubItems[j].Text;
                        }
                        oDataTable.Rows.Add(row);
                    }
                }
                else
                {
                    for (int i = 0; i < this.myListViewObj.listViewEx_NewsList.Items.Count; i++)
                    {
                        DataRow row = oDataTable.NewRow();
                        for (int j = 0; j < this.myListViewObj.listViewEx_NewsList.Columns.Count; j++)
                        {
                            row[j] = this.myListViewObj.listViewEx_NewsList.Items[i].SubItems[j].Text;
                        }
                        oDataTable.Rows.Add(row);
                    }
                }
                // Writes one file at the chosen path as-is, unlike the paged exports.
                DocUtility.DataTable2Excel(oDataTable, sdialog.FileName, "sheet1");
            }

        }

        private void ckb_CheckedChanged1(object sender, EventArgs e)
        {
            if (sender is CheckBox)
            {
                var ckb = (CheckBox)sender;
                // The pickers are enabled exactly when checkBox1 is ticked, which is also when the
                // Finish handler adds the crawl-time range clause.
                if (ckb.Checked)
                {
                    this.dtp_Start.Enabled = this.dtp_End.Enabled = true;
                }
                else
                    this.dtp_Start.Enabled = this.dtp_End.Enabled = false;
            }
        }

        private void dtp_Start_ValueChanged(object sender, EventArgs e)
        {
            // Setting Value here raises ValueChanged again, but the new start is a day before the
            // end, so the check fails on re-entry; if the end is noon on some day and the user
            // picks a later start, the start becomes noon on the day before.
            if (dtp_Start.Value > dtp_End.Value)
            {
                dtp_Start.Value = dtp_End.Value.AddDays(-1);
                MessageBox.Show("开始日期必须小于等于结束日期");
            }
        }

        private void dtp_End_ValueChanged(object sender, EventArgs e)
        {
            if (dtp_Start.Value > dtp_End.Value)
            {
                // The end snaps to the start itself, so equal values are allowed; the re-raised
                // event finds the start not greater than the end and stops.
                dtp_End.Value = dtp_Start.Value;
                MessageBox.Show("结束日期必须大于等于开始日期");
            }
        }

        private void cbDateRange_CheckedChanged(object sender, EventArgs e)
        {
            // When the box just cleared was the last ticked one of these six, it is ticked again,
            // so custom mode always keeps at least one of them; re-ticking raises this handler
            // once more, and that call finds a box checked.
            if (!cb_DateYesterday.Checked && !cb_Date_All.Checked && !cb_DateWeek.Checked && !cb_DateMonth.Checked && !cb_DateNextDay.Checked && !cb_DateNextWeek.Checked)
            {
                MessageBox.Show("请选择您的时间条件！");
                if (sender is CheckBox)
                {
                    var cb = (CheckBox)sender;
                    cb.Checked = true;
                }
            }
        }


    }
}
