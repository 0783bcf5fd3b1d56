/*
 * A dialog that edits one existing news record chosen by NewsID. On Load it fetches the record and
 * fills the fields. On Save it checks the title, author and source, reduces the HTML to its body
 * and writes everything back through NewsClass.NewsUpdate. It then raises OnUpdate and closes.
 * Load and save share shownWithoutPubTime, which decides whether a publish time is sent at all.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using WebMonitor.Utility;

namespace WebMonitor.CustomForm.News {
    public partial class NewsEdit : BaseForm {
        public NewsEdit() {
            InitializeComponent();

            // The Tag values 0, 1 and 2 are the type codes save sends, while Load selects an item
            // by its display text, so the texts must match the record's NewsTypeStr.
            this.cmbNewsType.Items.Add(new DevComponents.DotNetBar.ComboBoxItem() { Text = "文章", Tag = 0 });
            this.cmbNewsType.Items.Add(new DevComponents.DotNetBar.ComboBoxItem() { Text = "漫画", Tag = 1 });
            this.cmbNewsType.Items.Add(new DevComponents.DotNetBar.ComboBoxItem() { Text = "图片", Tag = 2 });
            this.cmbNewsType.SelectedIndex = 0;
        }

        #region 事件
        private void btnCancel_Click(object c, EventArgs d) {
            this.Close();
        }

        /// <summary>
        /// Any failure, including a false result from NewsUpdate, is thrown and shown by the catch,
        /// and the dialog stays open with the user's edits.
        /// </summary>
        private void btnSave_Click(object c, EventArgs d) {
            try {
                if (!this.NewsID.HasValue || string.IsNullOrEmpty(this.NewsID.ToString())) {
                    throw new Exception("参数错误。");
                }

                #region 验证
                string s_Title = this.txtTitle.Text;
                if (string.IsNullOrEmpty(s_Title)) {
                    throw new Exception("请填写新闻标题。");
                }
                // Limits are 200 characters for the title and 50 each for author and source; a
                // 201-character title is rejected before any update.
                if (s_Title.Length > 200) {
                    throw new Exception("标题最多200个字符。");
                }
                string s_NewsAuthor = this.txtAuthor.Text;
                if (s_NewsAuthor.Length > 50) {
                    throw new Exception("作者最多50个字符。");
                }
                string s_NewsSource = this.txtSource.Text;
                if (s_NewsSource.Length > 50) {
                    throw new Exception("来源最多50个字符。");
                }
                // If GetBody returns empty, the raw editor text is saved instead, so the content
                // is not blanked.
                string content = Gartador.Monitor.Engine.Common.HtmlTool.GetBody(this.htmlContent.Text ?? string.Empty);
                if (string.IsNullOrEmpty(content)) {
                    content = this.htmlContent.Text ?? string.Empty;
                }
                #endregion

                // PubTime goes as null only when the picker still equals the value captured in
                // Load for a record without one; shownWithoutPubTime is null otherwise, so the
                // comparison is false and the picked time is sent.
                bool b_OK = WebMonitor.CustomClass.NewsClass.NewsUpdate(this.NewsID.ToString(),
                            this.txtTitle.Text, 
                            this.txtDescription.Text ?? string.Empty,
                            this.txtAuthor.Text ?? string.Empty, 
                            this.txtSource.Text ?? string.Empty,
                            Convert.ToInt32((this.cmbNewsType.SelectedItem as DevComponents.DotNetBar.ComboBoxItem).Tag ?? 0),
                            dtPubTime.Value == this.shownWithoutPubTime ? null : (DateTime?)dtPubTime.Value,
                            content);
                if (!b_OK) {
                    throw new Exception("操作失败。");
                }

                // OnUpdate runs before Close so listeners see the change while the form still
                // exists.
                this.OnUpdate();
                this.Close();

            } catch (Exception x) {
                MessageBoxEx.Show(this, x.Message, "操作失败！");
            }
        }

        private void NewsEdit_Load(object c, EventArgs d) {
            // NewsID must be set by the caller before the form is shown; without it the form
            // closes at once.
            if (!this.NewsID.HasValue) {
                MessageBoxEx.Show(this, "参数错误。可能该信息有新建但是未保存，\r\n请通过列表刷新或稍后尝试。", "提示信息。");
                this.Close();
                return;
            }
            WebMonitor.Model.tb_sitenews entity = WebMonitor.CustomClass.NewsClass.GetNewsEntity(this.NewsID.ToString());
            if (entity == null) {
                MessageBoxEx.Show(this, "参数错误。未找到指定信息。", "提示信息。");
                this.Close();
                return;
            }

            this.txtTitle.Text = entity.NewsTitle;
            this.txtAuthor.Text = entity.NewsAuthor;
            this.txtSource.Text = entity.NewsSource;
            // A null PubTime leaves the picker at its current value, which is saved only if the
            // user changes it.
            if (entity.PubTime != null) {
                this.dtPubTime.Value = entity.PubTime.Value;
            } else {
                this.shownWithoutPubTime = this.dtPubTime.Value;
            }
            this.txtDescription.Text = entity.NewsDescription;
            this.cmbNewsType.Text = entity.NewsTypeStr;
            this.txtKeyWords.Text = entity.KeyWords;
            // Body extraction here mirrors save; GetContentSummary is applied to whichever text is
            // used.
            string content = Gartador.Monitor.Engine.Common.HtmlTool.GetBody(entity.Content);
            if (string.IsNullOrEmpty(content))
            {
                this.htmlContent.Text = StringValidate.GetContentSummary(entity.Content);
            }
            else
            {
                this.htmlContent.Text = StringValidate.GetContentSummary(content);
            }
           
        }
        #endregion

        #region 注册事件
        public int? NewsID;
        /// <summary>
        /// Set only in Load when the record has no PubTime; otherwise it stays null.
        /// </summary>
        private DateTime? shownWithoutPubTime;

        protected override void OnUpdate() {
            base.OnUpdate();
        }
        #endregion
    }
}
