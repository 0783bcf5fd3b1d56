using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

// MainForm.SiteAndReportTrees.cs names this namespace in a using directive; the class itself sits in WebMonitor,
// where MainForm.ThemeTree.cs, which has no such using, finds it.
namespace WebMonitor.CustomForm.MsgForm
{
}

namespace WebMonitor
{
    /// <summary>
    /// 报警提示: a small window at the bottom right of the screen showing an alarm; clicking the
    /// message raises E_ShowNewsByClickMsgTips with the keyword as sender and closes the window.
    /// </summary>
    public class MsgForm : Office2007Form
    {
        public static event EventHandler E_ShowNewsByClickMsgTips;

        private string keyword;
        private LinkLabel linkMessage;

        public MsgForm()
        {
            this.InitializeComponent();
        }

        public void Show(string msg, string keyword)
        {
            this.keyword = keyword;
            this.linkMessage.Text = msg;
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            base.Location = new Point(area.Right - base.Width, area.Bottom - base.Height);
            base.Show();
        }

        private void linkMessage_Click(object sender, EventArgs e)
        {
            if (E_ShowNewsByClickMsgTips != null)
            {
                E_ShowNewsByClickMsgTips(this.keyword, EventArgs.Empty);
            }
            base.Close();
        }

        private void InitializeComponent()
        {
            this.linkMessage = new LinkLabel();
            base.SuspendLayout();
            this.linkMessage.Dock = DockStyle.Fill;
            this.linkMessage.Name = "linkMessage";
            this.linkMessage.Padding = new Padding(8);
            this.linkMessage.TabIndex = 0;
            this.linkMessage.Click += this.linkMessage_Click;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(260, 120);
            base.Controls.Add(this.linkMessage);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Name = "MsgForm";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.Manual;
            base.TopMost = true;
            this.Text = "报警提示";
            base.ResumeLayout(false);
        }
    }
}
