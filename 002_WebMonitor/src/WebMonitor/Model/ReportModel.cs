namespace WebMonitor.Model
{
    /// <summary>
    /// A report or report catalog; the ids travel as text, as the tree nodes keep them.
    /// </summary>
    public class ReportModel
    {
        public string REPORTID { get; set; }
        public string PARENTID { get; set; }
        public string REPORTNAME { get; set; }
        public string REPORTBEGTIME { get; set; }
        public string REPORTENDTIME { get; set; }
        public string NEWSIDLIST { get; set; }
    }
}
