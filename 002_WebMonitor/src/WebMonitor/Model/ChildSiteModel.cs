namespace WebMonitor.Model
{
    /// <summary>
    /// A link found under a monitored site, with its depth, the keyword it was made for and the
    /// site it belongs to.
    /// </summary>
    public class ChildSiteModel
    {
        public string Url { get; set; }
        public int Depth { get; set; }
        public int Keyword { get; set; }
        public MysiteModel Mysitemodel { get; set; }
    }
}
