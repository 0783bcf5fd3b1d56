// Stand-in for the tab strip that DotNetBar's tab controls, ribbon and dock bar share: a ToolStrip of
// tabs over the panels; choosing a tab shows its panel and hides the others.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class TabHost : Panel, ISupportInitialize
    {
        internal readonly ItemCollection TabItems = new ItemCollection();
        internal readonly ToolStrip Strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Top };
        private int selectedIndex = -1;

        internal TabHost()
        {
            TabItems.Changed += (sender, e) => Rebuild();
            Controls.Add(Strip);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        internal BaseItem Selected
        {
            get { return selectedIndex >= 0 && selectedIndex < TabItems.Count ? TabItems[selectedIndex] : null; }
        }

        internal int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                BaseItem old = Selected;
                selectedIndex = value;
                ShowSelected();
                if (Selected != old)
                {
                    OnSelectedChanged(old, Selected);
                }
            }
        }

        internal void TabClicked(BaseItem item)
        {
            if (TabItems.Contains(item) && Attached(item) != null)
            {
                SelectedIndex = TabItems.IndexOf(item);
            }
        }

        /// <summary>The panel a tab shows.</summary>
        internal virtual Control Attached(BaseItem item)
        {
            return null;
        }

        internal virtual void OnSelectedChanged(BaseItem oldItem, BaseItem newItem)
        {
        }

        internal virtual void Rebuild()
        {
            Strip.Items.Clear();
            foreach (BaseItem item in TabItems)
            {
                item.Host = this;
                Strip.Items.Add(item.CreateView(false));
            }
            ShowSelected();
        }

        internal void ShowSelected()
        {
            BaseItem selected = Selected;
            foreach (BaseItem item in TabItems)
            {
                Control panel = Attached(item);
                if (panel != null)
                {
                    panel.Visible = item == selected;
                }
                ToolStripButton button = item.View as ToolStripButton;
                if (button != null)
                {
                    button.Checked = item == selected;
                }
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control != Strip)
            {
                // The strip docks first, so the panels fill what it leaves.
                Strip.SendToBack();
                ShowSelected();
            }
        }
    }
}
