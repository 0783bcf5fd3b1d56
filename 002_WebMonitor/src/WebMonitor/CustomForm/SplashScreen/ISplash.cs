/*
 * Contract a splash screen implements so callers can push status and version text and show a close
 * button.
 */
namespace WebMonitor.CustomForm.SplashScreen
{
    public interface ISplash
    {
        void SetStatusInfo(string NewStatusInfo);

        void SetVersionInfo(string NewVersionInfo);

        /// <summary>
        /// 当SplashScreen不是自动关闭窗口时，设置关闭按钮。
        /// </summary>
        void ShowCloseBotton();
    }
}
