namespace WebMonitor
{
    public partial class MainForm : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// Panel
        /// </summary>
        private System.Windows.Forms.Panel pnlTop;

        /// <summary>
        /// RibbonControl
        /// </summary>
        private DevComponents.DotNetBar.RibbonControl ribbonControl;

        /// <summary>
        /// Tab
        /// </summary>
        private DevComponents.DotNetBar.RibbonPanel tab1;

        /// <summary>
        /// TabItem
        /// </summary>
        private DevComponents.DotNetBar.RibbonTabItem RibbonTabHome;

        /// <summary>
        /// ContextMenuStrip
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip cms_webgrab;

        /// <summary>
        /// menuItemDel
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem menuItemDel;

        /// <summary>
        /// menuItemModify
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem menuItemModify;

        /// <summary>
        /// menuItemAddTo
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem menuItemAddTo;

        /// <summary>
        /// toolStripSeparator
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;

        /// <summary>
        /// cmsTask
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip cmsTask;

        /// <summary>
        /// menuItemRcdDel
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem menuItemRcdDel;

        /// <summary>
        /// tm
        /// </summary>
        private System.Windows.Forms.Timer tmCheckValid;

        /// <summary>
        /// statusStrip
        /// </summary>
        private System.Windows.Forms.StatusStrip statusStrip;

        /// <summary>
        /// toolStripStatus
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatus;

        /// <summary>
        /// imListTask
        /// </summary>
        private System.Windows.Forms.ImageList imListTask;

        /// <summary>
        /// StyleManager
        /// </summary>
        private DevComponents.DotNetBar.StyleManager styleManager1;

        /// <summary>
        /// NotifyIcon
        /// </summary>
        private System.Windows.Forms.NotifyIcon niTaskMan;

        /// <summary>
        /// ContextMenuStrip
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip cmsNotify;

        /// <summary>
        /// menuItemNotifyShow
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem menuItemNotifyShow;

        /// <summary>
        /// menuItemNotifyExit
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem menuItemNotifyExit;

        /// <summary>
        /// toolStripSeparator1
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;

        /// <summary>
        /// toolStripSeparator3
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;

        /// <summary>
        /// ContextMenuStrip
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip cmsTaskMan;

        private System.Windows.Forms.ToolStripMenuItem tssDisable;

        private System.Windows.Forms.ToolStripMenuItem tssRefresh;

        private System.Windows.Forms.ToolStripMenuItem tssOpen;

        /// <summary>
        /// BackgroundWorker
        /// </summary>
        public System.ComponentModel.BackgroundWorker backWorkerClawer;

        private DevComponents.DotNetBar.ButtonItem btnItemQuit;

        private DevComponents.DotNetBar.ButtonItem btnViewWeb;

        private System.Windows.Forms.Label lblProMonitor;

        private DevComponents.DotNetBar.ButtonItem btnUpgrade;

        private DevComponents.DotNetBar.ButtonItem btnDataQuery;

        private DevComponents.DotNetBar.ButtonItem btnFenxi;

        private DevComponents.DotNetBar.ButtonItem btnFeedBack;

        private DevComponents.DotNetBar.ButtonItem btnMonitorItem;

        private DevComponents.DotNetBar.ButtonItem btnAddDirectionalMonitor;

        private DevComponents.DotNetBar.ButtonItem btnSiteCatalogUpdate;

        private DevComponents.DotNetBar.ButtonItem btnAddThemeType;

        /// <summary>
        /// colorDialog
        /// </summary>
        private System.Windows.Forms.ColorDialog colorDialog;

        private DevComponents.DotNetBar.ButtonItem btnRun;

        private DevComponents.DotNetBar.ButtonItem btnStop;

        private DevComponents.DotNetBar.ButtonItem btnAbout;

        private DevComponents.DotNetBar.ButtonItem btnHelp;

        /// <summary>
        /// ContextMenu
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip cmsTabTask;

        private System.Windows.Forms.ToolStripMenuItem menuItemSendMail;

        private System.Windows.Forms.ToolStripMenuItem menuItemViewHtml;

        private System.Windows.Forms.ToolStripMenuItem menuItemHtmlFile;

        /// <summary>
        /// panel
        /// </summary>
        private System.Windows.Forms.Panel panel;

        /// <summary>
        /// dlgSave
        /// </summary>
        private System.Windows.Forms.SaveFileDialog dlgSave;

        /// <summary>
        /// GroupBox
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox;

        /// <summary>
        /// treeViewWebsite
        /// </summary>
        private System.Windows.Forms.TreeView treeViewWebsite;

        /// <summary>
        /// SplitContainer
        /// </summary>
        private System.Windows.Forms.SplitContainer container;

        /// <summary>
        /// selfMadeUrl
        /// </summary>
        public CustomControl.MyListViewEx selfMadeUrl;

        /// <summary>
        /// SplitContainer
        /// </summary>
        private System.Windows.Forms.SplitContainer mainSplitContainer;

        /// <summary>
        /// BindingNavigator
        /// </summary>
        private System.Windows.Forms.BindingNavigator bindingNavigator;

        /// <summary>
        /// ButtonItem
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem btnViewAllWeb;

        private DevComponents.DotNetBar.ButtonItem btnClear;

        private System.Windows.Forms.ToolStripMenuItem tssAddFavotire;

        private System.Windows.Forms.TreeView tvThemeList;

        private System.Windows.Forms.SplitContainer splitContainer1;

        private DevComponents.DotNetBar.Bar bar1;

        private DevComponents.DotNetBar.PanelDockContainer panelDockContainer1;

        private DevComponents.DotNetBar.DockContainerItem dockContainerItem1;

        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;

        private DevComponents.DotNetBar.PanelDockContainer panelDockContainer2;

        private DevComponents.DotNetBar.DockContainerItem dockContainerItem2;

        private DevComponents.DotNetBar.DockContainerItem dockContainerItem3;

        private DevComponents.DotNetBar.PanelDockContainer panelDockContainer4;

        private System.Windows.Forms.TreeView treeView3;

        private System.Windows.Forms.TreeView treeViewReport;

        private DevComponents.DotNetBar.LabelItem labelItem1;

        private DevComponents.DotNetBar.LabelItem labelItem2;

        private DevComponents.DotNetBar.LabelItem labelItem3;

        private DevComponents.DotNetBar.LabelItem labelItem4;

        private DevComponents.DotNetBar.RibbonBar cg1;

        private DevComponents.DotNetBar.RibbonBar cg2;

        private DevComponents.DotNetBar.RibbonBar cg3;

        private DevComponents.DotNetBar.ButtonItem btnTv;

        private DevComponents.DotNetBar.ButtonItem btnFB;

        private DevComponents.DotNetBar.ButtonItem btnWB;

        private DevComponents.DotNetBar.ButtonItem btnWX;

        private DevComponents.DotNetBar.ButtonItem btnReddit;

        private DevComponents.DotNetBar.ButtonItem btnWebRefresh;

        private System.Windows.Forms.PictureBox picOpen;

        private System.Windows.Forms.PictureBox picClose;

        private System.Windows.Forms.ToolStripMenuItem tssDirectPlaylist;

        private DevComponents.DotNetBar.ButtonItem btnDirectPlaylist;

        private DevComponents.DotNetBar.RibbonBar srbFile;

        private DevComponents.DotNetBar.ButtonItem btnFile;

        private DevComponents.DotNetBar.ButtonItem btnFile2;

        private DevComponents.DotNetBar.ButtonItem btnHomePage;

        private DevComponents.DotNetBar.ButtonItem btnUserHelp;

        private DevComponents.DotNetBar.ButtonItem btnSearchWeb;

        private System.Windows.Forms.ToolStripMenuItem menuItemOpenWeb;

        private System.Windows.Forms.ToolStripMenuItem menuItemNotifyRun;

        private System.Windows.Forms.ToolStripMenuItem menuItemNotifyStop;

        private System.Windows.Forms.ToolStripMenuItem menuItemNotifySearch;

        private System.Windows.Forms.Panel pnlWebTitle;

        private System.Windows.Forms.ToolStripMenuItem menuItemFavorite1;

        private System.Windows.Forms.ToolStripMenuItem menuItemFavorite2;

        private System.Windows.Forms.ToolStripMenuItem menuItemFavorite3;

        private System.Windows.Forms.ToolStripMenuItem menuItemFavorite4;

        private System.Windows.Forms.ToolStripMenuItem menuItemFavorite5;

        private System.Windows.Forms.ToolStripMenuItem menuItemFavorite6;

        private System.Windows.Forms.ToolStripMenuItem menuItemFavorite7;

        private System.Windows.Forms.ToolStripMenuItem menuItemFavorite8;

        private System.Windows.Forms.ToolStripMenuItem menuItemFavorite9;

        private System.Windows.Forms.ToolStripSeparator favSeparator1;

        private System.Windows.Forms.ToolStripSeparator favSeparator2;

        private System.Windows.Forms.ToolStripSeparator favSeparator3;

        private System.Windows.Forms.ToolStripSeparator favSeparator4;

        private System.Windows.Forms.ToolStripSeparator favSeparator5;

        private System.Windows.Forms.ContextMenuStrip cmsFavorite;

        private System.Windows.Forms.ImageList imListIcons;

        private DevComponents.DotNetBar.LabelX lblEditTask;

        private DevComponents.DotNetBar.LabelX lblStartTask;

        private DevComponents.DotNetBar.LabelX lblTaskView;

        private DevComponents.DotNetBar.LabelX lblInvalidStart;

        private DevComponents.DotNetBar.LabelX lblGuide;

        private System.Windows.Forms.WebBrowser newsBrowser;

        private System.Windows.Forms.WebBrowser m_WebBrowser;

        private DevComponents.DotNetBar.SuperTabControl superTabControl1;

        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel3;

        private DevComponents.DotNetBar.SuperTabItem tabItemGuide;

        private DevComponents.DotNetBar.SuperTabItem tabItemWeb;

        private System.Windows.Forms.TabControl tab_pannelweb;

        private System.Windows.Forms.TabPage tabPage3;

        private System.Windows.Forms.ToolStripMenuItem tssOpen2;

        private System.Windows.Forms.ToolStripMenuItem tssRefresh2;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.pnlTop = new System.Windows.Forms.Panel();
            this.ribbonControl = new DevComponents.DotNetBar.RibbonControl();
            this.tab1 = new DevComponents.DotNetBar.RibbonPanel();
            this.srbFile = new DevComponents.DotNetBar.RibbonBar();
            this.btnFile = new DevComponents.DotNetBar.ButtonItem();
            this.btnFile2 = new DevComponents.DotNetBar.ButtonItem();
            this.btnUpgrade = new DevComponents.DotNetBar.ButtonItem();
            this.btnDataQuery = new DevComponents.DotNetBar.ButtonItem();
            this.btnFenxi = new DevComponents.DotNetBar.ButtonItem();
            this.btnFeedBack = new DevComponents.DotNetBar.ButtonItem();
            this.btnMonitorItem = new DevComponents.DotNetBar.ButtonItem();
            this.btnAddDirectionalMonitor = new DevComponents.DotNetBar.ButtonItem();
            this.btnSiteCatalogUpdate = new DevComponents.DotNetBar.ButtonItem();
            this.btnAddThemeType = new DevComponents.DotNetBar.ButtonItem();
            this.btnHelp = new DevComponents.DotNetBar.ButtonItem();
            this.btnHomePage = new DevComponents.DotNetBar.ButtonItem();
            this.btnAbout = new DevComponents.DotNetBar.ButtonItem();
            this.btnUserHelp = new DevComponents.DotNetBar.ButtonItem();
            this.btnItemQuit = new DevComponents.DotNetBar.ButtonItem();
            this.cg2 = new DevComponents.DotNetBar.RibbonBar();
            this.btnViewWeb = new DevComponents.DotNetBar.ButtonItem();
            this.btnViewAllWeb = new DevComponents.DotNetBar.ButtonItem();
            this.btnWebRefresh = new DevComponents.DotNetBar.ButtonItem();
            this.btnDirectPlaylist = new DevComponents.DotNetBar.ButtonItem();
            this.cg3 = new DevComponents.DotNetBar.RibbonBar();
            this.btnTv = new DevComponents.DotNetBar.ButtonItem();
            this.btnFB = new DevComponents.DotNetBar.ButtonItem();
            this.btnWB = new DevComponents.DotNetBar.ButtonItem();
            this.btnWX = new DevComponents.DotNetBar.ButtonItem();
            this.btnReddit = new DevComponents.DotNetBar.ButtonItem();
            this.cg1 = new DevComponents.DotNetBar.RibbonBar();
            this.btnRun = new DevComponents.DotNetBar.ButtonItem();
            this.btnStop = new DevComponents.DotNetBar.ButtonItem();
            this.btnSearchWeb = new DevComponents.DotNetBar.ButtonItem();
            this.RibbonTabHome = new DevComponents.DotNetBar.RibbonTabItem();
            this.labelItem1 = new DevComponents.DotNetBar.LabelItem();
            this.labelItem2 = new DevComponents.DotNetBar.LabelItem();
            this.labelItem3 = new DevComponents.DotNetBar.LabelItem();
            this.labelItem4 = new DevComponents.DotNetBar.LabelItem();
            this.btnClear = new DevComponents.DotNetBar.ButtonItem();
            this.cms_webgrab = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tssOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.tssRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.tssDirectPlaylist = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemDel = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemModify = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemAddTo = new System.Windows.Forms.ToolStripMenuItem();
            this.tssAddFavotire = new System.Windows.Forms.ToolStripMenuItem();
            this.imListTask = new System.Windows.Forms.ImageList(this.components);
            this.cmsTask = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemRcdDel = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsTaskMan = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tssOpen2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tssRefresh2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tssDisable = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsFavorite = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemFavorite1 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemFavorite2 = new System.Windows.Forms.ToolStripMenuItem();
            this.favSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemFavorite3 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemFavorite4 = new System.Windows.Forms.ToolStripMenuItem();
            this.favSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemFavorite5 = new System.Windows.Forms.ToolStripMenuItem();
            this.favSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemFavorite6 = new System.Windows.Forms.ToolStripMenuItem();
            this.favSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemFavorite7 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemFavorite8 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemFavorite9 = new System.Windows.Forms.ToolStripMenuItem();
            this.favSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tmCheckValid = new System.Windows.Forms.Timer(this.components);
            this.panel = new System.Windows.Forms.Panel();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.imListIcons = new System.Windows.Forms.ImageList(this.components);
            this.styleManager1 = new DevComponents.DotNetBar.StyleManager(this.components);
            this.cmsTabTask = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemSendMail = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemViewHtml = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemHtmlFile = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemOpenWeb = new System.Windows.Forms.ToolStripMenuItem();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.dlgSave = new System.Windows.Forms.SaveFileDialog();
            this.bindingNavigator = new System.Windows.Forms.BindingNavigator(this.components);
            this.backWorkerClawer = new System.ComponentModel.BackgroundWorker();
            this.mainSplitContainer = new System.Windows.Forms.SplitContainer();
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.panelDockContainer1 = new DevComponents.DotNetBar.PanelDockContainer();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tvThemeList = new System.Windows.Forms.TreeView();
            this.groupBox = new System.Windows.Forms.GroupBox();
            this.treeViewWebsite = new System.Windows.Forms.TreeView();
            this.panelDockContainer2 = new DevComponents.DotNetBar.PanelDockContainer();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.treeView3 = new System.Windows.Forms.TreeView();
            this.panelDockContainer4 = new DevComponents.DotNetBar.PanelDockContainer();
            this.treeViewReport = new System.Windows.Forms.TreeView();
            this.dockContainerItem1 = new DevComponents.DotNetBar.DockContainerItem();
            this.dockContainerItem2 = new DevComponents.DotNetBar.DockContainerItem();
            this.dockContainerItem3 = new DevComponents.DotNetBar.DockContainerItem();
            this.container = new System.Windows.Forms.SplitContainer();
            this.superTabControl1 = new DevComponents.DotNetBar.SuperTabControl();
            this.superTabControlPanel3 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.lblEditTask = new DevComponents.DotNetBar.LabelX();
            this.lblStartTask = new DevComponents.DotNetBar.LabelX();
            this.lblTaskView = new DevComponents.DotNetBar.LabelX();
            this.lblInvalidStart = new DevComponents.DotNetBar.LabelX();
            this.lblGuide = new DevComponents.DotNetBar.LabelX();
            this.tabItemGuide = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel2 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.selfMadeUrl = new WebMonitor.CustomControl.MyListViewEx();
            this.tabItemWeb = new DevComponents.DotNetBar.SuperTabItem();
            this.tab_pannelweb = new System.Windows.Forms.TabControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.newsBrowser = new System.Windows.Forms.WebBrowser();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.m_WebBrowser = new System.Windows.Forms.WebBrowser();
            this.pnlWebTitle = new System.Windows.Forms.Panel();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.picOpen = new System.Windows.Forms.PictureBox();
            this.lblProMonitor = new System.Windows.Forms.Label();
            this.niTaskMan = new System.Windows.Forms.NotifyIcon(this.components);
            this.cmsNotify = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemNotifyRun = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemNotifyStop = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemNotifySearch = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemNotifyShow = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemNotifyExit = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlTop.SuspendLayout();
            this.ribbonControl.SuspendLayout();
            this.tab1.SuspendLayout();
            this.cms_webgrab.SuspendLayout();
            this.cmsTask.SuspendLayout();
            this.cmsTaskMan.SuspendLayout();
            this.cmsFavorite.SuspendLayout();
            this.panel.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.cmsTabTask.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainSplitContainer)).BeginInit();
            this.mainSplitContainer.Panel1.SuspendLayout();
            this.mainSplitContainer.Panel2.SuspendLayout();
            this.mainSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            this.bar1.SuspendLayout();
            this.panelDockContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox.SuspendLayout();
            this.panelDockContainer2.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            this.panelDockContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.container)).BeginInit();
            this.container.Panel1.SuspendLayout();
            this.container.Panel2.SuspendLayout();
            this.container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl1)).BeginInit();
            this.superTabControl1.SuspendLayout();
            this.superTabControlPanel3.SuspendLayout();
            this.superTabControlPanel2.SuspendLayout();
            this.tab_pannelweb.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.pnlWebTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOpen)).BeginInit();
            this.cmsNotify.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.ribbonControl);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(1028, 114);
            this.pnlTop.TabIndex = 0;
            // 
            // ribbonControl
            // 
            // 
            // 
            // 
            this.ribbonControl.BackgroundStyle.Class = "";
            this.ribbonControl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonControl.Controls.Add(this.tab1);
            this.ribbonControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribbonControl.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.RibbonTabHome,
            this.labelItem1,
            this.labelItem2,
            this.labelItem3,
            this.labelItem4});
            this.ribbonControl.KeyTipsFont = new System.Drawing.Font("Tahoma", 7F);
            this.ribbonControl.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl.Name = "ribbonControl";
            this.ribbonControl.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.ribbonControl.Size = new System.Drawing.Size(1028, 110);
            this.ribbonControl.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ribbonControl.SystemText.MaximizeRibbonText = "&Maximize the Ribbon";
            this.ribbonControl.SystemText.MinimizeRibbonText = "Mi&nimize the Ribbon";
            this.ribbonControl.SystemText.QatAddItemText = "&Add to Quick Access Toolbar";
            this.ribbonControl.SystemText.QatCustomizeMenuLabel = "<b>Customize Quick Access Toolbar</b>";
            this.ribbonControl.SystemText.QatCustomizeText = "&Customize Quick Access Toolbar...";
            this.ribbonControl.SystemText.QatDialogAddButton = "&Add >>";
            this.ribbonControl.SystemText.QatDialogCancelButton = "Cancel";
            this.ribbonControl.SystemText.QatDialogCaption = "Customize Quick Access Toolbar";
            this.ribbonControl.SystemText.QatDialogCategoriesLabel = "&Choose commands from:";
            this.ribbonControl.SystemText.QatDialogOkButton = "OK";
            this.ribbonControl.SystemText.QatDialogPlacementCheckbox = "&Place Quick Access Toolbar below the Ribbon";
            this.ribbonControl.SystemText.QatDialogRemoveButton = "&Remove";
            this.ribbonControl.SystemText.QatPlaceAboveRibbonText = "&Place Quick Access Toolbar above the Ribbon";
            this.ribbonControl.SystemText.QatPlaceBelowRibbonText = "&Place Quick Access Toolbar below the Ribbon";
            this.ribbonControl.SystemText.QatRemoveItemText = "&Remove From Quick Access Toolbar";
            this.ribbonControl.TabGroupHeight = 14;
            this.ribbonControl.TabIndex = 1;
            this.ribbonControl.Text = "ribbonControl1";
            // 
            // tab1
            // 
            this.tab1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.tab1.Controls.Add(this.srbFile);
            this.tab1.Controls.Add(this.cg2);
            this.tab1.Controls.Add(this.cg3);
            this.tab1.Controls.Add(this.cg1);
            this.tab1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tab1.Location = new System.Drawing.Point(0, 30);
            this.tab1.Name = "tab1";
            this.tab1.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.tab1.Size = new System.Drawing.Size(1028, 78);
            // 
            // 
            // 
            this.tab1.Style.Class = "";
            this.tab1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.tab1.StyleMouseDown.Class = "";
            this.tab1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.tab1.StyleMouseOver.Class = "";
            this.tab1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tab1.TabIndex = 1;
            // 
            // srbFile
            // 
            this.srbFile.AutoOverflowEnabled = true;
            // 
            // 
            // 
            this.srbFile.BackgroundMouseOverStyle.Class = "";
            this.srbFile.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.srbFile.BackgroundStyle.Class = "";
            this.srbFile.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.srbFile.ContainerControlProcessDialogKey = true;
            this.srbFile.Dock = System.Windows.Forms.DockStyle.Left;
            this.srbFile.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnFile,
            this.btnFile2,
            this.btnHelp,
            this.btnItemQuit});
            this.srbFile.Location = new System.Drawing.Point(819, 0);
            this.srbFile.Name = "srbFile";
            this.srbFile.Size = new System.Drawing.Size(255, 75);
            this.srbFile.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.srbFile.TabIndex = 6;
            this.srbFile.Text = "文件";
            // 
            // 
            // 
            this.srbFile.TitleStyle.Class = "";
            this.srbFile.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.srbFile.TitleStyleMouseOver.Class = "";
            this.srbFile.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // btnFile
            // 
            this.btnFile.Image = ((System.Drawing.Image)(resources.GetObject("btnFile.Image")));
            this.btnFile.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnFile.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnFile.Name = "btnFile";
            this.btnFile.SubItemsExpandWidth = 14;
            this.btnFile.Text = "文件菜单";
            this.btnFile.Click += new System.EventHandler(this.File1);
            // 
            // btnFile2
            // 
            this.btnFile2.Image = ((System.Drawing.Image)(resources.GetObject("btnFile2.Image")));
            this.btnFile2.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnFile2.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnFile2.Name = "btnFile2";
            this.btnFile2.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnUpgrade});
            this.btnFile2.SubItemsExpandWidth = 14;
            this.btnFile2.Text = "导出文件";
            this.btnFile2.Click += new System.EventHandler(this.File2);
            //
            // btnUpgrade
            //
            this.btnUpgrade.Image = global::WebMonitor.Properties.Resources.refresh;
            this.btnUpgrade.Name = "btnUpgrade";
            this.btnUpgrade.Text = "检查更新";
            this.btnUpgrade.Click += new System.EventHandler(delegate { StartAutoUpdate(); });
            // 
            // btnHelp
            // 
            this.btnHelp.Image = global::WebMonitor.Properties.Resources.Info;
            this.btnHelp.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnHelp.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnHomePage,
            this.btnAbout,
            this.btnUserHelp,
            this.btnFeedBack,
            this.btnMonitorItem});
            this.btnHelp.SubItemsExpandWidth = 14;
            this.btnHelp.Text = "帮助";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnHomePage
            // 
            this.btnHomePage.Image = global::WebMonitor.Properties.Resources.web;
            this.btnHomePage.Name = "btnHomePage";
            this.btnHomePage.Text = "官方主页";
            this.btnHomePage.Click += new System.EventHandler(this.btnHomePage_Click);
            // 
            // btnAbout
            // 
            this.btnAbout.Image = global::WebMonitor.Properties.Resources.About;
            this.btnAbout.Name = "btnAbout";
            this.btnAbout.Text = "关于";
            this.btnAbout.Click += new System.EventHandler(this.btnAbout_Click);
            // 
            // btnUserHelp
            // 
            this.btnUserHelp.Image = ((System.Drawing.Image)(resources.GetObject("btnUserHelp.Image")));
            this.btnUserHelp.Name = "btnUserHelp";
            this.btnUserHelp.Text = "用户手册";
            this.btnUserHelp.Click += new System.EventHandler(this.btnUserHelp_Click);
            //
            // btnFeedBack
            //
            this.btnFeedBack.Name = "btnFeedBack";
            this.btnFeedBack.Text = "意见反馈";
            this.btnFeedBack.Click += new System.EventHandler(this.FeedBackMenuItem_Click);
            //
            // btnMonitorItem
            //
            this.btnMonitorItem.Name = "btnMonitorItem";
            this.btnMonitorItem.Text = "监测网站";
            this.btnMonitorItem.Click += new System.EventHandler(this.MonitorItemMenuItem_Click);
            // 
            // btnItemQuit
            // 
            this.btnItemQuit.Image = ((System.Drawing.Image)(resources.GetObject("btnItemQuit.Image")));
            this.btnItemQuit.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnItemQuit.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnItemQuit.Name = "btnItemQuit";
            this.btnItemQuit.SubItemsExpandWidth = 14;
            this.btnItemQuit.Text = "退出";
            this.btnItemQuit.Click += new System.EventHandler(this.menuItemNotifyExit_Click);
            // 
            // cg2
            // 
            this.cg2.AutoOverflowEnabled = true;
            // 
            // 
            // 
            this.cg2.BackgroundMouseOverStyle.Class = "";
            this.cg2.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.cg2.BackgroundStyle.Class = "";
            this.cg2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cg2.ContainerControlProcessDialogKey = true;
            this.cg2.Dock = System.Windows.Forms.DockStyle.Left;
            this.cg2.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnViewWeb,
            this.btnViewAllWeb,
            this.btnWebRefresh,
            this.btnDirectPlaylist});
            this.cg2.Location = new System.Drawing.Point(531, 0);
            this.cg2.Name = "cg2";
            this.cg2.Size = new System.Drawing.Size(288, 75);
            this.cg2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cg2.TabIndex = 5;
            this.cg2.Text = "网页浏览";
            // 
            // 
            // 
            this.cg2.TitleStyle.Class = "";
            this.cg2.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.cg2.TitleStyleMouseOver.Class = "";
            this.cg2.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // btnViewWeb
            // 
            this.btnViewWeb.Image = ((System.Drawing.Image)(resources.GetObject("btnViewWeb.Image")));
            this.btnViewWeb.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnViewWeb.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnViewWeb.Name = "btnViewWeb";
            this.btnViewWeb.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnAddDirectionalMonitor,
            this.btnSiteCatalogUpdate});
            this.btnViewWeb.SubItemsExpandWidth = 14;
            this.btnViewWeb.Text = "监控网页";
            this.btnViewWeb.Click += new System.EventHandler(this.cgWebBrowser);
            //
            // btnAddDirectionalMonitor
            //
            this.btnAddDirectionalMonitor.Name = "btnAddDirectionalMonitor";
            this.btnAddDirectionalMonitor.Text = "添加定向网站监测";
            this.btnAddDirectionalMonitor.Click += new System.EventHandler(delegate
            {
                var monitor = new WebMonitor.CustomForm.AddMonitors.AddDirectionalMonitor();
                monitor.RefreshData += delegate { this.menuItemSiteManage_ReLoadTree_Clickauto(this, System.EventArgs.Empty); };
                monitor.ShowDialog(this);
            });
            //
            // btnSiteCatalogUpdate
            //
            this.btnSiteCatalogUpdate.Name = "btnSiteCatalogUpdate";
            this.btnSiteCatalogUpdate.Text = "栏目修改";
            // The dialog refuses 0 (no catalog chosen) and this window has no catalog tree, so the
            // catalog goes under the default catalog 1, where sites fall back.
            this.btnSiteCatalogUpdate.Click += new System.EventHandler(delegate { new WebMonitor.CustomForm.Site.SiteCatalogUpdate { parentCataLogId = 1 }.ShowDialog(this); });
            // 
            // btnViewAllWeb
            // 
            this.btnViewAllWeb.Image = global::WebMonitor.Properties.Resources.photo_camera_accept;
            this.btnViewAllWeb.ImageFixedSize = new System.Drawing.Size(24, 24);
            this.btnViewAllWeb.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnViewAllWeb.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnViewAllWeb.Name = "btnViewAllWeb";
            this.btnViewAllWeb.SubItemsExpandWidth = 14;
            this.btnViewAllWeb.Text = "所有网页";
            this.btnViewAllWeb.Click += new System.EventHandler(this.ViewAllWebBrowser);
            // 
            // btnWebRefresh
            // 
            this.btnWebRefresh.Image = global::WebMonitor.Properties.Resources.note_accept;
            this.btnWebRefresh.ImageFixedSize = new System.Drawing.Size(24, 24);
            this.btnWebRefresh.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnWebRefresh.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnWebRefresh.Name = "btnWebRefresh";
            this.btnWebRefresh.SubItemsExpandWidth = 14;
            this.btnWebRefresh.Text = "网页刷新";
            this.btnWebRefresh.Click += new System.EventHandler(this.btnWebRefresh_Click);
            // 
            // btnDirectPlaylist
            // 
            this.btnDirectPlaylist.Image = global::WebMonitor.Properties.Resources.Play1;
            this.btnDirectPlaylist.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnDirectPlaylist.Name = "btnDirectPlaylist";
            this.btnDirectPlaylist.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnAddThemeType});
            this.btnDirectPlaylist.SubItemsExpandWidth = 14;
            this.btnDirectPlaylist.Text = "播放文件";
            this.btnDirectPlaylist.Click += new System.EventHandler(this.btnDirectPlaylist_Click);
            //
            // btnAddThemeType
            //
            this.btnAddThemeType.Name = "btnAddThemeType";
            this.btnAddThemeType.Text = "添加主题类型";
            this.btnAddThemeType.Click += new System.EventHandler(delegate { new WebMonitor.CustomForm.Theme.AddThemeType(null, "0").ShowDialog(this); });
            // 
            // cg3
            // 
            this.cg3.AutoOverflowEnabled = true;
            // 
            // 
            // 
            this.cg3.BackgroundMouseOverStyle.Class = "";
            this.cg3.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.cg3.BackgroundStyle.Class = "";
            this.cg3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cg3.ContainerControlProcessDialogKey = true;
            this.cg3.Dock = System.Windows.Forms.DockStyle.Left;
            this.cg3.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnTv,
            this.btnFB,
            this.btnWB,
            this.btnWX,
            this.btnReddit});
            this.cg3.Location = new System.Drawing.Point(205, 0);
            this.cg3.Name = "cg3";
            this.cg3.Size = new System.Drawing.Size(326, 75);
            this.cg3.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cg3.TabIndex = 3;
            this.cg3.Text = "浏览器";
            // 
            // 
            // 
            this.cg3.TitleStyle.Class = "";
            this.cg3.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.cg3.TitleStyleMouseOver.Class = "";
            this.cg3.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // btnTv
            // 
            this.btnTv.Image = global::WebMonitor.Properties.Resources.television;
            this.btnTv.ImageFixedSize = new System.Drawing.Size(24, 24);
            this.btnTv.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnTv.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnTv.Name = "btnTv";
            this.btnTv.SubItemsExpandWidth = 14;
            this.btnTv.Tag = "网页视频";
            this.btnTv.Text = "宝电影";
            this.btnTv.Click += new System.EventHandler(this.btnWeb_Click);
            // 
            // btnFB
            // 
            this.btnFB.Image = global::WebMonitor.Properties.Resources.facebook;
            this.btnFB.ImageFixedSize = new System.Drawing.Size(24, 24);
            this.btnFB.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnFB.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnFB.Name = "btnFB";
            this.btnFB.SubItemsExpandWidth = 14;
            this.btnFB.Tag = "facebook";
            this.btnFB.Text = "宝电影";
            this.btnFB.Click += new System.EventHandler(this.btnWeb_Click);
            // 
            // btnWB
            // 
            this.btnWB.Image = global::WebMonitor.Properties.Resources.weibo;
            this.btnWB.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnWB.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnWB.Name = "btnWB";
            this.btnWB.SubItemsExpandWidth = 14;
            this.btnWB.Tag = "weibo";
            this.btnWB.Text = "宝电影";
            this.btnWB.Click += new System.EventHandler(this.btnWeb_Click);
            // 
            // btnWX
            // 
            this.btnWX.Image = global::WebMonitor.Properties.Resources.Weixin;
            this.btnWX.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnWX.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnWX.Name = "btnWX";
            this.btnWX.SubItemsExpandWidth = 14;
            this.btnWX.Tag = "Weixin";
            this.btnWX.Text = "宝电影";
            this.btnWX.Click += new System.EventHandler(this.btnWeb_Click);
            // 
            // btnReddit
            // 
            this.btnReddit.Image = global::WebMonitor.Properties.Resources.reddit;
            this.btnReddit.ImageFixedSize = new System.Drawing.Size(24, 24);
            this.btnReddit.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnReddit.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnReddit.Name = "btnReddit";
            this.btnReddit.SubItemsExpandWidth = 14;
            this.btnReddit.Tag = "reddit";
            this.btnReddit.Text = "宝电影";
            this.btnReddit.Click += new System.EventHandler(this.btnWeb_Click);
            // 
            // cg1
            // 
            this.cg1.AutoOverflowEnabled = true;
            // 
            // 
            // 
            this.cg1.BackgroundMouseOverStyle.Class = "";
            this.cg1.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.cg1.BackgroundStyle.Class = "";
            this.cg1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cg1.ContainerControlProcessDialogKey = true;
            this.cg1.Dock = System.Windows.Forms.DockStyle.Left;
            this.cg1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnRun,
            this.btnStop,
            this.btnSearchWeb});
            this.cg1.Location = new System.Drawing.Point(3, 0);
            this.cg1.Name = "cg1";
            this.cg1.Size = new System.Drawing.Size(202, 75);
            this.cg1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cg1.TabIndex = 0;
            this.cg1.Text = "网页监控";
            // 
            // 
            // 
            this.cg1.TitleStyle.Class = "";
            this.cg1.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.cg1.TitleStyleMouseOver.Class = "";
            this.cg1.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // btnRun
            // 
            this.btnRun.Image = ((System.Drawing.Image)(resources.GetObject("btnRun.Image")));
            this.btnRun.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnRun.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnRun.Name = "btnRun";
            this.btnRun.SubItemsExpandWidth = 14;
            this.btnRun.Text = "启动监控";
            this.btnRun.Click += new System.EventHandler(this.exeTask);
            // 
            // btnStop
            // 
            this.btnStop.Image = ((System.Drawing.Image)(resources.GetObject("btnStop.Image")));
            this.btnStop.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnStop.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnStop.Name = "btnStop";
            this.btnStop.SubItemsExpandWidth = 14;
            this.btnStop.Text = "停止监控";
            this.btnStop.Click += new System.EventHandler(this.btnMenuStop_Click);
            // 
            // btnSearchWeb
            // 
            this.btnSearchWeb.Image = global::WebMonitor.Properties.Resources.search_globe;
            this.btnSearchWeb.ImageFixedSize = new System.Drawing.Size(24, 24);
            this.btnSearchWeb.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnSearchWeb.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnSearchWeb.Name = "btnSearchWeb";
            this.btnSearchWeb.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnDataQuery,
            this.btnFenxi});
            this.btnSearchWeb.SubItemsExpandWidth = 14;
            this.btnSearchWeb.Tag = "search";
            this.btnSearchWeb.Text = "网页搜索";
            this.btnSearchWeb.Click += new System.EventHandler(this.btnWeb_Click);
            //
            // btnDataQuery
            //
            this.btnDataQuery.Name = "btnDataQuery";
            this.btnDataQuery.Text = "数据查询";
            this.btnDataQuery.Click += new System.EventHandler(delegate { new WebMonitor.DataAnalyse.DataQuery().ShowDialog(this); });
            //
            // btnFenxi
            //
            this.btnFenxi.Name = "btnFenxi";
            this.btnFenxi.Text = "数据分析";
            this.btnFenxi.Click += new System.EventHandler(delegate { new WebMonitor.CustomForm.Fenxi.FenxiManage().ShowDialog(this); });
            // 
            // RibbonTabHome
            // 
            this.RibbonTabHome.Checked = true;
            this.RibbonTabHome.Name = "RibbonTabHome";
            this.RibbonTabHome.Panel = this.tab1;
            this.RibbonTabHome.Text = "开始";
            // 
            // labelItem1
            // 
            this.labelItem1.Image = ((System.Drawing.Image)(resources.GetObject("labelItem1.Image")));
            this.labelItem1.Name = "labelItem1";
            this.labelItem1.PaddingLeft = 200;
            this.labelItem1.Text = "                                                                                          版本： 4.0.0.0 ";
            // 
            // labelItem2
            // 
            this.labelItem2.Image = global::WebMonitor.Properties.Resources.Thumbs_20up;
            this.labelItem2.Name = "labelItem2";
            this.labelItem2.PaddingBottom = 5;
            this.labelItem2.PaddingLeft = 150;
            this.labelItem2.Text = "    10000000000(QQ)";
            this.labelItem2.TextAlignment = System.Drawing.StringAlignment.Center;
            this.labelItem2.TextLineAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelItem3
            // 
            this.labelItem3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelItem3.Image = global::WebMonitor.Properties.Resources.Help;
            this.labelItem3.Name = "labelItem3";
            this.labelItem3.PaddingBottom = 5;
            this.labelItem3.PaddingLeft = 50;
            this.labelItem3.Text = "     帮助     ";
            this.labelItem3.TextAlignment = System.Drawing.StringAlignment.Center;
            this.labelItem3.TextLineAlignment = System.Drawing.StringAlignment.Far;
            this.labelItem3.Click += new System.EventHandler(this.btnUserHelp_Click);
            // 
            // labelItem4
            // 
            this.labelItem4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelItem4.Image = global::WebMonitor.Properties.Resources.output1;
            this.labelItem4.Name = "labelItem4";
            this.labelItem4.PaddingBottom = 5;
            this.labelItem4.PaddingLeft = 50;
            this.labelItem4.Text = "     导出     ";
            this.labelItem4.TextAlignment = System.Drawing.StringAlignment.Center;
            this.labelItem4.TextLineAlignment = System.Drawing.StringAlignment.Far;
            this.labelItem4.Click += new System.EventHandler(this.btnOut_Click);
            // 
            // btnClear
            // 
            this.btnClear.Name = "btnClear";
            this.btnClear.Text = "批量删除";
            // 
            // cms_webgrab
            // 
            this.cms_webgrab.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tssOpen,
            this.tssRefresh,
            this.tssDirectPlaylist,
            this.toolStripSeparator4,
            this.menuItemDel,
            this.menuItemModify,
            this.menuItemAddTo,
            this.tssAddFavotire});
            this.cms_webgrab.Name = "cms_webgrab";
            this.cms_webgrab.Size = new System.Drawing.Size(149, 164);
            this.cms_webgrab.Opening += new System.ComponentModel.CancelEventHandler(this.MenuThemeCenter_Opening);
            // 
            // tssOpen
            // 
            this.tssOpen.Name = "tssOpen";
            this.tssOpen.Size = new System.Drawing.Size(148, 22);
            this.tssOpen.Text = "打开报告文件";
            this.tssOpen.Click += new System.EventHandler(this.menuItem2_KeywordsEdit_ClickAuto);
            // 
            // tssRefresh
            // 
            this.tssRefresh.Name = "tssRefresh";
            this.tssRefresh.Size = new System.Drawing.Size(148, 22);
            this.tssRefresh.Text = "监控设置";
            this.tssRefresh.Click += new System.EventHandler(this.refresh_Click);
            // 
            // tssDirectPlaylist
            // 
            this.tssDirectPlaylist.Name = "tssDirectPlaylist";
            this.tssDirectPlaylist.Size = new System.Drawing.Size(148, 22);
            this.tssDirectPlaylist.Text = "直接播放文件";
            this.tssDirectPlaylist.Click += new System.EventHandler(this.menuItem3_KeywordsDelete_ClickAuto);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(145, 6);
            // 
            // menuItemDel
            // 
            this.menuItemDel.Name = "menuItemDel";
            this.menuItemDel.Size = new System.Drawing.Size(148, 22);
            this.menuItemDel.Text = "删除监控网站";
            this.menuItemDel.Click += new System.EventHandler(this.menuItem1_ThemeManage_ClickAuto);
            // 
            // menuItemModify
            // 
            this.menuItemModify.Name = "menuItemModify";
            this.menuItemModify.Size = new System.Drawing.Size(148, 22);
            this.menuItemModify.Text = "修改监控网站";
            this.menuItemModify.Click += new System.EventHandler(this.menuItemTheme_Edit_ClickAuto);
            // 
            // menuItemAddTo
            // 
            this.menuItemAddTo.Name = "menuItemAddTo";
            this.menuItemAddTo.Size = new System.Drawing.Size(148, 22);
            this.menuItemAddTo.Text = "添加监控网站";
            this.menuItemAddTo.Click += new System.EventHandler(this.new_Theme_Click);
            // 
            // tssAddFavotire
            // 
            this.tssAddFavotire.Name = "tssAddFavotire";
            this.tssAddFavotire.Size = new System.Drawing.Size(148, 22);
            this.tssAddFavotire.Text = "添加到收藏网站";
            this.tssAddFavotire.Click += new System.EventHandler(this.create_Click);
            // 
            // imListTask
            // 
            this.imListTask.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imListTask.ImageStream")));
            this.imListTask.TransparentColor = System.Drawing.Color.Transparent;
            this.imListTask.Images.SetKeyName(0, "");
            this.imListTask.Images.SetKeyName(1, "Monitor");
            this.imListTask.Images.SetKeyName(2, "Monitor2");
            this.imListTask.Images.SetKeyName(3, "Monitor3");
            this.imListTask.Images.SetKeyName(4, "Email");
            this.imListTask.Images.SetKeyName(5, "Reg");
            this.imListTask.Images.SetKeyName(6, "Total");
            this.imListTask.Images.SetKeyName(7, "Verified");
            this.imListTask.Images.SetKeyName(8, "MarkDone");
            this.imListTask.Images.SetKeyName(9, "RunTask");
            // 
            // cmsTask
            // 
            this.cmsTask.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemRcdDel});
            this.cmsTask.Name = "cmsTask";
            this.cmsTask.Size = new System.Drawing.Size(149, 26);
            this.cmsTask.Opening += new System.ComponentModel.CancelEventHandler(this.cmsTask_Opening);
            // 
            // menuItemRcdDel
            // 
            this.menuItemRcdDel.Image = global::WebMonitor.Properties.Resources.clear;
            this.menuItemRcdDel.Name = "menuItemRcdDel";
            this.menuItemRcdDel.Size = new System.Drawing.Size(148, 22);
            this.menuItemRcdDel.Text = "删除文件记录";
            this.menuItemRcdDel.Click += new System.EventHandler(this.menuItemRcdDel_Click);
            // 
            // cmsTaskMan
            // 
            this.cmsTaskMan.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tssOpen2,
            this.tssRefresh2,
            this.tssDisable});
            this.cmsTaskMan.Name = "cmsTaskMan";
            this.cmsTaskMan.Size = new System.Drawing.Size(149, 70);
            this.cmsTaskMan.Opening += new System.ComponentModel.CancelEventHandler(this.SiteManageContextMenuStrip_Opening);
            // 
            // tssOpen2
            // 
            this.tssOpen2.Name = "tssOpen2";
            this.tssOpen2.Size = new System.Drawing.Size(148, 22);
            this.tssOpen2.Text = "查看监控网站";
            this.tssOpen2.Click += new System.EventHandler(this.menuItemSiteManage_ReLoadTree_Clickauto);
            // 
            // tssRefresh2
            // 
            this.tssRefresh2.Name = "tssRefresh2";
            this.tssRefresh2.Size = new System.Drawing.Size(148, 22);
            this.tssRefresh2.Text = "删除站点";
            this.tssRefresh2.Click += new System.EventHandler(this.menuItemSiteDelete_Click);
            // 
            // tssDisable
            // 
            this.tssDisable.Name = "tssDisable";
            this.tssDisable.Size = new System.Drawing.Size(148, 22);
            this.tssDisable.Text = "关闭提醒";
            this.tssDisable.Click += new System.EventHandler(this.menuItemSiteAdd_Click);
            // 
            // cmsFavorite
            // 
            this.cmsFavorite.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemFavorite1,
            this.menuItemFavorite2,
            this.favSeparator1,
            this.menuItemFavorite3,
            this.menuItemFavorite4,
            this.favSeparator2,
            this.menuItemFavorite5,
            this.favSeparator3,
            this.menuItemFavorite6,
            this.favSeparator4,
            this.menuItemFavorite7,
            this.menuItemFavorite8,
            this.menuItemFavorite9,
            this.favSeparator5});
            this.cmsFavorite.Name = "cmsFavorite";
            this.cmsFavorite.Size = new System.Drawing.Size(149, 232);
            this.cmsFavorite.Opening += new System.ComponentModel.CancelEventHandler(this.ReportCatalogContextMenuStrip_Opening);
            // 
            // menuItemFavorite1
            // 
            this.menuItemFavorite1.Name = "menuItemFavorite1";
            this.menuItemFavorite1.Size = new System.Drawing.Size(148, 22);
            this.menuItemFavorite1.Text = "收藏菜单项1";
            this.menuItemFavorite1.Click += new System.EventHandler(this.新增报表ToolStripMenuItem_Click);
            // 
            // menuItemFavorite2
            // 
            this.menuItemFavorite2.Name = "menuItemFavorite2";
            this.menuItemFavorite2.Size = new System.Drawing.Size(148, 22);
            this.menuItemFavorite2.Text = "收藏菜单项2";
            this.menuItemFavorite2.Click += new System.EventHandler(this.reportReLoadToolStripMenuItem_Click);
            // 
            // favSeparator1
            // 
            this.favSeparator1.Name = "favSeparator1";
            this.favSeparator1.Size = new System.Drawing.Size(145, 6);
            // 
            // menuItemFavorite3
            // 
            this.menuItemFavorite3.Name = "menuItemFavorite3";
            this.menuItemFavorite3.Size = new System.Drawing.Size(148, 22);
            this.menuItemFavorite3.Text = "收藏菜单项3";
            this.menuItemFavorite3.Click += new System.EventHandler(this.MenuReportOpen_Click);
            // 
            // menuItemFavorite4
            // 
            this.menuItemFavorite4.Name = "menuItemFavorite4";
            this.menuItemFavorite4.Size = new System.Drawing.Size(148, 22);
            this.menuItemFavorite4.Text = "收藏菜单项4";
            this.menuItemFavorite4.Click += new System.EventHandler(this.修改目录名称ToolStripMenuItem_Click);
            // 
            // favSeparator2
            // 
            this.favSeparator2.Name = "favSeparator2";
            this.favSeparator2.Size = new System.Drawing.Size(145, 6);
            // 
            // menuItemFavorite5
            // 
            this.menuItemFavorite5.Name = "menuItemFavorite5";
            this.menuItemFavorite5.Size = new System.Drawing.Size(148, 22);
            this.menuItemFavorite5.Text = "收藏菜单项5";
            this.menuItemFavorite5.Click += new System.EventHandler(this.删除此目录ToolStripMenuItem_Click);
            // 
            // favSeparator3
            // 
            this.favSeparator3.Name = "favSeparator3";
            this.favSeparator3.Size = new System.Drawing.Size(145, 6);
            // 
            // menuItemFavorite6
            // 
            this.menuItemFavorite6.Name = "menuItemFavorite6";
            this.menuItemFavorite6.Size = new System.Drawing.Size(148, 22);
            this.menuItemFavorite6.Text = "收藏菜单项6";
            this.menuItemFavorite6.Click += new System.EventHandler(this.MenuReportRun_Click);
            // 
            // favSeparator4
            // 
            this.favSeparator4.Name = "favSeparator4";
            this.favSeparator4.Size = new System.Drawing.Size(145, 6);
            // 
            // menuItemFavorite7
            // 
            this.menuItemFavorite7.Name = "menuItemFavorite7";
            this.menuItemFavorite7.Size = new System.Drawing.Size(148, 22);
            this.menuItemFavorite7.Text = "收藏菜单项7";
            this.menuItemFavorite7.Click += new System.EventHandler(this.MenuReportEdit_Click);
            // 
            // menuItemFavorite8
            // 
            this.menuItemFavorite8.Name = "menuItemFavorite8";
            this.menuItemFavorite8.Size = new System.Drawing.Size(148, 22);
            this.menuItemFavorite8.Text = "收藏菜单项8";
            this.menuItemFavorite8.Click += new System.EventHandler(this.MenuReportClear_Click);
            // 
            // menuItemFavorite9
            // 
            this.menuItemFavorite9.Name = "menuItemFavorite9";
            this.menuItemFavorite9.Size = new System.Drawing.Size(148, 22);
            this.menuItemFavorite9.Text = "收藏菜单项9";
            this.menuItemFavorite9.Click += new System.EventHandler(this.MenuReportDelete_Click);
            // 
            // favSeparator5
            // 
            this.favSeparator5.Name = "favSeparator5";
            this.favSeparator5.Size = new System.Drawing.Size(145, 6);
            // 
            // tmCheckValid
            // 
            this.tmCheckValid.Interval = 1000;
            this.tmCheckValid.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // panel
            // 
            this.panel.Controls.Add(this.statusStrip);
            this.panel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel.Location = new System.Drawing.Point(0, 546);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(1028, 28);
            this.panel.TabIndex = 2;
            // 
            // statusStrip
            // 
            this.statusStrip.BackColor = System.Drawing.Color.Transparent;
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatus});
            this.statusStrip.Location = new System.Drawing.Point(0, 6);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(1028, 22);
            this.statusStrip.TabIndex = 0;
            this.statusStrip.Text = "statusStrip";
            // 
            // toolStripStatus
            // 
            this.toolStripStatus.Image = ((System.Drawing.Image)(resources.GetObject("toolStripStatus.Image")));
            this.toolStripStatus.Name = "toolStripStatus";
            this.toolStripStatus.Size = new System.Drawing.Size(16, 17);
            // 
            // imListIcons
            // 
            this.imListIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imListIcons.ImageStream")));
            this.imListIcons.Tag = "Icons";
            this.imListIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.imListIcons.Images.SetKeyName(0, "WatchType");
            this.imListIcons.Images.SetKeyName(1, "Icon_content2");
            this.imListIcons.Images.SetKeyName(2, "Icon_column");
            // 
            // styleManager1
            // 
            this.styleManager1.ManagerStyle = DevComponents.DotNetBar.eStyle.Office2007Blue;
            // 
            // cmsTabTask
            // 
            this.cmsTabTask.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemSendMail,
            this.menuItemViewHtml,
            this.menuItemHtmlFile,
            this.menuItemOpenWeb});
            this.cmsTabTask.Name = "cmsTask";
            this.cmsTabTask.Size = new System.Drawing.Size(125, 92);
            // 
            // menuItemSendMail
            // 
            this.menuItemSendMail.Image = global::WebMonitor.Properties.Resources.edit;
            this.menuItemSendMail.Name = "menuItemSendMail";
            this.menuItemSendMail.Size = new System.Drawing.Size(124, 22);
            this.menuItemSendMail.Text = "发送邮件";
            this.menuItemSendMail.Click += new System.EventHandler(this.MenuNewsEdit_Click);
            // 
            // menuItemViewHtml
            // 
            this.menuItemViewHtml.Name = "menuItemViewHtml";
            this.menuItemViewHtml.Size = new System.Drawing.Size(124, 22);
            this.menuItemViewHtml.Text = "预览报告";
            this.menuItemViewHtml.Click += new System.EventHandler(this.NewsSelectAll_Click);
            // 
            // menuItemHtmlFile
            // 
            this.menuItemHtmlFile.Name = "menuItemHtmlFile";
            this.menuItemHtmlFile.Size = new System.Drawing.Size(124, 22);
            this.menuItemHtmlFile.Text = "报告文件";
            this.menuItemHtmlFile.Click += new System.EventHandler(this.NewsCopy_Click);
            // 
            // menuItemOpenWeb
            // 
            this.menuItemOpenWeb.Image = global::WebMonitor.Properties.Resources.web;
            this.menuItemOpenWeb.Name = "menuItemOpenWeb";
            this.menuItemOpenWeb.Size = new System.Drawing.Size(124, 22);
            this.menuItemOpenWeb.Text = "打开网页";
            this.menuItemOpenWeb.Click += new System.EventHandler(this.NewsOpenExternal_Click);
            // 
            // bindingNavigator
            // 
            this.bindingNavigator.AddNewItem = null;
            this.bindingNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.bindingNavigator.AutoSize = false;
            this.bindingNavigator.BackColor = System.Drawing.Color.Transparent;
            this.bindingNavigator.CanOverflow = false;
            this.bindingNavigator.CountItem = null;
            this.bindingNavigator.DeleteItem = null;
            this.bindingNavigator.Dock = System.Windows.Forms.DockStyle.None;
            this.bindingNavigator.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.bindingNavigator.Location = new System.Drawing.Point(0, 0);
            this.bindingNavigator.MoveFirstItem = null;
            this.bindingNavigator.MoveLastItem = null;
            this.bindingNavigator.MoveNextItem = null;
            this.bindingNavigator.MovePreviousItem = null;
            this.bindingNavigator.Name = "bindingNavigator";
            this.bindingNavigator.PositionItem = null;
            this.bindingNavigator.Size = new System.Drawing.Size(206, 25);
            this.bindingNavigator.TabIndex = 6;
            // 
            // backWorkerClawer
            // 
            this.backWorkerClawer.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backWorkerClawer_DoWork);
            // 
            // mainSplitContainer
            // 
            this.mainSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainSplitContainer.Location = new System.Drawing.Point(0, 114);
            this.mainSplitContainer.Name = "mainSplitContainer";
            // 
            // mainSplitContainer.Panel1
            // 
            this.mainSplitContainer.Panel1.Controls.Add(this.bar1);
            // 
            // mainSplitContainer.Panel2
            // 
            this.mainSplitContainer.Panel2.Controls.Add(this.container);
            this.mainSplitContainer.Size = new System.Drawing.Size(1028, 432);
            this.mainSplitContainer.SplitterDistance = 150;
            this.mainSplitContainer.TabIndex = 5;
            // 
            // bar1
            // 
            this.bar1.AccessibleDescription = "lsd (lsddsfsdf)";
            this.bar1.AccessibleName = "löd";
            this.bar1.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.bar1.AutoSyncBarCaption = true;
            this.bar1.Controls.Add(this.panelDockContainer1);
            this.bar1.Controls.Add(this.panelDockContainer2);
            this.bar1.Controls.Add(this.panelDockContainer4);
            this.bar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bar1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bar1.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.CaptionTaskPane;
            this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.dockContainerItem1,
            this.dockContainerItem2,
            this.dockContainerItem3});
            this.bar1.LayoutType = DevComponents.DotNetBar.eLayoutType.TaskList;
            this.bar1.Location = new System.Drawing.Point(0, 0);
            this.bar1.Name = "bar1";
            this.bar1.SelectedDockTab = 0;
            this.bar1.Size = new System.Drawing.Size(150, 432);
            this.bar1.Stretch = true;
            this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.bar1.TabIndex = 2;
            this.bar1.TabStop = false;
            this.bar1.Text = "bar1";
            // 
            // panelDockContainer1
            // 
            this.panelDockContainer1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelDockContainer1.Controls.Add(this.splitContainer1);
            this.panelDockContainer1.Location = new System.Drawing.Point(3, 23);
            this.panelDockContainer1.Name = "panelDockContainer1";
            this.panelDockContainer1.Size = new System.Drawing.Size(144, 381);
            // 
            // 
            // 
            this.panelDockContainer1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainer1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelDockContainer1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.panelDockContainer1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelDockContainer1.Style.GradientAngle = 90;
            this.panelDockContainer1.TabIndex = 0;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.Color.Transparent;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tvThemeList);
            this.splitContainer1.Panel1MinSize = 170;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.groupBox);
            this.splitContainer1.Panel2MinSize = 100;
            this.splitContainer1.Size = new System.Drawing.Size(144, 381);
            this.splitContainer1.SplitterDistance = 228;
            this.splitContainer1.TabIndex = 0;
            // 
            // treeView1
            // 
            this.tvThemeList.AllowDrop = true;
            this.tvThemeList.ContextMenuStrip = this.cms_webgrab;
            this.tvThemeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvThemeList.ImageIndex = 0;
            this.tvThemeList.ImageList = this.imListTask;
            this.tvThemeList.Location = new System.Drawing.Point(0, 0);
            this.tvThemeList.Name = "treeView1";
            this.tvThemeList.SelectedImageKey = "WatchType";
            this.tvThemeList.Size = new System.Drawing.Size(144, 228);
            this.tvThemeList.TabIndex = 7;
            this.tvThemeList.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvThemeType_AfterSelect);
            this.tvThemeList.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvThemeType_NodeMouseClick);
            this.tvThemeList.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.tvThemeList_ItemDrag);
            this.tvThemeList.DragEnter += new System.Windows.Forms.DragEventHandler(this.tvThemeList_DragEnter);
            this.tvThemeList.DragOver += new System.Windows.Forms.DragEventHandler(this.tvThemeList_DragOver);
            this.tvThemeList.DragDrop += new System.Windows.Forms.DragEventHandler(this.tvThemeList_DragDrop);
            this.tvThemeList.DragLeave += new System.EventHandler(this.tvThemeType_DragLeave);
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.treeViewWebsite);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.Name = "groupBox";
            this.groupBox.Size = new System.Drawing.Size(144, 149);
            this.groupBox.TabIndex = 0;
            this.groupBox.TabStop = false;
            this.groupBox.Text = "网页分类管理";
            // 
            // treeViewWebsite
            // 
            this.treeViewWebsite.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.treeViewWebsite.ContextMenuStrip = this.cmsTask;
            this.treeViewWebsite.Cursor = System.Windows.Forms.Cursors.Hand;
            this.treeViewWebsite.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewWebsite.FullRowSelect = true;
            this.treeViewWebsite.Location = new System.Drawing.Point(3, 19);
            this.treeViewWebsite.Name = "treeViewWebsite";
            this.treeViewWebsite.Scrollable = false;
            this.treeViewWebsite.ShowLines = false;
            this.treeViewWebsite.ShowNodeToolTips = true;
            this.treeViewWebsite.ShowPlusMinus = false;
            this.treeViewWebsite.ShowRootLines = false;
            this.treeViewWebsite.Size = new System.Drawing.Size(138, 127);
            this.treeViewWebsite.TabIndex = 0;
            this.treeViewWebsite.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewWebsite_AfterSelect);
            // 
            // panelDockContainer2
            // 
            this.panelDockContainer2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelDockContainer2.Controls.Add(this.groupPanel1);
            this.panelDockContainer2.Location = new System.Drawing.Point(3, 23);
            this.panelDockContainer2.Name = "panelDockContainer2";
            this.panelDockContainer2.Size = new System.Drawing.Size(144, 381);
            // 
            // 
            // 
            this.panelDockContainer2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainer2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelDockContainer2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.panelDockContainer2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelDockContainer2.Style.GradientAngle = 90;
            this.panelDockContainer2.TabIndex = 2;
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.treeView3);
            this.groupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupPanel1.Location = new System.Drawing.Point(0, 0);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(144, 381);
            // 
            // 
            // 
            this.groupPanel1.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.Class = "";
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanel1.StyleMouseDown.Class = "";
            this.groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanel1.StyleMouseOver.Class = "";
            this.groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.TabIndex = 1;
            // 
            // treeView3
            // 
            this.treeView3.AllowDrop = true;
            this.treeView3.ContextMenuStrip = this.cmsTaskMan;
            this.treeView3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView3.ImageIndex = 0;
            this.treeView3.ImageList = this.imListTask;
            this.treeView3.Location = new System.Drawing.Point(0, 0);
            this.treeView3.Name = "treeView3";
            this.treeView3.SelectedImageKey = "WatchType";
            this.treeView3.ShowNodeToolTips = true;
            this.treeView3.Size = new System.Drawing.Size(138, 375);
            this.treeView3.TabIndex = 1;
            this.treeView3.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewSiteManage_AfterSelect);
            this.treeView3.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewSiteManage_NodeMouseClick);
            // 
            // panelDockContainer4
            // 
            this.panelDockContainer4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelDockContainer4.Controls.Add(this.treeViewReport);
            this.panelDockContainer4.Location = new System.Drawing.Point(3, 23);
            this.panelDockContainer4.Name = "panelDockContainer4";
            this.panelDockContainer4.Size = new System.Drawing.Size(144, 381);
            // 
            // 
            // 
            this.panelDockContainer4.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainer4.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelDockContainer4.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.panelDockContainer4.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelDockContainer4.Style.GradientAngle = 90;
            this.panelDockContainer4.TabIndex = 4;
            // 
            // treeView4
            // 
            this.treeViewReport.AllowDrop = true;
            this.treeViewReport.ContextMenuStrip = this.cmsFavorite;
            this.treeViewReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewReport.ImageIndex = 2;
            this.treeViewReport.ImageList = this.imListTask;
            this.treeViewReport.Location = new System.Drawing.Point(0, 0);
            this.treeViewReport.Name = "treeView4";
            this.treeViewReport.SelectedImageIndex = 3;
            this.treeViewReport.Size = new System.Drawing.Size(144, 381);
            this.treeViewReport.TabIndex = 2;
            this.treeViewReport.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewReport_AfterSelect);
            this.treeViewReport.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewReport_NodeMouseClick);
            // 
            // dockContainerItem1
            // 
            this.dockContainerItem1.Control = this.panelDockContainer1;
            this.dockContainerItem1.Name = "dockContainerItem1";
            this.dockContainerItem1.Text = "网页监控";
            // 
            // dockContainerItem2
            // 
            this.dockContainerItem2.Control = this.panelDockContainer2;
            this.dockContainerItem2.Name = "dockContainerItem2";
            this.dockContainerItem2.Text = "任务计划管理";
            // 
            // dockContainerItem3
            // 
            this.dockContainerItem3.Control = this.panelDockContainer4;
            this.dockContainerItem3.Name = "dockContainerItem3";
            this.dockContainerItem3.Text = "收藏网站";
            // 
            // container
            // 
            this.container.Dock = System.Windows.Forms.DockStyle.Fill;
            this.container.Location = new System.Drawing.Point(0, 0);
            this.container.Name = "container";
            this.container.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // container.Panel1
            // 
            this.container.Panel1.Controls.Add(this.superTabControl1);
            // 
            // container.Panel2
            // 
            this.container.Panel2.Controls.Add(this.tab_pannelweb);
            this.container.Panel2.Controls.Add(this.pnlWebTitle);
            this.container.Size = new System.Drawing.Size(874, 432);
            this.container.SplitterDistance = 251;
            this.container.TabIndex = 0;
            // 
            // superTabControl1
            // 
            this.superTabControl1.AntiAlias = true;
            this.superTabControl1.CloseButtonOnTabsVisible = true;
            // 
            // 
            // 
            this.superTabControl1.ControlBox.CloseBox.Name = "";
            // 
            // 
            // 
            this.superTabControl1.ControlBox.MenuBox.Name = "";
            this.superTabControl1.ControlBox.Name = "";
            this.superTabControl1.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabControl1.ControlBox.MenuBox,
            this.superTabControl1.ControlBox.CloseBox});
            this.superTabControl1.Controls.Add(this.superTabControlPanel3);
            this.superTabControl1.Controls.Add(this.superTabControlPanel2);
            this.superTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControl1.Location = new System.Drawing.Point(0, 0);
            this.superTabControl1.Name = "superTabControl1";
            this.superTabControl1.ReorderTabsEnabled = true;
            this.superTabControl1.SelectedTabFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.superTabControl1.SelectedTabIndex = 1;
            this.superTabControl1.Size = new System.Drawing.Size(874, 251);
            this.superTabControl1.TabFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.superTabControl1.TabIndex = 1;
            this.superTabControl1.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tabItemGuide,
            this.tabItemWeb});
            this.superTabControl1.Text = "superTabControl1";
            this.superTabControl1.TabItemClose += new System.EventHandler<DevComponents.DotNetBar.SuperTabStripTabItemCloseEventArgs>(this.superTabControl1_TabItemClose);
            // 
            // superTabControlPanel3
            // 
            this.superTabControlPanel3.Controls.Add(this.lblEditTask);
            this.superTabControlPanel3.Controls.Add(this.lblStartTask);
            this.superTabControlPanel3.Controls.Add(this.lblTaskView);
            this.superTabControlPanel3.Controls.Add(this.lblInvalidStart);
            this.superTabControlPanel3.Controls.Add(this.lblGuide);
            this.superTabControlPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel3.Location = new System.Drawing.Point(0, 28);
            this.superTabControlPanel3.Name = "superTabControlPanel3";
            this.superTabControlPanel3.Size = new System.Drawing.Size(874, 223);
            this.superTabControlPanel3.TabIndex = 1;
            this.superTabControlPanel3.TabItem = this.tabItemGuide;
            // 
            // lblEditTask
            // 
            this.lblEditTask.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lblEditTask.BackgroundStyle.Class = "";
            this.lblEditTask.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblEditTask.Location = new System.Drawing.Point(16, 130);
            this.lblEditTask.Name = "lblEditTask";
            this.lblEditTask.Size = new System.Drawing.Size(153, 23);
            this.lblEditTask.TabIndex = 4;
            this.lblEditTask.Tag = "editor_task";
            this.lblEditTask.Text = "编辑任务";
            this.lblEditTask.Click += new System.EventHandler(this.MenuKeywordManage_Click);
            // 
            // lblStartTask
            // 
            this.lblStartTask.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lblStartTask.BackgroundStyle.Class = "";
            this.lblStartTask.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStartTask.Location = new System.Drawing.Point(16, 101);
            this.lblStartTask.Name = "lblStartTask";
            this.lblStartTask.Size = new System.Drawing.Size(153, 23);
            this.lblStartTask.TabIndex = 3;
            this.lblStartTask.Tag = "start_task";
            this.lblStartTask.Text = "开启监控任务";
            this.lblStartTask.Click += new System.EventHandler(this.exeTask);
            // 
            // lblTaskView
            // 
            this.lblTaskView.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lblTaskView.BackgroundStyle.Class = "";
            this.lblTaskView.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTaskView.Location = new System.Drawing.Point(16, 72);
            this.lblTaskView.Name = "lblTaskView";
            this.lblTaskView.Size = new System.Drawing.Size(153, 23);
            this.lblTaskView.TabIndex = 2;
            this.lblTaskView.Tag = "task_view";
            this.lblTaskView.Text = "查看任务列表";
            this.lblTaskView.Click += new System.EventHandler(this.MenuThemeManage_Click);
            // 
            // lblInvalidStart
            // 
            this.lblInvalidStart.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lblInvalidStart.BackgroundStyle.Class = "";
            this.lblInvalidStart.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblInvalidStart.Location = new System.Drawing.Point(16, 43);
            this.lblInvalidStart.Name = "lblInvalidStart";
            this.lblInvalidStart.Size = new System.Drawing.Size(153, 23);
            this.lblInvalidStart.TabIndex = 1;
            this.lblInvalidStart.Tag = "invalid_start";
            this.lblInvalidStart.Text = "查看启动失败";
            // 
            // lblGuide
            // 
            this.lblGuide.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lblGuide.BackgroundStyle.Class = "";
            this.lblGuide.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblGuide.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblGuide.Location = new System.Drawing.Point(16, 14);
            this.lblGuide.Name = "lblGuide";
            this.lblGuide.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblGuide.Size = new System.Drawing.Size(153, 23);
            this.lblGuide.TabIndex = 0;
            this.lblGuide.Tag = "guide_1";
            this.lblGuide.Text = "使用向导";
            this.lblGuide.Click += new System.EventHandler(this.lblGuide_Click);
            // 
            // tabItemGuide
            // 
            this.tabItemGuide.AttachedControl = this.superTabControlPanel3;
            this.tabItemGuide.CloseButtonVisible = false;
            this.tabItemGuide.GlobalItem = false;
            this.tabItemGuide.Name = "tabItemGuide";
            this.tabItemGuide.Text = "使用向导";
            // 
            // superTabControlPanel2
            // 
            this.superTabControlPanel2.Controls.Add(this.selfMadeUrl);
            this.superTabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel2.Location = new System.Drawing.Point(0, 0);
            this.superTabControlPanel2.Name = "superTabControlPanel2";
            this.superTabControlPanel2.Size = new System.Drawing.Size(874, 251);
            this.superTabControlPanel2.TabIndex = 0;
            this.superTabControlPanel2.TabItem = this.tabItemWeb;
            // 
            // selfMadeUrl
            // 
            this.selfMadeUrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selfMadeUrl.Location = new System.Drawing.Point(0, 0);
            this.selfMadeUrl.Name = "selfMadeUrl";
            this.selfMadeUrl.Size = new System.Drawing.Size(874, 251);
            this.selfMadeUrl.TabIndex = 0;
            // 
            // tabItemWeb
            // 
            this.tabItemWeb.AttachedControl = this.superTabControlPanel2;
            this.tabItemWeb.CloseButtonVisible = false;
            this.tabItemWeb.GlobalItem = false;
            this.tabItemWeb.Name = "tabItemWeb";
            this.tabItemWeb.Text = "网页浏览";
            // 
            // tab_pannelweb
            // 
            this.tab_pannelweb.Controls.Add(this.tabPage3);
            this.tab_pannelweb.Controls.Add(this.tabPage1);
            this.tab_pannelweb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tab_pannelweb.Location = new System.Drawing.Point(0, 28);
            this.tab_pannelweb.Name = "tab_pannelweb";
            this.tab_pannelweb.SelectedIndex = 0;
            this.tab_pannelweb.Size = new System.Drawing.Size(874, 149);
            this.tab_pannelweb.TabIndex = 2;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.newsBrowser);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(866, 123);
            this.tabPage3.TabIndex = 0;
            this.tabPage3.Text = "网页监控";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // m_pWebLogin
            // 
            this.newsBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newsBrowser.IsWebBrowserContextMenuEnabled = false;
            this.newsBrowser.Location = new System.Drawing.Point(3, 3);
            this.newsBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.newsBrowser.Name = "m_pWebLogin";
            this.newsBrowser.ScriptErrorsSuppressed = true;
            this.newsBrowser.Size = new System.Drawing.Size(860, 117);
            this.newsBrowser.TabIndex = 4;
            this.newsBrowser.WebBrowserShortcutsEnabled = false;
            this.newsBrowser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.NewsBrowser_DocumentCompleted);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.m_WebBrowser);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(866, 123);
            this.tabPage1.TabIndex = 1;
            this.tabPage1.Text = "浏览网页";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // m_WebBrowser
            // 
            this.m_WebBrowser.AllowWebBrowserDrop = false;
            this.m_WebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_WebBrowser.IsWebBrowserContextMenuEnabled = false;
            this.m_WebBrowser.Location = new System.Drawing.Point(3, 3);
            this.m_WebBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.m_WebBrowser.Name = "m_WebBrowser";
            this.m_WebBrowser.ScriptErrorsSuppressed = true;
            this.m_WebBrowser.Size = new System.Drawing.Size(860, 117);
            this.m_WebBrowser.TabIndex = 5;
            this.m_WebBrowser.WebBrowserShortcutsEnabled = false;
            this.m_WebBrowser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.PingLunBrowser_DocumentCompleted);
            // 
            // pnlWebTitle
            // 
            this.pnlWebTitle.Controls.Add(this.picClose);
            this.pnlWebTitle.Controls.Add(this.picOpen);
            this.pnlWebTitle.Controls.Add(this.lblProMonitor);
            this.pnlWebTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlWebTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlWebTitle.Name = "pnlWebTitle";
            this.pnlWebTitle.Size = new System.Drawing.Size(874, 28);
            this.pnlWebTitle.TabIndex = 1;
            // 
            // picClose
            // 
            this.picClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.picClose.Image = global::WebMonitor.Properties.Resources.Hide;
            this.picClose.Location = new System.Drawing.Point(818, 0);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(28, 28);
            this.picClose.TabIndex = 2;
            this.picClose.TabStop = false;
            this.picClose.Click += new System.EventHandler(this.SmallPanelHide_Click);
            //
            // picOpen
            //
            this.picOpen.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picOpen.Dock = System.Windows.Forms.DockStyle.Right;
            this.picOpen.Image = global::WebMonitor.Properties.Resources.Show;
            this.picOpen.Location = new System.Drawing.Point(846, 0);
            this.picOpen.Name = "picOpen";
            this.picOpen.Size = new System.Drawing.Size(28, 28);
            this.picOpen.TabIndex = 1;
            this.picOpen.TabStop = false;
            this.picOpen.Click += new System.EventHandler(this.SmallPanelShow_Click);
            // 
            // lblProMonitor
            // 
            this.lblProMonitor.AutoSize = true;
            this.lblProMonitor.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblProMonitor.Location = new System.Drawing.Point(8, 8);
            this.lblProMonitor.Name = "lblProMonitor";
            this.lblProMonitor.Size = new System.Drawing.Size(57, 12);
            this.lblProMonitor.TabIndex = 0;
            this.lblProMonitor.Text = "收缩菜单";
            //
            // niTaskMan
            // 
            this.niTaskMan.BalloonTipText = "双击弹出网站监控软件WebMonitor主界面";
            this.niTaskMan.ContextMenuStrip = this.cmsNotify;
            this.niTaskMan.Icon = ((System.Drawing.Icon)(resources.GetObject("niTaskMan.Icon")));
            this.niTaskMan.Text = "网站监控软件WebMonitor";
            this.niTaskMan.Visible = true;
            this.niTaskMan.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseDoubleClick);
            // 
            // cmsNotify
            // 
            this.cmsNotify.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemNotifyRun,
            this.menuItemNotifyStop,
            this.menuItemNotifySearch,
            this.toolStripSeparator1,
            this.menuItemNotifyShow,
            this.toolStripSeparator3,
            this.menuItemNotifyExit});
            this.cmsNotify.Name = "cmsNotify";
            this.cmsNotify.Size = new System.Drawing.Size(137, 126);
            // 
            // menuItemNotifyRun
            // 
            this.menuItemNotifyRun.Image = global::WebMonitor.Properties.Resources.Play;
            this.menuItemNotifyRun.Name = "menuItemNotifyRun";
            this.menuItemNotifyRun.Size = new System.Drawing.Size(136, 22);
            this.menuItemNotifyRun.Text = "启动监控";
            this.menuItemNotifyRun.Click += new System.EventHandler(this.exeTask);
            // 
            // menuItemNotifyStop
            // 
            this.menuItemNotifyStop.Image = global::WebMonitor.Properties.Resources.Pause;
            this.menuItemNotifyStop.Name = "menuItemNotifyStop";
            this.menuItemNotifyStop.Size = new System.Drawing.Size(136, 22);
            this.menuItemNotifyStop.Text = "停止监控";
            this.menuItemNotifyStop.Click += new System.EventHandler(this.btnMenuStop_Click);
            // 
            // menuItemNotifySearch
            // 
            this.menuItemNotifySearch.Image = global::WebMonitor.Properties.Resources.search_globe;
            this.menuItemNotifySearch.Name = "menuItemNotifySearch";
            this.menuItemNotifySearch.Size = new System.Drawing.Size(136, 22);
            this.menuItemNotifySearch.Text = "网页搜索";
            this.menuItemNotifySearch.Click += new System.EventHandler(delegate { this.btnWeb_Click(this.btnSearchWeb, System.EventArgs.Empty); });
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(133, 6);
            // 
            // menuItemNotifyShow
            // 
            this.menuItemNotifyShow.Image = global::WebMonitor.Properties.Resources.open__1_;
            this.menuItemNotifyShow.Name = "menuItemNotifyShow";
            this.menuItemNotifyShow.Size = new System.Drawing.Size(136, 22);
            this.menuItemNotifyShow.Text = "打开WebWatch";
            this.menuItemNotifyShow.Click += new System.EventHandler(this.TsmShowMain_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(133, 6);
            // 
            // menuItemNotifyExit
            // 
            this.menuItemNotifyExit.Image = global::WebMonitor.Properties.Resources.Quit;
            this.menuItemNotifyExit.Name = "menuItemNotifyExit";
            this.menuItemNotifyExit.Size = new System.Drawing.Size(136, 22);
            this.menuItemNotifyExit.Text = "关闭WebWatch";
            this.menuItemNotifyExit.Click += new System.EventHandler(this.menuItemNotifyExit_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1028, 574);
            this.Controls.Add(this.mainSplitContainer);
            this.Controls.Add(this.panel);
            this.Controls.Add(this.pnlTop);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "网站监控软件WebMonitor";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.pnlTop.ResumeLayout(false);
            this.ribbonControl.ResumeLayout(false);
            this.ribbonControl.PerformLayout();
            this.tab1.ResumeLayout(false);
            this.cms_webgrab.ResumeLayout(false);
            this.cmsTask.ResumeLayout(false);
            this.cmsTaskMan.ResumeLayout(false);
            this.cmsFavorite.ResumeLayout(false);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.cmsTabTask.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigator)).EndInit();
            this.mainSplitContainer.Panel1.ResumeLayout(false);
            this.mainSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mainSplitContainer)).EndInit();
            this.mainSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            this.bar1.ResumeLayout(false);
            this.panelDockContainer1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.groupBox.ResumeLayout(false);
            this.panelDockContainer2.ResumeLayout(false);
            this.groupPanel1.ResumeLayout(false);
            this.panelDockContainer4.ResumeLayout(false);
            this.container.Panel1.ResumeLayout(false);
            this.container.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.container)).EndInit();
            this.container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl1)).EndInit();
            this.superTabControl1.ResumeLayout(false);
            this.superTabControlPanel3.ResumeLayout(false);
            this.superTabControlPanel2.ResumeLayout(false);
            this.tab_pannelweb.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.pnlWebTitle.ResumeLayout(false);
            this.pnlWebTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOpen)).EndInit();
            this.cmsNotify.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
