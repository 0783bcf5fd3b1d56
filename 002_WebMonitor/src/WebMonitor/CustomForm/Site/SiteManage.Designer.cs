using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using System.Drawing;
namespace WebMonitor.CustomForm.Site
{
    partial class SiteManage
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows ¹¦È·´úÂë

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SiteManage));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.ribbonBar1 = new DevComponents.DotNetBar.RibbonBar();
            this.buttonRefresh = new DevComponents.DotNetBar.ButtonItem();
            this.npopuMonitorSite = new DevComponents.DotNetBar.ButtonItem();
            this.buttonAdd = new DevComponents.DotNetBar.ButtonItem();
            this.buttonEdit = new DevComponents.DotNetBar.ButtonItem();
            this.buttoninfo = new DevComponents.DotNetBar.ButtonItem();
            this.buttonDelete = new DevComponents.DotNetBar.ButtonItem();
            this.buttonSearch = new DevComponents.DotNetBar.ButtonItem();
            this.buttonSearchFileds = new DevComponents.DotNetBar.ButtonItem();
            this.buttonStart = new DevComponents.DotNetBar.ButtonItem();
            this.buttonStop = new DevComponents.DotNetBar.ButtonItem();
            this.CloseButton = new DevComponents.DotNetBar.ButtonItem();
            this.bindingNavigator1 = new System.Windows.Forms.BindingNavigator(this.components);
            this.toolStripLabelMessage = new System.Windows.Forms.ToolStripLabel();
            this.bindingNavigatorCountItem = new System.Windows.Forms.ToolStripLabel();
            this.bindingNavigatorMoveFirstItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMovePreviousItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorPositionItem = new System.Windows.Forms.ToolStripTextBox();
            this.bindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorMoveNextItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveLastItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItem1 = new DevComponents.DotNetBar.ButtonItem();
            this.MenuItemUp = new DevComponents.DotNetBar.ButtonItem();
            this.urldbDataGridView1 = new DevComponents.DotNetBar.Controls.DataGridViewX();
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigator1)).BeginInit();
            this.bindingNavigator1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.urldbDataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonBar1
            // 
            this.ribbonBar1.AutoOverflowEnabled = true;
            // 
            // 
            // 
            this.ribbonBar1.BackgroundMouseOverStyle.Class = "";
            this.ribbonBar1.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.ribbonBar1.BackgroundStyle.Class = "";
            this.ribbonBar1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar1.ContainerControlProcessDialogKey = true;
            this.ribbonBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribbonBar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonRefresh,
            this.npopuMonitorSite,
            this.buttonAdd,
            this.buttonEdit,
            this.buttoninfo,
            this.buttonDelete,
            this.buttonSearch,
            this.buttonSearchFileds,
            this.buttonStart,
            this.buttonStop,
            this.CloseButton});
            this.ribbonBar1.Location = new System.Drawing.Point(0, 0);
            this.ribbonBar1.Name = "ribbonBar1";
            this.ribbonBar1.Size = new System.Drawing.Size(780, 55);
            this.ribbonBar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ribbonBar1.TabIndex = 0;
            // 
            // 
            // 
            this.ribbonBar1.TitleStyle.Class = "";
            this.ribbonBar1.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.ribbonBar1.TitleStyleMouseOver.Class = "";
            this.ribbonBar1.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar1.TitleVisible = false;
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.Image = global::WebMonitor.Properties.Resources.refresh;
            this.buttonRefresh.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.PopupWidth = 400;
            this.buttonRefresh.SubItemsExpandWidth = 14;
            this.buttonRefresh.Text = "Ë¢ÐÂ";
            this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
            // 
            // npopuMonitorSite
            // 
            this.npopuMonitorSite.Image = ((System.Drawing.Image)(resources.GetObject("npopuMonitorSite.Image")));
            this.npopuMonitorSite.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.npopuMonitorSite.Name = "npopuMonitorSite";
            this.npopuMonitorSite.PopupWidth = 400;
            this.npopuMonitorSite.SubItemsExpandWidth = 14;
            this.npopuMonitorSite.Text = "¼ì²é¾üÇé";
            this.npopuMonitorSite.Click += new System.EventHandler(this.npopuMonitorSite_Click);
            // 
            // buttonAdd
            // 
            this.buttonAdd.Image = global::WebMonitor.Properties.Resources.add;
            this.buttonAdd.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.PopupWidth = 400;
            this.buttonAdd.SubItemsExpandWidth = 14;
            this.buttonAdd.Text = "Ìí¼Ó";
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // buttonEdit
            // 
            this.buttonEdit.Image = global::WebMonitor.Properties.Resources.edit;
            this.buttonEdit.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.PopupWidth = 400;
            this.buttonEdit.SubItemsExpandWidth = 14;
            this.buttonEdit.Text = "ÐÞ¸Ä";
            this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
            // 
            // buttoninfo
            // 
            this.buttoninfo.Image = global::WebMonitor.Properties.Resources.Info;
            this.buttoninfo.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttoninfo.Name = "buttoninfo";
            this.buttoninfo.PopupWidth = 400;
            this.buttoninfo.SubItemsExpandWidth = 14;
            this.buttoninfo.Text = "ÏêÏ¸";
            this.buttoninfo.Visible = false;
            this.buttoninfo.Click += new System.EventHandler(this.buttoninfo_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Image = global::WebMonitor.Properties.Resources.Erase;
            this.buttonDelete.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.PopupWidth = 400;
            this.buttonDelete.SubItemsExpandWidth = 14;
            this.buttonDelete.Text = "É¾³ý";
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonSearch
            // 
            this.buttonSearch.Image = global::WebMonitor.Properties.Resources.search;
            this.buttonSearch.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.PopupWidth = 400;
            this.buttonSearch.SubItemsExpandWidth = 14;
            this.buttonSearch.Text = "²éÕÒ";
            this.buttonSearch.Visible = false;
            this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
            // 
            // buttonSearchFileds
            // 
            this.buttonSearchFileds.Image = global::WebMonitor.Properties.Resources.output;
            this.buttonSearchFileds.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonSearchFileds.Name = "buttonSearchFileds";
            this.buttonSearchFileds.PopupWidth = 400;
            this.buttonSearchFileds.SubItemsExpandWidth = 14;
            this.buttonSearchFileds.Text = "»¹Ô­²éÕÒ½á¹û";
            this.buttonSearchFileds.Visible = false;
            this.buttonSearchFileds.Click += new System.EventHandler(this.KeyPress_EndSearch);
            // 
            // buttonStart
            // 
            this.buttonStart.Image = global::WebMonitor.Properties.Resources.start;
            this.buttonStart.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.PopupWidth = 400;
            this.buttonStart.SubItemsExpandWidth = 14;
            this.buttonStart.Text = "ÆôÓÃ";
            this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
            // 
            // buttonStop
            // 
            this.buttonStop.Image = global::WebMonitor.Properties.Resources.stop3;
            this.buttonStop.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonStop.Name = "buttonStop";
            this.buttonStop.PopupWidth = 400;
            this.buttonStop.SubItemsExpandWidth = 14;
            this.buttonStop.Text = "½ûÓÃ";
            this.buttonStop.Click += new System.EventHandler(this.buttonStop_Click);
            // 
            // CloseButton
            // 
            this.CloseButton.Image = global::WebMonitor.Properties.Resources.close;
            this.CloseButton.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.PopupWidth = 400;
            this.CloseButton.SubItemsExpandWidth = 14;
            this.CloseButton.Text = "¹Ø±Õ";
            this.CloseButton.Click += new System.EventHandler(this.closeButtonItem_Click);
            // 
            // bindingNavigator1
            // 
            this.bindingNavigator1.AddNewItem = null;
            this.bindingNavigator1.BackColor = System.Drawing.Color.Transparent;
            this.bindingNavigator1.CountItem = this.toolStripLabelMessage;
            this.bindingNavigator1.CountItemFormat = "/{0}";
            this.bindingNavigator1.DeleteItem = null;
            this.bindingNavigator1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bindingNavigator1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bindingNavigatorCountItem,
            this.bindingNavigatorMoveFirstItem,
            this.bindingNavigatorMovePreviousItem,
            this.bindingNavigatorSeparator,
            this.bindingNavigatorPositionItem,
            this.toolStripLabelMessage,
            this.bindingNavigatorSeparator1,
            this.bindingNavigatorMoveNextItem,
            this.bindingNavigatorMoveLastItem,
            this.bindingNavigatorSeparator2});
            this.bindingNavigator1.Location = new System.Drawing.Point(0, 451);
            this.bindingNavigator1.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
            this.bindingNavigator1.MoveLastItem = this.bindingNavigatorMoveLastItem;
            this.bindingNavigator1.MoveNextItem = this.bindingNavigatorMoveNextItem;
            this.bindingNavigator1.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
            this.bindingNavigator1.Name = "bindingNavigator1";
            this.bindingNavigator1.PositionItem = this.bindingNavigatorPositionItem;
            this.bindingNavigator1.Size = new System.Drawing.Size(780, 25);
            this.bindingNavigator1.TabIndex = 3;
            this.bindingNavigator1.Text = "bindingNavigator1";
            this.bindingNavigator1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.bindingNavigator1_ItemClicked);
            // 
            // toolStripLabelMessage
            // 
            this.toolStripLabelMessage.Name = "toolStripLabelMessage";
            this.toolStripLabelMessage.Size = new System.Drawing.Size(44, 22);
            this.toolStripLabelMessage.Text = "/0 Ò³";
            this.toolStripLabelMessage.ToolTipText = "Òª·ÖÖ§µÄÏî¸öÊı";
            // 
            // bindingNavigatorCountItem
            // 
            this.bindingNavigatorCountItem.AutoSize = false;
            this.bindingNavigatorCountItem.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
            this.bindingNavigatorCountItem.Size = new System.Drawing.Size(220, 22);
            // 
            // bindingNavigatorMoveFirstItem
            // 
            this.bindingNavigatorMoveFirstItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveFirstItem.Image")));
            this.bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
            this.bindingNavigatorMoveFirstItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveFirstItem.Size = new System.Drawing.Size(64, 22);
            this.bindingNavigatorMoveFirstItem.Text = "µÚÒ»Ò³";
            // 
            // bindingNavigatorMovePreviousItem
            // 
            this.bindingNavigatorMovePreviousItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMovePreviousItem.Image")));
            this.bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
            this.bindingNavigatorMovePreviousItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMovePreviousItem.Size = new System.Drawing.Size(64, 22);
            this.bindingNavigatorMovePreviousItem.Text = "ÉÏÒ»Ò³";
            // 
            // bindingNavigatorSeparator
            // 
            this.bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
            this.bindingNavigatorSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNavigatorPositionItem
            // 
            this.bindingNavigatorPositionItem.AccessibleName = "Î»ÖÃ";
            this.bindingNavigatorPositionItem.AutoSize = false;
            this.bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
            this.bindingNavigatorPositionItem.Size = new System.Drawing.Size(50, 21);
            this.bindingNavigatorPositionItem.Text = "0";
            this.bindingNavigatorPositionItem.ToolTipText = "µ±Ç°Î»ÖÃ";
            this.bindingNavigatorPositionItem.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.bindingNavigatorPositionItem_KeyPress);
            // 
            // bindingNavigatorSeparator1
            // 
            this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            this.bindingNavigatorSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNavigatorMoveNextItem
            // 
            this.bindingNavigatorMoveNextItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveNextItem.Image")));
            this.bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
            this.bindingNavigatorMoveNextItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveNextItem.Size = new System.Drawing.Size(64, 22);
            this.bindingNavigatorMoveNextItem.Text = "ÏÂÒ»Ò³";
            // 
            // bindingNavigatorMoveLastItem
            // 
            this.bindingNavigatorMoveLastItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveLastItem.Image")));
            this.bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
            this.bindingNavigatorMoveLastItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveLastItem.Size = new System.Drawing.Size(76, 22);
            this.bindingNavigatorMoveLastItem.Text = "×îºóÒ»Ò³";
            // 
            // bindingNavigatorSeparator2
            // 
            this.bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
            this.bindingNavigatorSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // menuItem1
            // 
            this.menuItem1.Image = global::WebMonitor.Properties.Resources.Pinion;
            this.menuItem1.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.menuItem1.Name = "menuItem1";
            this.menuItem1.SubItemsExpandWidth = 14;
            this.menuItem1.Text = "ÆóÒµÈ·ÈÏ¼ì²é";
            // 
            // MenuItemUp
            // 
            this.MenuItemUp.Image = global::WebMonitor.Properties.Resources.Pinion;
            this.MenuItemUp.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.MenuItemUp.Name = "MenuItemUp";
            this.MenuItemUp.SubItemsExpandWidth = 14;
            this.MenuItemUp.Text = "ÐÞ¸Ä";
            // 
            // urldbDataGridView1
            // 
            this.urldbDataGridView1.AllowUserToAddRows = false;
            this.urldbDataGridView1.AllowUserToDeleteRows = false;
            this.urldbDataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.urldbDataGridView1.DefaultCellStyle = dataGridViewCellStyle1;
            this.urldbDataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.urldbDataGridView1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.urldbDataGridView1.Location = new System.Drawing.Point(0, 55);
            this.urldbDataGridView1.Name = "urldbDataGridView1";
            this.urldbDataGridView1.ReadOnly = true;
            this.urldbDataGridView1.RowTemplate.Height = 23;
            this.urldbDataGridView1.Size = new System.Drawing.Size(780, 396);
            this.urldbDataGridView1.TabIndex = 4;
            // 
            // SiteManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(780, 476);
            this.Controls.Add(this.urldbDataGridView1);
            this.Controls.Add(this.bindingNavigator1);
            this.Controls.Add(this.ribbonBar1);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "SiteManage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Õ¾µã¹ÜÀí¡¢¼à¿ØÕ¾µã";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SiteManage_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigator1)).EndInit();
            this.bindingNavigator1.ResumeLayout(false);
            this.bindingNavigator1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.urldbDataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ButtonItem menuItem1;
        private ButtonItem MenuItemUp;
        private RibbonBar ribbonBar1;
        private ButtonItem buttonAdd;
        private ButtonItem buttonEdit;
        private ButtonItem buttonDelete;
        private ButtonItem buttonSearch;
        private ButtonItem buttonSearchFileds;
        private ButtonItem buttonStart;
        private ButtonItem buttonStop;
        private ButtonItem npopuMonitorSite;
        private ButtonItem buttonRefresh;
        private ButtonItem CloseButton;
        private BindingNavigator bindingNavigator1;
        private ToolStripLabel toolStripLabelMessage;
        private ToolStripLabel bindingNavigatorCountItem;
        private ToolStripButton bindingNavigatorMoveFirstItem;
        private ToolStripButton bindingNavigatorMovePreviousItem;
        private ToolStripSeparator bindingNavigatorSeparator;
        private ToolStripTextBox bindingNavigatorPositionItem;
        private ToolStripSeparator bindingNavigatorSeparator1;
        private ToolStripButton bindingNavigatorMoveNextItem;
        private ToolStripButton bindingNavigatorMoveLastItem;
        private ToolStripSeparator bindingNavigatorSeparator2;
        private ButtonItem buttoninfo;
        private TabItem tabItem1;
        private DataGridViewX urldbDataGridView1;
    }
}
