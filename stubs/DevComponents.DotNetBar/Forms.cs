// Stand-in for DotNetBar's Office2007Form, StyleManager, ButtonX, LabelX and ColorPickerButton, built
// on Form, Component, Button and Label.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class Office2007Form : Form
    {
    }

    public class StyleManager : Component
    {
        public StyleManager()
        {
        }

        public StyleManager(IContainer container)
        {
            container.Add(this);
        }

        public eStyle ManagerStyle { get; set; }
    }

    public class ButtonX : Button
    {
        private eImagePosition imagePosition;

        public eButtonColor ColorTable { get; set; }

        public Size ImageFixedSize { get; set; }

        public EllipticalShapeDescriptor Shape { get; set; }

        public eDotNetBarStyle Style { get; set; }

        public eImagePosition ImagePosition
        {
            get { return imagePosition; }
            set { imagePosition = value; TextImageRelation = ButtonItem.Relation(value); }
        }
    }

    /// <summary>A button that picks a colour through ColorDialog.</summary>
    public class ColorPickerButton : ButtonX
    {
        public Color SelectedColor { get; set; }

        public Rectangle SelectedColorImageRectangle { get; set; }

        protected override void OnClick(System.EventArgs e)
        {
            using (ColorDialog dialog = new ColorDialog { Color = SelectedColor })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    SelectedColor = dialog.Color;
                }
            }
            base.OnClick(e);
        }
    }

    public class LabelX : Label
    {
        private StringAlignment textAlignment;
        private StringAlignment textLineAlignment;

        public LabelX()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();

        public bool WordWrap { get; set; }

        public StringAlignment TextAlignment
        {
            get { return textAlignment; }
            set { textAlignment = value; Align(); }
        }

        public StringAlignment TextLineAlignment
        {
            get { return textLineAlignment; }
            set { textLineAlignment = value; Align(); }
        }

        private void Align()
        {
            // ContentAlignment: Left, Center, Right are 1, 2, 4; each row down (Middle, Bottom) is 16 times more.
            int column = 1 << (int)textAlignment;
            int row = textLineAlignment == StringAlignment.Near ? 1 : textLineAlignment == StringAlignment.Center ? 16 : 256;
            TextAlign = (ContentAlignment)(column * row);
        }
    }
}
