/*
 * Shows a fixed dialog for adding or editing a theme's name, interest, monitor time and station
 * choice. The constructor fills the monitor-time list from TypeEnum.MonitorTimeDic. It then either
 * applies defaults when the id is null or empty, or loads the record through
 * ThemeClass.ThemeSelect. Saving validates the form, builds a ThemeModel and passes it to
 * ThemeClass.ThemeUpdate. On success it hands the model to UpdateThemeTree subscribers and closes
 * the dialog.
 */
namespace WebMonitor.CustomForm.Theme
{
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using DevComponents.DotNetBar.Validator;
    using DevComponents.Editors;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using System.Windows.Forms;
    using WebMonitor.CustomClass;
    using WebMonitor.Model;
    using WebMonitor.Properties;

    public class ThemeEdit : Office2007Form
    {
        private IContainer components;
        private GroupPanel groupPanel1;
        private LabelX labelX3;
        private LabelX labelX2;
        private LabelX labelX1;
        private TextBoxX txtName;
        private ComboBoxEx cbSpecies;
        private ComboBoxEx cmdInterest;
        private ButtonX buttonX_YES;
        private ButtonX buttonCancel;
        private SuperValidator superValidator1;
        private ErrorProvider errorProvider1;
        private Highlighter highlighter1;
        private ComboItem comboItem1;
        private ComboItem comboItem2;
        private ComboItem comboItem3;
        private ComboItem comboItem4;
        private ComboItem comboItem5;
        private ComboItem comboItem6;
        private ComboItem comboItem7;
        private ComboItem comboItem8;
        private ComboItem comboItem9;
        private ComboItem comboItem10;
        private ComboItem comboItem11;
        private ComboItem comboItem12;
        private ImageList imageList1;
        private RequiredFieldValidator requiredFieldValidator1;
        private RequiredFieldValidator requiredFieldValidator2;
        private RequiredFieldValidator requiredFieldValidator3;
        private LabelX labelX4;
        private CheckBoxX chkHBJCK;
        private CheckBoxX chkGBJCK;
        private string _themeID;
        private UpdateTreeViewTheme _updateViewThemeTree;

        /// <summary>
        /// Subscribers receive the model after a successful save.
        /// </summary>
        public event UpdateTreeViewTheme UpdateThemeTree
        {
            add
            {
                UpdateTreeViewTheme theme;
                UpdateTreeViewTheme updateViewThemeTree = this._updateViewThemeTree;
                // The compare-exchange loop keeps concurrent add or remove calls from losing each
                // other's changes: if another thread replaced the field between the read and the
                // exchange, the loop retries with the newer delegate.
                do
                {
                    theme = updateViewThemeTree;
                    UpdateTreeViewTheme theme3 = (UpdateTreeViewTheme) Delegate.Combine(theme, value);
                    updateViewThemeTree = Interlocked.CompareExchange<UpdateTreeViewTheme>(ref this._updateViewThemeTree, theme3, theme);
                }
                while (updateViewThemeTree != theme);
            }
            remove
            {
                UpdateTreeViewTheme theme;
                UpdateTreeViewTheme updateViewThemeTree = this._updateViewThemeTree;
                do
                {
                    theme = updateViewThemeTree;
                    UpdateTreeViewTheme theme3 = (UpdateTreeViewTheme) Delegate.Remove(theme, value);
                    updateViewThemeTree = Interlocked.CompareExchange<UpdateTreeViewTheme>(ref this._updateViewThemeTree, theme3, theme);
                }
                while (updateViewThemeTree != theme);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // components owns the ImageList and ErrorProvider created with it, so disposing it
            // releases them; child controls are released by base.Dispose.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(ThemeEdit));
            this.groupPanel1 = new GroupPanel();
            this.chkHBJCK = new CheckBoxX();
            this.chkGBJCK = new CheckBoxX();
            this.labelX4 = new LabelX();
            this.cbSpecies = new ComboBoxEx();
            this.comboItem1 = new ComboItem();
            this.comboItem2 = new ComboItem();
            this.comboItem3 = new ComboItem();
            this.comboItem4 = new ComboItem();
            this.comboItem5 = new ComboItem();
            this.comboItem6 = new ComboItem();
            this.comboItem7 = new ComboItem();
            this.comboItem8 = new ComboItem();
            this.comboItem9 = new ComboItem();
            this.cmdInterest = new ComboBoxEx();
            this.comboItem10 = new ComboItem();
            this.comboItem11 = new ComboItem();
            this.comboItem12 = new ComboItem();
            this.txtName = new TextBoxX();
            this.labelX3 = new LabelX();
            this.labelX2 = new LabelX();
            this.labelX1 = new LabelX();
            this.imageList1 = new ImageList(this.components);
            this.superValidator1 = new SuperValidator();
            this.requiredFieldValidator2 = new RequiredFieldValidator("热点采集频率");
            this.requiredFieldValidator3 = new RequiredFieldValidator("关注行业");
            this.errorProvider1 = new ErrorProvider(this.components);
            this.highlighter1 = new Highlighter();
            this.requiredFieldValidator1 = new RequiredFieldValidator("主题名称");
            this.buttonX_YES = new ButtonX();
            this.buttonCancel = new ButtonX();
            this.groupPanel1.SuspendLayout();
            ((ISupportInitialize) this.errorProvider1).BeginInit();
            base.SuspendLayout();
            this.groupPanel1.CanvasColor = SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.chkHBJCK);
            this.groupPanel1.Controls.Add(this.chkGBJCK);
            this.groupPanel1.Controls.Add(this.labelX4);
            this.groupPanel1.Controls.Add(this.cbSpecies);
            this.groupPanel1.Controls.Add(this.cmdInterest);
            this.groupPanel1.Controls.Add(this.txtName);
            this.groupPanel1.Controls.Add(this.labelX3);
            this.groupPanel1.Controls.Add(this.labelX2);
            this.groupPanel1.Controls.Add(this.labelX1);
            this.groupPanel1.Location = new Point(4, 4);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new Size(399, 0xa3);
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
            this.groupPanel1.Style.TextColorSchemePart = eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = eStyleTextAlignment.Near;
            this.groupPanel1.StyleMouseDown.Class = "";
            this.groupPanel1.StyleMouseDown.CornerType = eCornerType.Square;
            this.groupPanel1.StyleMouseOver.Class = "";
            this.groupPanel1.StyleMouseOver.CornerType = eCornerType.Square;
            this.groupPanel1.TabIndex = 0;
            this.groupPanel1.Text = "政策主题管理";
            this.chkHBJCK.BackgroundStyle.Class = "";
            this.chkHBJCK.BackgroundStyle.CornerType = eCornerType.Square;
            this.chkHBJCK.CheckBoxStyle = eCheckBoxStyle.RadioButton;
            this.chkHBJCK.Location = new Point(0xcb, 0x65);
            this.chkHBJCK.Name = "chkHBJCK";
            this.chkHBJCK.Size = new Size(0x4a, 0x17);
            this.chkHBJCK.Style = eDotNetBarStyle.StyleManagerControlled;
            this.chkHBJCK.TabIndex = 0x2b;
            this.chkHBJCK.Text = "环保局";
            this.chkGBJCK.BackgroundStyle.Class = "";
            this.chkGBJCK.BackgroundStyle.CornerType = eCornerType.Square;
            this.chkGBJCK.CheckBoxStyle = eCheckBoxStyle.RadioButton;
            this.chkGBJCK.Checked = true;
            this.chkGBJCK.CheckState = CheckState.Checked;
            this.chkGBJCK.CheckValue = "Y";
            this.chkGBJCK.Location = new Point(0x7b, 0x65);
            this.chkGBJCK.Name = "chkGBJCK";
            this.chkGBJCK.Size = new Size(0x4a, 0x17);
            this.chkGBJCK.Style = eDotNetBarStyle.StyleManagerControlled;
            this.chkGBJCK.TabIndex = 0x2a;
            this.chkGBJCK.Text = "工部局";
            this.labelX4.BackColor = Color.Transparent;
            this.labelX4.BackgroundStyle.Class = "";
            this.labelX4.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX4.Location = new Point(12, 0x65);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new Size(0x70, 0x17);
            this.labelX4.TabIndex = 0x29;
            this.labelX4.Text = "关注部门";
            this.labelX4.TextAlignment = StringAlignment.Far;
            this.cbSpecies.DisplayMember = "Text";
            this.cbSpecies.DrawMode = DrawMode.OwnerDrawFixed;
            this.cbSpecies.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbSpecies.FormattingEnabled = true;
            this.cbSpecies.ItemHeight = 15;
            this.cbSpecies.Items.AddRange(new object[] { this.comboItem1, this.comboItem2, this.comboItem3, this.comboItem4, this.comboItem5, this.comboItem6, this.comboItem7, this.comboItem8, this.comboItem9 });
            this.cbSpecies.Location = new Point(0x7b, 0x48);
            this.cbSpecies.Name = "cbSpecies";
            this.cbSpecies.Size = new Size(0x100, 0x15);
            this.cbSpecies.Style = eDotNetBarStyle.StyleManagerControlled;
            this.cbSpecies.TabIndex = 0x16;
            this.comboItem1.Text = "2小时";
            this.comboItem2.Text = "4小时";
            this.comboItem3.Text = "8小时";
            this.comboItem4.Text = "12小时";
            this.comboItem5.Text = "24小时";
            this.comboItem6.Text = "48小时";
            this.comboItem7.Text = "72小时";
            this.comboItem8.Text = "周";
            this.comboItem9.Text = "月";
            this.cmdInterest.DisplayMember = "Text";
            this.cmdInterest.DrawMode = DrawMode.OwnerDrawFixed;
            this.cmdInterest.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmdInterest.FormattingEnabled = true;
            this.cmdInterest.ItemHeight = 15;
            this.cmdInterest.Items.AddRange(new object[] { this.comboItem10, this.comboItem11, this.comboItem12 });
            this.cmdInterest.Location = new Point(0x7b, 0x2a);
            this.cmdInterest.Name = "cmdInterest";
            this.cmdInterest.Size = new Size(0x100, 0x15);
            this.cmdInterest.Style = eDotNetBarStyle.StyleManagerControlled;
            this.cmdInterest.TabIndex = 0x15;
            this.comboItem10.Text = "住建部";
            this.comboItem11.Text = "工信部";
            this.comboItem12.Text = "发改委";
            this.txtName.Border.Class = "TextBoxBorder";
            this.txtName.Border.CornerType = eCornerType.Square;
            this.txtName.Location = new Point(0x7b, 13);
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(0x100, 0x15);
            this.txtName.TabIndex = 0x11;
            this.superValidator1.SetValidator1(this.txtName, this.requiredFieldValidator3);
            this.labelX3.BackColor = Color.Transparent;
            this.labelX3.BackgroundStyle.Class = "";
            this.labelX3.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX3.Location = new Point(14, 0x2a);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new Size(0x70, 0x17);
            this.labelX3.TabIndex = 11;
            this.labelX3.Text = "关注行业";
            this.labelX3.TextAlignment = StringAlignment.Far;
            this.labelX2.BackColor = Color.Transparent;
            this.labelX2.BackgroundStyle.Class = "";
            this.labelX2.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX2.Location = new Point(14, 0x48);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new Size(0x70, 0x17);
            this.labelX2.TabIndex = 10;
            this.labelX2.Text = "热点采集频率";
            this.labelX2.TextAlignment = StringAlignment.Far;
            this.labelX1.BackColor = Color.Transparent;
            this.labelX1.BackgroundStyle.Class = "";
            this.labelX1.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX1.Location = new Point(14, 13);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new Size(0x70, 0x17);
            this.labelX1.TabIndex = 8;
            this.labelX1.Text = "主题名称";
            this.labelX1.TextAlignment = StringAlignment.Far;
            this.imageList1.ImageStream = (ImageListStreamer) manager.GetObject("imageList1.ImageStream");
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Add.png");
            this.imageList1.Images.SetKeyName(1, "Delete.png");
            this.imageList1.Images.SetKeyName(2, "Copy.png");
            this.imageList1.Images.SetKeyName(3, "Import.png");
            this.imageList1.Images.SetKeyName(4, "Export.png");
            this.superValidator1.ContainerControl = this;
            this.superValidator1.ErrorProvider = this.errorProvider1;
            this.superValidator1.Highlighter = this.highlighter1;
            this.requiredFieldValidator2.ErrorMessage = "";
            this.requiredFieldValidator2.HighlightColor = eHighlightColor.Red;
            this.requiredFieldValidator3.ErrorMessage = "";
            this.requiredFieldValidator3.HighlightColor = eHighlightColor.Red;
            this.errorProvider1.ContainerControl = this;
            this.errorProvider1.Icon = (Icon) manager.GetObject("errorProvider1.Icon");
            this.highlighter1.ContainerControl = this;
            this.requiredFieldValidator1.ErrorMessage = "";
            this.requiredFieldValidator1.HighlightColor = eHighlightColor.Red;
            this.buttonX_YES.AccessibleRole = AccessibleRole.PushButton;
            this.buttonX_YES.ColorTable = eButtonColor.OrangeWithBackground;
            this.buttonX_YES.Image = Resources.Apply;
            this.buttonX_YES.Location = new Point(0xf7, 0xad);
            this.buttonX_YES.Name = "buttonX_YES";
            this.buttonX_YES.Size = new Size(0x4b, 0x17);
            this.buttonX_YES.Style = eDotNetBarStyle.StyleManagerControlled;
            this.buttonX_YES.TabIndex = 0x18;
            this.buttonX_YES.Text = "保存(&Y)";
            this.buttonX_YES.Click += new EventHandler(this.buttonX_YES_Click);
            this.buttonCancel.AccessibleRole = AccessibleRole.PushButton;
            this.buttonCancel.ColorTable = eButtonColor.OrangeWithBackground;
            this.buttonCancel.Image = Resources.Erase;
            this.buttonCancel.Location = new Point(0x148, 0xad);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(0x4b, 0x17);
            this.buttonCancel.Style = eDotNetBarStyle.StyleManagerControlled;
            this.buttonCancel.TabIndex = 0x19;
            this.buttonCancel.Text = "取消(&C)";
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(410, 0xca);
            base.Controls.Add(this.buttonCancel);
            base.Controls.Add(this.buttonX_YES);
            base.Controls.Add(this.groupPanel1);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "EdittextBoxX";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "EdittextBoxX";
            this.groupPanel1.ResumeLayout(false);
            ((ISupportInitialize) this.errorProvider1).EndInit();
            base.ResumeLayout(false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void buttonX_YES_Click(object sender, EventArgs e)
        {
            try
            {
                // Runs the required-field checks; on failure nothing is saved and the invalid
                // fields are highlighted red while the dialog stays open.
                if (this.superValidator1.Validate())
                {
                    WebMonitor.Model.ThemeModel model = new WebMonitor.Model.ThemeModel();
                    // _themeID is passed through unchanged, so a dialog opened for a new theme
                    // sends its null or empty id to ThemeUpdate.
                    model.THEMEID = this._themeID;
                    model.THEMENAME = this.txtName.Text.Trim();
                    // Throws when no interest is selected; the catch below then shows the
                    // exception message instead of saving.
                    model.INTEREST = this.cmdInterest.SelectedItem.ToString();
                    // The list holds MonitorTimeDic values, which the constructor reads back as
                    // ListItem. For a ListItem selection the index is stored, so the third entry
                    // stores 2. Otherwise MONITORTIME is left unset.
                    ListItem selectedItem = this.cbSpecies.SelectedItem as ListItem;
                    if (selectedItem != null)
                    {
                        model.MONITORTIME = new int?(this.cbSpecies.SelectedIndex);
                    }
                    // true means chkGBJCK is chosen and false means chkHBJCK; the constructor
                    // restores both radio buttons from this flag.
                    model.STATION = this.chkGBJCK.Checked;
                    model.ISLEAF = true;
                    model.LASTTIME = new DateTime?(DateTime.Now);
                    string err = "";
                    // err receives ThemeUpdate's failure text, which is appended to the message
                    // below.
                    if (ThemeClass.ThemeUpdate(model, out err))
                    {
                        MessageBoxEx.Show(this, "政策主题修改成功。", "提示");
                        // Handlers are invoked only after a successful update and only if any are
                        // attached. This happens before the form closes.
                        if (this._updateViewThemeTree != null)
                        {
                            this._updateViewThemeTree(model);
                        }
                        base.Close();
                    }
                    else
                    {
                        MessageBoxEx.Show(this, "政策主题修改失败。" + err, "提示");
                    }
                }
            }
            catch (Exception exception)
            {
                // Any exception from building or saving the model is shown, and the dialog stays
                // open for another try.
                MessageBoxEx.Show(this, exception.Message, "确认");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ThemeEdit(string themeID)
        {
            this.InitializeComponent();
            this._themeID = themeID;
            // Replaces the designer's fixed items with the entries from MonitorTimeDic. Save
            // stores the position of the item chosen, the MonitorTimeDic key read back below.
            this.cbSpecies.Items.Clear();
            foreach (int num in TypeEnum.MonitorTimeDic.Keys)
            {
                this.cbSpecies.Items.Add(TypeEnum.MonitorTimeDic[num]);
            }
            // A null or empty id means a new theme: the first interest and the first monitor-time
            // entry are preselected, with chkGBJCK as the station.
            if (string.IsNullOrEmpty(themeID))
            {
                this.Text = "添加新主题";
                this.cmdInterest.SelectedIndex = 0;
                this.cbSpecies.SelectedIndex = 0;
                this.chkHBJCK.Checked = false;
                this.chkGBJCK.Checked = true;
            }
            else
            {
                this.Text = "编辑主题属性";
                string err = "";
                WebMonitor.Model.ThemeModel model = ThemeClass.ThemeSelect(this._themeID, out err);
                this.txtName.Text = model.THEMENAME;
                this.chkGBJCK.Checked = model.STATION;
                this.chkHBJCK.Checked = !model.STATION;
                this.cmdInterest.Text = model.INTEREST;
                // The stored MONITORTIME is used as the MonitorTimeDic key. Value throws when it
                // is unset, and an unknown key throws from the lookup; neither is caught in this
                // constructor.
                ListItem item2 = TypeEnum.MonitorTimeDic[Convert.ToInt32(model.MONITORTIME.Value.ToString())];
                this.cbSpecies.Text = item2.Value;
            }
        }

        /// <summary>
        /// UpdateThemeTree handlers use this signature and receive the model that was just saved.
        /// </summary>
        public delegate void UpdateTreeViewTheme(WebMonitor.Model.ThemeModel model);
    }
}
