// Stand-in for McDull.Windows.Forms.HTMLTextBox, an HTML editor control: holds the HTML in its Text
// and shows it in a multi-line text box.
using System.Windows.Forms;

namespace McDull.Windows.Forms
{
    public class HTMLTextBox : TextBox
    {
        public HTMLTextBox()
        {
            Multiline = true;
            ScrollBars = ScrollBars.Vertical;
        }
    }
}
