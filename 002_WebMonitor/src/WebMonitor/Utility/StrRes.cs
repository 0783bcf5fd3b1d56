using System.Windows.Forms;

namespace WebMonitor.Utility
{
    /// <summary>
    /// Texts of the user interface, read by name from the program's resources.
    /// </summary>
    public static class StrRes
    {
        public static string UiResource(string name)
        {
            string text = Properties.Resources.ResourceManager.GetString(name);
            // The product name falls back to the one the assembly carries.
            if (text == null && name == "ProductName")
            {
                text = Application.ProductName;
            }
            return text ?? name;
        }
    }
}
