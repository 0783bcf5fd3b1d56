using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using WebMonitor.CustomClass;

namespace WebMonitor.CustomForm.Site
{
    /// <summary>
    /// 站点详细: the site's row as proc_MySite_Detail gives it, one line per column.
    /// </summary>
    public class SiteDetails : Office2007Form
    {
        private ListViewEx listViewDetail;
        private ColumnHeader columnName;
        private ColumnHeader columnValue;
        private ButtonX buttonClose;

        public SiteDetails(string siteId)
        {
            this.InitializeComponent();
            string errMsg;
            DataTable dt = new UrldbClass().SiteDetail(siteId, out errMsg);
            if (dt == null || dt.Rows.Count == 0)
            {
                MessageBoxEx.Show(this, "未找到该站点。" + errMsg, "站点详细");
                return;
            }
            foreach (DataColumn column in dt.Columns)
            {
                this.listViewDetail.Items.Add(new ListViewItem(new string[] { column.ColumnName, dt.Rows[0][column].ToString() }));
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void InitializeComponent()
        {
            this.listViewDetail = new ListViewEx();
            this.columnName = new ColumnHeader();
            this.columnValue = new ColumnHeader();
            this.buttonClose = new ButtonX();
            base.SuspendLayout();
            this.listViewDetail.Columns.AddRange(new ColumnHeader[] { this.columnName, this.columnValue });
            this.listViewDetail.FullRowSelect = true;
            this.listViewDetail.Location = new Point(4, 5);
            this.listViewDetail.Name = "listViewDetail";
            this.listViewDetail.Size = new Size(476, 360);
            this.listViewDetail.TabIndex = 0;
            this.listViewDetail.View = View.Details;
            this.columnName.Text = "项目";
            this.columnName.Width = 140;
            this.columnValue.Text = "内容";
            this.columnValue.Width = 310;
            this.buttonClose.ColorTable = eButtonColor.OrangeWithBackground;
            this.buttonClose.Location = new Point(405, 372);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new Size(75, 23);
            this.buttonClose.TabIndex = 1;
            this.buttonClose.Text = "关闭";
            this.buttonClose.Click += this.buttonClose_Click;
            base.CancelButton = this.buttonClose;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(484, 401);
            base.Controls.Add(this.buttonClose);
            base.Controls.Add(this.listViewDetail);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "SiteDetails";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "站点详细";
            base.ResumeLayout(false);
        }
    }
}
