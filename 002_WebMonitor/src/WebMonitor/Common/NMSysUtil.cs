namespace WebMonitor.Common
{
    /// <summary>
    /// The Windows task items of AddAllNetworkMonitor: TYPE_* are the values its check boxes carry,
    /// TASK_PARAME_* the task parameters they add when ticked.
    /// </summary>
    public static class NMSysUtil
    {
        public const string TYPE_UTIL_USEQQ = "QQ";
        public const string TYPE_WINDOW_SERVICE = "Service";
        public const string TYPE_WINDOW_PROCESS = "Process";
        public const string TYPE_WINDOW_DB = "DB";

        public const string TASK_PARAME_UTIL_USEQQ = "Util_UseQQ";
        public const string TASK_PARAME_WIN2000_REMOTE_DISP = "Win2000_RDisp";
        public const string TASK_PARAME_WIN2000_SERVICE = "Win2000_Service";
        public const string TASK_PARAME_WIN2000_PROCESS = "Win2000_Process";
        public const string TASK_PARAME_WIN2000_DB = "Win2000_DB";
    }
}
