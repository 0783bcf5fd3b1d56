// Stand-in for AxSHDocVw.AxWebBrowser, the ActiveX Internet Explorer control. There is no COM or
// browser engine here: no document is ever loaded, so Document stays null.
using System.Windows.Forms;

namespace AxSHDocVw
{
    public class AxWebBrowser : Control
    {
        public object Document { get; }
    }
}
