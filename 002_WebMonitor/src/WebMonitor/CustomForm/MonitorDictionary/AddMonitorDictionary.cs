/*
 * Builds a fixed-size dialog for entering a monitor dictionary's name and its keywords, with Save
 * and Cancel buttons. Both text boxes share one required-field validator, which reports empty
 * input through the error provider icon and a red highlight.
 */
using System.Windows.Forms;
using DevComponents.DotNetBar.Validator;
using DevComponents.DotNetBar;

namespace WebMonitor.CustomForm.MonitorDictionary
{
    /// <summary>
    ///     新增监控词典
    /// </summary>
    public class AddMonitorDictionary : Office2007Form
    {
        /// <summary>
        /// Owns the error provider, so disposing the form releases it too.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ErrorProvider errorProvider1;
        private ButtonX buttonX1;
        private ButtonX buttonX2;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxMonitorDictionaryName;
        private SuperValidator superValidator1;
        private Highlighter highlighter1;
        /// <summary>
        /// One instance serves both text boxes, so both show the same error message.
        /// </summary>
        private RequiredFieldValidator requiredFieldValidator1;
        private LabelX labelX1;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxMonitorDictionaryContent;
        private LabelX labelX10;
        private LabelX labelX2;

        public AddMonitorDictionary()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // Container-owned components are released only on an explicit dispose, not from a
            // finalizer.
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region 设计器生成的代码

        /// <summary>
        ///     设计器支持所需的方法 - 不要
        ///     使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof (AddMonitorDictionary));
            errorProvider1 = new ErrorProvider(components);
            superValidator1 = new SuperValidator();
            highlighter1 = new Highlighter();
            textBoxMonitorDictionaryName = new DevComponents.DotNetBar.Controls.TextBoxX();
            requiredFieldValidator1 = new RequiredFieldValidator("词典名称必填字段，请输入");
            textBoxMonitorDictionaryContent = new DevComponents.DotNetBar.Controls.TextBoxX();
            groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            labelX10 = new LabelX();
            labelX1 = new LabelX();
            labelX2 = new LabelX();
            buttonX1 = new ButtonX();
            buttonX2 = new ButtonX();
            ((System.ComponentModel.ISupportInitialize) (errorProvider1)).BeginInit();
            groupPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // errorProvider1
            // 
            errorProvider1.ContainerControl = this;
            errorProvider1.Icon = ((System.Drawing.Icon) (resources.GetObject("errorProvider1.Icon")));
            // 
            // superValidator1
            // 
            superValidator1.ErrorProvider = errorProvider1;
            superValidator1.Highlighter = highlighter1;
            // 
            // textBoxMonitorDictionaryName
            // 
            textBoxMonitorDictionaryName.Border.Class = "TextBoxBorder";
            textBoxMonitorDictionaryName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            textBoxMonitorDictionaryName.Location = new System.Drawing.Point(75, 3);
            textBoxMonitorDictionaryName.Name = "textBoxMonitorDictionaryName";
            textBoxMonitorDictionaryName.Size = new System.Drawing.Size(196, 21);
            textBoxMonitorDictionaryName.TabIndex = 7;
            superValidator1.SetValidator1(textBoxMonitorDictionaryName, requiredFieldValidator1);
            requiredFieldValidator1.ErrorMessage = "词典名称必填字段，请输入";
            requiredFieldValidator1.HighlightColor = eHighlightColor.Red;
            // 
            // textBoxMonitorDictionaryContent
            // 
            textBoxMonitorDictionaryContent.Border.Class = "TextBoxBorder";
            textBoxMonitorDictionaryContent.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            textBoxMonitorDictionaryContent.Location = new System.Drawing.Point(75, 32);
            textBoxMonitorDictionaryContent.Multiline = true;
            textBoxMonitorDictionaryContent.Name = "textBoxMonitorDictionaryContent";
            textBoxMonitorDictionaryContent.Size = new System.Drawing.Size(196, 87);
            textBoxMonitorDictionaryContent.TabIndex = 9;
            superValidator1.SetValidator1(textBoxMonitorDictionaryContent, requiredFieldValidator1);
            // 
            // groupPanel1
            // 
            groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            groupPanel1.Controls.Add(textBoxMonitorDictionaryContent);
            groupPanel1.Controls.Add(labelX10);
            groupPanel1.Controls.Add(textBoxMonitorDictionaryName);
            groupPanel1.Controls.Add(labelX1);
            groupPanel1.Controls.Add(labelX2);
            groupPanel1.Location = new System.Drawing.Point(4, 4);
            groupPanel1.Name = "groupPanel1";
            groupPanel1.Size = new System.Drawing.Size(280, 182);
            groupPanel1.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            groupPanel1.Style.BackColorGradientAngle = 90;
            groupPanel1.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            groupPanel1.Style.BorderBottomWidth = 1;
            groupPanel1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            groupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            groupPanel1.Style.BorderLeftWidth = 1;
            groupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            groupPanel1.Style.BorderRightWidth = 1;
            groupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            groupPanel1.Style.BorderTopWidth = 1;
            groupPanel1.Style.Class = "";
            groupPanel1.Style.CornerDiameter = 4;
            groupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            groupPanel1.StyleMouseDown.Class = "";
            groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            groupPanel1.StyleMouseOver.Class = "";
            groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            groupPanel1.TabIndex = 17;
            // 
            // labelX10
            // 
            labelX10.BackColor = System.Drawing.Color.Transparent;
            labelX10.BackgroundStyle.Class = "";
            labelX10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            labelX10.Location = new System.Drawing.Point(5, 32);
            labelX10.Name = "labelX10";
            labelX10.Size = new System.Drawing.Size(74, 23);
            labelX10.TabIndex = 8;
            labelX10.Text = "词典关键字：";
            labelX10.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX1
            // 
            labelX1.BackColor = System.Drawing.Color.Transparent;
            labelX1.BackgroundStyle.Class = "";
            labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            labelX1.Location = new System.Drawing.Point(5, 3);
            labelX1.Name = "labelX1";
            labelX1.Size = new System.Drawing.Size(74, 23);
            labelX1.TabIndex = 6;
            labelX1.Text = "词典名称：";
            labelX1.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX2
            // 
            labelX2.BackgroundStyle.Class = "";
            labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            labelX2.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            labelX2.Location = new System.Drawing.Point(75, 121);
            labelX2.Name = "labelX2";
            labelX2.Size = new System.Drawing.Size(196, 57);
            labelX2.TabIndex = 10;
            labelX2.Text = "可以输入分割的关键字，如关键字包括\"香皂\"，可在词典关键字中输入\"香皂\"，分隔符可通过【设置】菜单，【功能设置】中设置，分隔符如果不存在监控词典将不能应用。";
            labelX2.WordWrap = true;
            // 
            // buttonX1
            // 
            buttonX1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            buttonX1.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            buttonX1.Image = Properties.Resources.Erase;
            buttonX1.Location = new System.Drawing.Point(209, 192);
            buttonX1.Name = "buttonX1";
            buttonX1.Size = new System.Drawing.Size(75, 23);
            buttonX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            buttonX1.TabIndex = 19;
            buttonX1.Text = "&E 取消";
            // 
            // buttonX2
            // 
            buttonX2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            buttonX2.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            buttonX2.Image = Properties.Resources.Apply;
            buttonX2.Location = new System.Drawing.Point(128, 192);
            buttonX2.Name = "buttonX2";
            buttonX2.Size = new System.Drawing.Size(75, 23);
            buttonX2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            buttonX2.TabIndex = 18;
            buttonX2.Text = "&S 保存";
            // 
            // AddMonitorDictionary
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(289, 217);
            Controls.Add(buttonX1);
            Controls.Add(buttonX2);
            Controls.Add(groupPanel1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AddMonitorDictionary";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "监控词典";
            ((System.ComponentModel.ISupportInitialize) (errorProvider1)).EndInit();
            groupPanel1.ResumeLayout(false);
            ResumeLayout(false);

        }

        #endregion
    }
}
