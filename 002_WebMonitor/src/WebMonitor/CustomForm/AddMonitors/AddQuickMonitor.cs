using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Validator;
using Gartador.Monitor.Engine.Common;
using WebMonitor.CustomClass;
using WebMonitor.Model;
using WebMonitor.Properties;

namespace WebMonitor.CustomForm.AddMonitors
{
    /// <summary>
    /// 快速监测: adds a keyword to monitor under a theme in one step.
    /// </summary>
    public class AddQuickMonitor : Office2007Form
    {
        public delegate void UpdateTreeViewTheme(KeywordModel model);

        public event UpdateTreeViewTheme UpdateThemeTree;

        private IContainer components;
        private GroupPanel groupPanel1;
        private LabelX labelTheme;
        private ComboBoxEx cmbTheme;
        private LabelX labelKeyword;
        private TextBoxX txtKeyword;
        private ButtonX buttonOK;
        private ButtonX buttonCancel;
        private SuperValidator superValidator1;
        private ErrorProvider errorProvider1;
        private Highlighter highlighter1;
        private RequiredFieldValidator requiredFieldValidator1;
        private RequiredFieldValidator requiredFieldValidator2;

        public AddQuickMonitor()
        {
            this.InitializeComponent();
            KeywordManage.KeywordEdit.AddThemes(this.cmbTheme);
            if (this.cmbTheme.Items.Count > 0)
                this.cmbTheme.SelectedIndex = 0;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (!this.superValidator1.Validate())
                    return;
                ListItem theme = (ListItem)this.cmbTheme.SelectedItem;
                KeywordModel model = new KeywordModel();
                model.KW_NAMEALL = this.txtKeyword.Text.Trim();
                model.KW_NAMEANY = "";
                model.KW_NAMENOT = "";
                model.KW_ALARMVALUE = 100;
                model.KW_STATUS = "0";
                model.THEMEID = theme.Key;
                model.THEMENAME = theme.Value;
                string errMsg;
                if (!KeywordClass.KeyWordAdd(model, out errMsg))
                {
                    MessageBoxEx.Show(this, "添加监测失败，" + errMsg, "提示");
                    return;
                }
                model.KW_DATE = DateTime.Now;
                StaticCommon.ChangeKeyWord();
                MessageBoxEx.Show(this, "添加监测成功。", "提示");
                if (this.UpdateThemeTree != null)
                    this.UpdateThemeTree(model);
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
            this.labelKeyword = new LabelX();
            this.txtKeyword = new TextBoxX();
            this.buttonOK = new ButtonX();
            this.buttonCancel = new ButtonX();
            this.superValidator1 = new SuperValidator();
            this.requiredFieldValidator1 = new RequiredFieldValidator("请选择主题！");
            this.requiredFieldValidator2 = new RequiredFieldValidator("监测关键词不能为空，请填写！");
            this.errorProvider1 = new ErrorProvider(this.components);
            this.highlighter1 = new Highlighter();
            this.groupPanel1.SuspendLayout();
            ((ISupportInitialize)this.errorProvider1).BeginInit();
            base.SuspendLayout();
            this.groupPanel1.CanvasColor = SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.labelTheme);
            this.groupPanel1.Controls.Add(this.cmbTheme);
            this.groupPanel1.Controls.Add(this.labelKeyword);
            this.groupPanel1.Controls.Add(this.txtKeyword);
            this.groupPanel1.Location = new Point(4, 5);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new Size(318, 84);
            this.groupPanel1.TabIndex = 0;
            this.labelTheme.BackColor = Color.Transparent;
            this.labelTheme.Location = new Point(0, 20);
            this.labelTheme.Name = "labelTheme";
            this.labelTheme.Size = new Size(80, 23);
            this.labelTheme.Text = "所属主题:";
            this.labelTheme.TextAlignment = StringAlignment.Far;
            this.cmbTheme.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbTheme.Location = new Point(86, 20);
            this.cmbTheme.Name = "cmbTheme";
            this.cmbTheme.Size = new Size(210, 21);
            this.cmbTheme.TabIndex = 1;
            this.superValidator1.SetValidator1(this.cmbTheme, this.requiredFieldValidator1);
            this.labelKeyword.BackColor = Color.Transparent;
            this.labelKeyword.Location = new Point(0, 50);
            this.labelKeyword.Name = "labelKeyword";
            this.labelKeyword.Size = new Size(80, 23);
            this.labelKeyword.Text = "监测关键词:";
            this.labelKeyword.TextAlignment = StringAlignment.Far;
            this.txtKeyword.Location = new Point(86, 50);
            this.txtKeyword.MaxLength = 50;
            this.txtKeyword.Name = "txtKeyword";
            this.txtKeyword.Size = new Size(210, 21);
            this.txtKeyword.TabIndex = 2;
            this.superValidator1.SetValidator1(this.txtKeyword, this.requiredFieldValidator2);
            this.buttonOK.ColorTable = eButtonColor.OrangeWithBackground;
            this.buttonOK.Image = Resources.Apply;
            this.buttonOK.Location = new Point(166, 96);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(75, 23);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "确定";
            this.buttonOK.Click += this.buttonOK_Click;
            this.buttonCancel.ColorTable = eButtonColor.OrangeWithBackground;
            this.buttonCancel.Image = Resources.Erase;
            this.buttonCancel.Location = new Point(247, 96);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.TabIndex = 4;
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
            base.ClientSize = new Size(326, 125);
            base.Controls.Add(this.buttonCancel);
            base.Controls.Add(this.buttonOK);
            base.Controls.Add(this.groupPanel1);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "AddQuickMonitor";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "快速监测";
            this.groupPanel1.ResumeLayout(false);
            ((ISupportInitialize)this.errorProvider1).EndInit();
            base.ResumeLayout(false);
        }
    }
}
