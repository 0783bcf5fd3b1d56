namespace WebMonitor.CustomForm.News {
    partial class NewsEdit {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewsEdit));
            this.requiredFieldValidatorTitle = new DevComponents.DotNetBar.Validator.RequiredFieldValidator("请填写新闻标题。");
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnSave = new DevComponents.DotNetBar.ButtonX();
            this.groupPanelContent = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.groupPanelInfo = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.cmbNewsType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelNewsType = new DevComponents.DotNetBar.LabelX();
            this.txtDescription = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtKeyWords = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.dtPubTime = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.txtSource = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtAuthor = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtTitle = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelDescription = new DevComponents.DotNetBar.LabelX();
            this.labelKeyWords = new DevComponents.DotNetBar.LabelX();
            this.labelAuthor = new DevComponents.DotNetBar.LabelX();
            this.labelTitle = new DevComponents.DotNetBar.LabelX();
            this.labelSource = new DevComponents.DotNetBar.LabelX();
            this.labelPubTime = new DevComponents.DotNetBar.LabelX();
            this.superValidator = new DevComponents.DotNetBar.Validator.SuperValidator();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.highlighter = new DevComponents.DotNetBar.Validator.Highlighter();
            this.htmlTextBoxAux = new McDull.Windows.Forms.HTMLTextBox();
            this.htmlContent = new McDull.Windows.Forms.HTMLTextBox();
            this.groupPanelContent.SuspendLayout();
            this.groupPanelInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtPubTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // requiredFieldValidatorTitle
            // 
            this.requiredFieldValidatorTitle.ErrorMessage = "请填写新闻标题。";
            this.requiredFieldValidatorTitle.HighlightColor = DevComponents.DotNetBar.Validator.eHighlightColor.Red;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.Image = global::WebMonitor.Properties.Resources.Erase;
            this.btnCancel.Location = new System.Drawing.Point(484, 526);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSave.Image = global::WebMonitor.Properties.Resources.Apply;
            this.btnSave.Location = new System.Drawing.Point(403, 526);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // groupPanelContent
            // 
            this.groupPanelContent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanelContent.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelContent.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelContent.Controls.Add(this.htmlTextBoxAux);
            this.groupPanelContent.Controls.Add(this.htmlContent);
            this.groupPanelContent.Location = new System.Drawing.Point(4, 200);
            this.groupPanelContent.Name = "groupPanelContent";
            this.groupPanelContent.Size = new System.Drawing.Size(555, 316);
            this.groupPanelContent.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanelContent.Style.BackColorGradientAngle = 90;
            this.groupPanelContent.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanelContent.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelContent.Style.BorderBottomWidth = 1;
            this.groupPanelContent.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanelContent.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelContent.Style.BorderLeftWidth = 1;
            this.groupPanelContent.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelContent.Style.BorderRightWidth = 1;
            this.groupPanelContent.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelContent.Style.BorderTopWidth = 1;
            this.groupPanelContent.Style.Class = "";
            this.groupPanelContent.Style.CornerDiameter = 4;
            this.groupPanelContent.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelContent.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanelContent.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanelContent.StyleMouseDown.Class = "";
            this.groupPanelContent.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelContent.StyleMouseOver.Class = "";
            this.groupPanelContent.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelContent.TabIndex = 1;
            this.groupPanelContent.Text = "新闻内容";
            // 
            // groupPanelInfo
            // 
            this.groupPanelInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanelInfo.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelInfo.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelInfo.Controls.Add(this.cmbNewsType);
            this.groupPanelInfo.Controls.Add(this.labelNewsType);
            this.groupPanelInfo.Controls.Add(this.txtDescription);
            this.groupPanelInfo.Controls.Add(this.txtKeyWords);
            this.groupPanelInfo.Controls.Add(this.dtPubTime);
            this.groupPanelInfo.Controls.Add(this.txtSource);
            this.groupPanelInfo.Controls.Add(this.txtAuthor);
            this.groupPanelInfo.Controls.Add(this.txtTitle);
            this.groupPanelInfo.Controls.Add(this.labelDescription);
            this.groupPanelInfo.Controls.Add(this.labelKeyWords);
            this.groupPanelInfo.Controls.Add(this.labelAuthor);
            this.groupPanelInfo.Controls.Add(this.labelTitle);
            this.groupPanelInfo.Controls.Add(this.labelSource);
            this.groupPanelInfo.Controls.Add(this.labelPubTime);
            this.groupPanelInfo.Location = new System.Drawing.Point(4, 4);
            this.groupPanelInfo.Name = "groupPanelInfo";
            this.groupPanelInfo.Size = new System.Drawing.Size(555, 190);
            this.groupPanelInfo.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanelInfo.Style.BackColorGradientAngle = 90;
            this.groupPanelInfo.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanelInfo.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelInfo.Style.BorderBottomWidth = 1;
            this.groupPanelInfo.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanelInfo.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelInfo.Style.BorderLeftWidth = 1;
            this.groupPanelInfo.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelInfo.Style.BorderRightWidth = 1;
            this.groupPanelInfo.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelInfo.Style.BorderTopWidth = 1;
            this.groupPanelInfo.Style.Class = "";
            this.groupPanelInfo.Style.CornerDiameter = 4;
            this.groupPanelInfo.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelInfo.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanelInfo.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanelInfo.StyleMouseDown.Class = "";
            this.groupPanelInfo.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelInfo.StyleMouseOver.Class = "";
            this.groupPanelInfo.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelInfo.TabIndex = 0;
            this.groupPanelInfo.Text = "基本信息";
            // 
            // cmbNewsType
            // 
            this.cmbNewsType.DisplayMember = "Text";
            this.cmbNewsType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbNewsType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNewsType.FormattingEnabled = true;
            this.cmbNewsType.ItemHeight = 15;
            this.cmbNewsType.Location = new System.Drawing.Point(425, 10);
            this.cmbNewsType.Name = "cmbNewsType";
            this.cmbNewsType.Size = new System.Drawing.Size(121, 21);
            this.cmbNewsType.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbNewsType.TabIndex = 13;
            // 
            // labelNewsType
            // 
            this.labelNewsType.BackColor = System.Drawing.Color.Transparent;
            this.labelNewsType.BackgroundStyle.Class = "";
            this.labelNewsType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelNewsType.Location = new System.Drawing.Point(349, 12);
            this.labelNewsType.Name = "labelNewsType";
            this.labelNewsType.Size = new System.Drawing.Size(82, 23);
            this.labelNewsType.TabIndex = 12;
            this.labelNewsType.Text = "新闻类型：";
            this.labelNewsType.TextLineAlignment = System.Drawing.StringAlignment.Near;
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDescription.Border.Class = "TextBoxBorder";
            this.txtDescription.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtDescription.Location = new System.Drawing.Point(69, 100);
            this.txtDescription.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(477, 65);
            this.txtDescription.TabIndex = 11;
            // 
            // txtKeyWords
            // 
            this.txtKeyWords.BackColor = System.Drawing.SystemColors.Window;
            this.txtKeyWords.Border.Class = "TextBoxBorder";
            this.txtKeyWords.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtKeyWords.Enabled = false;
            this.txtKeyWords.Location = new System.Drawing.Point(69, 70);
            this.txtKeyWords.Name = "txtKeyWords";
            this.txtKeyWords.Size = new System.Drawing.Size(477, 21);
            this.txtKeyWords.TabIndex = 10;
            // 
            // dtPubTime
            // 
            this.dtPubTime.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dtPubTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtPubTime.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.dtPubTime.ButtonDropDown.Visible = true;
            this.dtPubTime.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dtPubTime.Format = DevComponents.Editors.eDateTimePickerFormat.Custom;
            this.dtPubTime.Location = new System.Drawing.Point(425, 40);
            this.dtPubTime.MonthCalendar.AnnuallyMarkedDates = new System.DateTime[0];
            this.dtPubTime.MonthCalendar.BackgroundStyle.BackColor = System.Drawing.SystemColors.Window;
            this.dtPubTime.MonthCalendar.BackgroundStyle.Class = "";
            this.dtPubTime.MonthCalendar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtPubTime.MonthCalendar.ClearButtonVisible = true;
            this.dtPubTime.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.dtPubTime.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.dtPubTime.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.dtPubTime.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.dtPubTime.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.dtPubTime.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.dtPubTime.MonthCalendar.CommandsBackgroundStyle.Class = "";
            this.dtPubTime.MonthCalendar.CommandsBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtPubTime.MonthCalendar.DisplayMonth = new System.DateTime(2012, 11, 1, 0, 0, 0, 0);
            this.dtPubTime.MonthCalendar.MarkedDates = new System.DateTime[0];
            this.dtPubTime.MonthCalendar.MonthlyMarkedDates = new System.DateTime[0];
            this.dtPubTime.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.dtPubTime.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.dtPubTime.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.dtPubTime.MonthCalendar.NavigationBackgroundStyle.Class = "";
            this.dtPubTime.MonthCalendar.NavigationBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtPubTime.MonthCalendar.TodayButtonVisible = true;
            this.dtPubTime.MonthCalendar.WeeklyMarkedDays = new System.DayOfWeek[0];
            this.dtPubTime.Name = "dtPubTime";
            this.dtPubTime.Size = new System.Drawing.Size(121, 21);
            this.dtPubTime.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.dtPubTime.TabIndex = 9;
            // 
            // txtSource
            // 
            this.txtSource.Border.Class = "TextBoxBorder";
            this.txtSource.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSource.Location = new System.Drawing.Point(223, 40);
            this.txtSource.Name = "txtSource";
            this.txtSource.Size = new System.Drawing.Size(125, 21);
            this.txtSource.TabIndex = 7;
            // 
            // txtAuthor
            // 
            this.txtAuthor.Border.Class = "TextBoxBorder";
            this.txtAuthor.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtAuthor.Location = new System.Drawing.Point(69, 40);
            this.txtAuthor.Name = "txtAuthor";
            this.txtAuthor.Size = new System.Drawing.Size(115, 21);
            this.txtAuthor.TabIndex = 5;
            // 
            // txtTitle
            // 
            this.txtTitle.Border.Class = "TextBoxBorder";
            this.txtTitle.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtTitle.Location = new System.Drawing.Point(69, 10);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(279, 21);
            this.txtTitle.TabIndex = 4;
            this.superValidator.SetValidator1(this.txtTitle, this.requiredFieldValidatorTitle);
            // 
            // labelDescription
            // 
            this.labelDescription.BackColor = System.Drawing.Color.Transparent;
            this.labelDescription.BackgroundStyle.Class = "";
            this.labelDescription.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelDescription.Location = new System.Drawing.Point(-3, 100);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(75, 23);
            this.labelDescription.TabIndex = 3;
            this.labelDescription.Text = "描述：";
            this.labelDescription.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelKeyWords
            // 
            this.labelKeyWords.BackColor = System.Drawing.Color.Transparent;
            this.labelKeyWords.BackgroundStyle.Class = "";
            this.labelKeyWords.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelKeyWords.Location = new System.Drawing.Point(-3, 70);
            this.labelKeyWords.Name = "labelKeyWords";
            this.labelKeyWords.Size = new System.Drawing.Size(75, 23);
            this.labelKeyWords.TabIndex = 2;
            this.labelKeyWords.Text = "关键字：";
            this.labelKeyWords.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelAuthor
            // 
            this.labelAuthor.BackColor = System.Drawing.Color.Transparent;
            this.labelAuthor.BackgroundStyle.Class = "";
            this.labelAuthor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelAuthor.Location = new System.Drawing.Point(-3, 40);
            this.labelAuthor.Name = "labelAuthor";
            this.labelAuthor.Size = new System.Drawing.Size(75, 23);
            this.labelAuthor.TabIndex = 1;
            this.labelAuthor.Text = "作者：";
            this.labelAuthor.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelTitle
            // 
            this.labelTitle.BackColor = System.Drawing.Color.Transparent;
            this.labelTitle.BackgroundStyle.Class = "";
            this.labelTitle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelTitle.Location = new System.Drawing.Point(-3, 10);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(75, 23);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "标题：";
            this.labelTitle.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelSource
            // 
            this.labelSource.BackColor = System.Drawing.Color.Transparent;
            this.labelSource.BackgroundStyle.Class = "";
            this.labelSource.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelSource.Location = new System.Drawing.Point(181, 40);
            this.labelSource.Name = "labelSource";
            this.labelSource.Size = new System.Drawing.Size(45, 23);
            this.labelSource.TabIndex = 6;
            this.labelSource.Text = "来源：";
            this.labelSource.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelPubTime
            // 
            this.labelPubTime.BackColor = System.Drawing.Color.Transparent;
            this.labelPubTime.BackgroundStyle.Class = "";
            this.labelPubTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelPubTime.Location = new System.Drawing.Point(350, 40);
            this.labelPubTime.Name = "labelPubTime";
            this.labelPubTime.Size = new System.Drawing.Size(68, 23);
            this.labelPubTime.TabIndex = 8;
            this.labelPubTime.Text = "发布时间：";
            this.labelPubTime.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // superValidator
            // 
            this.superValidator.ContainerControl = this;
            this.superValidator.ErrorProvider = this.errorProvider;
            this.superValidator.Highlighter = this.highlighter;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            this.errorProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("errorProvider.Icon")));
            // 
            // highlighter
            // 
            this.highlighter.ContainerControl = this;
            // 
            // htmlTextBoxAux
            // 
            this.htmlTextBoxAux.Location = new System.Drawing.Point(425, 52);
            this.htmlTextBoxAux.Name = "htmlTextBoxAux";
            this.htmlTextBoxAux.Size = new System.Drawing.Size(8, 25);
            this.htmlTextBoxAux.TabIndex = 2;
            // 
            // htmlContent
            // 
            this.htmlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.htmlContent.Location = new System.Drawing.Point(0, 0);
            this.htmlContent.Name = "htmlContent";
            this.htmlContent.Size = new System.Drawing.Size(549, 292);
            this.htmlContent.TabIndex = 1;
            // 
            // NewsEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(562, 555);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.groupPanelContent);
            this.Controls.Add(this.groupPanelInfo);
            this.Name = "NewsEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "编辑新闻";
            this.Load += new System.EventHandler(this.NewsEdit_Load);
            this.groupPanelContent.ResumeLayout(false);
            this.groupPanelInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtPubTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelInfo;
        private DevComponents.DotNetBar.LabelX labelDescription;
        private DevComponents.DotNetBar.LabelX labelKeyWords;
        private DevComponents.DotNetBar.LabelX labelAuthor;
        private DevComponents.DotNetBar.LabelX labelTitle;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dtPubTime;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSource;
        private DevComponents.DotNetBar.Controls.TextBoxX txtAuthor;
        private DevComponents.DotNetBar.Controls.TextBoxX txtTitle;
        private DevComponents.DotNetBar.LabelX labelSource;
        private DevComponents.DotNetBar.LabelX labelPubTime;
        private DevComponents.DotNetBar.Controls.TextBoxX txtDescription;
        private DevComponents.DotNetBar.Controls.TextBoxX txtKeyWords;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelContent;
        private DevComponents.DotNetBar.ButtonX btnSave;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.Validator.SuperValidator superValidator;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private DevComponents.DotNetBar.Validator.Highlighter highlighter;
        private DevComponents.DotNetBar.Validator.RequiredFieldValidator requiredFieldValidatorTitle;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbNewsType;
        private DevComponents.DotNetBar.LabelX labelNewsType;
        private McDull.Windows.Forms.HTMLTextBox htmlTextBoxAux;
        private McDull.Windows.Forms.HTMLTextBox htmlContent;
    }
}
