// Stand-in for DotNetBar's SuperTabControl, SuperTabItem, SuperTabControlPanel and their event
// arguments: a strip of tabs over the panels, with a close box that closes the selected tab.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class SuperTabControl : TabHost
    {
        public SuperTabControl()
        {
            ControlBox.CloseBox.Click += (sender, e) => CloseTab(SelectedTab);
        }

        public event EventHandler<SuperTabStripSelectedTabChangedEventArgs> SelectedTabChanged;

        public event EventHandler<SuperTabStripTabItemCloseEventArgs> TabItemClose;

        public ItemCollection Tabs
        {
            get { return TabItems; }
        }

        public SuperTabItem SelectedTab
        {
            get { return Selected as SuperTabItem; }
            set { SelectedIndex = TabItems.IndexOf(value); }
        }

        public int SelectedTabIndex
        {
            get { return SelectedIndex; }
            set { SelectedIndex = value; }
        }

        public SuperTabControlPanel SelectedPanel
        {
            get { return Attached(Selected) as SuperTabControlPanel; }
        }

        public SuperTabControlBox ControlBox { get; } = new SuperTabControlBox();

        public bool AntiAlias { get; set; }

        public bool CloseButtonOnTabsVisible { get; set; }

        public bool ReorderTabsEnabled { get; set; }

        public Font SelectedTabFont { get; set; }

        public Font TabFont
        {
            get { return Strip.Font; }
            set { Strip.Font = value; }
        }

        internal override Control Attached(BaseItem item)
        {
            SuperTabItem tab = item as SuperTabItem;
            return tab == null ? null : tab.AttachedControl;
        }

        internal override void Rebuild()
        {
            base.Rebuild();
            ToolStripItem close = ControlBox.CloseBox.Bind(new ToolStripButton { Alignment = ToolStripItemAlignment.Right });
            close.Text = "×";
            Strip.Items.Add(close);
        }

        internal override void OnSelectedChanged(BaseItem oldItem, BaseItem newItem)
        {
            SelectedTabChanged?.Invoke(this, new SuperTabStripSelectedTabChangedEventArgs(newItem));
        }

        /// <summary>Asks TabItemClose, then takes the tab and its panel away.</summary>
        private void CloseTab(SuperTabItem tab)
        {
            if (tab == null || !tab.CloseButtonVisible)
            {
                return;
            }
            SuperTabStripTabItemCloseEventArgs e = new SuperTabStripTabItemCloseEventArgs(tab);
            TabItemClose?.Invoke(this, e);
            if (e.Cancel)
            {
                return;
            }
            int index = TabItems.IndexOf(tab);
            if (tab.AttachedControl != null)
            {
                Controls.Remove(tab.AttachedControl);
            }
            TabItems.Remove(tab);
            SelectedIndex = Math.Min(index, TabItems.Count - 1);
        }
    }

    public class SuperTabControlBox : BaseItem
    {
        public BaseItem MenuBox { get; } = new BaseItem();

        public BaseItem CloseBox { get; } = new BaseItem();
    }

    public class SuperTabItem : BaseItem
    {
        private Control attachedControl;

        public Control AttachedControl
        {
            get { return attachedControl; }
            set { attachedControl = value; Host?.ShowSelected(); }
        }

        public bool CloseButtonVisible { get; set; } = true;

        public bool GlobalItem { get; set; }

        public object TabStripItem { get; set; }
    }

    public class SuperTabControlPanel : Panel
    {
        public SuperTabItem TabItem { get; set; }
    }

    public class SuperTabStripSelectedTabChangedEventArgs : EventArgs
    {
        public SuperTabStripSelectedTabChangedEventArgs(BaseItem newValue)
        {
            NewValue = newValue;
        }

        public BaseItem NewValue { get; }
    }

    public class SuperTabStripTabItemCloseEventArgs : CancelEventArgs
    {
        public SuperTabStripTabItemCloseEventArgs(BaseItem tab)
        {
            Tab = tab;
        }

        public BaseItem Tab { get; }
    }
}
