using System;
using System.Runtime.InteropServices;

namespace WebMonitor.Utility
{
    /// <summary>
    /// These are raw user32 imports. Handles passed in must be live window handles, and the return
    /// values are not checked at this level.
    /// </summary>
    public class Win32
    {
        /// <summary>
        /// Because wParam and lParam are declared as int rather than IntPtr, only values that fit
        /// in 32 bits can be sent.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int SendMessage(
                             IntPtr hWnd,// handle to destination window 
        int wMsg,// message 
        int wParam,// first message parameter 
        int lParam // second message parameter 
        );

        //对话框拖动函数
        [DllImportAttribute("user32.dll")]
        public static extern bool ReleaseCapture();

        [DllImport("user32")]
        public static extern bool AnimateWindow(IntPtr hwnd, int dwTime, int dwFlags);

        [DllImport("user32.dll")]
        public static extern IntPtr GetActiveWindow();

        [DllImport("user32.dll")]
        public static extern IntPtr SetActiveWindow(IntPtr hwnd);

        /// <summary>
        /// hWndInsertAfter is an int, so special z-order values are passed as plain integers.
        /// wFlags decides which of the position and size arguments are actually applied.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern bool SetWindowPos(
      IntPtr hwnd,                // 要修改活动状态的窗口句柄
      int hWndInsertAfter,        // handle of window to precede ('之前' handle)
      int x,                      // 新的屏幕位置
      int y,                      // 新的屏幕位置
      int cx,                     // 新的宽度
      int cy,                     // 新的高度
      int wFlags                  // 参照下面的uFlags
      );
 
    }
}
