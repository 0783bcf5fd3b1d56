using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Validator;
using DevComponents.Editors;
using Gartador.Monitor.Engine.Common;
using WebMonitor.CustomClass;
using WebMonitor.Model;
using WebMonitor.Properties;

namespace WebMonitor.CustomForm.KeywordManage
{
    /// <summary>
    /// 关键词添加/编辑: the all, any and not words, the alarm value and the theme of one keyword.
    /// An empty keywordId adds a keyword (under themeId when given); a theme name typed that no
    /// theme has yet is added as a new theme first.
    /// </summary>
    public class KeywordEdit : Office2007Form
    {
        public delegate void UpdateTreeViewTheme_Keyword(KeywordModel model);
        public delegate void UpdateTreeViewTheme_Theme(ThemeModel model);

        public event UpdateTreeViewTheme_Keyword UpdateThemeTree_Keyword;
        public event UpdateTreeViewTheme_Theme UpdateThemeTree_Theme;

        private IContainer components;
        private GroupPanel groupPanel1;
        private LabelX labelTheme;
        private ComboBoxEx cmbTheme;
        private LabelX labelNameAll;
        private TextBoxX txtNameAll;
        private LabelX labelNameAny;
        private TextBoxX txtNameAny;
        private LabelX labelNameNot;
        private TextBoxX txtNameNot;
        private LabelX labelAlarm;
        private IntegerInput intAlarmValue;
        private ButtonX buttonOK;
        private ButtonX buttonCancel;
        private SuperValidator superValidator1;
        private ErrorProvider errorProvider1;
        private Highlighter highlighter1;
        private RequiredFieldValidator requiredFieldValidator1;
        private RequiredFieldValidator requiredFieldValidator2;

        private KeywordClass keywordClass = new KeywordClass();
        private string keywordId;
        private string keywordStatus;

        public KeywordEdit(string themeId, string keywordId)
        {
            this.InitializeComponent();
            this.keywordId = keywordId;
            AddThemes(this.cmbTheme);
            if (string.IsNullOrEmpty(keywordId))
            {
                this.Text = "添加关键词";
                this.SelectTheme(themeId);
                return;
            }
            this.Text = "编辑关键词";
            string errMsg;
            KeywordModel model = this.keywordClass.KeywordSelect(keywordId, out errMsg);
            if (model == null)
            {
                throw new Exception("该关键词不存在或已经被删除。" + errMsg);
            }
            this.txtNameAll.Text = model.KW_NAMEALL;
            this.txtNameAny.Text = model.KW_NAMEANY;
            this.txtNameNot.Text = model.KW_NAMENOT;
            this.intAlarmValue.Value = model.KW_ALARMVALUE;
            this.keywordStatus = model.KW_STATUS;
            this.SelectTheme(model.THEMEID);
        }

        /// <summary>The themes keywords go under (the leaf themes), as items of the combo box.</summary>
        internal static void AddThemes(ComboBox combo)
        {
            DataTable themes = new ThemeClass().GetThemeList();
            if (themes != null)
            {
                foreach (DataRow row in themes.Rows)
                {
                    if (Convert.ToBoolean(row["ISLEAF"]))
                        combo.Items.Add(new ListItem(row["THEMENAME"].ToString(), row["THEMEID"].ToString()));
                }
            }
        }

        private void SelectTheme(string themeId)
        {
            foreach (ListItem item in this.cmbTheme.Items)
            {
                if (item.Key == themeId)
                    this.cmbTheme.SelectedItem = item;
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (!this.superValidator1.Validate())
                    return;
                string errMsg = "";
                ListItem theme = null;
                foreach (ListItem item in this.cmbTheme.Items)
                {
                    if (item.Value == this.cmbTheme.Text.Trim())
                        theme = item;
                }
                if (theme == null)
                {
                    // A theme name no theme has: the theme is added first.
                    ThemeModel themeModel = new ThemeModel();
                    themeModel.THEMENAME = this.cmbTheme.Text.Trim();
                    if (!ThemeClass.ThemeUpdate(themeModel, out errMsg))
                    {
                        MessageBoxEx.Show(this, "主题添加失败，" + errMsg, "提示");
                        return;
                    }
                    theme = new ListItem(themeModel.THEMENAME, themeModel.THEMEID);
                    this.cmbTheme.Items.Add(theme);
                    this.cmbTheme.SelectedItem = theme;
                    if (this.UpdateThemeTree_Theme != null)
                        this.UpdateThemeTree_Theme(themeModel);
                }
                KeywordModel model = new KeywordModel();
                model.KW_ID = this.keywordId;
                model.KW_NAMEALL = this.txtNameAll.Text.Trim();
                model.KW_NAMEANY = this.txtNameAny.Text.Trim();
                model.KW_NAMENOT = this.txtNameNot.Text.Trim();
                model.KW_ALARMVALUE = this.intAlarmValue.Value;
                model.KW_STATUS = string.IsNullOrEmpty(this.keywordStatus) ? "0" : this.keywordStatus;
                model.THEMEID = theme.Key;
                model.THEMENAME = theme.Value;
                bool isOk = string.IsNullOrEmpty(this.keywordId) ? KeywordClass.KeyWordAdd(model, out errMsg) : this.keywordClass.KeywordUpdate(model, out errMsg);
                if (!isOk)
                {
                    MessageBoxEx.Show(this, "关键词保存失败，" + errMsg, "提示");
                    return;
                }
                model.KW_DATE = DateTime.Now;
                StaticCommon.ChangeKeyWord();
                MessageBoxEx.Show(this, "关键词保存成功。", "提示");
                if (this.UpdateThemeTree_Keyword != null)
                    this.UpdateThemeTree_Keyword(model);
                base.DialogResult = DialogResult.OK;
                base.Close();
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(this, ex.Message, "异常");
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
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
            this.groupPanel1 = new GroupPanel();
            this.labelTheme = new LabelX();
            this.cmbTheme = new ComboBoxEx();
            this.labelNameAll = new LabelX();
            this.txtNameAll = new TextBoxX();
            this.labelNameAny = new LabelX();
            this.txtNameAny = new TextBoxX();
            this.labelNameNot = new LabelX();
            this.txtNameNot = new TextBoxX();
            this.labelAlarm = new LabelX();
            this.intAlarmValue = new IntegerInput();
            this.buttonOK = new ButtonX();
            this.buttonCancel = new ButtonX();
            this.superValidator1 = new SuperValidator();
            this.requiredFieldValidator1 = new RequiredFieldValidator("请选择或输入主题！");
            this.requiredFieldValidator2 = new RequiredFieldValidator("关键词不能为空，请填写！");
            this.errorProvider1 = new ErrorProvider(this.components);
            this.highlighter1 = new Highlighter();
            this.groupPanel1.SuspendLayout();
            ((ISupportInitialize)this.errorProvider1).BeginInit();
            base.SuspendLayout();
            this.groupPanel1.CanvasColor = SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.labelTheme);
            this.groupPanel1.Controls.Add(this.cmbTheme);
            this.groupPanel1.Controls.Add(this.labelNameAll);
            this.groupPanel1.Controls.Add(this.txtNameAll);
            this.groupPanel1.Controls.Add(this.labelNameAny);
            this.groupPanel1.Controls.Add(this.txtNameAny);
            this.groupPanel1.Controls.Add(this.labelNameNot);
            this.groupPanel1.Controls.Add(this.txtNameNot);
            this.groupPanel1.Controls.Add(this.labelAlarm);
            this.groupPanel1.Controls.Add(this.intAlarmValue);
            this.groupPanel1.Location = new Point(4, 5);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new Size(338, 180);
            this.groupPanel1.TabIndex = 0;
            this.labelTheme.BackColor = Color.Transparent;
            this.labelTheme.Location = new Point(0, 20);
            this.labelTheme.Name = "labelTheme";
            this.labelTheme.Size = new Size(99, 23);
            this.labelTheme.Text = "所属主题:";
            this.labelTheme.TextAlignment = StringAlignment.Far;
            this.cmbTheme.FormattingEnabled = true;
            this.cmbTheme.Location = new Point(105, 20);
            this.cmbTheme.Name = "cmbTheme";
            this.cmbTheme.Size = new Size(210, 21);
            this.cmbTheme.TabIndex = 1;
            this.superValidator1.SetValidator1(this.cmbTheme, this.requiredFieldValidator1);
            this.labelNameAll.BackColor = Color.Transparent;
            this.labelNameAll.Location = new Point(0, 50);
            this.labelNameAll.Name = "labelNameAll";
            this.labelNameAll.Size = new Size(99, 23);
            this.labelNameAll.Text = "包含全部词:";
            this.labelNameAll.TextAlignment = StringAlignment.Far;
            this.txtNameAll.Location = new Point(105, 50);
            this.txtNameAll.MaxLength = 50;
            this.txtNameAll.Name = "txtNameAll";
            this.txtNameAll.Size = new Size(210, 21);
            this.txtNameAll.TabIndex = 2;
            this.superValidator1.SetValidator1(this.txtNameAll, this.requiredFieldValidator2);
            this.labelNameAny.BackColor = Color.Transparent;
            this.labelNameAny.Location = new Point(0, 80);
            this.labelNameAny.Name = "labelNameAny";
            this.labelNameAny.Size = new Size(99, 23);
            this.labelNameAny.Text = "包含任意词:";
            this.labelNameAny.TextAlignment = StringAlignment.Far;
            this.txtNameAny.Location = new Point(105, 80);
            this.txtNameAny.MaxLength = 50;
            this.txtNameAny.Name = "txtNameAny";
            this.txtNameAny.Size = new Size(210, 21);
            this.txtNameAny.TabIndex = 3;
            this.labelNameNot.BackColor = Color.Transparent;
            this.labelNameNot.Location = new Point(0, 110);
            this.labelNameNot.Name = "labelNameNot";
            this.labelNameNot.Size = new Size(99, 23);
            this.labelNameNot.Text = "排除词:";
            this.labelNameNot.TextAlignment = StringAlignment.Far;
            this.txtNameNot.Location = new Point(105, 110);
            this.txtNameNot.MaxLength = 50;
            this.txtNameNot.Name = "txtNameNot";
            this.txtNameNot.Size = new Size(210, 21);
            this.txtNameNot.TabIndex = 4;
            this.labelAlarm.BackColor = Color.Transparent;
            this.labelAlarm.Location = new Point(0, 140);
            this.labelAlarm.Name = "labelAlarm";
            this.labelAlarm.Size = new Size(99, 23);
            this.labelAlarm.Text = "每日报警值:";
            this.labelAlarm.TextAlignment = StringAlignment.Far;
            this.intAlarmValue.Location = new Point(105, 140);
            this.intAlarmValue.MaxValue = 100000;
            this.intAlarmValue.MinValue = 0;
            this.intAlarmValue.Name = "intAlarmValue";
            this.intAlarmValue.ShowUpDown = true;
            this.intAlarmValue.Size = new Size(100, 21);
            this.intAlarmValue.TabIndex = 5;
            this.intAlarmValue.Value = 100;
            this.buttonOK.ColorTable = eButtonColor.OrangeWithBackground;
            this.buttonOK.Image = Resources.Apply;
            this.buttonOK.Location = new Point(186, 192);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(75, 23);
            this.buttonOK.TabIndex = 6;
            this.buttonOK.Text = "确定";
            this.buttonOK.Click += this.buttonOK_Click;
            this.buttonCancel.ColorTable = eButtonColor.OrangeWithBackground;
            this.buttonCancel.Image = Resources.Erase;
            this.buttonCancel.Location = new Point(267, 192);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.TabIndex = 7;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.Click += this.buttonCancel_Click;
            this.superValidator1.ContainerControl = this;
            this.superValidator1.ErrorProvider = this.errorProvider1;
            this.superValidator1.Highlighter = this.highlighter1;
            this.requiredFieldValidator1.HighlightColor = eHighlightColor.Red;
            this.requiredFieldValidator2.HighlightColor = eHighlightColor.Red;
            this.errorProvider1.ContainerControl = this;
            this.highlighter1.ContainerControl = this;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(346, 222);
            base.Controls.Add(this.buttonCancel);
            base.Controls.Add(this.buttonOK);
            base.Controls.Add(this.groupPanel1);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "KeywordEdit";
            base.StartPosition = FormStartPosition.CenterParent;
            this.groupPanel1.ResumeLayout(false);
            ((ISupportInitialize)this.errorProvider1).EndInit();
            base.ResumeLayout(false);
        }
    }
}
