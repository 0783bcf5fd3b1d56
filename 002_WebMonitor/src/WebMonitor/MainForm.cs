/*
 * Declares the main window's state as a partial Windows Forms class: ribbon bars and buttons,
 * context menus, a tree view, a custom list view, two embedded web browsers, a tray icon, a timer,
 * a background worker and a save dialog. Alongside these per-window controls it keeps static
 * fields (the current list item, delegates, image keys and a form reference), which live once per
 * process and can be read by other code without a form reference. Dispose releases the component
 * container before handing off to the base form's cleanup.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using WebMonitor.CustomClass;
using Dele_ChangeColums = WebMonitor.CustomControl.Dele_ChangeColums;

namespace WebMonitor
{
    public partial class MainForm : Office2007Form
    {
        #region ----声明变量----

        /// <summary>
        /// Container that non-visual components can be registered with; Dispose releases it, so
        /// anything added to it is freed along with the form.
        /// </summary>
        private IContainer components;
        private Panel panelTop;
        private RibbonPanel ribbonPanel;
        private RibbonBar ribbonBar1;
        private ButtonItem buttonItem1;
        private ButtonItem buttonItem2;
        private ButtonItem buttonItem3;
        private RibbonTabItem ribbonTabItem;
        private ButtonItem buttonItem4;
        private Timer timer;
        private Panel panelMain;
        private StyleManager styleManager;
        private ToolStripStatusLabel statusLabel;
        private ImageList imageList1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem menuItem1;
        private ToolStripMenuItem menuItem2;
        private ToolStripMenuItem menuItem3;
        private ToolStripMenuItem menuItem4;
        private ImageList imageList2;
        private ContextMenuStrip contextMenuStrip2;
        private ToolStripMenuItem menuItem5;
        private ToolStripMenuItem menuItem6;
        private ToolStripMenuItem menuItem7;
        private ContextMenuStrip contextMenuStrip3;
        private ToolStripMenuItem menuItem8;
        private ToolStripMenuItem menuItem9;
        private ToolStripMenuItem menuItem10;
        private ToolStripMenuItem menuItem11;
        private ContextMenuStrip contextMenuStrip4;
        private ToolStripMenuItem menuItem12;
        private ToolStripSeparator separator1;
        private ToolStripMenuItem menuItem13;
        private ToolStripMenuItem menuItem14;
        private ToolStripMenuItem menuItem15;
        private ToolStripSeparator separator2;
        private ToolStripMenuItem menuItem16;
        private ToolStripMenuItem menuItem17;
        private ToolStripMenuItem menuItem18;
        private ToolStripMenuItem menuItem19;
        private ToolStripSeparator separator3;
        private ToolStripSeparator separator4;
        private ToolStripSeparator separator5;
        private ToolStripMenuItem menuItem20;
        private SaveFileDialog saveFileDialog;
        private RibbonBar ribbonBar2;
        private ButtonItem buttonItem5;
        private ButtonItem buttonItem6;
        private ButtonItem buttonItem7;
        private RibbonBar ribbonBar3;
        private ButtonItem buttonItem8;
        private ButtonItem buttonItem9;
        private ButtonItem buttonItem10;
        private RibbonBar ribbonBar4;
        private ButtonItem buttonItem11;
        private ButtonItem buttonItem12;
        private ButtonItem buttonItem13;
        private ButtonItem buttonItem14;
        private ButtonItem buttonItem15;
        private ToolStripMenuItem menuItem21;
        private ToolStripSeparator separator6;
        private ToolStripMenuItem menuItem22;
        private ToolStripMenuItem menuItem23;
        private ButtonItem buttonItem16;
        private ButtonItem buttonItem17;
        private ButtonItem buttonItem18;
        private ButtonItem buttonItem19;
        private BackgroundWorker backgroundWorker;
        private ContextMenuStrip contextMenuStrip5;
        private ToolStripMenuItem menuItem24;
        private ButtonItem buttonItem20;
        private ButtonItem buttonItem21;
        private SplitContainer splitContainerMain;
        private SplitContainer splitContainerLeft;
        private Bar dockBar;
        private SplitContainer splitContainer3;
        private TreeView treeView2;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel;
        private PanelDockContainer panelDockContainer3;
        private SuperTabControl superTabControl;
        private SuperTabControlPanel superTabControlPanel1;
        private LabelX labelX1;
        private LabelX labelX2;
        private LabelX labelX3;
        private LabelX labelX4;
        private LabelX labelX5;
        private SuperTabItem superTabItem1;
        private SuperTabControlPanel superTabControlPanel2;
        /// <summary>
        /// Custom list view subclass rather than the stock control, so any behaviour it adds lives
        /// in that class, not here.
        /// </summary>
        private CustomControl.MyListViewEx listViewEx;
        private SuperTabItem superTabItem2;
        private Panel panelBrowser;
        private Label label1;
        private System.Windows.Forms.TabControl tabControl;
        private TabPage tabPage1;
        private WebBrowser webBrowser1;
        private TabPage tabPage2;
        private WebBrowser webBrowser2;
        private ButtonItem buttonItem22;
        private ButtonItem buttonItem23;
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private NotifyIcon notifyIcon;
        private ContextMenuStrip contextMenuStripTray;
        private ToolStripMenuItem menuItem25;
        private ToolStripMenuItem menuItem26;
        private ToolStripMenuItem menuItem27;
        private ToolStripSeparator separator7;
        private ToolStripMenuItem menuItem28;
        private ToolStripSeparator separator8;
        private ToolStripMenuItem menuItem29;


        /// <summary>
        /// Public static, so one list item slot is shared by every MainForm and by outside code; it
        /// is null until some code assigns it.
        /// </summary>
        public static ListViewItem CurrentListItem;

        /// <summary>
        /// The image keys are static readonly, so they can be assigned only in a static
        /// constructor or initializer and stay fixed for the process.
        /// </summary>
        private static readonly string catalogImageKey;

        private static readonly string keywordImageKey;

        private static readonly string disabledKeywordImageKey;

        private static readonly string siteImageKey;

        private static readonly string reportCatalogImageKey;

        private static readonly string reportImageKey;

        /// <summary>
        /// Per-instance tree node reference of the custom node type; like every reference field
        /// here it starts as null.
        /// </summary>
        private CustomControl.TreeNodeEx dragOverNode;

        /// <summary>
        /// Public static delegate shared process-wide; invoking it while null throws
        /// NullReferenceException, so callers must check it or use a null-conditional call.
        /// </summary>
        public static CustomControl.Dele_ChangeWebBrowserNews ChangeWebBrowserNews;

        /// <summary>
        /// Starts as null; any code that builds a path from it must assign it first.
        /// </summary>
        private string newsPagePath;

        private ThemeClass themeClass;

        private KeywordClass keywordClass;

        /// <summary>
        /// The three text fields start as null and carry no initializer, so their values come only
        /// from later assignments.
        /// </summary>
        private string text1;

        private string text2;

        private string text3;

        /// <summary>
        /// Same pattern as the browser delegate above: a public static hook that stays null until
        /// assigned and must be null-checked before being called.
        /// </summary>
        public static Dele_ChangeColums E_ChangeCloums;

        /// <summary>
        /// Static slot for one MainForm reference; if several forms are created, whichever
        /// assignment ran last wins.
        /// </summary>
        private static MainForm instance;

        /// <summary>
        /// Static delegate fields share one value across all forms and remain null until assigned.
        /// </summary>
        private static BaseForm.Del_Update updateDelegate;

        private static MethodInvoker methodInvoker;

        /// <summary>
        /// NoInlining keeps Dispose as its own call frame, so the JIT never folds it into a caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // The container is only created when components need it, so the null check avoids a
            // NullReferenceException when none were added; skipping on a false disposing flag
            // avoids touching managed objects during finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Called on every path, including finalization, so the base form still releases its
            // window handle and child controls.
            base.Dispose(disposing);
        }

        #endregion

    }
}
