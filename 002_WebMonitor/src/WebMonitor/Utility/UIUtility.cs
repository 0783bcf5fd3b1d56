using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace WebMonitor.Utility
{
    /// <summary>
    /// The tabs of a SuperTabControl, found by their name (the key).
    /// </summary>
    public static class UIUtility
    {
        private static SuperTabItem FindTab(string key, SuperTabControl tabControl)
        {
            foreach (BaseItem item in tabControl.Tabs)
            {
                if (item is SuperTabItem && item.Name == key)
                {
                    return (SuperTabItem)item;
                }
            }
            return null;
        }

        public static bool IsContainsTab(string key, SuperTabControl tabControl)
        {
            return FindTab(key, tabControl) != null;
        }

        public static void SelectTheTab(string key, SuperTabControl tabControl)
        {
            SuperTabItem tab = FindTab(key, tabControl);
            if (tab != null)
            {
                tabControl.SelectedTab = tab;
            }
        }

        /// <summary>
        /// Adds a closable tab named key, showing text, whose panel holds the control, and selects it.
        /// </summary>
        public static void addTabControl(string key, string text, SuperTabControl tabControl, Control control)
        {
            SuperTabControlPanel panel = new SuperTabControlPanel { Dock = DockStyle.Fill };
            SuperTabItem tab = new SuperTabItem { Name = key, Text = text, AttachedControl = panel };
            panel.TabItem = tab;
            control.Dock = DockStyle.Fill;
            panel.Controls.Add(control);
            tabControl.Controls.Add(panel);
            tabControl.Tabs.Add(tab);
            tabControl.SelectedTab = tab;
        }
    }
}
