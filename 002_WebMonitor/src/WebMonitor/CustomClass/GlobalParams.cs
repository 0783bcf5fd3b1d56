namespace WebMonitor.CustomClass
{
    public static class GlobalParams
    {
        /// <summary>
        /// Whether the first comments are fetched with the news (the appSettings key pingLun).
        /// </summary>
        public static bool ClickGetPingLun { get; set; }
    }
}
