using System;
using System.Drawing;
using System.Windows.Forms;

namespace WebMonitor.CustomForm.SplashScreen
{
    /// <summary>
    /// The start screen: the product's picture with the current step and the version; the close
    /// button shows only when the screen does not close by itself.
    /// </summary>
    public class SplashForm : Form, ISplash
    {
        private Label lblStatus;
        private Label lblVersion;
        private Button btnClose;

        public SplashForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblStatus = new Label();
            this.lblVersion = new Label();
            this.btnClose = new Button();
            this.SuspendLayout();
            this.lblVersion.AutoSize = false;
            this.lblVersion.BackColor = Color.Transparent;
            this.lblVersion.Location = new Point(12, 12);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new Size(376, 20);
            this.lblStatus.AutoSize = false;
            this.lblStatus.BackColor = Color.Transparent;
            this.lblStatus.Location = new Point(12, 224);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(300, 20);
            this.btnClose.Location = new Point(318, 220);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(70, 24);
            this.btnClose.Text = "关闭";
            this.btnClose.Visible = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.BackgroundImage = Properties.Resources.welcome;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(400, 256);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "SplashForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "SplashForm";
            this.TopMost = true;
            this.ResumeLayout(false);
        }

        public void SetStatusInfo(string NewStatusInfo)
        {
            this.lblStatus.Text = NewStatusInfo;
        }

        public void SetVersionInfo(string NewVersionInfo)
        {
            this.lblVersion.Text = NewVersionInfo;
        }

        public void ShowCloseBotton()
        {
            this.btnClose.Visible = true;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
