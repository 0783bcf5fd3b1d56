using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace WebMonitor.CustomForm.SystemSet
{
    /// <summary>
    /// 系统续期: the renewal notice the main window opens when the licence is about to expire.
    /// </summary>
    public class SystemDeleInfo : Office2007Form
    {
        private LabelX labelInfo;
        private ButtonX btnOK;

        public SystemDeleInfo()
        {
            this.InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void InitializeComponent()
        {
            this.labelInfo = new LabelX();
            this.btnOK = new ButtonX();
            base.SuspendLayout();
            this.labelInfo.Location = new Point(12, 12);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new Size(316, 70);
            this.labelInfo.Text = "您的系统使用期限即将到期。请联系软件供应商办理续费手续，续费后重新注册即可继续正常使用。";
            this.labelInfo.WordWrap = true;
            this.btnOK.ColorTable = eButtonColor.OrangeWithBackground;
            this.btnOK.Location = new Point(253, 90);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "确定";
            this.btnOK.Click += this.btnOK_Click;
            base.AcceptButton = this.btnOK;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(340, 124);
            base.Controls.Add(this.labelInfo);
            base.Controls.Add(this.btnOK);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "SystemDeleInfo";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "系统续期";
            base.ResumeLayout(false);
        }
    }
}
