using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using WebMonitor.CustomClass;
using WebMonitor.Model;
using WebMonitor.Utility;

namespace WebMonitor.CustomForm.Report
{
    /// <summary>
    /// 报表目录: adds a catalog under parentId, or renames catalog id, through
    /// ReportClass.ReportCatalogUpdate; UpdateReportTree is handed { name, id } of the saved catalog.
    /// </summary>
    public class ReportCatalogEdit : Office2007Form
    {
        public delegate void UpdateTreeViewReport(string[] data);

        public event UpdateTreeViewReport UpdateReportTree;

        private string catalogId;
        private string parentId;
        private LabelX labelName;
        private TextBoxX txtCatalogName;
        private ButtonX btnOK;
        private ButtonX btnCancel;

        public ReportCatalogEdit(string parentId)
        {
            this.InitializeComponent();
            // The report tree's root is named "Root"; in the database the top level is 0.
            this.parentId = StringValidate.IsNumber(parentId) ? parentId : "0";
            this.Text = "新增报表目录";
        }

        public ReportCatalogEdit(string id, string name)
        {
            this.InitializeComponent();
            this.catalogId = id;
            this.txtCatalogName.Text = name;
            this.Text = "修改目录名称";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                string name = this.txtCatalogName.Text.Trim();
                if (name.Length == 0)
                {
                    throw new Exception("目录名称不能为空");
                }
                if (name.Length > 100)
                {
                    throw new Exception("目录名称最多100个字符");
                }
                ReportModel model = new ReportModel();
                model.REPORTID = this.catalogId;
                model.PARENTID = this.parentId;
                model.REPORTNAME = name;
                string msg;
                if (!ReportClass.ReportCatalogUpdate(model, out msg))
                {
                    throw new Exception("保存目录出错：" + msg);
                }
                if (UpdateReportTree != null)
                {
                    UpdateReportTree(new string[] { model.REPORTNAME, model.REPORTID });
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
            this.txtCatalogName = new TextBoxX();
            this.btnOK = new ButtonX();
            this.btnCancel = new ButtonX();
            base.SuspendLayout();
            this.labelName.Location = new Point(8, 12);
            this.labelName.Name = "labelName";
            this.labelName.Size = new Size(70, 23);
            this.labelName.Text = "目录名称:";
            this.labelName.TextAlignment = StringAlignment.Far;
            this.txtCatalogName.Location = new Point(84, 12);
            this.txtCatalogName.Name = "txtCatalogName";
            this.txtCatalogName.Size = new Size(220, 21);
            this.txtCatalogName.TabIndex = 0;
            this.btnOK.ColorTable = eButtonColor.OrangeWithBackground;
            this.btnOK.Location = new Point(148, 46);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定";
            this.btnOK.Click += this.btnOK_Click;
            this.btnCancel.ColorTable = eButtonColor.OrangeWithBackground;
            this.btnCancel.Location = new Point(229, 46);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += this.btnCancel_Click;
            base.AcceptButton = this.btnOK;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(316, 80);
            base.Controls.AddRange(new Control[] { this.labelName, this.txtCatalogName, this.btnOK, this.btnCancel });
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "ReportCatalogEdit";
            base.StartPosition = FormStartPosition.CenterParent;
            base.ResumeLayout(false);
        }
    }
}
