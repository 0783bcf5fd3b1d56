namespace WebMonitor.Model
{
    /// <summary>
    /// A link read from a page, with its anchor text.
    /// </summary>
    public class QueueUri
    {
        public string Url { get; set; }
        public string SiteName { get; set; }
    }
}
