/*
 * A borderless WinForms dialog for registering a member organisation, guarded by a six-digit SMS
 * code. The user enters a phone number and presses the verify button. That sends a random code
 * through a configured web service and starts a background thread that counts 50 seconds before
 * re-enabling the button. Pressing the register button checks the typed code against the stored
 * one and validates the three fields, then calls Authentication.Registra. On success it stores the
 * fetched registration info and returns DialogResult.OK. The countdown thread and the UI share
 * isCounting and countdownText, and every control update goes through Invoke.
 */
using Gartador.Monitor.Engine.Common;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Web.Services;
using DevComponents.DotNetBar;
using WebMonitor.CustomClass;
using WebMonitor.Model;
using WebMonitor.Properties;
using WebMonitor.Utility;
namespace WebMonitor.CustomForm.SystemSet
{
    public class SysRegistra : Office2007Form
    {
        /// <summary>
        /// True while the countdown loop runs; the FormClosed handler reads it to decide whether
        /// the thread must be aborted.
        /// </summary>
        private bool isCounting;
        /// <summary>
        /// Written by the countdown thread just before each Invoke so that ShowCountdown on the UI
        /// thread can read the current second.
        /// </summary>
        private string countdownText;
        private ThreadStart countdownStart;
        private Thread countdownThread;
        /// <summary>
        /// The last code sent by SMS; it stays null until the verify button has been pressed once.
        /// </summary>
        private string verifyCode;
        private IContainer m_container;
        private System.Windows.Forms.Label lbl1;
        private System.Windows.Forms.TextBox readonlyTxt;
        private System.Windows.Forms.Label lbl2;
        private System.Windows.Forms.TextBox readonlyTxt2;
        private System.Windows.Forms.TextBox readonlyTxt3;
        private System.Windows.Forms.Label lbl3;
        private ButtonX BTN_OK;
        private System.Windows.Forms.PictureBox pictureBox;
        private System.Windows.Forms.TextBox readonlyTxt4;
        private System.Windows.Forms.Label lbl4;
        private ButtonX BTN_RandomBtnConfirm;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SysRegistra()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// Checks the number in two stages: a mobile-prefix pattern, then an online lookup of the
        /// number.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsTelephone(string str_telephone)
        {
            bool result = false;
            // Three-digit prefix plus eight digits gives exactly 11 digits, e.g. "13812345678"
            // matches through 13[0-9] followed by 12345678.
            Regex regex = new Regex("^(13[0-9]|15([0-3]|[5-9])|14[5-7]|17[0-9]|18[0-9])\\d{8}$");
            if (regex.IsMatch(str_telephone))
            {
                if (str_telephone.Length == 11)
                {
                    string text = HtmlTool.GetWebHtml("http://www.ip138.com:8080/search.asp?action=mobile&mobile=" + str_telephone, false, "", false, "", 0, "", "");
                    // The number is rejected when the lookup page comes back empty or contains the
                    // given marker text; any other page counts as valid.
                    if (text.IndexOf("验证用户正在使用电话号:") != -1 || string.IsNullOrEmpty(text))
                    {
                        result = false;
                    }
                    else
                    {
                        result = true;
                    }
                }
            }
            else
            {
                result = false;
            }
            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsChinese(string str_info)
        {
            // Passes if at least one character lies in U+4E00–U+9FA5, so a mixed value such as
            // "ABC公司" is accepted.
            Regex regex = new Regex("^.*[\\u4E00-\\u9FA5].*$");
            return regex.IsMatch(str_info);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BTN_OK_Click(object sender, EventArgs e)
        {
            try
            {
                // The typed code is checked before any field. If no code has been requested,
                // verifyCode is null, and the resulting exception lands in the general catch
                // below.
                if (this.readonlyTxt4.Text.ToLower().Trim() != this.verifyCode.ToLower())
                {
                    MessageBoxEx.Show(this, "验证码输入错误!", "提示");
                }
                else if (string.IsNullOrEmpty(this.readonlyTxt.Text.Trim()))
                {
                    MessageBoxEx.Show(this, "请输入会员单位名称!", "提示");
                }
                else if (!this.IsChinese(this.readonlyTxt.Text.Trim()))
                {
                    MessageBoxEx.Show(this, "单位名称必须是中文!", "提示");
                }
                else if (string.IsNullOrEmpty(this.readonlyTxt2.Text.Trim()))
                {
                    MessageBoxEx.Show(this, "请输入联系人姓名!", "提示");
                }
                else if (!this.IsChinese(this.readonlyTxt2.Text.Trim()))
                {
                    MessageBoxEx.Show(this, "联系人姓名必须是中文!", "提示");
                }
                else if (string.IsNullOrEmpty(this.readonlyTxt3.Text.Trim()))
                {
                    MessageBoxEx.Show(this, "请输入手机号码!", "提示");
                }
                else if (!this.IsTelephone(this.readonlyTxt3.Text.Trim()))
                {
                    MessageBoxEx.Show(this, "请输入正确的手机号码!", "提示");
                }
                else
                {
                    this.BTN_OK.Text = "请求中...";
                    // Disabling the button blocks a second registration request while this
                    // synchronous call runs.
                    this.BTN_OK.Enabled = false;
                    Authentication authentication = new Authentication();
                    ServiceResultModel serviceResultModel = authentication.Registra(this.readonlyTxt.Text.Trim(), this.readonlyTxt2.Text.Trim(), this.readonlyTxt3.Text.Trim());
                    // Only this exact State value counts as success; every other value shows the
                    // server's message as a failure.
                    if (serviceResultModel.State == "10086")
                    {
                        StaticCommon.registModel = authentication.GetRegistraInfo();
                        this.BTN_OK.Text = "请求成功";
                        this.BTN_OK.Enabled = false;
                        MessageBoxEx.Show(this, serviceResultModel.Message, "提示");
                        // Setting DialogResult closes the form when it was opened with ShowDialog,
                        // and the caller sees OK.
                        base.DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        MessageBoxEx.Show(this, "用户注册失败!," + serviceResultModel.Message, "提示");
                    }
                }
            }
            catch (SocketException)
            {
                MessageBox.Show(this, "访问服务器失败,请检查网络连通性！");
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(this, "用户注册失败!,错误信息:" + ex.Message, "提示");
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void pictureBox_MouseEnter(object sender, EventArgs e)
        {
            this.pictureBox.Image = Resources.rehover;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void pictureBox_MouseLeave(object sender, EventArgs e)
        {
            this.pictureBox.Image = Resources.relink;
        }
        /// <summary>
        /// The form has no border (FormBorderStyle.None), so this image acts as the close button,
        /// and the two hover handlers swap its look.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void pictureBox_Click(object sender, EventArgs e)
        {
            base.Close();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CUS_RegisterCN_Load(object sender, EventArgs e)
        {
            base.Activate();
        }
        /// <summary>
        /// Wired to the phone box (readonlyTxt3), not the code box. It lets through digits, '.',
        /// backspace, '%' and apostrophe and swallows every other key.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void readonlyTxt4_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsNumber(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != '\b' && e.KeyChar != '%' && e.KeyChar != '\'')
            {
                e.Handled = true;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BTN_RandomBtnConfirm_Click(object sender, EventArgs e)
        {
            // The number must pass IsTelephone, including its web lookup, before a code is sent.
            if (!this.IsTelephone(this.readonlyTxt3.Text.Trim()) || string.IsNullOrEmpty(this.readonlyTxt3.Text.Trim()))
            {
                MessageBoxEx.Show(this, "请先输入手机号!", "提示");
                return;
            }
            try
            {
                // The countdown starts and the button is disabled before the send, so a failed
                // send still locks the button for the full countdown.
                this.countdownStart = new ThreadStart(this.CountdownProc);
                this.countdownThread = new Thread(this.countdownStart);
                this.countdownThread.Start();
                this.BTN_RandomBtnConfirm.Enabled = false;
                this.verifyCode = this.GetRandomStr(6);
                string portraitPicPath = this.readonlyTxt3.Text.Trim();
                string data = string.Format("尊敬的客户:您本次的验证码是{0}", this.verifyCode);
                DateTime now = DateTime.Now;
                // The timestamp string and its MD5 are passed with the phone number and message
                // text as the four arguments of SendDataInfo.
                string mD = HtmlTool.GetMD5(now.ToString());
                object[] array = new object[4];
                array[0] = now.ToString();
                array[1] = mD;
                array[2] = portraitPicPath;
                array[3] = data;
                string result = (string)WebServiceHelper.InvokeWebService(ConfigHelper.GetConfig("WebService2Url", ""), "SendDataInfo", array);
                if (result == "Success")
                {
                    // The phone box is locked after a successful send so that registration uses
                    // the number the code went to.
                    this.readonlyTxt3.Enabled = false;
                    MessageBoxEx.Show(this, "验证码已经发送到你手机中,请查看手机!", "提示");
                }
                else
                {
                    MessageBoxEx.Show(this, "验证码发送失败,请稍候重试!", "提示");
                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(this, ex.Message, "提示");
            }
        }
        /// <summary>
        /// Builds a string of `length` decimal digits from a cryptographic RNG.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetRandomStr(int length)
        {
            string s = "0123456789";
            StringBuilder stringBuilder = new StringBuilder();
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                byte[] buffer = new byte[1];
                while (stringBuilder.Length < length)
                {
                    rng.GetBytes(buffer);
                    // Bytes 250–255 are discarded, so each digit maps from exactly 25 byte values
                    // (0–249 mod 10) and the digits stay uniform. For example, byte 137 gives '7',
                    // and byte 252 is drawn again.
                    if (buffer[0] < 250)
                    {
                        stringBuilder.Append(s[buffer[0] % s.Length]);
                    }
                }
            }
            return stringBuilder.ToString();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CountdownProc()
        {
            try
            {
                // The value is decremented before it is shown, so starting at 51 displays 50 down
                // to 1, about 50 seconds in all.
                int num = 51;
                while (num > 1)
                {
                    this.isCounting = true;
                    num--;
                    this.countdownText = num.ToString();
                    base.Invoke(new SysRegistra.SetTextHandle(this.ShowCountdown));
                    Thread.Sleep(1000);
                }
                // After the loop the button text is restored and the button re-enabled for another
                // send.
                base.Invoke(new SysRegistra.SetTextHandle(this.ResetCodeButton));
                this.isCounting = false;
                this.countdownThread.Abort();
            }
            catch (Exception)
            {
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowCountdown()
        {
            this.BTN_RandomBtnConfirm.Text = string.Format("{0}秒", this.countdownText);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ResetCodeButton()
        {
            this.BTN_RandomBtnConfirm.Text = "提交";
            this.BTN_RandomBtnConfirm.Enabled = true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CUS_RegisterCN_FormClosed(object sender, FormClosedEventArgs e)
        {
            // A running countdown thread is aborted so it stops calling Invoke on a closed form.
            try
            {
                if (this.isCounting)
                {
                    this.countdownThread.Abort();
                }
                base.Dispose();
            }
            catch (Exception)
            {
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.m_container != null)
            {
                this.m_container.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds and places the controls and wires each event handler used above, including the
        /// phone box's KeyPress, the image's close and hover events, and the form's Load and
        /// FormClosed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(SysRegistra));
            this.lbl1 = new System.Windows.Forms.Label();
            this.readonlyTxt = new System.Windows.Forms.TextBox();
            this.lbl2 = new System.Windows.Forms.Label();
            this.readonlyTxt2 = new System.Windows.Forms.TextBox();
            this.readonlyTxt3 = new System.Windows.Forms.TextBox();
            this.lbl3 = new System.Windows.Forms.Label();
            this.BTN_OK = new ButtonX();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.readonlyTxt4 = new System.Windows.Forms.TextBox();
            this.lbl4 = new System.Windows.Forms.Label();
            this.BTN_RandomBtnConfirm = new ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            base.SuspendLayout();
            this.lbl1.AutoSize = true;
            this.lbl1.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.lbl1.Font = new System.Drawing.Font("微软雅黑", 10f);
            this.lbl1.Location = new System.Drawing.Point(34, 143);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(70, 14);
            this.lbl1.TabIndex = 0;
            this.lbl1.Text = "会员单位：";
            this.readonlyTxt.Location = new System.Drawing.Point(110, 141);
            this.readonlyTxt.Name = "readonlyTxt";
            this.readonlyTxt.Size = new System.Drawing.Size(245, 21);
            this.readonlyTxt.TabIndex = 0;
            this.lbl2.AutoSize = true;
            this.lbl2.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.lbl2.Font = new System.Drawing.Font("微软雅黑", 10f);
            this.lbl2.Location = new System.Drawing.Point(48, 169);
            this.lbl2.Name = "lbl2";
            this.lbl2.Size = new System.Drawing.Size(56, 14);
            this.lbl2.TabIndex = 3;
            this.lbl2.Text = "联系人：";
            this.readonlyTxt2.Location = new System.Drawing.Point(110, 168);
            this.readonlyTxt2.Name = "readonlyTxt2";
            this.readonlyTxt2.Size = new System.Drawing.Size(245, 21);
            this.readonlyTxt2.TabIndex = 1;
            this.readonlyTxt3.Location = new System.Drawing.Point(110, 195);
            this.readonlyTxt3.MaxLength = 11;
            this.readonlyTxt3.Name = "readonlyTxt3";
            this.readonlyTxt3.Size = new System.Drawing.Size(117, 21);
            this.readonlyTxt3.TabIndex = 2;
            this.readonlyTxt3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.readonlyTxt4_KeyPress);
            this.lbl3.AutoSize = true;
            this.lbl3.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.lbl3.Font = new System.Drawing.Font("微软雅黑", 10f);
            this.lbl3.Location = new System.Drawing.Point(34, 197);
            this.lbl3.Name = "lbl3";
            this.lbl3.Size = new System.Drawing.Size(70, 14);
            this.lbl3.TabIndex = 7;
            this.lbl3.Text = "手机号码：";
            this.BTN_OK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BTN_OK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.BTN_OK.Location = new System.Drawing.Point(233, 265);
            this.BTN_OK.Name = "BTN_OK";
            this.BTN_OK.Size = new System.Drawing.Size(122, 23);
            this.BTN_OK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.BTN_OK.TabIndex = 5;
            this.BTN_OK.Text = "注册";
            this.BTN_OK.Click += new System.EventHandler(this.BTN_OK_Click);
            this.pictureBox.Image = WebMonitor.Properties.Resources.relink;
            this.pictureBox.Location = new System.Drawing.Point(345, 2);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(35, 18);
            this.pictureBox.TabIndex = 9;
            this.pictureBox.TabStop = false;
            this.pictureBox.Click += new System.EventHandler(this.pictureBox_Click);
            this.pictureBox.MouseEnter += new System.EventHandler(this.pictureBox_MouseEnter);
            this.pictureBox.MouseLeave += new System.EventHandler(this.pictureBox_MouseLeave);
            this.readonlyTxt4.Location = new System.Drawing.Point(110, 222);
            this.readonlyTxt4.Name = "readonlyTxt4";
            this.readonlyTxt4.Size = new System.Drawing.Size(117, 21);
            this.readonlyTxt4.TabIndex = 4;
            this.lbl4.AutoSize = true;
            this.lbl4.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.lbl4.Font = new System.Drawing.Font("微软雅黑", 10f);
            this.lbl4.Location = new System.Drawing.Point(48, 224);
            this.lbl4.Name = "lbl4";
            this.lbl4.Size = new System.Drawing.Size(56, 14);
            this.lbl4.TabIndex = 7;
            this.lbl4.Text = "验证码：";
            this.BTN_RandomBtnConfirm.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BTN_RandomBtnConfirm.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.BTN_RandomBtnConfirm.Location = new System.Drawing.Point(233, 194);
            this.BTN_RandomBtnConfirm.Name = "BTN_RandomBtnConfirm";
            this.BTN_RandomBtnConfirm.Size = new System.Drawing.Size(122, 23);
            this.BTN_RandomBtnConfirm.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.BTN_RandomBtnConfirm.TabIndex = 3;
            this.BTN_RandomBtnConfirm.Text = "验证";
            this.BTN_RandomBtnConfirm.Click += new System.EventHandler(this.BTN_RandomBtnConfirm_Click);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SeaShell;
            base.BackgroundImage = (System.Drawing.Image)componentResourceManager.GetObject(".\\图片\\sdfgwegerwg.png");
            base.ClientSize = new System.Drawing.Size(382, 291);
            base.Controls.Add(this.BTN_RandomBtnConfirm);
            base.Controls.Add(this.pictureBox);
            base.Controls.Add(this.BTN_OK);
            base.Controls.Add(this.lbl4);
            base.Controls.Add(this.lbl3);
            base.Controls.Add(this.readonlyTxt4);
            base.Controls.Add(this.readonlyTxt3);
            base.Controls.Add(this.readonlyTxt2);
            base.Controls.Add(this.lbl2);
            base.Controls.Add(this.readonlyTxt);
            base.Controls.Add(this.lbl1);
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            base.Icon = (System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "CUS_RegisterCN";
            base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "会员注册";
            base.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CUS_RegisterCN_FormClosed);
            base.Load += new System.EventHandler(this.CUS_RegisterCN_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
        /// <summary>
        /// Parameterless callback type that the countdown thread passes to Invoke for ShowCountdown
        /// and ResetCodeButton.
        /// </summary>
        public delegate void SetTextHandle();
    }
}
