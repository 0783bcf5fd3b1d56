namespace WebMonitor.Model
{
    /// <summary>
    /// A search link made from a site's URL pattern and a keyword id.
    /// </summary>
    public class YuanChildLink
    {
        public string Url { get; set; }
        public int Keyword { get; set; }
    }
}
