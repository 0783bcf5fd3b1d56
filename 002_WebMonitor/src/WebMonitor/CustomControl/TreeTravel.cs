/*
 * Declares three callback delegates: parameterless, taking a WinForms Cursor, or an int news ID.
 */
using System.Windows.Forms;

namespace WebMonitor.CustomControl
{
    public delegate void Dele_ChangeColums();
    public delegate void Dele_ChangeCursor(Cursor c);


    public delegate void Dele_ChangeWebBrowserNews(int newsID);

}
