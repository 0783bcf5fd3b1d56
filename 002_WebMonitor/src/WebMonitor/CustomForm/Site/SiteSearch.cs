using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using WebMonitor.Properties;
using WebMonitor.Utility;

namespace WebMonitor.CustomForm.Site
{
    /// <summary>
    /// 查找站点: hands its owner (SiteManage) a DataView RowFilter over the site list built from the
    /// site name and address typed; empty boxes add no condition.
    /// </summary>
    public class SiteSearch : Office2007Form
    {
        private GroupPanel groupPanel1;
        private LabelX labelSiteName;
        private TextBoxX txtSiteName;
        private LabelX labelUrl;
        private TextBoxX txtUrl;
        private ButtonX buttonSearch;
        private ButtonX buttonCancel;

        public SiteSearch()
        {
            this.InitializeComponent();
        }

        private void buttonSearch_Click(object sender, EventArgs e)
        {
            string conditions = "";
            if (this.txtSiteName.Text.Trim().Length > 0)
            {
                conditions = string.Format("sitename LIKE '%{0}%'", StringValidate.LikePattern(this.txtSiteName.Text.Trim()));
            }
            if (this.txtUrl.Text.Trim().Length > 0)
            {
                conditions += (conditions.Length > 0 ? " AND " : "") + string.Format("url LIKE '%{0}%'", StringValidate.LikePattern(this.txtUrl.Text.Trim()));
            }
            SiteManage owner = this.Owner as SiteManage;
            if (owner != null)
            {
                owner._SearchConditions = conditions;
            }
            base.DialogResult = DialogResult.OK;
            base.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void InitializeComponent()
        {
            this.groupPanel1 = new GroupPanel();
            this.labelSiteName = new LabelX();
            this.txtSiteName = new TextBoxX();
            this.labelUrl = new LabelX();
            this.txtUrl = new TextBoxX();
            this.buttonSearch = new ButtonX();
            this.buttonCancel = new ButtonX();
            this.groupPanel1.SuspendLayout();
            base.SuspendLayout();
            this.groupPanel1.CanvasColor = SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.labelSiteName);
            this.groupPanel1.Controls.Add(this.txtSiteName);
            this.groupPanel1.Controls.Add(this.labelUrl);
            this.groupPanel1.Controls.Add(this.txtUrl);
            this.groupPanel1.Location = new Point(4, 5);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new Size(318, 84);
            this.groupPanel1.TabIndex = 0;
            this.labelSiteName.BackColor = Color.Transparent;
            this.labelSiteName.Location = new Point(0, 20);
            this.labelSiteName.Name = "labelSiteName";
            this.labelSiteName.Size = new Size(80, 23);
            this.labelSiteName.Text = "站点名称:";
            this.labelSiteName.TextAlignment = StringAlignment.Far;
            this.txtSiteName.Location = new Point(86, 20);
            this.txtSiteName.Name = "txtSiteName";
            this.txtSiteName.Size = new Size(210, 21);
            this.txtSiteName.TabIndex = 1;
            this.labelUrl.BackColor = Color.Transparent;
            this.labelUrl.Location = new Point(0, 50);
            this.labelUrl.Name = "labelUrl";
            this.labelUrl.Size = new Size(80, 23);
            this.labelUrl.Text = "网址:";
            this.labelUrl.TextAlignment = StringAlignment.Far;
            this.txtUrl.Location = new Point(86, 50);
            this.txtUrl.Name = "txtUrl";
            this.txtUrl.Size = new Size(210, 21);
            this.txtUrl.TabIndex = 2;
            this.buttonSearch.ColorTable = eButtonColor.OrangeWithBackground;
            this.buttonSearch.Image = Resources.search;
            this.buttonSearch.Location = new Point(166, 96);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Size = new Size(75, 23);
            this.buttonSearch.TabIndex = 3;
            this.buttonSearch.Text = "查找";
            this.buttonSearch.Click += this.buttonSearch_Click;
            this.buttonCancel.ColorTable = eButtonColor.OrangeWithBackground;
            this.buttonCancel.Image = Resources.Erase;
            this.buttonCancel.Location = new Point(247, 96);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.Click += this.buttonCancel_Click;
            base.AcceptButton = this.buttonSearch;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(326, 125);
            base.Controls.Add(this.buttonCancel);
            base.Controls.Add(this.buttonSearch);
            base.Controls.Add(this.groupPanel1);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "SiteSearch";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "查找站点";
            this.groupPanel1.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
