// Stand-in for DotNetBar's DevComponents.DotNetBar.Controls: TextBoxX, TextBoxDropDown, CheckBoxX,
// ComboBoxEx, DataGridViewX, ListViewEx and GroupPanel, each the plain Windows Forms control beneath.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    public class TextBoxX : TextBox
    {
        public ElementStyle Border { get; } = new ElementStyle();
    }

    /// <summary>A text box; a click on it is the drop-down request its owner handles.</summary>
    public class TextBoxDropDown : TextBox
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();

        public Editors.InputButtonSettings ButtonDropDown { get; } = new Editors.InputButtonSettings();

        public eDotNetBarStyle Style { get; set; }
    }

    /// <summary>A check box; with CheckBoxStyle RadioButton it acts as a radio button among the
    /// radio-style CheckBoxX controls of the same parent.</summary>
    public class CheckBoxX : CheckBox
    {
        private eCheckBoxStyle checkBoxStyle;

        public CheckBoxX()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();

        public object CheckValue { get; set; }

        public eDotNetBarStyle Style { get; set; }

        public eCheckBoxStyle CheckBoxStyle
        {
            get { return checkBoxStyle; }
            set { checkBoxStyle = value; AutoCheck = value != eCheckBoxStyle.RadioButton; }
        }

        protected override void OnClick(System.EventArgs e)
        {
            if (checkBoxStyle == eCheckBoxStyle.RadioButton)
            {
                Checked = true;
            }
            base.OnClick(e);
        }

        protected override void OnCheckedChanged(System.EventArgs e)
        {
            if (Checked && checkBoxStyle == eCheckBoxStyle.RadioButton && Parent != null)
            {
                foreach (Control sibling in Parent.Controls)
                {
                    CheckBoxX other = sibling as CheckBoxX;
                    if (other != null && other != this && other.checkBoxStyle == eCheckBoxStyle.RadioButton)
                    {
                        other.Checked = false;
                    }
                }
            }
            base.OnCheckedChanged(e);
        }
    }

    /// <summary>A combo box; when owner-drawn it draws each item's text itself.</summary>
    public class ComboBoxEx : ComboBox
    {
        public eDotNetBarStyle Style { get; set; }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font, e.Bounds, e.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }

    public class DataGridViewX : DataGridView
    {
    }

    public class ListViewEx : ListView
    {
        public ElementStyle Border { get; } = new ElementStyle();
    }

    /// <summary>A group box: a caption over the controls it holds.</summary>
    public class GroupPanel : GroupBox
    {
        public GroupPanel()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        public Color CanvasColor { get; set; }

        public eDotNetBarStyle ColorSchemeStyle { get; set; }

        public ElementStyle Style { get; } = new ElementStyle();

        public ElementStyle StyleMouseDown { get; } = new ElementStyle();

        public ElementStyle StyleMouseOver { get; } = new ElementStyle();
    }
}
