// Stand-in for DotNetBar's dock bar (Bar, DockContainerItem, PanelDockContainer): its items are tabs
// under the panels they carry; choosing one shows its panel.
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class Bar : TabHost
    {
        public Bar()
        {
            Strip.Dock = DockStyle.Bottom;
        }

        public ItemCollection Items
        {
            get { return TabItems; }
        }

        public int SelectedDockTab
        {
            get { return SelectedIndex; }
            set { SelectedIndex = value; }
        }

        public bool AutoSyncBarCaption { get; set; }

        public eGrabHandleStyle GrabHandleStyle { get; set; }

        public eLayoutType LayoutType { get; set; }

        public bool Stretch { get; set; }

        public eDotNetBarStyle Style { get; set; }

        internal override Control Attached(BaseItem item)
        {
            DockContainerItem dock = item as DockContainerItem;
            return dock == null ? null : dock.Control;
        }
    }

    public class DockContainerItem : BaseItem
    {
        private Control control;

        public Control Control
        {
            get { return control; }
            set { control = value; Host?.ShowSelected(); }
        }
    }

    public class PanelDockContainer : PanelEx
    {
    }

    public class PanelEx : Panel
    {
        public System.Drawing.Color CanvasColor { get; set; }

        public eDotNetBarStyle ColorSchemeStyle { get; set; }

        public ItemStyle Style { get; } = new ItemStyle();
    }
}
