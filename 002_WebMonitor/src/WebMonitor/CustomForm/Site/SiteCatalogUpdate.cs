/*
 * Collects a catalog name and adds it under a parent id through SiteClass.AddSiteCatalog. The form
 * closes itself on load when no parent id was set. OK checks the name, and only a successful
 * insert returns DialogResult.OK; otherwise the dialog stays open.
 */
namespace WebMonitor.CustomForm.Site
{
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using DevComponents.DotNetBar.Validator;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using WebMonitor.CustomClass;
    using WebMonitor.Properties;

    /// <summary>
    /// Dialog for adding a catalog under parentCataLogId, which the caller must set before showing it.
    /// </summary>
    public class SiteCatalogUpdate : BaseForm
    {
        private ButtonX btnCancle;
        private ButtonX btnOK;
        private IContainer components;
        private ErrorProvider errorProvider;
        private GroupPanel groupPanel1;
        private LabelX labelX3;
        /// <summary>
        /// Zero means unset and makes the form close during Load.
        /// </summary>
        public int parentCataLogId;
        private RequiredFieldValidator rfvCatalogName;
        private Highlighter superValidatorHighlighter;
        private TextBoxX txtCatalogName;
        private SuperValidator validatorx;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SiteCatalogUpdate()
        {
            this.InitializeComponent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnCancle_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                string name = this.txtCatalogName.Text;
                if (string.IsNullOrEmpty(name))
                {
                    // An empty name is reported through the catch block below, as a message box,
                    // without closing the dialog.
                    throw new Exception("栏目名称不能为空");
                }
                // AddSiteCatalog shows its own message when the insert fails.
                if (SiteClass.AddSiteCatalog(name, this.parentCataLogId))
                {
                    // Setting DialogResult lets a caller using ShowDialog tell a saved catalog
                    // from a cancel.
                    base.DialogResult = DialogResult.OK;
                    base.Close();
                }
            }
            catch (Exception exception)
            {
                MessageBoxEx.Show(this, exception.Message, "错误");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides layout, this wires the required-field validator onto the name box and attaches
        /// both Click handlers and the Load handler. The error icon is read from the form's
        /// resources.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(WebMonitor.CustomForm.Site.SiteCatalogUpdate));
            this.groupPanel1 = new GroupPanel();
            this.txtCatalogName = new TextBoxX();
            this.labelX3 = new LabelX();
            this.btnCancle = new ButtonX();
            this.btnOK = new ButtonX();
            this.validatorx = new SuperValidator();
            this.rfvCatalogName = new RequiredFieldValidator("栏目名称不能为空");
            this.errorProvider = new ErrorProvider(this.components);
            this.superValidatorHighlighter = new Highlighter();
            this.groupPanel1.SuspendLayout();
            ((ISupportInitialize) this.errorProvider).BeginInit();
            base.SuspendLayout();
            this.groupPanel1.CanvasColor = SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.txtCatalogName);
            this.groupPanel1.Controls.Add(this.labelX3);
            this.groupPanel1.Location = new Point(4, 5);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new Size(318, 73);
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
            this.txtCatalogName.Border.Class = "TextBoxBorder";
            this.txtCatalogName.Border.CornerType = eCornerType.Square;
            this.validatorx.SetValidator1(this.txtCatalogName, this.rfvCatalogName);
            this.txtCatalogName.Location = new Point(92, 20);
            this.txtCatalogName.Name = "txtCatalogName";
            this.txtCatalogName.Size = new Size(0xd7, 0x15);
            this.txtCatalogName.TabIndex = 1;
            this.labelX3.BackColor = Color.Transparent;
            this.labelX3.BackgroundStyle.Class = "";
            this.labelX3.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX3.Location = new Point(5, 20);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new Size(0x5b, 0x17);
            this.labelX3.TabIndex = 0;
            this.labelX3.Text = "栏目名称：";
            this.btnCancle.AccessibleRole = AccessibleRole.PushButton;
            this.btnCancle.ColorTable = eButtonColor.Office2007WithBackground;
            this.btnCancle.Image = Resources.Erase;
            this.btnCancle.Location = new Point(0xf7, 0x54);
            this.btnCancle.Name = "btnCancle";
            this.btnCancle.Size = new Size(0x4b, 0x17);
            this.btnCancle.Style = eDotNetBarStyle.StyleManagerControlled;
            this.btnCancle.TabIndex = 0x17;
            this.btnCancle.Text = "取    消";
            this.btnCancle.Click += new EventHandler(this.btnCancle_Click);
            this.btnOK.AccessibleRole = AccessibleRole.PushButton;
            this.btnOK.ColorTable = eButtonColor.Office2007WithBackground;
            this.btnOK.Image = Resources.Apply;
            this.btnOK.Location = new Point(0xa6, 0x54);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(0x4b, 0x17);
            this.btnOK.Style = eDotNetBarStyle.StyleManagerControlled;
            this.btnOK.TabIndex = 0x16;
            this.btnOK.Text = "确    定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.validatorx.ContainerControl = this;
            this.validatorx.ErrorProvider = this.errorProvider;
            this.validatorx.Highlighter = this.superValidatorHighlighter;
            this.rfvCatalogName.ErrorMessage = "栏目名称不能为空";
            this.rfvCatalogName.HighlightColor = eHighlightColor.Red;
            this.errorProvider.ContainerControl = this;
            this.errorProvider.Icon = (Icon) manager.GetObject("errorProvider.Icon");
            this.superValidatorHighlighter.ContainerControl = this;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x146, 110);
            base.Controls.Add(this.btnCancle);
            base.Controls.Add(this.btnOK);
            base.Controls.Add(this.groupPanel1);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "SiteCatalogUpdate";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "栏目修改";
            base.Load += new EventHandler(this.SiteCatalogUpdate_Load);
            this.groupPanel1.ResumeLayout(false);
            ((ISupportInitialize) this.errorProvider).EndInit();
            base.ResumeLayout(false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SiteCatalogUpdate_Load(object sender, EventArgs e)
        {
            // Closing here, before the user can act, stops a catalog from being added with no
            // parent id.
            if (this.parentCataLogId == 0)
            {
                MessageBoxEx.Show(this, "请选择要修改的栏目", "提示");
                base.Close();
            }
        }
    }
}
