/*
 * A borderless dialog lets the user pick which news columns are shown, and stores the choice in
 * Settings.Default.NewsColumns as a comma-separated list of integer column values. The constructor
 * gives each checkbox the integer value of a NewsColumn member as its Tag. On load, the saved list
 * is read into oldColums and the matching boxes are ticked. OK and Cancel rebuild a sorted list
 * from the ticked boxes. If it differs from oldColums, they save it and then call
 * MainForm.E_ChangeCloums. Pressing the mouse on the form or its panel drags the window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using WebMonitor.Enums;
using WebMonitor.Properties;
using WebMonitor.Utility;
using log4net;

namespace WebMonitor.CustomControl
{
    /**//// <summary>
    /// 相关字段选择
    /// </summary>
    public class ColumnSelector : BaseForm
    {
        /**//// <summary>
        /// 原始字段
        /// </summary>
        private string oldColums;

        /// <summary>
        /// The Tags must be assigned after InitializeComponent, because the designer sets every
        /// checkbox Tag to an empty string, and both Load and GetColumnString ignore any box whose
        /// Tag is not an int.
        /// </summary>
        public ColumnSelector()
        {
            // Starts empty so the comparisons in the button handlers still have a value if Load
            // fails before reading the setting.
            oldColums = string.Empty;
            this.InitializeComponent();
            this.FormBorderStyle = FormBorderStyle.None;
            this.MinimizeBox = this.MaximizeBox = this.ControlBox = this.ShowInTaskbar = this.ShowIcon = false;
            this.CenterToScreen();

            // Boxed ints let Load match a box by comparing Tag.ToString() with each saved token,
            // and let GetColumnString sort the ticked values numerically.
            this.chkTitle.Tag = Convert.ToInt32(NewsColumn.Title);
            this.chkTheme.Tag = Convert.ToInt32(NewsColumn.Theme);
            this.chkKeyWord.Tag = Convert.ToInt32(NewsColumn.KeyWord);
            this.chkUrl.Tag = Convert.ToInt32(NewsColumn.Url);
            this.chkPubDate.Tag = Convert.ToInt32(NewsColumn.PubDate);
            this.chkCrawlDate.Tag = Convert.ToInt32(NewsColumn.CrawlDate);
            this.chkCategory.Tag = Convert.ToInt32(NewsColumn.TypeID);
            this.chkDefine.Tag = Convert.ToInt32(NewsColumn.Description);
            this.chkNewsType.Tag = Convert.ToInt32(NewsColumn.NewsType);
            this.chkAuthor.Tag = Convert.ToInt32(NewsColumn.Author);
            this.chkSource.Tag = Convert.ToInt32(NewsColumn.Source);
            this.chkCommentNumber.Tag = Convert.ToInt32(NewsColumn.PingLunCount);
        }

        /**//// <summary>
        /// 返回
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void button2_Click(object sender, EventArgs e)
        {
            // The Cancel path still offers to save when the selection differs from the loaded one.
            // Whatever the answer, the form closes. This handler has no try block. The Title box
            // is checked and disabled in the designer, so GetColumnString always has at least one
            // value and its empty-selection exception does not arise here.
            string newColumn = null;
            newColumn = this.GetColumnString();
            // The comparison is an exact string match. A saved "1,3" matches a rebuilt "1,3", but
            // a saved "1，3" with a full-width comma does not, so the save prompt appears even when
            // the same boxes are ticked.
            if (!string.Equals(newColumn, oldColums))
            {
                if (DialogResult.Yes == MessageBoxEx.Show("确定保存所选字段设置吗？", "询问", MessageBoxButtons.YesNo))
                {
                    // The setting is saved before MainForm.E_ChangeCloums is called, and only when
                    // the list changed.
                    Settings.Default.NewsColumns = newColumn;
                    Settings.Default.Save();
                    MainForm.E_ChangeCloums();
                    this.Close();
                }
                else
                {
                    this.Close();
                }
            }
            else
            {
                this.Close();
            }
        }

        /**//// <summary>
        /// 确定
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void button1_Click(object sender, EventArgs e)
        {
            // If GetColumnString throws, its message is shown and Close is skipped, so the dialog
            // stays open for the user to correct the selection.
            try
            {
                string newColumn = null;
                newColumn = this.GetColumnString();
                if (!string.Equals(newColumn, oldColums))
                {
                    Settings.Default.NewsColumns = newColumn;
                    Settings.Default.Save();
                    MainForm.E_ChangeCloums();
                }
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(this, ex.Message, "提醒");
            }
        }

        /**//// <summary>
        /// 获取字段字符串
        /// </summary>
        /// <returns>字段字符串</returns>
        private string GetColumnString()
        {
            // Only CheckBoxX children of pnlBackGround that carry an int Tag are collected; the
            // two buttons on the same panel fail the type test.
            StringBuilder sb = new StringBuilder();
            List<int> columnIndexs = new List<int>();
            CheckBoxX chk;
            foreach (Control control0 in this.pnlBackGround.Controls)
            {
                if (control0 is CheckBoxX)
                {
                    chk = control0 as CheckBoxX;
                    if (chk.Checked)
                    {
                        if (chk.Tag is int)
                        {
                            columnIndexs.Add(Convert.ToInt32(chk.Tag));
                        }
                    }
                }
            }
            // Sorting makes the result independent of the panel's control order. For example,
            // ticked tags 5, 0 and 2 become "0,2,5," and then "0,2,5" once the trailing comma is
            // removed.
            columnIndexs.Sort();
            foreach (int index in columnIndexs)
            {
                sb.AppendFormat("{0},", index);
            }
            // The empty check must come before Remove, which would otherwise be called with a
            // start index of -1.
            if (sb.Length == 0)
            {
                throw new Exception("请选择要显示的字段列！");
            }
            sb.Remove(sb.Length - 1, 1);

            return sb.ToString();
        }

        /**//// <summary>
        /// 拖动窗体
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void ColumnSelector_MouseDown(object sender, MouseEventArgs e)
        {
            // Releasing the capture and sending a WM_SYSCOMMAND message hands the drag over to
            // Windows, since the form has no title bar to grab.
            Win32.ReleaseCapture();
            Win32.SendMessage(this.Handle, 0x0112, 0xF012, 0);
        }

        /**//// <summary>
        /// 窗体载入
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void ColumnSelector_Load(object sender, EventArgs e)
        {
            try
            {
                // Tokens are split on both ASCII and full-width commas, and empty entries are
                // dropped. Each enabled box with an int Tag is ticked when its Tag text equals a
                // token, so "0,3" ticks the boxes tagged 0 and 3. Unknown tokens are ignored, and
                // a token with a space, such as " 3", matches nothing. Disabled boxes keep their
                // designer state.
                oldColums = Settings.Default.NewsColumns;
                if (!string.IsNullOrEmpty(oldColums))
                {
                    string[] cols = oldColums.Split(new char[] { ',', '，' }, StringSplitOptions.RemoveEmptyEntries);
                    if (cols == null)
                        return;
                    if (cols.Length == 0)
                        return;
                    CheckBoxX chk;
                    foreach (Control control0 in this.pnlBackGround.Controls)
                    {
                        if (control0 is CheckBoxX)
                        {
                            chk = control0 as CheckBoxX;
                            if (chk.Enabled)
                            {
                                if (chk.Tag is int)
                                {
                                    foreach(string colIndex in cols)
                                    {
                                        if (string.Equals(chk.Tag.ToString(), colIndex))
                                        {
                                            chk.Checked = true;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// Releases the designer's component container, if one was created, before the base form
        /// disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /**//// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlBackGround = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.chkCategory = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkKeyWord = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkTheme = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkCrawlDate = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkPubDate = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkNewsType = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkSource = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.chkAuthor = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.chkDefine = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkUrl = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkTitle = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkCommentNumber = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.pnlBackGround.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBackGround
            // 
            this.pnlBackGround.BackColor = System.Drawing.Color.Transparent;
            this.pnlBackGround.CanvasColor = System.Drawing.Color.Transparent;
            this.pnlBackGround.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.pnlBackGround.Controls.Add(this.chkCommentNumber);
            this.pnlBackGround.Controls.Add(this.chkCategory);
            this.pnlBackGround.Controls.Add(this.chkKeyWord);
            this.pnlBackGround.Controls.Add(this.chkTheme);
            this.pnlBackGround.Controls.Add(this.chkCrawlDate);
            this.pnlBackGround.Controls.Add(this.chkPubDate);
            this.pnlBackGround.Controls.Add(this.chkNewsType);
            this.pnlBackGround.Controls.Add(this.chkSource);
            this.pnlBackGround.Controls.Add(this.btnCancel);
            this.pnlBackGround.Controls.Add(this.chkAuthor);
            this.pnlBackGround.Controls.Add(this.btnOK);
            this.pnlBackGround.Controls.Add(this.chkDefine);
            this.pnlBackGround.Controls.Add(this.chkUrl);
            this.pnlBackGround.Controls.Add(this.chkTitle);
            this.pnlBackGround.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBackGround.Location = new System.Drawing.Point(0, 0);
            this.pnlBackGround.Name = "pnlBackGround";
            this.pnlBackGround.Size = new System.Drawing.Size(335, 308);
            // 
            // 
            // 
            this.pnlBackGround.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.pnlBackGround.Style.BackColorGradientAngle = 90;
            this.pnlBackGround.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlBackGround.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlBackGround.Style.BorderBottomWidth = 1;
            this.pnlBackGround.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlBackGround.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlBackGround.Style.BorderLeftWidth = 1;
            this.pnlBackGround.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlBackGround.Style.BorderRightWidth = 1;
            this.pnlBackGround.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlBackGround.Style.BorderTopWidth = 1;
            this.pnlBackGround.Style.Class = "";
            this.pnlBackGround.Style.CornerDiameter = 4;
            this.pnlBackGround.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.pnlBackGround.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.pnlBackGround.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlBackGround.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.pnlBackGround.StyleMouseDown.Class = "";
            this.pnlBackGround.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.pnlBackGround.StyleMouseOver.Class = "";
            this.pnlBackGround.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.pnlBackGround.TabIndex = 7;
            this.pnlBackGround.Text = "请选择要显示的字段";
            this.pnlBackGround.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ColumnSelector_MouseDown);
            // 
            // chkCategory
            // 
            // 
            // 
            // 
            this.chkCategory.BackgroundStyle.Class = "";
            this.chkCategory.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkCategory.Location = new System.Drawing.Point(164, 19);
            this.chkCategory.Name = "chkCategory";
            this.chkCategory.Size = new System.Drawing.Size(75, 23);
            this.chkCategory.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkCategory.TabIndex = 19;
            this.chkCategory.Tag = "";
            this.chkCategory.Text = "分类";
            // 
            // chkKeyWord
            // 
            // 
            // 
            // 
            this.chkKeyWord.BackgroundStyle.Class = "";
            this.chkKeyWord.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkKeyWord.Location = new System.Drawing.Point(33, 79);
            this.chkKeyWord.Name = "chkKeyWord";
            this.chkKeyWord.Size = new System.Drawing.Size(75, 23);
            this.chkKeyWord.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkKeyWord.TabIndex = 18;
            this.chkKeyWord.Tag = "";
            this.chkKeyWord.Text = "关键词";
            // 
            // chkTheme
            // 
            // 
            // 
            // 
            this.chkTheme.BackgroundStyle.Class = "";
            this.chkTheme.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkTheme.Location = new System.Drawing.Point(33, 50);
            this.chkTheme.Name = "chkTheme";
            this.chkTheme.Size = new System.Drawing.Size(75, 23);
            this.chkTheme.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkTheme.TabIndex = 17;
            this.chkTheme.Tag = "";
            this.chkTheme.Text = "主题";
            // 
            // chkCrawlDate
            // 
            // 
            // 
            // 
            this.chkCrawlDate.BackgroundStyle.Class = "";
            this.chkCrawlDate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkCrawlDate.Location = new System.Drawing.Point(33, 169);
            this.chkCrawlDate.Name = "chkCrawlDate";
            this.chkCrawlDate.Size = new System.Drawing.Size(75, 23);
            this.chkCrawlDate.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkCrawlDate.TabIndex = 16;
            this.chkCrawlDate.Tag = "";
            this.chkCrawlDate.Text = "发现时间";
            // 
            // chkPubDate
            // 
            // 
            // 
            // 
            this.chkPubDate.BackgroundStyle.Class = "";
            this.chkPubDate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkPubDate.Location = new System.Drawing.Point(33, 138);
            this.chkPubDate.Name = "chkPubDate";
            this.chkPubDate.Size = new System.Drawing.Size(75, 23);
            this.chkPubDate.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkPubDate.TabIndex = 15;
            this.chkPubDate.Tag = "";
            this.chkPubDate.Text = "发表时间";
            // 
            // chkNewsType
            // 
            // 
            // 
            // 
            this.chkNewsType.BackgroundStyle.Class = "";
            this.chkNewsType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkNewsType.Location = new System.Drawing.Point(164, 108);
            this.chkNewsType.Name = "chkNewsType";
            this.chkNewsType.Size = new System.Drawing.Size(88, 23);
            this.chkNewsType.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkNewsType.TabIndex = 14;
            this.chkNewsType.Tag = "";
            this.chkNewsType.Text = "类型";
            // 
            // chkSource
            // 
            this.chkSource.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.chkSource.BackgroundStyle.Class = "";
            this.chkSource.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSource.Location = new System.Drawing.Point(164, 138);
            this.chkSource.Name = "chkSource";
            this.chkSource.Size = new System.Drawing.Size(88, 23);
            this.chkSource.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkSource.TabIndex = 13;
            this.chkSource.Tag = "";
            this.chkSource.Text = "来源";
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnCancel.Location = new System.Drawing.Point(271, 259);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(50, 20);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.button2_Click);
            // 
            // chkAuthor
            // 
            this.chkAuthor.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.chkAuthor.BackgroundStyle.Class = "";
            this.chkAuthor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkAuthor.Location = new System.Drawing.Point(164, 79);
            this.chkAuthor.Name = "chkAuthor";
            this.chkAuthor.Size = new System.Drawing.Size(88, 23);
            this.chkAuthor.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkAuthor.TabIndex = 12;
            this.chkAuthor.Tag = "";
            this.chkAuthor.Text = "作者";
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnOK.Location = new System.Drawing.Point(214, 259);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(50, 20);
            this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.button1_Click);
            // 
            // chkDefine
            // 
            this.chkDefine.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.chkDefine.BackgroundStyle.Class = "";
            this.chkDefine.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkDefine.Location = new System.Drawing.Point(164, 50);
            this.chkDefine.Name = "chkDefine";
            this.chkDefine.Size = new System.Drawing.Size(88, 23);
            this.chkDefine.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkDefine.TabIndex = 11;
            this.chkDefine.Tag = "";
            this.chkDefine.Text = "描述";
            // 
            // chkUrl
            // 
            this.chkUrl.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.chkUrl.BackgroundStyle.Class = "";
            this.chkUrl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkUrl.Location = new System.Drawing.Point(33, 108);
            this.chkUrl.Name = "chkUrl";
            this.chkUrl.Size = new System.Drawing.Size(88, 23);
            this.chkUrl.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkUrl.TabIndex = 10;
            this.chkUrl.Tag = "";
            this.chkUrl.Text = "链接";
            // 
            // chkTitle
            // 
            this.chkTitle.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.chkTitle.BackgroundStyle.Class = "";
            this.chkTitle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkTitle.Checked = true;
            this.chkTitle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTitle.CheckValue = "Y";
            this.chkTitle.Enabled = false;
            this.chkTitle.Location = new System.Drawing.Point(33, 19);
            this.chkTitle.Name = "chkTitle";
            this.chkTitle.Size = new System.Drawing.Size(88, 23);
            this.chkTitle.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkTitle.TabIndex = 3;
            this.chkTitle.Tag = "";
            this.chkTitle.Text = "标题";
            // 
            // chkCommentNumber
            // 
            this.chkCommentNumber.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.chkCommentNumber.BackgroundStyle.Class = "";
            this.chkCommentNumber.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkCommentNumber.Location = new System.Drawing.Point(164, 167);
            this.chkCommentNumber.Name = "chkCommentNumber";
            this.chkCommentNumber.Size = new System.Drawing.Size(88, 23);
            this.chkCommentNumber.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkCommentNumber.TabIndex = 20;
            this.chkCommentNumber.Tag = "";
            this.chkCommentNumber.Text = "评论数";
            // 
            // ColumnSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(335, 308);
            this.Controls.Add(this.pnlBackGround);
            this.Name = "ColumnSelector";
            this.Text = "ColumnSelector";
            this.TransparencyKey = Color.FromArgb(194, 217, 247);
            this.Load += new System.EventHandler(this.ColumnSelector_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ColumnSelector_MouseDown);
            this.pnlBackGround.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// This container stays null unless the designer adds components to it; Dispose checks for
        /// that.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.Controls.GroupPanel pnlBackGround;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkTitle;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkTheme;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkKeyWord;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkUrl;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkPubDate;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkCrawlDate;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkNewsType;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkDefine;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkAuthor;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkCategory;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkSource;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkCommentNumber;
    }
}
