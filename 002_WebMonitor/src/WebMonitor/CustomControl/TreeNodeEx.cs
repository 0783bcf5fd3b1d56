using System;
using System.Windows.Forms;

namespace WebMonitor.CustomControl
{
    /// <summary>
    /// A tree node that also carries what the trees of the main window need: its kind, its plain
    /// text, and the theme, keyword and click data.
    /// </summary>
    public class TreeNodeEx : TreeNode
    {
        public TreeNodeEx()
        {
            DateTime = DateTime.Now;
        }

        public TreeNodeEx(string text) : base(text)
        {
            DateTime = DateTime.Now;
        }

        public string TextValue { get; set; }
        public TreeNodeType NodeType { get; set; }
        public bool IsSystem { get; set; }
        public bool Enable { get; set; }
        public bool IsLast { get; set; }
        public string KeyWord { get; set; }
        /// <summary>
        /// When the node was made (for a clicked search, when it was clicked).
        /// </summary>
        public DateTime DateTime { get; set; }

        /// <summary>
        /// A copy of this node without its children.
        /// </summary>
        public TreeNodeEx CloneNode()
        {
            return new TreeNodeEx(Text)
            {
                Name = Name,
                Tag = Tag,
                ToolTipText = ToolTipText,
                ImageKey = ImageKey,
                SelectedImageKey = SelectedImageKey,
                TextValue = TextValue,
                NodeType = NodeType,
                IsSystem = IsSystem,
                Enable = Enable,
                IsLast = IsLast,
                KeyWord = KeyWord,
                DateTime = DateTime
            };
        }
    }
}
