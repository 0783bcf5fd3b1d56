using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using WebMonitor.Properties;
using WebMonitor.Utility;

namespace WebMonitor.CustomForm.KeywordManage
{
    /// <summary>
    /// 关键词搜索: hands its owner (KeywordManage) a DataView RowFilter over the keyword list built
    /// from the keyword and theme text typed; empty boxes add no condition.
    /// </summary>
    public class KeywordSearch : Office2007Form
    {
        private GroupPanel groupPanel1;
        private LabelX labelKeyword;
        private TextBoxX txtKeyword;
        private LabelX labelTheme;
        private TextBoxX txtTheme;
        private ButtonX buttonSearch;
        private ButtonX buttonCancel;

        public KeywordSearch()
        {
            this.InitializeComponent();
        }

        private void buttonSearch_Click(object sender, EventArgs e)
        {
            string conditions = "";
            if (this.txtKeyword.Text.Trim().Length > 0)
            {
                string word = StringValidate.LikePattern(this.txtKeyword.Text.Trim());
                conditions = string.Format("(KW_NAMEALL LIKE '%{0}%' OR KW_NAMEANY LIKE '%{0}%' OR KW_NAMENOT LIKE '%{0}%')", word);
            }
            if (this.txtTheme.Text.Trim().Length > 0)
            {
                conditions += (conditions.Length > 0 ? " AND " : "") + string.Format("KW_THEMEID LIKE '%{0}%'", StringValidate.LikePattern(this.txtTheme.Text.Trim()));
            }
            KeywordManage owner = this.Owner as KeywordManage;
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
            this.labelKeyword = new LabelX();
            this.txtKeyword = new TextBoxX();
            this.labelTheme = new LabelX();
            this.txtTheme = new TextBoxX();
            this.buttonSearch = new ButtonX();
            this.buttonCancel = new ButtonX();
            this.groupPanel1.SuspendLayout();
            base.SuspendLayout();
            this.groupPanel1.CanvasColor = SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.labelKeyword);
            this.groupPanel1.Controls.Add(this.txtKeyword);
            this.groupPanel1.Controls.Add(this.labelTheme);
            this.groupPanel1.Controls.Add(this.txtTheme);
            this.groupPanel1.Location = new Point(4, 5);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new Size(318, 84);
            this.groupPanel1.TabIndex = 0;
            this.labelKeyword.BackColor = Color.Transparent;
            this.labelKeyword.Location = new Point(0, 20);
            this.labelKeyword.Name = "labelKeyword";
            this.labelKeyword.Size = new Size(80, 23);
            this.labelKeyword.Text = "关键词:";
            this.labelKeyword.TextAlignment = StringAlignment.Far;
            this.txtKeyword.Location = new Point(86, 20);
            this.txtKeyword.Name = "txtKeyword";
            this.txtKeyword.Size = new Size(210, 21);
            this.txtKeyword.TabIndex = 1;
            this.labelTheme.BackColor = Color.Transparent;
            this.labelTheme.Location = new Point(0, 50);
            this.labelTheme.Name = "labelTheme";
            this.labelTheme.Size = new Size(80, 23);
            this.labelTheme.Text = "所属主题:";
            this.labelTheme.TextAlignment = StringAlignment.Far;
            this.txtTheme.Location = new Point(86, 50);
            this.txtTheme.Name = "txtTheme";
            this.txtTheme.Size = new Size(210, 21);
            this.txtTheme.TabIndex = 2;
            this.buttonSearch.ColorTable = eButtonColor.OrangeWithBackground;
            this.buttonSearch.Image = Resources.search;
            this.buttonSearch.Location = new Point(166, 96);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Size = new Size(75, 23);
            this.buttonSearch.TabIndex = 3;
            this.buttonSearch.Text = "搜索";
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
            base.Name = "KeywordSearch";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "搜索关键词";
            this.groupPanel1.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
