/*
 * Presents a four-page setup wizard dialog: a welcome page, two information pages and a finishing
 * page, all built in InitializeComponent. Cancel and Finish only close the form, and Help shows a
 * message box. Any close then raises the FormClosed handler, which asks a Yes/No question and, on
 * Yes, opens SystemSettings. The wizard itself reads and stores no settings.
 */
using BVXmwdg73NqhlW3IgZ;
using rVIuAMTuOLu3Qqgiou;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WebMonitor.CustomForm.SystemSet
{
    /// <summary>
    /// 应用程序配置向导
    /// </summary>
    public class SystemWizard : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The wizard fills the whole form and shows its pages in the order they are added to
        /// WizardPages.
        /// </summary>
        private DevComponents.DotNetBar.Wizard wizardControl1;
        private DevComponents.DotNetBar.WizardPage welcomeWizardPage;
        private System.Windows.Forms.PictureBox pictureBoxWelcome;
        private System.Windows.Forms.Label labelWelcomeTitle;
        private System.Windows.Forms.Label labelWelcomeMessage;
        private DevComponents.DotNetBar.WizardPage disclaimerWizardPage;
        private System.Windows.Forms.PictureBox pictureBoxWorldWide;
        private DevComponents.DotNetBar.LabelX labelWorldWide;
        private DevComponents.DotNetBar.WizardPage disclaimerWizardPage1;
        private System.Windows.Forms.PictureBox pictureBoxWorldWide1;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.WizardPage finishingWizardPage;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX finishingLabelX;

        /// <summary>
        /// 创建应用程序配置向导.
        /// </summary>
        public SystemWizard()
        {
            yVyA2A45QOdoQLuCUB.TcoruxkzIgMcQ();
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
            // Subscribed after InitializeComponent, so the prompt runs however the form closes:
            // Cancel, Finish or the title-bar close box.
            this.FormClosed += new FormClosedEventHandler(SystemWizard_FormClosed);
        }

        /// <summary>
        /// Bound to the cancel event of both the wizard and the welcome page. e.Cancel is left
        /// unset.
        /// </summary>
        void wizardControl1_CancelButtonClick(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Bound to the finish event of both the wizard and the finishing page.
        /// </summary>
        void finishingWizardPage_FinishButtonClick(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.Close();
        }

        private void SystemWizard_HelpButtonClick(object sender, System.ComponentModel.CancelEventArgs e)
        {
            MessageBox.Show(cxg5YTBrSegLP09cP8.QcxJPfmU47(55882));
        }
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Designer components are released only when disposing is true; base.Dispose runs in
            // both cases.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemWizard));
            this.wizardControl1 = new DevComponents.DotNetBar.Wizard();
            this.welcomeWizardPage = new DevComponents.DotNetBar.WizardPage();
            this.pictureBoxWelcome = new System.Windows.Forms.PictureBox();
            this.labelWelcomeTitle = new System.Windows.Forms.Label();
            this.labelWelcomeMessage = new System.Windows.Forms.Label();
            this.disclaimerWizardPage = new DevComponents.DotNetBar.WizardPage();
            this.pictureBoxWorldWide = new System.Windows.Forms.PictureBox();
            this.labelWorldWide = new DevComponents.DotNetBar.LabelX();
            this.disclaimerWizardPage1 = new DevComponents.DotNetBar.WizardPage();
            this.pictureBoxWorldWide1 = new System.Windows.Forms.PictureBox();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.finishingWizardPage = new DevComponents.DotNetBar.WizardPage();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.finishingLabelX = new DevComponents.DotNetBar.LabelX();
            this.wizardControl1.SuspendLayout();
            this.welcomeWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWelcome)).BeginInit();
            this.disclaimerWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWorldWide)).BeginInit();
            this.disclaimerWizardPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWorldWide1)).BeginInit();
            this.finishingWizardPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // wizardControl1
            // 
            this.wizardControl1.BackButtonText = cxg5YTBrSegLP09cP8.QcxJPfmU47(55894);
            this.wizardControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(229)))), ((int)(((byte)(253)))));
            this.wizardControl1.ButtonStyle = DevComponents.DotNetBar.eWizardStyle.Office2007;
            this.wizardControl1.CancelButtonText = cxg5YTBrSegLP09cP8.QcxJPfmU47(55906);
            this.wizardControl1.Cursor = System.Windows.Forms.Cursors.Default;
            this.wizardControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardControl1.FinishButtonTabIndex = 3;
            this.wizardControl1.FinishButtonText = cxg5YTBrSegLP09cP8.QcxJPfmU47(55914);
            // 
            // 
            // 
            this.wizardControl1.FooterStyle.BackColor = System.Drawing.SystemColors.Control;
            this.wizardControl1.FooterStyle.BackColorGradientAngle = 90;
            this.wizardControl1.FooterStyle.BorderBottomWidth = 1;
            this.wizardControl1.FooterStyle.BorderColor = System.Drawing.SystemColors.Control;
            this.wizardControl1.FooterStyle.BorderLeftWidth = 1;
            this.wizardControl1.FooterStyle.BorderRightWidth = 1;
            this.wizardControl1.FooterStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Etched;
            this.wizardControl1.FooterStyle.BorderTopColor = System.Drawing.SystemColors.Control;
            this.wizardControl1.FooterStyle.BorderTopWidth = 1;
            this.wizardControl1.FooterStyle.Class = "";
            this.wizardControl1.FooterStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wizardControl1.FooterStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.wizardControl1.FooterStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.wizardControl1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(57)))), ((int)(((byte)(129)))));
            this.wizardControl1.HeaderCaptionFont = new System.Drawing.Font(cxg5YTBrSegLP09cP8.QcxJPfmU47(55922), 12F, System.Drawing.FontStyle.Bold);
            this.wizardControl1.HeaderDescriptionVisible = false;
            this.wizardControl1.HeaderHeight = 90;
            this.wizardControl1.HeaderImageAlignment = DevComponents.DotNetBar.eWizardTitleImageAlignment.Left;
            // 
            // 
            // 
            this.wizardControl1.HeaderStyle.BackColorGradientAngle = 90;
            this.wizardControl1.HeaderStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.wizardControl1.HeaderStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Etched;
            this.wizardControl1.HeaderStyle.BorderBottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(121)))), ((int)(((byte)(157)))), ((int)(((byte)(182)))));
            this.wizardControl1.HeaderStyle.BorderBottomWidth = 1;
            this.wizardControl1.HeaderStyle.BorderColor = System.Drawing.SystemColors.Control;
            this.wizardControl1.HeaderStyle.BorderLeftWidth = 1;
            this.wizardControl1.HeaderStyle.BorderRightWidth = 1;
            this.wizardControl1.HeaderStyle.BorderTopWidth = 1;
            this.wizardControl1.HeaderStyle.Class = "";
            this.wizardControl1.HeaderStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wizardControl1.HeaderStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.wizardControl1.HeaderStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.wizardControl1.HeaderTitleIndent = 62;
            this.wizardControl1.HelpButtonText = cxg5YTBrSegLP09cP8.QcxJPfmU47(55930);
            this.wizardControl1.Location = new System.Drawing.Point(0, 0);
            this.wizardControl1.Name = cxg5YTBrSegLP09cP8.QcxJPfmU47(55938);
            this.wizardControl1.NextButtonText = cxg5YTBrSegLP09cP8.QcxJPfmU47(55956);
            this.wizardControl1.Size = new System.Drawing.Size(541, 423);
            this.wizardControl1.TabIndex = 6;
            this.wizardControl1.WizardPages.AddRange(new DevComponents.DotNetBar.WizardPage[] {
            this.welcomeWizardPage, this.disclaimerWizardPage, this.disclaimerWizardPage1, this.finishingWizardPage});
            this.wizardControl1.FinishButtonClick += new System.ComponentModel.CancelEventHandler(this.finishingWizardPage_FinishButtonClick);
            this.wizardControl1.CancelButtonClick += new System.ComponentModel.CancelEventHandler(this.wizardControl1_CancelButtonClick);
            this.wizardControl1.HelpButtonClick += new System.ComponentModel.CancelEventHandler(this.SystemWizard_HelpButtonClick);
            // 
            // welcomeWizardPage
            // 
            this.welcomeWizardPage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.welcomeWizardPage.BackColor = System.Drawing.Color.Transparent;
            this.welcomeWizardPage.Controls.Add(this.pictureBoxWelcome);
            this.welcomeWizardPage.Controls.Add(this.labelWelcomeTitle);
            this.welcomeWizardPage.Controls.Add(this.labelWelcomeMessage);
            this.welcomeWizardPage.InteriorPage = false;
            this.welcomeWizardPage.Location = new System.Drawing.Point(0, 0);
            this.welcomeWizardPage.Name = cxg5YTBrSegLP09cP8.QcxJPfmU47(55968);
            this.welcomeWizardPage.Size = new System.Drawing.Size(541, 377);
            // 
            // 
            // 
            this.welcomeWizardPage.Style.BackColor = System.Drawing.Color.White;
            this.welcomeWizardPage.Style.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.TopLeft;
            this.welcomeWizardPage.Style.Class = "";
            this.welcomeWizardPage.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.welcomeWizardPage.StyleMouseDown.Class = "";
            this.welcomeWizardPage.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.welcomeWizardPage.StyleMouseOver.Class = "";
            this.welcomeWizardPage.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.welcomeWizardPage.TabIndex = 7;
            this.welcomeWizardPage.CancelButtonClick += new System.ComponentModel.CancelEventHandler(this.wizardControl1_CancelButtonClick);
            // 
            // pictureBoxWelcome
            // 
            this.pictureBoxWelcome.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(229)))), ((int)(((byte)(253)))));
            this.pictureBoxWelcome.Image = global::WebMonitor.Properties.Resources.welcome;
            this.pictureBoxWelcome.InitialImage = null;
            this.pictureBoxWelcome.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxWelcome.Name = cxg5YTBrSegLP09cP8.QcxJPfmU47(55994);
            this.pictureBoxWelcome.Size = new System.Drawing.Size(211, 395);
            this.pictureBoxWelcome.TabIndex = 3;
            this.pictureBoxWelcome.TabStop = false;
            // 
            // labelWelcomeTitle
            // 
            this.labelWelcomeTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelWelcomeTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(229)))), ((int)(((byte)(253)))));
            this.labelWelcomeTitle.Font = new System.Drawing.Font(cxg5YTBrSegLP09cP8.QcxJPfmU47(56020), 16F);
            this.labelWelcomeTitle.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.labelWelcomeTitle.Location = new System.Drawing.Point(210, 0);
            this.labelWelcomeTitle.Name = cxg5YTBrSegLP09cP8.QcxJPfmU47(56036);
            this.labelWelcomeTitle.Size = new System.Drawing.Size(331, 84);
            this.labelWelcomeTitle.TabIndex = 0;
            this.labelWelcomeTitle.Text = cxg5YTBrSegLP09cP8.QcxJPfmU47(56052);
            this.labelWelcomeTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelWelcomeMessage
            // 
            this.labelWelcomeMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelWelcomeMessage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(229)))), ((int)(((byte)(253)))));
            this.labelWelcomeMessage.Location = new System.Drawing.Point(210, 84);
            this.labelWelcomeMessage.Name = cxg5YTBrSegLP09cP8.QcxJPfmU47(56080);
            this.labelWelcomeMessage.Size = new System.Drawing.Size(331, 293);
            this.labelWelcomeMessage.TabIndex = 1;
            this.labelWelcomeMessage.Text = cxg5YTBrSegLP09cP8.QcxJPfmU47(56096);
            this.labelWelcomeMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // disclaimerWizardPage
            // 
            this.disclaimerWizardPage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.disclaimerWizardPage.AntiAlias = false;
            this.disclaimerWizardPage.BackColor = System.Drawing.Color.Transparent;
            this.disclaimerWizardPage.Controls.Add(this.pictureBoxWorldWide);
            this.disclaimerWizardPage.Controls.Add(this.labelWorldWide);
            this.disclaimerWizardPage.Location = new System.Drawing.Point(7, 102);
            this.disclaimerWizardPage.Name = cxg5YTBrSegLP09cP8.QcxJPfmU47(56470);
            this.disclaimerWizardPage.PageDescription = cxg5YTBrSegLP09cP8.QcxJPfmU47(56496);
            this.disclaimerWizardPage.PageTitle = cxg5YTBrSegLP09cP8.QcxJPfmU47(56554);
            this.disclaimerWizardPage.Size = new System.Drawing.Size(527, 263);
            // 
            // 
            // 
            this.disclaimerWizardPage.Style.Class = "";
            this.disclaimerWizardPage.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.disclaimerWizardPage.StyleMouseDown.Class = "";
            this.disclaimerWizardPage.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.disclaimerWizardPage.StyleMouseOver.Class = "";
            this.disclaimerWizardPage.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.disclaimerWizardPage.TabIndex = 8;
            // 
            // pictureBoxWorldWide
            // 
            this.pictureBoxWorldWide.Image = ((System.Drawing.Image)(resources.GetObject(cxg5YTBrSegLP09cP8.QcxJPfmU47(56582))));
            this.pictureBoxWorldWide.Location = new System.Drawing.Point(55, 37);
            this.pictureBoxWorldWide.Name = cxg5YTBrSegLP09cP8.QcxJPfmU47(56620);
            this.pictureBoxWorldWide.Size = new System.Drawing.Size(401, 216);
            this.pictureBoxWorldWide.TabIndex = 1;
            this.pictureBoxWorldWide.TabStop = false;
            // 
            // labelWorldWide
            // 
            // 
            // 
            // 
            this.labelWorldWide.BackgroundStyle.Class = "";
            this.labelWorldWide.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelWorldWide.Location = new System.Drawing.Point(55, 8);
            this.labelWorldWide.Name = cxg5YTBrSegLP09cP8.QcxJPfmU47(56646);
            this.labelWorldWide.Size = new System.Drawing.Size(392, 23);
            this.labelWorldWide.TabIndex = 0;
            this.labelWorldWide.Text = cxg5YTBrSegLP09cP8.QcxJPfmU47(56664);
            // 
            // disclaimerWizardPage1
            // 
            this.disclaimerWizardPage1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.disclaimerWizardPage1.AntiAlias = false;
            this.disclaimerWizardPage1.BackColor = System.Drawing.Color.Transparent;
            this.disclaimerWizardPage1.Controls.Add(this.pictureBoxWorldWide1);
            this.disclaimerWizardPage1.Controls.Add(this.labelX1);
            this.disclaimerWizardPage1.Location = new System.Drawing.Point(7, 102);
            this.disclaimerWizardPage1.Name = cxg5YTBrSegLP09cP8.QcxJPfmU47(56730);
            this.disclaimerWizardPage1.PageDescription = cxg5YTBrSegLP09cP8.QcxJPfmU47(56756);
            this.disclaimerWizardPage1.PageTitle = cxg5YTBrSegLP09cP8.QcxJPfmU47(56814);
            this.disclaimerWizardPage1.Size = new System.Drawing.Size(527, 263);
            // 
            // 
            // 
            this.disclaimerWizardPage1.Style.Class = "";
            this.disclaimerWizardPage1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.disclaimerWizardPage1.StyleMouseDown.Class = "";
            this.disclaimerWizardPage1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.disclaimerWizardPage1.StyleMouseOver.Class = "";
            this.disclaimerWizardPage1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.disclaimerWizardPage1.TabIndex = 9;
            // 
            // pictureBoxWorldWide1
            // 
            this.pictureBoxWorldWide1.Image = ((System.Drawing.Image)(resources.GetObject(cxg5YTBrSegLP09cP8.QcxJPfmU47(56834))));
            this.pictureBoxWorldWide1.Location = new System.Drawing.Point(116, 57);
            this.pictureBoxWorldWide1.Name = cxg5YTBrSegLP09cP8.QcxJPfmU47(56872);
            this.pictureBoxWorldWide1.Size = new System.Drawing.Size(207, 130);
            this.pictureBoxWorldWide1.TabIndex = 1;
            this.pictureBoxWorldWide1.TabStop = false;
            // 
            // labelX1
            // 
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.Class = "";
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(81, 28);
            this.labelX1.Name = cxg5YTBrSegLP09cP8.QcxJPfmU47(56898);
            this.labelX1.Size = new System.Drawing.Size(341, 23);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = cxg5YTBrSegLP09cP8.QcxJPfmU47(56916);
            // 
            // finishingWizardPage
            // 
            this.finishingWizardPage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.finishingWizardPage.AntiAlias = false;
            this.finishingWizardPage.BackColor = System.Drawing.Color.Transparent;
            this.finishingWizardPage.Controls.Add(this.labelX2);
            this.finishingWizardPage.Controls.Add(this.finishingLabelX);
            this.finishingWizardPage.Location = new System.Drawing.Point(7, 102);
            this.finishingWizardPage.Name = cxg5YTBrSegLP09cP8.QcxJPfmU47(56974);
            this.finishingWizardPage.PageDescription = cxg5YTBrSegLP09cP8.QcxJPfmU47(57000);
            this.finishingWizardPage.PageTitle = cxg5YTBrSegLP09cP8.QcxJPfmU47(57058);
            this.finishingWizardPage.Size = new System.Drawing.Size(527, 263);
            // 
            // 
            // 
            this.finishingWizardPage.Style.Class = "";
            this.finishingWizardPage.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.finishingWizardPage.StyleMouseDown.Class = "";
            this.finishingWizardPage.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.finishingWizardPage.StyleMouseOver.Class = "";
            this.finishingWizardPage.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.finishingWizardPage.TabIndex = 10;
            this.finishingWizardPage.FinishButtonClick += new System.ComponentModel.CancelEventHandler(this.finishingWizardPage_FinishButtonClick);
            // 
            // labelX2
            // 
            // 
            // 
            // 
            this.labelX2.BackgroundStyle.Class = "";
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(64, 3);
            this.labelX2.Name = cxg5YTBrSegLP09cP8.QcxJPfmU47(57082);
            this.labelX2.Size = new System.Drawing.Size(331, 87);
            this.labelX2.TabIndex = 1;
            this.labelX2.Text = cxg5YTBrSegLP09cP8.QcxJPfmU47(57100);
            // 
            // finishingLabelX
            // 
            // 
            // 
            // 
            this.finishingLabelX.BackgroundStyle.Class = "";
            this.finishingLabelX.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.finishingLabelX.Location = new System.Drawing.Point(64, 115);
            this.finishingLabelX.Name = cxg5YTBrSegLP09cP8.QcxJPfmU47(57310);
            this.finishingLabelX.Size = new System.Drawing.Size(74, 23);
            this.finishingLabelX.TabIndex = 0;
            this.finishingLabelX.Text = cxg5YTBrSegLP09cP8.QcxJPfmU47(57328);
            // 
            // SystemWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(541, 423);
            this.Controls.Add(this.wizardControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = cxg5YTBrSegLP09cP8.QcxJPfmU47(57342);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = cxg5YTBrSegLP09cP8.QcxJPfmU47(57370);
            this.wizardControl1.ResumeLayout(false);
            this.welcomeWizardPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWelcome)).EndInit();
            this.disclaimerWizardPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWorldWide)).EndInit();
            this.disclaimerWizardPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWorldWide1)).EndInit();
            this.finishingWizardPage.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #region 完成事件
        /// <summary>
        /// Static, so it uses no wizard state. Show is non-modal, so this handler returns at once,
        /// after the wizard has already closed.
        /// </summary>
        private static void SystemWizard_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (DialogResult.Yes == MessageBox.Show(cxg5YTBrSegLP09cP8.QcxJPfmU47(57382), cxg5YTBrSegLP09cP8.QcxJPfmU47(57408), MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                SystemSettings frmSetup = new SystemSettings();
                frmSetup.Show();
            }
        }
        #endregion

    }
}
