// Stand-in for DotNetBar's ribbon (RibbonControl, RibbonTabItem, RibbonPanel, RibbonBar): the tabs and
// labels show in a strip over the tab panels, and each ribbon bar shows its items as ToolStrip buttons.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class RibbonControl : TabHost
    {
        public ItemCollection Items
        {
            get { return TabItems; }
        }

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();

        public Font KeyTipsFont { get; set; }

        public eDotNetBarStyle Style { get; set; }

        public RibbonSystemText SystemText { get; } = new RibbonSystemText();

        public int TabGroupHeight { get; set; }

        internal override Control Attached(BaseItem item)
        {
            RibbonTabItem tab = item as RibbonTabItem;
            return tab == null ? null : tab.Panel;
        }

        internal override void Rebuild()
        {
            base.Rebuild();
            foreach (BaseItem item in TabItems)
            {
                RibbonTabItem tab = item as RibbonTabItem;
                if (tab != null && tab.CheckedBeforeShown && Selected == null)
                {
                    SelectedIndex = TabItems.IndexOf(tab);
                }
            }
        }
    }

    public class RibbonSystemText
    {
        public string MaximizeRibbonText { get; set; }
        public string MinimizeRibbonText { get; set; }
        public string QatAddItemText { get; set; }
        public string QatCustomizeMenuLabel { get; set; }
        public string QatCustomizeText { get; set; }
        public string QatDialogAddButton { get; set; }
        public string QatDialogCancelButton { get; set; }
        public string QatDialogCaption { get; set; }
        public string QatDialogCategoriesLabel { get; set; }
        public string QatDialogOkButton { get; set; }
        public string QatDialogPlacementCheckbox { get; set; }
        public string QatDialogRemoveButton { get; set; }
        public string QatPlaceAboveRibbonText { get; set; }
        public string QatPlaceBelowRibbonText { get; set; }
        public string QatRemoveItemText { get; set; }
    }

    public class RibbonTabItem : BaseItem
    {
        private RibbonPanel panel;

        internal bool CheckedBeforeShown;

        public RibbonPanel Panel
        {
            get { return panel; }
            set { panel = value; Host?.ShowSelected(); }
        }

        public bool Checked
        {
            get { return Host != null ? Host.Selected == this : CheckedBeforeShown; }
            set
            {
                CheckedBeforeShown = value;
                if (value && Host != null)
                {
                    Host.SelectedIndex = Host.TabItems.IndexOf(this);
                }
            }
        }
    }

    public class RibbonPanel : Panel
    {
        public eDotNetBarStyle ColorSchemeStyle { get; set; }

        public ElementStyle Style { get; } = new ElementStyle();

        public ElementStyle StyleMouseDown { get; } = new ElementStyle();

        public ElementStyle StyleMouseOver { get; } = new ElementStyle();
    }

    public class RibbonBar : Panel
    {
        private readonly ToolStrip strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Fill, ImageScalingSize = new Size(32, 32) };

        public RibbonBar()
        {
            Items.Changed += (sender, e) =>
            {
                strip.Items.Clear();
                foreach (BaseItem item in Items)
                {
                    strip.Items.Add(item.CreateView(false));
                }
            };
            Controls.Add(strip);
        }

        public ItemCollection Items { get; } = new ItemCollection();

        public bool AutoOverflowEnabled { get; set; }

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();

        public ElementStyle BackgroundMouseOverStyle { get; } = new ElementStyle();

        public ElementStyle TitleStyle { get; } = new ElementStyle();

        public ElementStyle TitleStyleMouseOver { get; } = new ElementStyle();

        public bool TitleVisible { get; set; }

        public bool ContainerControlProcessDialogKey { get; set; }

        public eDotNetBarStyle Style { get; set; }
    }
}
