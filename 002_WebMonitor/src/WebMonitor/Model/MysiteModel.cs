namespace WebMonitor.Model
{
    /// <summary>
    /// One monitored site with the rules the crawler reads it by. Rank, IsPost and MaxDepth are
    /// fields, since they are filled through out arguments.
    /// </summary>
    public class MysiteModel
    {
        public int Rank;
        public bool IsPost;
        public int MaxDepth;

        public MysiteModel(string url, int siteId)
        {
            Url = url;
            SiteID = siteId;
        }

        public string Url { get; set; }
        public int SiteID { get; set; }
        public int CATALOGID { get; set; }
        public string SiteName { get; set; }
        public string TypeId { get; set; }
        public string PostParam { get; set; }
        public string PageFlag { get; set; }
        public string LinkHead { get; set; }
        public string LinkTail { get; set; }
        public string TitleHead { get; set; }
        public string TitleTail { get; set; }
        public string ContentHead { get; set; }
        public string ContentTail { get; set; }
        public string SourceHead { get; set; }
        public string SourceTail { get; set; }
        public string PubDateHead { get; set; }
        public string PubDateTail { get; set; }
        public string RemarkHead { get; set; }
        public string RemarkTail { get; set; }
        public string PARENTLINKXPATH { get; set; }
        public string LinkXpath { get; set; }
        public string TitleXpath { get; set; }
        public string ContentXpath { get; set; }
        public string SourceXpath { get; set; }
        public string PubDateXpath { get; set; }
        public string RemarkXpath { get; set; }
        public string DivXpath { get; set; }
        public string ATTR5 { get; set; }
        public string REMARK { get; set; }

        public override string ToString()
        {
            return Url;
        }
    }
}
