using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using WebMonitor.CustomClass;

namespace CommonLib.CommonForm
{
    /// <summary>
    /// 意见反馈: sends the text, name and phone typed through Authentication.FeedbackSubmit and says
    /// whether it went.
    /// </summary>
    public class FeedbackForm : Office2007Form
    {
        private LabelX labelContent;
        private TextBoxX txtContent;
        private LabelX labelName;
        private TextBoxX txtName;
        private LabelX labelPhone;
        private TextBoxX txtPhone;
        private ButtonX btnSubmit;
        private ButtonX btnCancel;

        public FeedbackForm()
        {
            this.InitializeComponent();
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            if (this.txtContent.Text.Trim().Length == 0)
            {
                MessageBoxEx.Show(this, "请填写反馈内容。", "提示");
                return;
            }
            if (new Authentication().FeedbackSubmit(this.txtContent.Text.Trim(), this.txtName.Text.Trim(), this.txtPhone.Text.Trim()))
            {
                MessageBoxEx.Show(this, "反馈已提交，谢谢！", "提示");
                base.Close();
            }
            else
            {
                MessageBoxEx.Show(this, "反馈提交失败，请稍后再试。", "提示");
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void InitializeComponent()
        {
            this.labelContent = new LabelX();
            this.txtContent = new TextBoxX();
            this.labelName = new LabelX();
            this.txtName = new TextBoxX();
            this.labelPhone = new LabelX();
            this.txtPhone = new TextBoxX();
            this.btnSubmit = new ButtonX();
            this.btnCancel = new ButtonX();
            base.SuspendLayout();
            this.labelContent.Location = new Point(8, 12);
            this.labelContent.Name = "labelContent";
            this.labelContent.Size = new Size(70, 23);
            this.labelContent.Text = "反馈内容:";
            this.labelContent.TextAlignment = StringAlignment.Far;
            this.txtContent.Location = new Point(84, 12);
            this.txtContent.Multiline = true;
            this.txtContent.Name = "txtContent";
            this.txtContent.ScrollBars = ScrollBars.Vertical;
            this.txtContent.Size = new Size(280, 120);
            this.txtContent.TabIndex = 0;
            this.labelName.Location = new Point(8, 142);
            this.labelName.Name = "labelName";
            this.labelName.Size = new Size(70, 23);
            this.labelName.Text = "联系人:";
            this.labelName.TextAlignment = StringAlignment.Far;
            this.txtName.Location = new Point(84, 142);
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(280, 21);
            this.txtName.TabIndex = 1;
            this.labelPhone.Location = new Point(8, 172);
            this.labelPhone.Name = "labelPhone";
            this.labelPhone.Size = new Size(70, 23);
            this.labelPhone.Text = "联系电话:";
            this.labelPhone.TextAlignment = StringAlignment.Far;
            this.txtPhone.Location = new Point(84, 172);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new Size(280, 21);
            this.txtPhone.TabIndex = 2;
            this.btnSubmit.ColorTable = eButtonColor.OrangeWithBackground;
            this.btnSubmit.Location = new Point(208, 206);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new Size(75, 23);
            this.btnSubmit.TabIndex = 3;
            this.btnSubmit.Text = "提交";
            this.btnSubmit.Click += this.btnSubmit_Click;
            this.btnCancel.ColorTable = eButtonColor.OrangeWithBackground;
            this.btnCancel.Location = new Point(289, 206);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += this.btnCancel_Click;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(376, 240);
            base.Controls.AddRange(new Control[] { this.labelContent, this.txtContent, this.labelName, this.txtName, this.labelPhone, this.txtPhone, this.btnSubmit, this.btnCancel });
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FeedbackForm";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "意见反馈";
            base.ResumeLayout(false);
        }
    }
}
