namespace WebMonitor.CustomClass
{
    /// <summary>
    /// Column names of the report catalog list (usp_basereport_catalog_list).
    /// </summary>
    public static class ReportTable
    {
        public const string REPORTID = "REPORTID";
        public const string REPORTNAME = "REPORTNAME";
        public const string CATALOGNAME = "CATALOGNAME";
    }

    public static class ConfigM
    {
        /// <summary>
        /// Text of the report tree's root.
        /// </summary>
        public const string g_GalreLix = "报表模板";
    }
}
