/*
 * A DotNetBar dialog that adds or edits a theme type record through ThemeClass. The constructor
 * picks the mode: an empty themeID means add, otherwise the stored record is loaded and its
 * STATION kind is shown in labelType. On OK, the validator must pass before a ThemeModel built
 * from the form goes to ThemeClass.ThemeTypeUpdate. On success, UpdateThemeTree subscribers
 * receive that model and the form resets for another entry.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Validator;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WebMonitor.CustomClass;
using WebMonitor.Model;
using WebMonitor.Properties;

namespace WebMonitor.CustomForm.Theme
{
    public class AddThemeType : Office2007Form
    {
        /// <summary>
        /// Lets the owner receive the saved model, for example to refresh a tree view.
        /// </summary>
        public delegate void UpdateTreeViewTheme(ThemeModel model);

        private IContainer components;

        private GroupPanel groupPanel1;

        private TextBoxX textBoxThemeName;

        private LabelX labelThemeName;

        private ButtonX buttonCancel;

        private ButtonX buttonOK;

        private SuperValidator superValidator1;

        private ErrorProvider errorProvider1;

        private Highlighter highlighter1;

        private RequiredFieldValidator requiredFieldValidator1;

        private LabelX labelVersion;

        private CheckBoxX checkBoxX1;

        private CheckBoxX checkBoxStation;

        private LabelX labelType;

        /// <summary>
        /// Null or empty puts the form in add mode; it is cleared again after each successful save.
        /// </summary>
        private string themeID;

        /// <summary>
        /// Parsed with Convert.ToInt32 on save, so a null string gives 0 and non-numeric text
        /// throws an exception that the catch in buttonOK_Click reports.
        /// </summary>
        private string parentID;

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
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(AddThemeType));
            this.groupPanel1 = new GroupPanel();
            this.labelType = new LabelX();
            this.labelVersion = new LabelX();
            this.checkBoxX1 = new CheckBoxX();
            this.checkBoxStation = new CheckBoxX();
            this.textBoxThemeName = new TextBoxX();
            this.labelThemeName = new LabelX();
            this.buttonCancel = new ButtonX();
            this.buttonOK = new ButtonX();
            this.superValidator1 = new SuperValidator();
            this.requiredFieldValidator1 = new RequiredFieldValidator("检查主题名");
            this.errorProvider1 = new ErrorProvider(this.components);
            this.highlighter1 = new Highlighter();
            this.groupPanel1.SuspendLayout();
            ((ISupportInitialize)this.errorProvider1).BeginInit();
            base.SuspendLayout();
            this.groupPanel1.CanvasColor = SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.labelType);
            this.groupPanel1.Controls.Add(this.labelVersion);
            this.groupPanel1.Controls.Add(this.checkBoxX1);
            this.groupPanel1.Controls.Add(this.checkBoxStation);
            this.groupPanel1.Controls.Add(this.textBoxThemeName);
            this.groupPanel1.Controls.Add(this.labelThemeName);
            this.groupPanel1.Location = new Point(4, 5);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new Size(318, 84);
            this.groupPanel1.Style.BackColor2SchemePart = eColorSchemePart.PanelBackground2;
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BackColorSchemePart = eColorSchemePart.PanelBackground;
            this.groupPanel1.Style.BorderBottom = eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColorSchemePart = eColorSchemePart.PanelBorder;
            this.groupPanel1.Style.BorderLeft = eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRight = eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTop = eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.Class = "";
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.CornerType = eCornerType.Rounded;
            this.groupPanel1.Style.TextAlignment = eStyleTextAlignment.Center;
            this.groupPanel1.Style.TextColorSchemePart = eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = eStyleTextAlignment.Near;
            this.groupPanel1.StyleMouseDown.Class = "";
            this.groupPanel1.StyleMouseDown.CornerType = eCornerType.Square;
            this.groupPanel1.StyleMouseOver.Class = "";
            this.groupPanel1.StyleMouseOver.CornerType = eCornerType.Square;
            this.groupPanel1.TabIndex = 0;
            this.labelType.BackColor = Color.Transparent;
            this.labelType.BackgroundStyle.Class = "";
            this.labelType.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelType.Location = new Point(92, 53);
            this.labelType.Name = "labelX1";
            this.labelType.Size = new Size(156, 23);
            this.labelType.TabIndex = 24;
            this.labelType.Visible = false;
            this.labelVersion.BackColor = Color.Transparent;
            this.labelVersion.BackgroundStyle.Class = "";
            this.labelVersion.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelVersion.Location = new Point(-3, 53);
            this.labelVersion.Name = "labelX2";
            this.labelVersion.Size = new Size(99, 23);
            this.labelVersion.TabIndex = 4;
            this.labelVersion.Text = "版本(可选项):";
            this.labelVersion.TextAlignment = StringAlignment.Far;
            this.labelVersion.Visible = false;
            this.checkBoxX1.BackColor = Color.Transparent;
            this.checkBoxX1.BackgroundStyle.Class = "";
            this.checkBoxX1.BackgroundStyle.CornerType = eCornerType.Square;
            this.checkBoxX1.CheckBoxStyle = eCheckBoxStyle.RadioButton;
            this.checkBoxX1.Location = new Point(173, 53);
            this.checkBoxX1.Name = "checkBoxX1";
            this.checkBoxX1.Size = new Size(75, 23);
            this.checkBoxX1.Style = eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxX1.TabIndex = 3;
            this.checkBoxX1.Text = "月";
            this.checkBoxX1.Visible = false;
            this.checkBoxStation.BackColor = Color.Transparent;
            this.checkBoxStation.BackgroundStyle.Class = "";
            this.checkBoxStation.BackgroundStyle.CornerType = eCornerType.Square;
            this.checkBoxStation.CheckBoxStyle = eCheckBoxStyle.RadioButton;
            this.checkBoxStation.Checked = true;
            this.checkBoxStation.CheckState = CheckState.Checked;
            this.checkBoxStation.CheckValue = "月";
            this.checkBoxStation.Location = new Point(92, 53);
            this.checkBoxStation.Name = "checkBoxX2";
            this.checkBoxStation.Size = new Size(75, 23);
            this.checkBoxStation.Style = eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxStation.TabIndex = 2;
            this.checkBoxStation.Text = "月";
            this.checkBoxStation.Visible = false;
            this.textBoxThemeName.Border.Class = "TextBoxBorder";
            this.textBoxThemeName.Border.CornerType = eCornerType.Square;
            this.textBoxThemeName.Location = new Point(92, 20);
            this.textBoxThemeName.Name = "textBoxX1";
            this.textBoxThemeName.Size = new Size(202, 21);
            this.textBoxThemeName.TabIndex = 1;
            this.superValidator1.SetValidator1(this.textBoxThemeName, this.requiredFieldValidator1);
            this.labelThemeName.BackColor = Color.Transparent;
            this.labelThemeName.BackgroundStyle.Class = "";
            this.labelThemeName.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelThemeName.Location = new Point(-3, 20);
            this.labelThemeName.Name = "labelX3";
            this.labelThemeName.Size = new Size(99, 23);
            this.labelThemeName.TabIndex = 0;
            this.labelThemeName.Text = "类型名称:";
            this.labelThemeName.TextAlignment = StringAlignment.Far;
            this.buttonCancel.AccessibleRole = AccessibleRole.PushButton;
            this.buttonCancel.ColorTable = eButtonColor.OrangeWithBackground;
            this.buttonCancel.Image = Resources.Erase;
            this.buttonCancel.Location = new Point(247, 96);
            this.buttonCancel.Name = "buttonX2";
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.Style = eDotNetBarStyle.StyleManagerControlled;
            this.buttonCancel.TabIndex = 23;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.Click += this.buttonCancel_Click;
            this.buttonOK.AccessibleRole = AccessibleRole.PushButton;
            this.buttonOK.ColorTable = eButtonColor.OrangeWithBackground;
            this.buttonOK.Image = Resources.Apply;
            this.buttonOK.Location = new Point(166, 96);
            this.buttonOK.Name = "buttonX1";
            this.buttonOK.Size = new Size(75, 23);
            this.buttonOK.Style = eDotNetBarStyle.StyleManagerControlled;
            this.buttonOK.TabIndex = 22;
            this.buttonOK.Text = "确定";
            this.buttonOK.Click += this.buttonOK_Click;
            this.superValidator1.ContainerControl = this;
            this.superValidator1.ErrorProvider = this.errorProvider1;
            this.superValidator1.Highlighter = this.highlighter1;
            this.requiredFieldValidator1.ErrorMessage = "姓名不能为空，请填写！";
            this.requiredFieldValidator1.HighlightColor = eHighlightColor.Red;
            this.errorProvider1.ContainerControl = this;
            this.errorProvider1.Icon = (Icon)componentResourceManager.GetObject("errorProvider1.Icon");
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
            base.Name = "AddTheme";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "添加主题";
            this.groupPanel1.ResumeLayout(false);
            ((ISupportInitialize)this.errorProvider1).EndInit();
            base.ResumeLayout(false);
        }

        public event AddThemeType.UpdateTreeViewTheme UpdateThemeTree;

        public AddThemeType(string themeID, string parentID)
        {
            this.InitializeComponent();
            this.themeID = themeID;
            this.parentID = parentID;
            if (string.IsNullOrEmpty(themeID))
            {
                base.Text = "添加主题类型";
                this.labelType.Visible = false;
                return;
            }
            this.Text = "编辑主题类型";
            string text = "";
            // The out message is ignored here; the returned model is used directly.
            ThemeModel model = ThemeClass.ThemeTypeSelect(this.themeID, out text);
            this.textBoxThemeName.Text = model.THEMENAME;
            this.checkBoxStation.Checked = model.STATION;
            this.labelType.Visible = true;
            this.labelType.Text = (model.STATION ? "工位类型" : "主题类型");
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Runs requiredFieldValidator1 on the name box, so an empty name stops the save
                // and highlights the field.
                if (this.superValidator1.Validate())
                {
                    ThemeModel model = new ThemeModel();
                    model.STATION = this.checkBoxStation.Checked;
                    // Trimmed so surrounding spaces are not stored.
                    model.THEMENAME = this.textBoxThemeName.Text.Trim();
                    model.THEMEID = this.themeID;
                    model.PARENTID = Convert.ToInt32(this.parentID);
                    string text = "";
                    bool flag = ThemeClass.ThemeTypeUpdate(model, out text);
                    if (flag)
                    {
                        MessageBoxEx.Show(this, "主题类型添加成功.", "提示");
                        // Copying the event to a local first keeps the null check and the call on
                        // the same delegate.
                        AddThemeType.UpdateTreeViewTheme updateTreeViewTheme = this.UpdateThemeTree;
                        if (updateTreeViewTheme != null)
                        {
                            updateTreeViewTheme(model);
                        }
                        this.textBoxThemeName.Text = "";
                        this.checkBoxStation.Checked = true;
                        // Clearing the ID sends the next OK click down the empty-ID path the
                        // constructor treats as adding.
                        this.themeID = "";
                    }
                    else
                    {
                        MessageBoxEx.Show(this, "主题类型操作失败，" + text, "提示");
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as a bad parentID, is shown instead of closing the dialog.
                MessageBoxEx.Show(this, ex.Message, "异常");
            }
        }
    }
}
