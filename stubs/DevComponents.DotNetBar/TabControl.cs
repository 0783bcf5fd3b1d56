// Stand-in for DotNetBar's TabControl, TabItem and TabControlPanel: a strip of tabs over the panels;
// choosing a tab shows its panel.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class TabControl : TabHost
    {
        public ItemCollection Tabs
        {
            get { return TabItems; }
        }

        public TabItem SelectedTab
        {
            get { return Selected as TabItem; }
            set { SelectedIndex = TabItems.IndexOf(value); }
        }

        public int SelectedTabIndex
        {
            get { return SelectedIndex; }
            set { SelectedIndex = value; }
        }

        public bool CanReorderTabs { get; set; }

        public Font SelectedTabFont { get; set; }

        public eTabStripStyle Style { get; set; }

        public eTabLayoutType TabLayoutType { get; set; }

        internal override Control Attached(BaseItem item)
        {
            TabItem tab = item as TabItem;
            return tab == null ? null : tab.AttachedControl;
        }
    }

    public class TabItem : BaseItem
    {
        private Control attachedControl;

        public TabItem()
        {
        }

        public TabItem(IContainer container)
        {
            container.Add(this);
        }

        public Control AttachedControl
        {
            get { return attachedControl; }
            set { attachedControl = value; Host?.ShowSelected(); }
        }

        public Color BackColor { get; set; }

        public Color BackColor2 { get; set; }

        public Color TextColor { get; set; }

        public eTabItemColor PredefinedColor { get; set; }
    }

    public class TabControlPanel : Panel
    {
        public TabItem TabItem { get; set; }

        public ItemStyle Style { get; } = new ItemStyle();
    }
}
