using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors.DateTimeAdv;
using WebMonitor.CustomClass;
using WebMonitor.Model;
using WebMonitor.Utility;

namespace WebMonitor.CustomForm.Report
{
    /// <summary>
    /// 报表编辑: adds a report under a catalog (empty reportId) or edits a report's name and time
    /// range, saving through ReportClass.ReportUpdate and handing the saved model to UpdateReportTree.
    /// </summary>
    public class ReportEdit : Office2007Form
    {
        public delegate void UpdateTreeViewReport(ReportModel model);

        public event UpdateTreeViewReport UpdateReportTree;

        private string reportId;
        private string parentId;
        private LabelX labelName;
        private TextBoxX txtReportName;
        private LabelX labelBegin;
        private DateTimeInput dtBegin;
        private LabelX labelEnd;
        private DateTimeInput dtEnd;
        private ButtonX btnOK;
        private ButtonX btnCancel;

        public ReportEdit(string reportId, string parentId)
        {
            this.InitializeComponent();
            this.reportId = reportId;
            // The report tree's root is named "Root"; in the database the top level is 0.
            this.parentId = StringValidate.IsNumber(parentId) ? parentId : "0";
            this.dtBegin.Value = DateTime.Today.AddDays(-7);
            this.dtEnd.Value = DateTime.Today;
            if (!string.IsNullOrEmpty(reportId))
            {
                string errMsg;
                ReportModel model = new ReportClass().GetReportDetail(reportId, out errMsg);
                if (model == null || errMsg.Length > 0)
                {
                    MessageBoxEx.Show(this, "读取报表出错：" + errMsg, "错误");
                    return;
                }
                this.txtReportName.Text = model.REPORTNAME;
                DateTime time;
                if (DateTime.TryParse(model.REPORTBEGTIME, out time))
                {
                    this.dtBegin.Value = time;
                }
                if (DateTime.TryParse(model.REPORTENDTIME, out time))
                {
                    this.dtEnd.Value = time;
                }
                this.Text = "修改报表";
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                string name = this.txtReportName.Text.Trim();
                if (name.Length == 0)
                {
                    throw new Exception("报表名称不能为空");
                }
                if (name.Length > 100)
                {
                    throw new Exception("报表名称最多100个字符");
                }
                if (this.dtBegin.Value > this.dtEnd.Value)
                {
                    throw new Exception("结束日期不能小于开始日期！");
                }
                ReportModel model = new ReportModel();
                model.REPORTID = this.reportId;
                model.PARENTID = this.parentId;
                model.REPORTNAME = name;
                model.REPORTBEGTIME = this.dtBegin.Value.ToString("yyyy-MM-dd HH:mm:ss");
                model.REPORTENDTIME = this.dtEnd.Value.ToString("yyyy-MM-dd HH:mm:ss");
                string msg;
                if (!ReportClass.ReportUpdate(model, out msg))
                {
                    throw new Exception("保存报表出错：" + msg);
                }
                if (UpdateReportTree != null)
                {
                    UpdateReportTree(model);
                }
                base.DialogResult = DialogResult.OK;
                base.Close();
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(this, ex.Message, "错误");
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void InitializeComponent()
        {
            this.labelName = new LabelX();
            this.txtReportName = new TextBoxX();
            this.labelBegin = new LabelX();
            this.dtBegin = new DateTimeInput();
            this.labelEnd = new LabelX();
            this.dtEnd = new DateTimeInput();
            this.btnOK = new ButtonX();
            this.btnCancel = new ButtonX();
            base.SuspendLayout();
            this.labelName.Location = new Point(8, 12);
            this.labelName.Name = "labelName";
            this.labelName.Size = new Size(70, 23);
            this.labelName.Text = "报表名称:";
            this.labelName.TextAlignment = StringAlignment.Far;
            this.txtReportName.Location = new Point(84, 12);
            this.txtReportName.Name = "txtReportName";
            this.txtReportName.Size = new Size(220, 21);
            this.txtReportName.TabIndex = 0;
            this.labelBegin.Location = new Point(8, 42);
            this.labelBegin.Name = "labelBegin";
            this.labelBegin.Size = new Size(70, 23);
            this.labelBegin.Text = "开始日期:";
            this.labelBegin.TextAlignment = StringAlignment.Far;
            this.dtBegin.Format = DevComponents.Editors.eDateTimePickerFormat.Short;
            this.dtBegin.Location = new Point(84, 42);
            this.dtBegin.Name = "dtBegin";
            this.dtBegin.Size = new Size(220, 21);
            this.dtBegin.TabIndex = 1;
            this.labelEnd.Location = new Point(8, 72);
            this.labelEnd.Name = "labelEnd";
            this.labelEnd.Size = new Size(70, 23);
            this.labelEnd.Text = "结束日期:";
            this.labelEnd.TextAlignment = StringAlignment.Far;
            this.dtEnd.Format = DevComponents.Editors.eDateTimePickerFormat.Short;
            this.dtEnd.Location = new Point(84, 72);
            this.dtEnd.Name = "dtEnd";
            this.dtEnd.Size = new Size(220, 21);
            this.dtEnd.TabIndex = 2;
            this.btnOK.ColorTable = eButtonColor.OrangeWithBackground;
            this.btnOK.Location = new Point(148, 106);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "确定";
            this.btnOK.Click += this.btnOK_Click;
            this.btnCancel.ColorTable = eButtonColor.OrangeWithBackground;
            this.btnCancel.Location = new Point(229, 106);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += this.btnCancel_Click;
            base.AcceptButton = this.btnOK;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(316, 140);
            base.Controls.AddRange(new Control[] { this.labelName, this.txtReportName, this.labelBegin, this.dtBegin, this.labelEnd, this.dtEnd, this.btnOK, this.btnCancel });
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "ReportEdit";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "新增报表";
            base.ResumeLayout(false);
        }
    }
}
