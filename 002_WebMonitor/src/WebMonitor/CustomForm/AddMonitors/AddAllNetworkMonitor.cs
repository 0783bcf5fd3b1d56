/*
 * Dialog form that collects a task ID and a set of monitoring options, each a pre-checked box in
 * one group panel whose Tag holds that option's parameter constant. InitializeComponent builds the
 * controls and attaches a required-field validator to the ID box. The save handler reads the Tag
 * of every checked box and joins them with commas. It then requires at least one selection and a
 * non-empty ID, reports success, calls OnUpdate and closes. Errors raised on that path are shown
 * in a message box instead of propagating.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

using WebMonitor.Utility;
using WebMonitor.Common;

namespace WebMonitor.CustomForm.AddMonitors
{
    public class AddAllNetworkMonitor : BaseForm
    {
        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddAllNetworkMonitor));
            this.textBoxTaskName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.checkBoxWin2000_3 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxWin2000_2 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxWin2000_1 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxUtil_QQ = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxWin2000_4 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
            this.buttonSave = new DevComponents.DotNetBar.ButtonX();
            this.superValidator1 = new DevComponents.DotNetBar.Validator.SuperValidator();
            this.requiredFieldValidator1 = new DevComponents.DotNetBar.Validator.RequiredFieldValidator();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.highlighter1 = new DevComponents.DotNetBar.Validator.Highlighter();
            this.groupPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();

            // checkboxQQ
            this.checkBoxUtil_QQ.BackColor = Color.Transparent;
            this.checkBoxUtil_QQ.BackgroundStyle.Class = "";
            this.checkBoxUtil_QQ.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxUtil_QQ.Checked = true;
            this.checkBoxUtil_QQ.CheckState = CheckState.Checked;
            this.checkBoxUtil_QQ.CheckValue = WebMonitor.Common.NMSysUtil.TYPE_UTIL_USEQQ;
            this.checkBoxUtil_QQ.Location = new Point(91, 91);
            this.checkBoxUtil_QQ.Name = "checkBoxUtil_QQ";
            this.checkBoxUtil_QQ.Size = new Size(66, 23);
            this.checkBoxUtil_QQ.TabIndex = 12;
            this.checkBoxUtil_QQ.Tag = WebMonitor.Common.NMSysUtil.TASK_PARAME_UTIL_USEQQ;
            this.checkBoxUtil_QQ.Text = "QQ在线";

            // checkBoxWin2000_3
            this.checkBoxWin2000_3.BackColor = Color.Transparent;
            this.checkBoxWin2000_3.BackgroundStyle.Class = "";
            this.checkBoxWin2000_3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxWin2000_3.Checked = true;
            this.checkBoxWin2000_3.CheckState = CheckState.Checked;
            this.checkBoxWin2000_3.CheckValue = (object) "RDisp";
            this.checkBoxWin2000_3.Location = new Point(91, 33);
            this.checkBoxWin2000_3.Name = "checkBoxWin2000_3";
            this.checkBoxWin2000_3.Size = new Size(66, 23);
            this.checkBoxWin2000_3.TabIndex = 8;
            this.checkBoxWin2000_3.Tag = WebMonitor.Common.NMSysUtil.TASK_PARAME_WIN2000_REMOTE_DISP;
            this.checkBoxWin2000_3.Text = "远程桌面";
            // checkBoxWin2000_2
            this.checkBoxWin2000_2.BackColor = Color.Transparent;
            this.checkBoxWin2000_2.BackgroundStyle.Class = "";
            this.checkBoxWin2000_2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxWin2000_2.Checked = true;
            this.checkBoxWin2000_2.CheckState = CheckState.Checked;
            this.checkBoxWin2000_2.CheckValue = WebMonitor.Common.NMSysUtil.TYPE_WINDOW_SERVICE;
            this.checkBoxWin2000_2.Location = new Point(173, 33);
            this.checkBoxWin2000_2.Name = "checkBoxWin2000_2";
            this.checkBoxWin2000_2.Size = new Size(65, 23);
            this.checkBoxWin2000_2.TabIndex = 9;
            this.checkBoxWin2000_2.Tag = WebMonitor.Common.NMSysUtil.TASK_PARAME_WIN2000_SERVICE;
            this.checkBoxWin2000_2.Text = "Win服务";
            // checkBoxWin2000_1
            this.checkBoxWin2000_1.BackColor = Color.Transparent;
            this.checkBoxWin2000_1.BackgroundStyle.Class = "";
            this.checkBoxWin2000_1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxWin2000_1.Checked = true;
            this.checkBoxWin2000_1.CheckState = CheckState.Checked;
            this.checkBoxWin2000_1.CheckValue = WebMonitor.Common.NMSysUtil.TYPE_WINDOW_PROCESS;
            this.checkBoxWin2000_1.Location = new Point(173, 62);
            this.checkBoxWin2000_1.Name = "checkBoxWin2000_1";
            this.checkBoxWin2000_1.Size = new Size(65, 23);
            this.checkBoxWin2000_1.TabIndex = 11;
            this.checkBoxWin2000_1.Tag = WebMonitor.Common.NMSysUtil.TASK_PARAME_WIN2000_PROCESS;
            this.checkBoxWin2000_1.Text = "Win进程";
            // checkBoxWin2000_4
            this.checkBoxWin2000_4.BackColor = Color.Transparent;
            this.checkBoxWin2000_4.BackgroundStyle.Class = "";
            this.checkBoxWin2000_4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxWin2000_4.Checked = true;
            this.checkBoxWin2000_4.CheckState = CheckState.Checked;
            this.checkBoxWin2000_4.CheckValue = WebMonitor.Common.NMSysUtil.TYPE_WINDOW_DB;
            this.checkBoxWin2000_4.Location = new Point(91, 62);
            this.checkBoxWin2000_4.Name = "checkBoxWin2000_4";
            this.checkBoxWin2000_4.Size = new Size(66, 23);
            this.checkBoxWin2000_4.TabIndex = 10;
            this.checkBoxWin2000_4.Tag = WebMonitor.Common.NMSysUtil.TASK_PARAME_WIN2000_DB;
            this.checkBoxWin2000_4.Text = "Win数据库";
            // textBoxTaskName
            this.textBoxTaskName.Border.Class = "TextBoxBorder";
            this.textBoxTaskName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxTaskName.Location = new Point(91, 4);
            this.textBoxTaskName.Name = "textBoxTaskName";
            this.textBoxTaskName.Size = new Size(179, 21);
            this.textBoxTaskName.TabIndex = 7;
            this.superValidator1.SetValidator1(this.textBoxTaskName, this.requiredFieldValidator1);
            // labelX6
            this.labelX6.BackColor = Color.Transparent;
            this.labelX6.BackgroundStyle.Class = "";
            this.labelX6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX6.Location = new Point(4, 4);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new Size(91, 23);
            this.labelX6.TabIndex = 6;
            this.labelX6.Text = "<font size = 10 color =  @8000DD >任务ID号：</font>";
            this.labelX6.TextAlignment = StringAlignment.Far;
            // groupPanel1
            this.groupPanel1.CanvasColor = SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.checkBoxWin2000_2);
            this.groupPanel1.Controls.Add(this.checkBoxUtil_QQ);
            this.groupPanel1.Controls.Add(this.textBoxTaskName);
            this.groupPanel1.Controls.Add(this.checkBoxWin2000_1);
            this.groupPanel1.Controls.Add(this.checkBoxWin2000_3);
            this.groupPanel1.Controls.Add(this.checkBoxWin2000_4);
            this.groupPanel1.Controls.Add(this.labelX6);
            this.groupPanel1.Location = new Point(4, 4);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new Size(280, 129);
            this.groupPanel1.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.Class = "";
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel1.StyleMouseDown.Class = "";
            this.groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.StyleMouseOver.Class = "";
            this.groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.TabIndex = 14;
            // buttonCancel
            this.buttonCancel.AccessibleRole = AccessibleRole.PushButton;
            this.buttonCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonCancel.Image = WebMonitor.Properties.Resources.Erase;
            this.buttonCancel.Location = new Point(210, 139);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonCancel.TabIndex = 16;
            this.buttonCancel.Text = "取消(&E)";
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);

            // buttonSave

            this.buttonSave.AccessibleRole = AccessibleRole.PushButton;
            this.buttonSave.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonSave.Image = WebMonitor.Properties.Resources.Apply;
            this.buttonSave.Location = new Point(129, 139);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new Size(75, 23);
            this.buttonSave.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonSave.TabIndex = 15;
            this.buttonSave.Text = "确定(&A)";
            this.buttonSave.Click += new EventHandler(this.buttonSave_Click);
            // superValidator1
            this.superValidator1.ContainerControl = this;
            this.superValidator1.ErrorProvider = this.errorProvider1;
            this.superValidator1.Highlighter = this.highlighter1;
            // requiredFieldValidator1
            this.requiredFieldValidator1.ErrorMessage = "输入不能为空";
            this.requiredFieldValidator1.HighlightColor = DevComponents.DotNetBar.Validator.eHighlightColor.Red;
            // errorProvider1
            this.errorProvider1.ContainerControl = this;
            this.errorProvider1.Icon = (Icon)resources.GetObject("errorProvider1.Icon");
            // highlighter1
            this.highlighter1.ContainerControl = this;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(289, 165);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.groupPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddAllNetworkMonitor";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "全网监测";
            this.groupPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Private Members

        /// <summary>
        /// Container created in InitializeComponent that owns the error provider; Dispose releases
        /// it when disposing is true.
        /// </summary>
        private IContainer components;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxTaskName;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxWin2000_3;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxWin2000_2;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxWin2000_1;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxWin2000_4;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxUtil_QQ;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private ButtonX buttonCancel;
        private ButtonX buttonSave;
        /// <summary>
        /// Bound to textBoxTaskName through requiredFieldValidator1, and reports failures through
        /// errorProvider1 and highlighter1.
        /// </summary>
        private DevComponents.DotNetBar.Validator.SuperValidator superValidator1;

        private ErrorProvider errorProvider1;
        private DevComponents.DotNetBar.Validator.Highlighter highlighter1;
        private DevComponents.DotNetBar.Validator.RequiredFieldValidator requiredFieldValidator1;
        #endregion
        #region Constructor And Destructor Methods
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
        #endregion
        public AddAllNetworkMonitor()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        #region Events employed
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void buttonSave_Click(object sender, EventArgs e)
        {
            try
            {
                System.Text.StringBuilder winaffairBuilder = new System.Text.StringBuilder();
                // Walks the panel's controls in the order they were added (Win2000_2, QQ,
                // Win2000_1, Win2000_3, Win2000_4), so the tag list keeps that order. The type
                // test skips the text box and label. Example: with only Win2000_2 and Win2000_4
                // checked, the builder holds their two tags, each followed by a comma.
                foreach (Control control in this.groupPanel1.Controls)
                {
                    if (control is DevComponents.DotNetBar.Controls.CheckBoxX)
                    {
                        DevComponents.DotNetBar.Controls.CheckBoxX checkbox = control as DevComponents.DotNetBar.Controls.CheckBoxX;
                        if (checkbox.Checked)
                        {
                            winaffairBuilder.AppendFormat("{0},", checkbox.Tag);
                        }
                    }
                }

                // Each checked box appends at least a comma, so a zero length means no box was
                // checked.
                if (winaffairBuilder.Length == 0)
                {
                    DevComponents.DotNetBar.MessageBoxEx.Show(this, "请选择Windows任务事项.");
                    return;
                }
                // Drops the trailing comma left after the last appended tag.
                winaffairBuilder.Remove(winaffairBuilder.Length - 1, 1);
                System.Windows.Forms.MessageBox.Show(winaffairBuilder.ToString());
                string na = this.textBoxTaskName.Text;
                // The ID is checked only after the selection check passes. An empty ID throws, and
                // the catch below shows the message without closing the form.
                if (string.IsNullOrEmpty(na)) { throw new Exception("请输入任务ID号。"); }

                DevComponents.DotNetBar.MessageBoxEx.Show(this, "保存成功!", "提示");
                // Runs the base form's update hook before the dialog closes.
                OnUpdate();
                this.Close();
            }
            catch (Exception ex)
            {
                DevComponents.DotNetBar.MessageBoxEx.Show(this, ex.Message, "错误提示");
            }
        }

        #endregion

        #region Override Methods

        protected override void OnUpdate()
        {
            base.OnUpdate();
        }
        #endregion
    }
}
