/*
 * Implements a tabbed settings dialog that reads values from two stores: a DataTable from
 * SysSettingsClass, looked up by its "index" column, and single keys read and written through
 * ConfigHelper. The constructor fills both combo boxes from TypeEnum dictionaries and then loads
 * the table values. The Load event then fills the mail and comment fields from config. Each tab's
 * save button writes only its own group: the update tab through UpdateBasicSysSettings, the
 * acquisition tab through UpdateAcquisitionSettings plus one config key, and the mail tab through
 * ConfigHelper alone.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Validator;
using DevComponents.Editors;
using WebMonitor.Common;
using WebMonitor.Model;
using WebMonitor.Properties;
using WebMonitor.Utility;
using DataRow = System.Data.DataRow;
using WebMonitor.CustomClass;

namespace WebMonitor.CustomForm.SystemSet
{
	public class SystemSettings : Office2007Form
	{
		/// <summary>
		/// The single data-access object used both for the initial table read and for the two
		/// table-backed saves.
		/// </summary>
		private SysSettingsClass sysSettingsClass = new SysSettingsClass();
		private IContainer components;

		private SuperTabControl tabControl;

		private SuperTabControlPanel panelSkinTab;

		private SuperTabItem tabSkin;

		private SuperTabControlPanel panelMailTab;
 
		private SuperTabItem tabMail;

		private SuperTabControlPanel panelAcquisitionTab;

		private SuperTabItem tabAcquisition;

		private SuperTabControlPanel panelUpdateTab;

		private SuperTabItem tabUpdate;

		private GroupPanel groupUpdate;

		private GroupPanel groupSchedule;

		private TextBoxX txtSchOptNum;

		private LabelX lblSchOptNum;

		private TextBoxX txtSchOptTime;

		private LabelX lblSchOptTime;

		private ButtonX btnUpdateCancel;

		private ButtonX btnUpdateSave;

		private SuperValidator superValidator;

		private ErrorProvider errorProvider;

		private Highlighter highlighter;

		private RequiredFieldValidator requiredFieldValidator;

		private GroupPanel groupAcquisition;

		private LabelX lblCleanUnit;

		private LabelX lblCleanNum;

		private ButtonX btnAcquisitionCancel;

		private ButtonX btnAcquisitionSave;

		private GroupPanel groupSoftware;

		private ComboBoxEx cmbSoftwareStyle;

		private ComboBoxEx cmbReportPeriod;

		private ComboItem itemHalfYear;

		private ComboItem itemOneYear;

		private ComboItem itemTwoYears;

		private LabelX lblSoftwareStyle;

		private LabelX lblReportPeriod;

		private IntegerInput nudCleanNum;

		private ColorPickerButton btnSkinColor;

		private GroupPanel groupAcquisitionTab;

		private GroupPanel groupMailContent;

		private TextBoxX txtMailContent;

		private LabelX lblMailHint;

		private GroupPanel groupMailServer;

		private TextBoxX txtMailPassword;

		private LabelX lblMailPassword;

		private IntegerInput intMailPort;

		private LabelX lblMailPort;

		private TextBoxX txtSmtpServer;

		private LabelX lblSmtpServer;

		private TextBoxX txtMailFrom;

		private LabelX lblMailFrom;

		private ButtonX btnMailCancel;

		private ButtonX btnMailSave;

		private CheckBoxX chkMailEnabled;

		private SuperTabControlPanel panelEmptyTab;

		private GroupPanel groupOther;

        private CheckBoxX chkGetFirstComment;

        private Label lblCommentHint;

		/// <summary>
		/// Raised with the eStyle picked in the style combo; while no handler is attached, changing
		/// the style has no effect outside this form.
		/// </summary>
		public event SystemSettings.UpdateSoftwareStyle UpdateSoftwareStyleEvent;

		public SystemSettings()
		{
			this.InitializeComponent();
			// Clearing removes the three ComboItems the designer added, so every item becomes a
			// TypeEnum ListItem and the later "as ListItem" casts can succeed. Item positions
			// follow the dictionary's enumeration order.
			this.cmbReportPeriod.Items.Clear();
			
			foreach (int current in TypeEnum.ReportPeriod.Keys) {
				this.cmbReportPeriod.Items.Add(TypeEnum.ReportPeriod[current]);
			}
			this.cmbSoftwareStyle.Items.Clear();
			foreach (int current in TypeEnum.SoftwareStyleDic.Keys) {
				this.cmbSoftwareStyle.Items.Add(TypeEnum.SoftwareStyleDic[current]);
			}
			// Must run after both combos are filled, because it selects ListItem objects taken
			// from the same dictionaries. No subscriber can be attached yet, so the style
			// selection made here does not raise UpdateSoftwareStyleEvent.
			this.LoadSysSettings();
		}
		private void LoadSysSettings()
		{
			try {
				DataTable sysSettings = this.sysSettingsClass.GetSysSettings();
				// The key on "index" lets Rows.Find look up each setting by its name, such as
				// "PermStation".
				sysSettings.PrimaryKey = new DataColumn[] {
					sysSettings.Columns["index"]
				};
				if (sysSettings != null && sysSettings.Rows.Count > 0) {
					DataRow dataRow = sysSettings.Rows.Find("PermStation");
					if (dataRow != null) {
						// The stored value is an integer key into SoftwareStyleDic; for example,
						// "2" selects SoftwareStyleDic[2]. A key the dictionary lacks throws, and
						// the catch below reports the error.
						int key = Convert.ToInt32(dataRow["value"].ToString());
						ListItem listItem = TypeEnum.SoftwareStyleDic[key];
						this.cmbSoftwareStyle.SelectedItem = listItem;
						this.cmbSoftwareStyle.Text = listItem.Value;
					}
					DataRow dataRow2 = sysSettings.Rows.Find("ReListTime");

					if (dataRow2 != null)
                    {
						int key2 = Convert.ToInt32(dataRow2["value"].ToString());
						ListItem listItem2 = TypeEnum.ReportPeriod[key2];
						this.cmbReportPeriod.SelectedItem = listItem2;
						this.cmbReportPeriod.Text = listItem2.Value;
					}
					DataRow dataRow3 = sysSettings.Rows.Find("SchOptTime");
					if (dataRow3 != null) {
						this.txtSchOptTime.Text = dataRow3["value"].ToString();
						// SchOptNum is read only when a SchOptTime row exists.
						DataRow dataRow4 = sysSettings.Rows.Find("SchOptNum");
						this.txtSchOptNum.Text = dataRow4["value"].ToString();
					}
					DataRow dataRow5 = sysSettings.Rows.Find("autoDeleteMax");
					if (dataRow5 != null) {
						this.nudCleanNum.Value = Convert.ToInt32(dataRow5["value"].ToString());
					}
					// Skips the defaults below, which apply only when the table has no rows.
					return;
				}
				this.cmbSoftwareStyle.SelectedIndex = 0;
				this.cmbReportPeriod.SelectedIndex = 1;
			}
			catch (Exception ex) {
				MessageBox.Show(this, "读取系统信息失败，请检查日志: " + ex.Message, "提示");
			}
		}
		private void cmbSoftwareStyle_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.UpdateSoftwareStyleEvent != null) {
				ListItem listItem = this.cmbSoftwareStyle.SelectedItem as ListItem;
				if (listItem != null) {
					// The item's Key must name an eStyle member, or Enum.Parse throws; this
					// handler does not catch that exception.
					eStyle style = (eStyle)Enum.Parse(typeof(eStyle), listItem.Key);
					this.UpdateSoftwareStyleEvent(style);
				}
			}
		}
		private void btnUpdateSave_Click(object sender, EventArgs e)
		{
			try {
				// Runs the required-field validators registered in InitializeComponent. Nothing is
				// saved when it returns false.
				if (this.superValidator.Validate()) {
					ListItem listItem = this.cmbReportPeriod.SelectedItem as ListItem;
					ListItem styleItem = this.cmbSoftwareStyle.SelectedItem as ListItem;
					string text = "";
					// Combo positions, not dictionary keys, are stored; for example, the third
					// report item saves "2". LoadSysSettings reads these strings back as
					// dictionary keys, so the values restore correctly only while each key equals
					// its position.
					bool flag = this.sysSettingsClass.UpdateBasicSysSettings(this.txtSchOptTime.Text.Trim(), this.txtSchOptNum.Text.Trim(), this.cmbReportPeriod.SelectedIndex.ToString(), this.cmbSoftwareStyle.SelectedIndex.ToString(), out text);
					if (flag) {
						MessageBoxEx.Show(this, "更新设置成功！", "提示");
					}
					else {
						MessageBoxEx.Show(this, "更新设置失败：" + text, "提示");
					}
				}
			}
			catch (Exception ex) {
				MessageBoxEx.Show(this, ex.Message, "提示");
			}
		}
		private void btnUpdateCancel_Click(object sender, EventArgs e)
		{
			base.Close();
		}
		private void btnAcquisitionSave_Click(object sender, EventArgs e)
		{
			// The designer limits this input to the range 500 to 2048.
			int value = this.nudCleanNum.Value;
			string text = "";
			bool flag = this.sysSettingsClass.UpdateAcquisitionSettings(value, out text);
			if (flag) {
				MessageBoxEx.Show(this, "更新设置成功！", "提示");
			}
			else {
				MessageBoxEx.Show(this, "更新设置失败：" + text, "提示");
			}
			// Runs whether or not the table update succeeded. The value is written in lowercase
			// because SystemSettings_Load compares it with "true". GlobalParams changes only if
			// the write succeeds.
			if (ConfigHelper.SetConfig("pingLun", this.chkGetFirstComment.Checked.ToString().ToLower())) {
				GlobalParams.ClickGetPingLun = this.chkGetFirstComment.Checked;
			}
			else {
				MessageBoxEx.Show(this, "写入配置文件信息失败，无法保存抓取设置！", "提示");
			}
		}
		private void btnAcquisitionCancel_Click(object sender, EventArgs e)
		{
			base.Close();
		}
		private void btnMailCancel_Click(object sender, EventArgs e)
		{
			base.Close();
		}
		private void btnMailSave_Click(object sender, EventArgs e)
		{
			// Only checks that the fields are not empty. The writes below run in order and stop at
			// the first failure, and keys already written stay written.
			if (this.txtMailFrom.Text.Length < 1 || this.txtSmtpServer.Text.Length < 1 || this.txtMailPassword.Text.Length < 1 || this.txtMailContent.Text.Length < 1) {
				MessageBox.Show("配置邮箱信息不完整,请检查!", "提示");
				return;
			}
			// SystemSettings_Load compares this key with the same "开启" string.
			if (!ConfigHelper.SetConfig("EmailState", this.chkMailEnabled.Checked ? "开启" : "关闭")) {
				MessageBoxEx.Show(this, "写入配置文件信息失败，无法保存邮箱设置！", "提示");
				return;
			}
			if (!ConfigHelper.SetConfig("EmailFrom", this.txtMailFrom.Text.Trim())) {
				MessageBoxEx.Show(this, "写入配置文件信息失败，无法保存发件人地址！", "提示");
				return;
			}
			if (!ConfigHelper.SetConfig("EmailPort", this.intMailPort.Value.ToString())) {
				MessageBoxEx.Show(this, "写入配置文件信息失败，无法保存端口信息！", "提示");
				return;
			}
			if (!ConfigHelper.SetConfig("EmailServer", this.txtSmtpServer.Text.Trim())) {
				MessageBoxEx.Show(this, "写入配置文件信息失败，无法保存SMTP服务器！", "提示");
				return;
			}
			if (!ConfigHelper.SetConfig("EmailUser", this.txtMailPassword.Text.Trim())) {
				MessageBoxEx.Show(this, "写入配置文件信息失败，无法保存邮箱帐号！", "提示");
				return;
			}
			if (!ConfigHelper.SetConfig("EmailPassword", this.txtMailContent.Text.Trim())) {
				MessageBoxEx.Show(this, "写入配置文件信息失败，无法保存邮箱密码！", "提示");
				return;
			}
			MessageBoxEx.Show(this, "保存邮箱配置成功", "提示");
		}
		private void SystemSettings_Load(object sender, EventArgs e)
		{
			try {
				// Runs after the constructor. The first exception, such as a non-numeric port,
				// skips every later field, and those fields keep their designer defaults.
				this.chkMailEnabled.Checked = (ConfigHelper.GetConfig("EmailState") == "开启");
				this.txtMailFrom.Text = ConfigHelper.GetConfig("EmailFrom");
				this.intMailPort.Value = Convert.ToInt32(ConfigHelper.GetConfig("EmailPort"));
				this.txtSmtpServer.Text = ConfigHelper.GetConfig("EmailServer");
				this.txtMailPassword.Text = ConfigHelper.GetConfig("EmailUser");
				this.txtMailContent.Text = ConfigHelper.GetConfig("EmailPassword");
                this.chkGetFirstComment.Checked = (ConfigHelper.GetConfig("pingLun") == "true");
			}
			catch {
				MessageBox.Show(this, "读取配置文件信息失败，部分数据未正确加载！", "提示");
			}
		}
		/// <summary>
		/// Disposes the components container, which owns errorProvider, before the base form
		/// disposes its controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null) {
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Builds the four tabs, with tabSkin hidden, and wires every click, selection and Load
		/// handler. Layout stays suspended until all properties are set, and is then resumed in
		/// nesting order.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(SystemSettings));
			this.tabControl = new SuperTabControl();
			this.panelMailTab = new SuperTabControlPanel();
			this.btnMailCancel = new ButtonX();
			this.btnMailSave = new ButtonX();
			this.groupMailContent = new GroupPanel();
			this.txtMailContent = new TextBoxX();
			this.lblMailHint = new LabelX();
			this.groupMailServer = new GroupPanel();
			this.chkMailEnabled = new CheckBoxX();
			this.txtMailPassword = new TextBoxX();
			this.lblMailPassword = new LabelX();
			this.intMailPort = new IntegerInput();
			this.lblMailPort = new LabelX();
			this.txtSmtpServer = new TextBoxX();
			this.lblSmtpServer = new LabelX();
			this.txtMailFrom = new TextBoxX();
			this.lblMailFrom = new LabelX();
			this.tabMail = new SuperTabItem();
			this.panelAcquisitionTab = new SuperTabControlPanel();
			this.groupAcquisitionTab = new GroupPanel();
			this.groupOther = new GroupPanel();
			this.lblCommentHint = new Label();
			this.chkGetFirstComment = new CheckBoxX();
			this.btnAcquisitionSave = new ButtonX();
			this.groupAcquisition = new GroupPanel();
			this.nudCleanNum = new IntegerInput();
			this.lblCleanUnit = new LabelX();
			this.lblCleanNum = new LabelX();
			this.btnAcquisitionCancel = new ButtonX();
			this.tabAcquisition = new SuperTabItem();
			this.panelUpdateTab = new SuperTabControlPanel();
			this.groupUpdate = new GroupPanel();
			this.btnUpdateCancel = new ButtonX();
			this.btnUpdateSave = new ButtonX();
			this.groupSoftware = new GroupPanel();
			this.cmbSoftwareStyle = new ComboBoxEx();
			this.cmbReportPeriod = new ComboBoxEx();
			this.itemHalfYear = new ComboItem();
			this.itemOneYear = new ComboItem();
			this.itemTwoYears = new ComboItem();
			this.lblSoftwareStyle = new LabelX();
			this.lblReportPeriod = new LabelX();
			this.groupSchedule = new GroupPanel();
			this.txtSchOptNum = new TextBoxX();
			this.lblSchOptNum = new LabelX();
			this.txtSchOptTime = new TextBoxX();
			this.lblSchOptTime = new LabelX();
			this.tabUpdate = new SuperTabItem();
			this.panelSkinTab = new SuperTabControlPanel();
			this.btnSkinColor = new ColorPickerButton();
			this.tabSkin = new SuperTabItem();
			this.panelEmptyTab = new SuperTabControlPanel();
			this.superValidator = new SuperValidator();
			this.requiredFieldValidator = new RequiredFieldValidator("这是必须字段");
			this.errorProvider = new ErrorProvider(this.components);
			this.highlighter = new Highlighter();
			((ISupportInitialize)this.tabControl).BeginInit();
			this.tabControl.SuspendLayout();
			this.panelMailTab.SuspendLayout();
			this.groupMailContent.SuspendLayout();
			this.groupMailServer.SuspendLayout();
			((ISupportInitialize)this.intMailPort).BeginInit();
			this.panelAcquisitionTab.SuspendLayout();
			this.groupAcquisitionTab.SuspendLayout();
			this.groupOther.SuspendLayout();
			this.groupAcquisition.SuspendLayout();
			((ISupportInitialize)this.nudCleanNum).BeginInit();
			this.panelUpdateTab.SuspendLayout();
			this.groupUpdate.SuspendLayout();
			this.groupSoftware.SuspendLayout();
			this.groupSchedule.SuspendLayout();
			this.panelSkinTab.SuspendLayout();
			((ISupportInitialize)this.errorProvider).BeginInit();
			base.SuspendLayout();
			this.tabControl.AntiAlias = true;
			this.tabControl.ControlBox.CloseBox.Name = "";
			this.tabControl.ControlBox.MenuBox.Name = "";
			this.tabControl.ControlBox.Name = "";
			this.tabControl.ControlBox.SubItems.AddRange(new BaseItem[] {
				this.tabControl.ControlBox.MenuBox,
				this.tabControl.ControlBox.CloseBox
			});
			this.tabControl.Controls.Add(this.panelAcquisitionTab);
			this.tabControl.Controls.Add(this.panelSkinTab);
			this.tabControl.Controls.Add(this.panelMailTab);
			this.tabControl.Controls.Add(this.panelUpdateTab);
			this.tabControl.Controls.Add(this.panelEmptyTab);
			this.tabControl.Dock = DockStyle.Fill;
			this.tabControl.Location = new Point(0, 0);
			this.tabControl.Name = "superTabControl1";
			this.tabControl.ReorderTabsEnabled = true;
			this.tabControl.SelectedTabFont = new Font("微软雅黑", 9f, FontStyle.Bold);
			this.tabControl.SelectedTabIndex = 0;
			this.tabControl.Size = new Size(532, 308);
			this.tabControl.TabFont = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.tabControl.TabIndex = 0;
			this.tabControl.Tabs.AddRange(new BaseItem[] {
				this.tabUpdate,
				this.tabAcquisition,
				this.tabMail,
				this.tabSkin
			});
			this.tabControl.Text = "superTabControl1";
			this.panelMailTab.Controls.Add(this.btnMailCancel);
			this.panelMailTab.Controls.Add(this.btnMailSave);
			this.panelMailTab.Controls.Add(this.groupMailContent);
			this.panelMailTab.Controls.Add(this.groupMailServer);
			this.panelMailTab.Dock = DockStyle.Fill;
			this.panelMailTab.Location = new Point(0, 28);
			this.panelMailTab.Name = "superTabControlPanel3";
			this.panelMailTab.Size = new Size(532, 280);
			this.panelMailTab.TabIndex = 0;
			this.panelMailTab.TabItem = this.tabMail;
			this.btnMailCancel.AccessibleRole = AccessibleRole.PushButton;
			this.btnMailCancel.ColorTable = eButtonColor.BlueWithBackground;
			this.btnMailCancel.Image = Resources.Erase;
			this.btnMailCancel.Location = new Point(445, 249);
			this.btnMailCancel.Name = "btnCancel";
			this.btnMailCancel.Size = new Size(75, 23);
			this.btnMailCancel.Style = eDotNetBarStyle.StyleManagerControlled;
			this.btnMailCancel.TabIndex = 32;
			this.btnMailCancel.Text = "取消";
			this.btnMailCancel.Click += new EventHandler(btnMailCancel_Click);
			this.btnMailSave.AccessibleRole = AccessibleRole.PushButton;
			this.btnMailSave.ColorTable = eButtonColor.BlueWithBackground;
			this.btnMailSave.Image = Resources.Apply;
			this.btnMailSave.Location = new Point(365, 249);
			this.btnMailSave.Name = "btnOk";
			this.btnMailSave.Size = new Size(75, 23);
			this.btnMailSave.Style = eDotNetBarStyle.StyleManagerControlled;
			this.btnMailSave.TabIndex = 31;
			this.btnMailSave.Text = "保存";
			this.btnMailSave.Click += new EventHandler(btnMailSave_Click);
			this.groupMailContent.BackColor = Color.Transparent;
			this.groupMailContent.CanvasColor = SystemColors.Control;
			this.groupMailContent.ColorSchemeStyle = eDotNetBarStyle.Office2007;
			this.groupMailContent.Controls.Add(this.txtMailContent);
			this.groupMailContent.Controls.Add(this.lblMailHint);
			this.groupMailContent.Location = new Point(14, 132);
			this.groupMailContent.Name = "panel3";
			this.groupMailContent.Size = new Size(506, 111);
			this.groupMailContent.Style.BackColor2SchemePart = eColorSchemePart.PanelBackground2;
			this.groupMailContent.Style.BackColorGradientAngle = 90;
			this.groupMailContent.Style.BackColorSchemePart = eColorSchemePart.PanelBackground;
			this.groupMailContent.Style.BorderBottom = eStyleBorderType.Solid;
			this.groupMailContent.Style.BorderBottomWidth = 1;
			this.groupMailContent.Style.BorderColorSchemePart = eColorSchemePart.PanelBorder;
			this.groupMailContent.Style.BorderLeft = eStyleBorderType.Solid;
			this.groupMailContent.Style.BorderLeftWidth = 1;
			this.groupMailContent.Style.BorderRight = eStyleBorderType.Solid;
			this.groupMailContent.Style.BorderRightWidth = 1;
			this.groupMailContent.Style.BorderTop = eStyleBorderType.Solid;
			this.groupMailContent.Style.BorderTopWidth = 1;
			this.groupMailContent.Style.Class = "";
			this.groupMailContent.Style.CornerDiameter = 4;
			this.groupMailContent.Style.CornerType = eCornerType.Rounded;
			this.groupMailContent.Style.TextColorSchemePart = eColorSchemePart.PanelText;
			this.groupMailContent.Style.TextLineAlignment = eStyleTextAlignment.Near;
			this.groupMailContent.StyleMouseDown.Class = "";
			this.groupMailContent.StyleMouseDown.CornerType = eCornerType.Square;
			this.groupMailContent.StyleMouseOver.Class = "";
			this.groupMailContent.StyleMouseOver.CornerType = eCornerType.Square;
			this.groupMailContent.TabIndex = 3;
			this.groupMailContent.Text = "邮件内容";
			this.txtMailContent.Border.Class = "TextBoxBorder";
			this.txtMailContent.Border.CornerType = eCornerType.Square;
			this.txtMailContent.Location = new Point(3, 3);
			this.txtMailContent.Multiline = true;
			this.txtMailContent.Name = "textBoxX9";
			this.txtMailContent.Size = new Size(348, 81);
			this.txtMailContent.TabIndex = 0;
			this.superValidator.SetValidator1(this.txtMailContent, this.requiredFieldValidator);
			this.lblMailHint.BackgroundStyle.Class = "";
			this.lblMailHint.BackgroundStyle.CornerType = eCornerType.Square;
			this.lblMailHint.Font = new Font("微软雅黑", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.lblMailHint.ForeColor = Color.Red;
			this.lblMailHint.Location = new Point(357, 3);
			this.lblMailHint.Name = "label4";
			this.lblMailHint.Size = new Size(144, 81);
			this.lblMailHint.TabIndex = 0;
			this.lblMailHint.Text = "邮箱密码可能是第三方登录密码或者授权码，请参考具体邮箱博客获取方法。";
			this.lblMailHint.WordWrap = true;
			this.groupMailServer.BackColor = Color.Transparent;
			this.groupMailServer.CanvasColor = SystemColors.Control;
			this.groupMailServer.ColorSchemeStyle = eDotNetBarStyle.Office2007;
			this.groupMailServer.Controls.Add(this.chkMailEnabled);
			this.groupMailServer.Controls.Add(this.txtMailPassword);
			this.groupMailServer.Controls.Add(this.lblMailPassword);
			this.groupMailServer.Controls.Add(this.intMailPort);
			this.groupMailServer.Controls.Add(this.lblMailPort);
			this.groupMailServer.Controls.Add(this.txtSmtpServer);
			this.groupMailServer.Controls.Add(this.lblSmtpServer);
			this.groupMailServer.Controls.Add(this.txtMailFrom);
			this.groupMailServer.Controls.Add(this.lblMailFrom);
			this.groupMailServer.Location = new Point(12, 7);
			this.groupMailServer.Name = "panel2";
			this.groupMailServer.Size = new Size(506, 116);
			this.groupMailServer.Style.BackColor2SchemePart = eColorSchemePart.PanelBackground2;
			this.groupMailServer.Style.BackColorGradientAngle = 90;
			this.groupMailServer.Style.BackColorSchemePart = eColorSchemePart.PanelBackground;
			this.groupMailServer.Style.BorderBottom = eStyleBorderType.Solid;
			this.groupMailServer.Style.BorderBottomWidth = 1;
			this.groupMailServer.Style.BorderColorSchemePart = eColorSchemePart.PanelBorder;
			this.groupMailServer.Style.BorderLeft = eStyleBorderType.Solid;
			this.groupMailServer.Style.BorderLeftWidth = 1;
			this.groupMailServer.Style.BorderRight = eStyleBorderType.Solid;
			this.groupMailServer.Style.BorderRightWidth = 1;
			this.groupMailServer.Style.BorderTop = eStyleBorderType.Solid;
			this.groupMailServer.Style.BorderTopWidth = 1;
			this.groupMailServer.Style.Class = "";
			this.groupMailServer.Style.CornerDiameter = 4;
			this.groupMailServer.Style.CornerType = eCornerType.Rounded;
			this.groupMailServer.Style.TextColorSchemePart = eColorSchemePart.PanelText;
			this.groupMailServer.Style.TextLineAlignment = eStyleTextAlignment.Near;
			this.groupMailServer.StyleMouseDown.Class = "";
			this.groupMailServer.StyleMouseDown.CornerType = eCornerType.Square;
			this.groupMailServer.StyleMouseOver.Class = "";
			this.groupMailServer.StyleMouseOver.CornerType = eCornerType.Square;
			this.groupMailServer.TabIndex = 2;
			this.groupMailServer.Text = "邮件服务";
			this.chkMailEnabled.BackgroundStyle.Class = "";
			this.chkMailEnabled.BackgroundStyle.CornerType = eCornerType.Square;
			this.chkMailEnabled.Location = new Point(128, -1);
			this.chkMailEnabled.Name = "checkBoxX2";
			this.chkMailEnabled.Size = new Size(100, 23);
			this.chkMailEnabled.Style = eDotNetBarStyle.StyleManagerControlled;
			this.chkMailEnabled.TabIndex = 9;
			this.chkMailEnabled.Text = "开启邮件功能";
			this.txtMailPassword.Border.Class = "TextBoxBorder";
			this.txtMailPassword.Border.CornerType = eCornerType.Square;
			this.txtMailPassword.Location = new Point(357, 62);
			this.txtMailPassword.Name = "textBoxX3";
			this.txtMailPassword.Size = new Size(128, 21);
			this.txtMailPassword.TabIndex = 3;
			this.txtMailPassword.Text = "";
			this.txtMailPassword.UseSystemPasswordChar = true;
			this.superValidator.SetValidator1(this.txtMailPassword, this.requiredFieldValidator);
			this.lblMailPassword.BackgroundStyle.Class = "";
			this.lblMailPassword.BackgroundStyle.CornerType = eCornerType.Square;
			this.lblMailPassword.Location = new Point(263, 62);
			this.lblMailPassword.Name = "labelX3";
			this.lblMailPassword.Size = new Size(118, 23);
			this.lblMailPassword.TabIndex = 7;
			this.lblMailPassword.Text = "邮箱密码：";
			this.intMailPort.BackgroundStyle.Class = "DateTimeInputBackground";
			this.intMailPort.BackgroundStyle.CornerType = eCornerType.Square;
			this.intMailPort.ButtonFreeText.Shortcut = eShortcut.F2;
			this.intMailPort.Location = new Point(357, 32);
			this.intMailPort.Name = "integerInput1";
			this.intMailPort.ShowUpDown = true;
			this.intMailPort.Size = new Size(49, 21);
			this.intMailPort.TabIndex = 1;
			this.intMailPort.Value = 25;
			this.lblMailPort.BackgroundStyle.Class = "";
			this.lblMailPort.BackgroundStyle.CornerType = eCornerType.Square;
			this.lblMailPort.Location = new Point(264, 30);
			this.lblMailPort.Name = "labelX11";
			this.lblMailPort.Size = new Size(84, 23);
			this.lblMailPort.TabIndex = 4;
			this.lblMailPort.Text = "邮箱端口：";
			this.txtSmtpServer.Border.Class = "TextBoxBorder";
			this.txtSmtpServer.Border.CornerType = eCornerType.Square;
			this.txtSmtpServer.Location = new Point(128, 62);
			this.txtSmtpServer.Name = "txtSmtpServer";
			this.txtSmtpServer.Size = new Size(128, 21);
			this.txtSmtpServer.TabIndex = 2;
			this.txtSmtpServer.Text = "smtp.163.com";
			this.superValidator.SetValidator1(this.txtSmtpServer, this.requiredFieldValidator);
			this.lblSmtpServer.BackgroundStyle.Class = "";
			this.lblSmtpServer.BackgroundStyle.CornerType = eCornerType.Square;
			this.lblSmtpServer.Location = new Point(31, 62);
			this.lblSmtpServer.Name = "labelX10";
			this.lblSmtpServer.Size = new Size(118, 23);
			this.lblSmtpServer.TabIndex = 2;
			this.lblSmtpServer.Text = "SMTP服务器：";
			this.txtMailFrom.Border.Class = "TextBoxBorder";
			this.txtMailFrom.Border.CornerType = eCornerType.Square;
			this.txtMailFrom.Location = new Point(128, 30);
			this.txtMailFrom.Name = "txtMailFrom";
			this.txtMailFrom.Size = new Size(131, 21);
			this.txtMailFrom.TabIndex = 0;
			this.txtMailFrom.Text = "xxxx@163.com";
			this.superValidator.SetValidator1(this.txtMailFrom, this.requiredFieldValidator);
			this.lblMailFrom.BackgroundStyle.Class = "";
			this.lblMailFrom.BackgroundStyle.CornerType = eCornerType.Square;
			this.lblMailFrom.Location = new Point(31, 30);
			this.lblMailFrom.Name = "labelX8";
			this.lblMailFrom.Size = new Size(132, 23);
			this.lblMailFrom.TabIndex = 0;
			this.lblMailFrom.Text = "发件人地址(账号)：";
			this.tabMail.AttachedControl = this.panelMailTab;
			this.tabMail.GlobalItem = false;
			this.tabMail.Name = "superTabItem4";
			this.tabMail.Text = "邮件设置";
			this.panelAcquisitionTab.Controls.Add(this.groupAcquisitionTab);
			this.panelAcquisitionTab.Dock = DockStyle.Fill;
			this.panelAcquisitionTab.Location = new Point(0, 28);
			this.panelAcquisitionTab.Name = "superTabControlPanel2";
			this.panelAcquisitionTab.Size = new Size(532, 280);
			this.panelAcquisitionTab.TabIndex = 0;
			this.panelAcquisitionTab.TabItem = this.tabAcquisition;
			this.groupAcquisitionTab.CanvasColor = SystemColors.Control;
			this.groupAcquisitionTab.ColorSchemeStyle = eDotNetBarStyle.Office2007;
			this.groupAcquisitionTab.Controls.Add(this.groupOther);
			this.groupAcquisitionTab.Controls.Add(this.btnAcquisitionSave);
			this.groupAcquisitionTab.Controls.Add(this.groupAcquisition);
			this.groupAcquisitionTab.Controls.Add(this.btnAcquisitionCancel);
			this.groupAcquisitionTab.Dock = DockStyle.Fill;
			this.groupAcquisitionTab.Location = new Point(0, 0);
			this.groupAcquisitionTab.Name = "panel2";
			this.groupAcquisitionTab.Size = new Size(532, 280);
			this.groupAcquisitionTab.Style.BackColor2SchemePart = eColorSchemePart.PanelBackground2;
			this.groupAcquisitionTab.Style.BackColorGradientAngle = 90;
			this.groupAcquisitionTab.Style.BackColorSchemePart = eColorSchemePart.PanelBackground;
			this.groupAcquisitionTab.Style.BorderBottom = eStyleBorderType.Solid;
			this.groupAcquisitionTab.Style.BorderBottomWidth = 1;
			this.groupAcquisitionTab.Style.BorderColorSchemePart = eColorSchemePart.PanelBorder;
			this.groupAcquisitionTab.Style.BorderLeft = eStyleBorderType.Solid;
			this.groupAcquisitionTab.Style.BorderLeftWidth = 1;
			this.groupAcquisitionTab.Style.BorderRight = eStyleBorderType.Solid;
			this.groupAcquisitionTab.Style.BorderRightWidth = 1;
			this.groupAcquisitionTab.Style.BorderTop = eStyleBorderType.Solid;
			this.groupAcquisitionTab.Style.BorderTopWidth = 1;
			this.groupAcquisitionTab.Style.Class = "";
			this.groupAcquisitionTab.Style.CornerDiameter = 4;
			this.groupAcquisitionTab.Style.CornerType = eCornerType.Rounded;
			this.groupAcquisitionTab.Style.TextAlignment = eStyleTextAlignment.Center;
			this.groupAcquisitionTab.Style.TextColorSchemePart = eColorSchemePart.PanelText;
			this.groupAcquisitionTab.Style.TextLineAlignment = eStyleTextAlignment.Near;
			this.groupAcquisitionTab.StyleMouseDown.Class = "";
			this.groupAcquisitionTab.StyleMouseDown.CornerType = eCornerType.Square;
			this.groupAcquisitionTab.StyleMouseOver.Class = "";
			this.groupAcquisitionTab.StyleMouseOver.CornerType = eCornerType.Square;
			this.groupAcquisitionTab.TabIndex = 33;
            this.groupOther.BackColor = Color.Transparent;
            this.groupOther.CanvasColor = SystemColors.Control;
            this.groupOther.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            this.groupOther.Controls.Add(this.lblCommentHint);
            this.groupOther.Controls.Add(this.chkGetFirstComment);
            this.groupOther.Location = new Point(10, 125);
            this.groupOther.Name = "panel1";
            this.groupOther.Size = new Size(506, 98);
            this.groupOther.Style.BackColor2SchemePart = eColorSchemePart.PanelBackground2;
            this.groupOther.Style.BackColorGradientAngle = 90;
            this.groupOther.Style.BackColorSchemePart = eColorSchemePart.PanelBackground;
            this.groupOther.Style.BorderBottom = eStyleBorderType.Solid;
            this.groupOther.Style.BorderBottomWidth = 1;
            this.groupOther.Style.BorderColorSchemePart = eColorSchemePart.PanelBorder;
            this.groupOther.Style.BorderLeft = eStyleBorderType.Solid;
            this.groupOther.Style.BorderLeftWidth = 1;
            this.groupOther.Style.BorderRight = eStyleBorderType.Solid;
            this.groupOther.Style.BorderRightWidth = 1;
            this.groupOther.Style.BorderTop = eStyleBorderType.Solid;
            this.groupOther.Style.BorderTopWidth = 1;
            this.groupOther.Style.Class = "";
            this.groupOther.Style.CornerDiameter = 4;
            this.groupOther.Style.CornerType = eCornerType.Rounded;
            this.groupOther.Style.TextColorSchemePart = eColorSchemePart.PanelText;
            this.groupOther.Style.TextLineAlignment = eStyleTextAlignment.Near;
            this.groupOther.StyleMouseDown.Class = "";
            this.groupOther.StyleMouseDown.CornerType = eCornerType.Square;
            this.groupOther.StyleMouseOver.Class = "";
            this.groupOther.StyleMouseOver.CornerType = eCornerType.Square;
            this.groupOther.TabIndex = 33;
            this.groupOther.Text = "其他";

            this.chkGetFirstComment.BackgroundStyle.Class = "";
            this.chkGetFirstComment.BackgroundStyle.CornerType = eCornerType.Square;
            this.chkGetFirstComment.Location = new Point(30, 11);
            this.chkGetFirstComment.Name = "btnView";
            this.chkGetFirstComment.Size = new Size(283, 23);
            this.chkGetFirstComment.Style = eDotNetBarStyle.StyleManagerControlled;
            this.chkGetFirstComment.TabIndex = 1;
            this.chkGetFirstComment.Text = "开启智能抓取第一条评论功能";
            this.btnAcquisitionSave.AccessibleRole = AccessibleRole.PushButton;
            this.btnAcquisitionSave.ColorTable = eButtonColor.BlueWithBackground;
            this.btnAcquisitionSave.Image = Resources.Apply;
            this.btnAcquisitionSave.Location = new Point(362, 246);
            this.btnAcquisitionSave.Name = "btnOK";
            this.btnAcquisitionSave.Size = new Size(75, 23);
            this.btnAcquisitionSave.Style = eDotNetBarStyle.StyleManagerControlled;
            this.btnAcquisitionSave.TabIndex = 30;
            this.btnAcquisitionSave.Text = "保存";
            this.btnAcquisitionSave.Click += new EventHandler(btnAcquisitionSave_Click);
            this.groupAcquisition.BackColor = Color.Transparent;
            this.groupAcquisition.CanvasColor = SystemColors.Control;
            this.groupAcquisition.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            this.groupAcquisition.Controls.Add(this.nudCleanNum);
            this.groupAcquisition.Controls.Add(this.lblCleanUnit);
            this.groupAcquisition.Controls.Add(this.lblCleanNum);
            this.groupAcquisition.Location = new Point(12, 12);
            this.groupAcquisition.Name = "panel1";
            this.groupAcquisition.Size = new Size(506, 107);
            this.groupAcquisition.Style.BackColor2SchemePart = eColorSchemePart.PanelBackground2;
            this.groupAcquisition.Style.BackColorGradientAngle = 90;
            this.groupAcquisition.Style.BackColorSchemePart = eColorSchemePart.PanelBackground;
            this.groupAcquisition.Style.BorderBottom = eStyleBorderType.Solid;
            this.groupAcquisition.Style.BorderBottomWidth = 1;
            this.groupAcquisition.Style.BorderColorSchemePart = eColorSchemePart.PanelBorder;
            this.groupAcquisition.Style.BorderLeft = eStyleBorderType.Solid;
            this.groupAcquisition.Style.BorderLeftWidth = 1;
            this.groupAcquisition.Style.BorderRight = eStyleBorderType.Solid;
            this.groupAcquisition.Style.BorderRightWidth = 1;
            this.groupAcquisition.Style.BorderTop = eStyleBorderType.Solid;
            this.groupAcquisition.Style.BorderTopWidth = 1;
            this.groupAcquisition.Style.Class = "";
            this.groupAcquisition.Style.CornerDiameter = 4;
            this.groupAcquisition.Style.CornerType = eCornerType.Rounded;
            this.groupAcquisition.Style.TextColorSchemePart = eColorSchemePart.PanelText;
            this.groupAcquisition.Style.TextLineAlignment = eStyleTextAlignment.Near;
            this.groupAcquisition.StyleMouseDown.Class = "";
            this.groupAcquisition.StyleMouseDown.CornerType = eCornerType.Square;
            this.groupAcquisition.StyleMouseOver.Class = "";
            this.groupAcquisition.StyleMouseOver.CornerType = eCornerType.Square;
            this.groupAcquisition.TabIndex = 32;
            this.groupAcquisition.Text = "信息抓取";
            this.nudCleanNum.BackgroundStyle.Class = "DateTimeInputBackground";
            this.nudCleanNum.BackgroundStyle.CornerType = eCornerType.Square;
            this.nudCleanNum.ButtonFreeText.Shortcut = eShortcut.F2;
            this.nudCleanNum.InputHorizontalAlignment = DevComponents.Editors.eHorizontalAlignment.Right;
            this.nudCleanNum.Location = new Point(155, 26);
            this.nudCleanNum.MaxValue = 2048;
            this.nudCleanNum.MinValue = 500;
            this.nudCleanNum.Name = "nudCleanNum";
            this.nudCleanNum.RightToLeft = RightToLeft.No;
            this.nudCleanNum.ShowUpDown = true;
            this.nudCleanNum.Size = new Size(170, 21);
            this.nudCleanNum.TabIndex = 44;
            this.nudCleanNum.Value = 500;
            this.lblCleanUnit.BackgroundStyle.Class = "";
            this.lblCleanUnit.BackgroundStyle.CornerType = eCornerType.Square;
            this.lblCleanUnit.Location = new Point(331, 27);
            this.lblCleanUnit.Name = "labelX2";
            this.lblCleanUnit.Size = new Size(118, 23);
            this.lblCleanUnit.TabIndex = 2;
            this.lblCleanUnit.Text = "天(0表示不清理)";
            this.lblCleanNum.BackgroundStyle.Class = "";
            this.lblCleanNum.BackgroundStyle.CornerType = eCornerType.Square;
            this.lblCleanNum.Location = new Point(28, 26);
            this.lblCleanNum.Name = "labelX5";
            this.lblCleanNum.Size = new Size(154, 23);
            this.lblCleanNum.TabIndex = 0;
            this.lblCleanNum.Text = "清理5年前数据最大条数：";
            this.btnAcquisitionCancel.AccessibleRole = AccessibleRole.PushButton;
            this.btnAcquisitionCancel.ColorTable = eButtonColor.BlueWithBackground;
            this.btnAcquisitionCancel.Image = Resources.Erase;
            this.btnAcquisitionCancel.Location = new Point(443, 246);
            this.btnAcquisitionCancel.Name = "btnOK";
            this.btnAcquisitionCancel.Size = new Size(75, 23);
            this.btnAcquisitionCancel.Style = eDotNetBarStyle.StyleManagerControlled;
            this.btnAcquisitionCancel.TabIndex = 31;
            this.btnAcquisitionCancel.Text = "取消";
            this.btnAcquisitionCancel.Click += new EventHandler(btnAcquisitionCancel_Click);
            this.tabAcquisition.AttachedControl = this.panelAcquisitionTab;
            this.tabAcquisition.GlobalItem = false;
            this.tabAcquisition.Name = "superTabItem3";
            this.tabAcquisition.Text = "采集设置";
            this.panelUpdateTab.Controls.Add(this.groupUpdate);
            this.panelUpdateTab.Dock = DockStyle.Fill;
            this.panelUpdateTab.Location = new Point(0, 28);
            this.panelUpdateTab.Name = "superTabControlPanel1";
            this.panelUpdateTab.Size = new Size(532, 280);
            this.panelUpdateTab.TabIndex = 1;
            this.panelUpdateTab.TabItem = this.tabUpdate;
            this.groupUpdate.BackColor = Color.Transparent;
            this.groupUpdate.CanvasColor = SystemColors.Control;
            this.groupUpdate.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            this.groupUpdate.Controls.Add(this.btnUpdateCancel);
            this.groupUpdate.Controls.Add(this.btnUpdateSave);
            this.groupUpdate.Controls.Add(this.groupSoftware);
            this.groupUpdate.Controls.Add(this.groupSchedule);
            this.groupUpdate.Dock = DockStyle.Fill;
            this.groupUpdate.Location = new Point(0, 0);
            this.groupUpdate.Name = "panel2";
            this.groupUpdate.Size = new Size(532, 280);
            this.groupUpdate.Style.BackColor2SchemePart = eColorSchemePart.PanelBackground2;
            this.groupUpdate.Style.BackColorGradientAngle = 90;
            this.groupUpdate.Style.BackColorSchemePart = eColorSchemePart.PanelBackground;
            this.groupUpdate.Style.BorderBottom = eStyleBorderType.Solid;
            this.groupUpdate.Style.BorderBottomWidth = 1;
            this.groupUpdate.Style.BorderColorSchemePart = eColorSchemePart.PanelBorder;
            this.groupUpdate.Style.BorderLeft = eStyleBorderType.Solid;
            this.groupUpdate.Style.BorderLeftWidth = 1;
            this.groupUpdate.Style.BorderRight = eStyleBorderType.Solid;
            this.groupUpdate.Style.BorderRightWidth = 1;
            this.groupUpdate.Style.BorderTop = eStyleBorderType.Solid;
            this.groupUpdate.Style.BorderTopWidth = 1;
            this.groupUpdate.Style.Class = "";
            this.groupUpdate.Style.CornerDiameter = 4;
            this.groupUpdate.Style.CornerType = eCornerType.Rounded;
            this.groupUpdate.Style.TextColorSchemePart = eColorSchemePart.PanelText;
            this.groupUpdate.Style.TextLineAlignment = eStyleTextAlignment.Near;
            this.groupUpdate.StyleMouseDown.Class = "";
            this.groupUpdate.StyleMouseDown.CornerType = eCornerType.Square;
            this.groupUpdate.StyleMouseOver.Class = "";
            this.groupUpdate.StyleMouseOver.CornerType = eCornerType.Square;
            this.groupUpdate.TabIndex = 0;
            this.btnUpdateCancel.AccessibleRole = AccessibleRole.PushButton;
            this.btnUpdateCancel.ColorTable = eButtonColor.BlueWithBackground;
            this.btnUpdateCancel.Image = Resources.Erase;
            this.btnUpdateCancel.Location = new Point(443, 246);
            this.btnUpdateCancel.Name = "btnCancel";
            this.btnUpdateCancel.Size = new Size(75, 23);
            this.btnUpdateCancel.Style = eDotNetBarStyle.StyleManagerControlled;
            this.btnUpdateCancel.TabIndex = 27;
            this.btnUpdateCancel.Text = "取消";
            this.btnUpdateCancel.Click += new EventHandler(btnUpdateCancel_Click);
            this.btnUpdateSave.AccessibleRole = AccessibleRole.PushButton;
            this.btnUpdateSave.ColorTable = eButtonColor.BlueWithBackground;
            this.btnUpdateSave.Image = Resources.Apply;
            this.btnUpdateSave.Location = new Point(362, 246);
            this.btnUpdateSave.Name = "btnOk";
            this.btnUpdateSave.Size = new Size(75, 23);
            this.btnUpdateSave.Style = eDotNetBarStyle.StyleManagerControlled;
            this.btnUpdateSave.TabIndex = 26;
            this.btnUpdateSave.Text = "保存";
            this.btnUpdateSave.Click += new EventHandler(btnUpdateSave_Click);
            this.groupSoftware.BackColor = Color.Transparent;
            this.groupSoftware.CanvasColor = SystemColors.Control;
            this.groupSoftware.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            this.groupSoftware.Controls.Add(this.cmbSoftwareStyle);
            this.groupSoftware.Controls.Add(this.cmbReportPeriod);
            this.groupSoftware.Controls.Add(this.lblSoftwareStyle);
            this.groupSoftware.Controls.Add(this.lblReportPeriod);
            this.groupSoftware.Location = new Point(12, 129);
            this.groupSoftware.Name = "panel2";
            this.groupSoftware.Size = new Size(506, 111);
            this.groupSoftware.Style.BackColor2SchemePart = eColorSchemePart.PanelBackground2;
            this.groupSoftware.Style.BackColorGradientAngle = 90;
            this.groupSoftware.Style.BackColorSchemePart = eColorSchemePart.PanelBackground;
            this.groupSoftware.Style.BorderBottom = eStyleBorderType.Solid;
            this.groupSoftware.Style.BorderBottomWidth = 1;
            this.groupSoftware.Style.BorderColorSchemePart = eColorSchemePart.PanelBorder;
            this.groupSoftware.Style.BorderLeft = eStyleBorderType.Solid;
            this.groupSoftware.Style.BorderLeftWidth = 1;
            this.groupSoftware.Style.BorderRight = eStyleBorderType.Solid;
            this.groupSoftware.Style.BorderRightWidth = 1;
            this.groupSoftware.Style.BorderTop = eStyleBorderType.Solid;
            this.groupSoftware.Style.BorderTopWidth = 1;
            this.groupSoftware.Style.Class = "";
            this.groupSoftware.Style.CornerDiameter = 4;
            this.groupSoftware.Style.CornerType = eCornerType.Rounded;
            this.groupSoftware.Style.TextColorSchemePart = eColorSchemePart.PanelText;
            this.groupSoftware.Style.TextLineAlignment = eStyleTextAlignment.Near;
            this.groupSoftware.StyleMouseDown.Class = "";
            this.groupSoftware.StyleMouseDown.CornerType = eCornerType.Square;
            this.groupSoftware.StyleMouseOver.Class = "";
            this.groupSoftware.StyleMouseOver.CornerType = eCornerType.Square;
            this.groupSoftware.TabIndex = 2;
            this.groupSoftware.Text = "软件设置";
            this.cmbSoftwareStyle.DisplayMember = "Value";
            this.cmbSoftwareStyle.DrawMode = DrawMode.OwnerDrawFixed;
            this.cmbSoftwareStyle.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSoftwareStyle.FormattingEnabled = true;
            this.cmbSoftwareStyle.ItemHeight = 15;
            this.cmbSoftwareStyle.Location = new Point(140, 45);
            this.cmbSoftwareStyle.Name = "comboBoxEx2";
            this.cmbSoftwareStyle.Size = new Size(175, 21);
            this.cmbSoftwareStyle.Style = eDotNetBarStyle.StyleManagerControlled;
            this.cmbSoftwareStyle.TabIndex = 4;
            this.cmbSoftwareStyle.SelectedIndexChanged += new EventHandler(cmbSoftwareStyle_SelectedIndexChanged);
            this.cmbReportPeriod.DisplayMember = "Value";
            this.cmbReportPeriod.DrawMode = DrawMode.OwnerDrawFixed;
            this.cmbReportPeriod.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbReportPeriod.FormattingEnabled = true;
            this.cmbReportPeriod.ItemHeight = 15;
            this.cmbReportPeriod.Items.AddRange(new object[] {
                this.itemHalfYear,
                this.itemOneYear,
                this.itemTwoYears
            });
            this.cmbReportPeriod.Location = new Point(140, 14);
            this.cmbReportPeriod.Name = "comboBoxEx2";
            this.cmbReportPeriod.Size = new Size(175, 21);
            this.cmbReportPeriod.Style = eDotNetBarStyle.StyleManagerControlled;
            this.cmbReportPeriod.TabIndex = 3;
            this.itemHalfYear.Text = "半年";
            this.itemOneYear.Text = "一年";
            this.itemTwoYears.Text = "两年";
            this.lblSoftwareStyle.BackgroundStyle.Class = "";
            this.lblSoftwareStyle.BackgroundStyle.CornerType = eCornerType.Square;
            this.lblSoftwareStyle.Location = new Point(53, 43);
            this.lblSoftwareStyle.Name = "labelX29";
            this.lblSoftwareStyle.Size = new Size(92, 23);
            this.lblSoftwareStyle.TabIndex = 2;
            this.lblSoftwareStyle.Text = "皮肤风格：";
            this.lblReportPeriod.BackgroundStyle.Class = "";
            this.lblReportPeriod.BackgroundStyle.CornerType = eCornerType.Square;
            this.lblReportPeriod.Location = new Point(53, 14);
            this.lblReportPeriod.Name = "labelX7";
            this.lblReportPeriod.Size = new Size(93, 23);
            this.lblReportPeriod.TabIndex = 0;
            this.lblReportPeriod.Text = "报表导出期限：";
            this.groupSchedule.BackColor = Color.Transparent;
            this.groupSchedule.CanvasColor = SystemColors.Control;
            this.groupSchedule.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            this.groupSchedule.Controls.Add(this.txtSchOptNum);
            this.groupSchedule.Controls.Add(this.lblSchOptNum);
            this.groupSchedule.Controls.Add(this.txtSchOptTime);
            this.groupSchedule.Controls.Add(this.lblSchOptTime);
            this.groupSchedule.Location = new Point(12, 12);
            this.groupSchedule.Name = "panel1";
            this.groupSchedule.Size = new Size(506, 111);
            this.groupSchedule.Style.BackColor2SchemePart = eColorSchemePart.PanelBackground2;
            this.groupSchedule.Style.BackColorGradientAngle = 90;
            this.groupSchedule.Style.BackColorSchemePart = eColorSchemePart.PanelBackground;
            this.groupSchedule.Style.BorderBottom = eStyleBorderType.Solid;
            this.groupSchedule.Style.BorderBottomWidth = 1;
            this.groupSchedule.Style.BorderColorSchemePart = eColorSchemePart.PanelBorder;
            this.groupSchedule.Style.BorderLeft = eStyleBorderType.Solid;
            this.groupSchedule.Style.BorderLeftWidth = 1;
            this.groupSchedule.Style.BorderRight = eStyleBorderType.Solid;
            this.groupSchedule.Style.BorderRightWidth = 1;
            this.groupSchedule.Style.BorderTop = eStyleBorderType.Solid;
            this.groupSchedule.Style.BorderTopWidth = 1;
            this.groupSchedule.Style.Class = "";
            this.groupSchedule.Style.CornerDiameter = 4;
            this.groupSchedule.Style.CornerType = eCornerType.Rounded;
            this.groupSchedule.Style.TextColorSchemePart = eColorSchemePart.PanelText;
            this.groupSchedule.Style.TextLineAlignment = eStyleTextAlignment.Near;
            this.groupSchedule.StyleMouseDown.Class = "";
            this.groupSchedule.StyleMouseDown.CornerType = eCornerType.Square;
            this.groupSchedule.StyleMouseOver.Class = "";
            this.groupSchedule.StyleMouseOver.CornerType = eCornerType.Square;
            this.groupSchedule.TabIndex = 1;
            this.groupSchedule.Text = "系统添加/更新选项设置";
            this.txtSchOptNum.Border.Class = "TextBoxBorder";
            this.txtSchOptNum.Border.CornerType = eCornerType.Square;
            this.txtSchOptNum.Location = new Point(140, 44);
            this.txtSchOptNum.Name = "txtSchOptNum";
            this.txtSchOptNum.Size = new Size(348, 21);
            this.txtSchOptNum.TabIndex = 3;
            this.superValidator.SetValidator1(this.txtSchOptNum, this.requiredFieldValidator);
            this.lblSchOptNum.BackgroundStyle.Class = "";
            this.lblSchOptNum.BackgroundStyle.CornerType = eCornerType.Square;
            this.lblSchOptNum.Location = new Point(28, 46);
            this.lblSchOptNum.Name = "labelX22";
            this.lblSchOptNum.Size = new Size(118, 23);
            this.lblSchOptNum.TabIndex = 2;
            this.lblSchOptNum.Text = "同时操作数目：";
            this.txtSchOptTime.Border.Class = "TextBoxBorder";
            this.txtSchOptTime.Border.CornerType = eCornerType.Square;
            this.txtSchOptTime.Location = new Point(140, 14);
            this.txtSchOptTime.Name = "txtSchOptTime";
            this.txtSchOptTime.Size = new Size(348, 21);
            this.txtSchOptTime.TabIndex = 1;
            this.superValidator.SetValidator1(this.txtSchOptTime, this.requiredFieldValidator);
            this.lblSchOptTime.BackgroundStyle.Class = "";
            this.lblSchOptTime.BackgroundStyle.CornerType = eCornerType.Square;
            this.lblSchOptTime.Location = new Point(28, 14);
            this.lblSchOptTime.Name = "labelX18";
            this.lblSchOptTime.Size = new Size(118, 23);
            this.lblSchOptTime.TabIndex = 0;
            this.lblSchOptTime.Text = "时间间隔(s)：";
            this.tabUpdate.AttachedControl = this.panelUpdateTab;
            this.tabUpdate.GlobalItem = false;
            this.tabUpdate.Name = "superTabItem1";
            this.tabUpdate.Text = "系统更新设置";
            this.panelSkinTab.Controls.Add(this.btnSkinColor);
            this.panelSkinTab.Dock = DockStyle.Fill;
            this.panelSkinTab.Location = new Point(0, 28);
            this.panelSkinTab.Name = "superTabControlPanel4";
            this.panelSkinTab.Size = new Size(532, 280);
            this.panelSkinTab.TabIndex = 0;
            this.panelSkinTab.TabItem = this.tabSkin;
            this.btnSkinColor.AccessibleRole = AccessibleRole.PushButton;
            this.btnSkinColor.ColorTable = eButtonColor.BlueWithBackground;
            this.btnSkinColor.Image = (Image)componentResourceManager.GetObject("btnBack.Image");
            this.btnSkinColor.Location = new Point(123, 70);
            this.btnSkinColor.Name = "btnBack";
            this.btnSkinColor.SelectedColorImageRectangle = new Rectangle(2, 2, 12, 12);
            this.btnSkinColor.Size = new Size(37, 23);
            this.btnSkinColor.Style = eDotNetBarStyle.StyleManagerControlled;
            this.btnSkinColor.TabIndex = 0;
            this.tabSkin.AttachedControl = this.panelSkinTab;
            this.tabSkin.GlobalItem = false;
            this.tabSkin.Name = "superTabItem2";
            this.tabSkin.Text = "皮肤风格";
            this.tabSkin.Visible = false;
            this.panelEmptyTab.Dock = DockStyle.Fill;
            this.panelEmptyTab.Location = new Point(0, 0);
            this.panelEmptyTab.Name = "";
            this.panelEmptyTab.Size = new Size(532, 308);
            this.panelEmptyTab.TabIndex = 0;
            this.superValidator.ContainerControl = this;
            this.superValidator.ErrorProvider = this.errorProvider;
            this.superValidator.Highlighter = this.highlighter;
            this.requiredFieldValidator.ErrorMessage = "这是必须字段";
            this.requiredFieldValidator.HighlightColor = eHighlightColor.Red;
            this.errorProvider.ContainerControl = this;
            this.errorProvider.Icon = (Icon)componentResourceManager.GetObject("ErrorProvider.Icon");
            this.highlighter.ContainerControl = this;
            this.lblCommentHint.AutoSize = true;
            this.lblCommentHint.Location = new Point(34, 43);
            this.lblCommentHint.Name = "label1";
            this.lblCommentHint.Size = new Size(461, 12);
            this.lblCommentHint.TabIndex = 2;
            this.lblCommentHint.Text = "开启后，每一条监测数据将自动抓取第一条评论（有评论情况下）；适用于贴吧等经常在" + Environment.NewLine + "网页末尾出现广告条情况下报表展示不变或抓取文本内容为空情况。";
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(532, 308);
            base.Controls.Add(this.tabControl);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "SystemSettings";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "系统设置";
            base.Load += new EventHandler(SystemSettings_Load);
			((ISupportInitialize)this.tabControl).EndInit();
			this.tabControl.ResumeLayout(false);
			this.panelMailTab.ResumeLayout(false);
			this.groupMailContent.ResumeLayout(false);
			this.groupMailServer.ResumeLayout(false);
			((ISupportInitialize)this.intMailPort).EndInit();
			this.panelAcquisitionTab.ResumeLayout(false);
			this.groupAcquisitionTab.ResumeLayout(false);
			this.groupOther.ResumeLayout(false);
			this.groupOther.PerformLayout();
			this.groupAcquisition.ResumeLayout(false);
			((ISupportInitialize)this.nudCleanNum).EndInit();
			this.panelUpdateTab.ResumeLayout(false);
			this.groupUpdate.ResumeLayout(false);
			this.groupSoftware.ResumeLayout(false);
			this.groupSchedule.ResumeLayout(false);
			this.panelSkinTab.ResumeLayout(false);
			((ISupportInitialize)this.errorProvider).EndInit();
			base.ResumeLayout(false);
		}
		/// <summary>
		/// Signature for UpdateSoftwareStyleEvent; handlers receive the parsed eStyle value.
		/// </summary>
		public delegate void UpdateSoftwareStyle(eStyle style);
	}
}
