using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using WebMonitor.CustomClass;
using WebMonitor.Model;
using WebMonitor.Properties;

namespace WebMonitor.CustomForm.Theme
{
    /// <summary>
    /// 主题管理: the themes in a grid, added and edited through ThemeEdit and deleted through
    /// ThemeClass; each change is handed on to the main window's theme tree.
    /// </summary>
    public class ThemeManage : Office2007Form
    {
        public delegate void UpdateTreeViewTheme(ThemeModel model);
        public delegate void DeleteTreeViewThemeNode(string themeId);

        public event UpdateTreeViewTheme UpdateThemeTreeNode;
        public event DeleteTreeViewThemeNode DeleteThemeTreeNode;

        private IContainer components;
        private RibbonBar ribbonBar1;
        private ButtonItem btnRefresh;
        private ButtonItem btnAdd;
        private ButtonItem btnEdit;
        private ButtonItem btnDelete;
        private ButtonItem btnClose;
        private DataGridViewX dgvList;
        private ThemeClass themeClass = new ThemeClass();

        public ThemeManage()
        {
            this.InitializeComponent();
            this.LoadThemes();
        }

        private void LoadThemes()
        {
            DataTable dt = this.themeClass.GetThemeList();
            if (dt == null)
            {
                MessageBoxEx.Show(this, "读取主题列表失败。", "提示");
                return;
            }
            for (int i = dt.Rows.Count - 1; i >= 0; i--)
            {
                if (!Convert.ToBoolean(dt.Rows[i]["ISLEAF"]))
                    dt.Rows.RemoveAt(i);
            }
            this.dgvList.DataSource = dt;
        }

        private string SelectedThemeId()
        {
            if (this.dgvList.SelectedRows.Count == 0)
                return null;
            return this.dgvList.SelectedRows[0].Cells["THEMEID"].Value.ToString();
        }

        private void ShowThemeEdit(string themeId)
        {
            ThemeEdit edit = new ThemeEdit(themeId);
            edit.UpdateThemeTree += new ThemeEdit.UpdateTreeViewTheme(this.edit_UpdateThemeTree);
            edit.ShowDialog(this);
        }

        private void edit_UpdateThemeTree(ThemeModel model)
        {
            this.LoadThemes();
            if (this.UpdateThemeTreeNode != null)
                this.UpdateThemeTreeNode(model);
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            this.LoadThemes();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            this.ShowThemeEdit(null);
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            string themeId = this.SelectedThemeId();
            if (themeId != null)
                this.ShowThemeEdit(themeId);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            string themeId = this.SelectedThemeId();
            if (themeId == null)
                return;
            if (MessageBox.Show(this, "删除主题将连同该主题下的全部关键词一起删除，真的要这样吗？", "确认操作", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) != DialogResult.Yes)
                return;
            string errMsg;
            if (this.themeClass.ThemeDelete(themeId, out errMsg))
            {
                this.LoadThemes();
                if (this.DeleteThemeTreeNode != null)
                    this.DeleteThemeTreeNode(themeId);
            }
            else
            {
                MessageBoxEx.Show(this, "删除主题失败，" + errMsg, "提示");
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            base.Close();
        }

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
            this.ribbonBar1 = new RibbonBar();
            this.btnRefresh = new ButtonItem();
            this.btnAdd = new ButtonItem();
            this.btnEdit = new ButtonItem();
            this.btnDelete = new ButtonItem();
            this.btnClose = new ButtonItem();
            this.dgvList = new DataGridViewX();
            ((ISupportInitialize)this.dgvList).BeginInit();
            base.SuspendLayout();
            this.ribbonBar1.Dock = DockStyle.Top;
            this.ribbonBar1.Items.AddRange(new BaseItem[] { this.btnRefresh, this.btnAdd, this.btnEdit, this.btnDelete, this.btnClose });
            this.ribbonBar1.Location = new Point(0, 0);
            this.ribbonBar1.Name = "ribbonBar1";
            this.ribbonBar1.Size = new Size(600, 61);
            this.ribbonBar1.TabIndex = 0;
            this.btnRefresh.Image = Resources.refresh;
            this.btnRefresh.ImagePosition = eImagePosition.Top;
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Text = "刷新";
            this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);
            this.btnAdd.Image = Resources.add;
            this.btnAdd.ImagePosition = eImagePosition.Top;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Text = "新增";
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            this.btnEdit.Image = Resources.edit;
            this.btnEdit.ImagePosition = eImagePosition.Top;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Text = "编辑";
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            this.btnDelete.Image = Resources.Erase;
            this.btnDelete.ImagePosition = eImagePosition.Top;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Text = "删除";
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            this.btnClose.Image = Resources.close;
            this.btnClose.ImagePosition = eImagePosition.Top;
            this.btnClose.Name = "btnClose";
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.dgvList.AllowUserToAddRows = false;
            this.dgvList.AllowUserToDeleteRows = false;
            this.dgvList.BackgroundColor = SystemColors.Control;
            this.dgvList.Dock = DockStyle.Fill;
            this.dgvList.MultiSelect = false;
            this.dgvList.Name = "dgvList";
            this.dgvList.ReadOnly = true;
            this.dgvList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvList.TabIndex = 1;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(600, 400);
            base.Controls.Add(this.dgvList);
            base.Controls.Add(this.ribbonBar1);
            base.MaximizeBox = false;
            base.Name = "ThemeManage";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "主题管理";
            ((ISupportInitialize)this.dgvList).EndInit();
            base.ResumeLayout(false);
        }
    }
}
