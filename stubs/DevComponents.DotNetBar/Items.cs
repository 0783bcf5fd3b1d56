// Stand-in for DotNetBar's items (BaseItem, ButtonItem, LabelItem, ComboBoxItem): each item shows as a
// ToolStrip item in the bar that holds it, raises Click, and shows its sub-items as a drop-down.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class ItemCollection : Collection<BaseItem>
    {
        internal event EventHandler Changed;

        public void AddRange(BaseItem[] items)
        {
            foreach (BaseItem item in items)
            {
                Add(item);
            }
        }

        protected override void InsertItem(int index, BaseItem item)
        {
            base.InsertItem(index, item);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class BaseItem : Component
    {
        private string text;
        private Image image;
        private bool visible = true;
        private bool enabled = true;

        /// <summary>The ToolStrip item that shows this item, once a bar has built it.</summary>
        internal ToolStripItem View;

        /// <summary>The tab control that shows this item as one of its tabs.</summary>
        internal TabHost Host;

        public BaseItem()
        {
            SubItems.Changed += (sender, e) => Refresh();
        }

        public string Name { get; set; }

        public object Tag { get; set; }

        public ItemCollection SubItems { get; } = new ItemCollection();

        public event EventHandler Click;

        public string Text
        {
            get { return text; }
            set { text = value; if (View != null) View.Text = value; }
        }

        public Image Image
        {
            get { return image; }
            set { image = value; if (View != null) View.Image = value; }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; if (View != null) View.Visible = value; }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; if (View != null) View.Enabled = value; }
        }

        public override string ToString()
        {
            return text ?? string.Empty;
        }

        protected virtual void OnClick(EventArgs e)
        {
            Click?.Invoke(this, e);
        }

        /// <summary>Builds the ToolStrip item that shows this item: in a menu, a menu item; in a bar, a
        /// button, or a split button when there are sub-items (its arrow opens them, its button clicks).</summary>
        internal virtual ToolStripItem CreateView(bool inMenu)
        {
            ToolStripItem view;
            if (inMenu || SubItems.Count > 0)
            {
                ToolStripDropDownItem dropDown = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripSplitButton();
                foreach (BaseItem sub in SubItems)
                {
                    dropDown.DropDownItems.Add(sub.CreateView(true));
                }
                view = dropDown;
            }
            else
            {
                view = new ToolStripButton();
            }
            return Bind(view);
        }

        /// <summary>Sub-items are often added after the item is shown: build its view again.</summary>
        private void Refresh()
        {
            ToolStripItem old = View;
            if (old != null && old.Owner != null)
            {
                ToolStrip owner = old.Owner;
                owner.Items.Insert(owner.Items.IndexOf(old), CreateView(old is ToolStripMenuItem));
                owner.Items.Remove(old);
            }
        }

        internal ToolStripItem Bind(ToolStripItem view)
        {
            View = view;
            view.Text = text;
            view.Image = image;
            view.Visible = visible;
            view.Enabled = enabled;
            EventHandler click = (sender, e) =>
            {
                Host?.TabClicked(this);
                OnClick(e);
            };
            if (view is ToolStripSplitButton split)
            {
                split.ButtonClick += click;
            }
            else
            {
                view.Click += click;
            }
            return view;
        }
    }

    public class ButtonItem : BaseItem
    {
        private eImagePosition imagePosition;

        public Size ImageFixedSize { get; set; }

        public eItemAlignment ItemAlignment { get; set; }

        public int SubItemsExpandWidth { get; set; }

        public int PopupWidth { get; set; }

        public eImagePosition ImagePosition
        {
            get { return imagePosition; }
            set { imagePosition = value; if (View != null) View.TextImageRelation = Relation(value); }
        }

        internal override ToolStripItem CreateView(bool inMenu)
        {
            ToolStripItem view = base.CreateView(inMenu);
            view.TextImageRelation = Relation(imagePosition);
            return view;
        }

        internal static TextImageRelation Relation(eImagePosition position)
        {
            switch (position)
            {
                case eImagePosition.Top: return TextImageRelation.ImageAboveText;
                case eImagePosition.Bottom: return TextImageRelation.TextAboveImage;
                case eImagePosition.Right: return TextImageRelation.TextBeforeImage;
                default: return TextImageRelation.ImageBeforeText;
            }
        }
    }

    public class LabelItem : BaseItem
    {
        public Cursor Cursor { get; set; }

        public int PaddingLeft { get; set; }

        public int PaddingBottom { get; set; }

        public StringAlignment TextAlignment { get; set; }

        public StringAlignment TextLineAlignment { get; set; }

        internal override ToolStripItem CreateView(bool inMenu)
        {
            return inMenu ? base.CreateView(true) : Bind(new ToolStripLabel());
        }
    }

    /// <summary>A list item of a combo box, shown by its Text.</summary>
    public class ComboBoxItem : BaseItem
    {
    }
}
