using System.Collections.Generic;

namespace WebMonitor.Model
{
    /// <summary>
    /// One page the crawler found, as it is stored: text, source, the keywords it matched and its
    /// warning state.
    /// </summary>
    public class DataInfo
    {
        public string Url { get; set; }
        public string Title { get; set; }
        public string Body { get; set; }
        public string Description { get; set; }
        public string Comments { get; set; }
        public string Author { get; set; }
        public int AuthorId { get; set; }
        public string PubDateTime { get; set; }
        public string Md5 { get; set; }
        public int SiteID { get; set; }
        public string SiteName { get; set; }
        public string SiteUrl { get; set; }
        public string Type { get; set; }
        public int State { get; set; }
        public int CommentCount { get; set; }
        public int ForwardCount { get; set; }
        public List<KeyWordModel> KeyWord { get; set; }
    }

    /// <summary>
    /// A keyword as the crawler uses it; Kwactual holds the words actually found.
    /// </summary>
    public class KeyWordModel
    {
        public int Kwid { get; set; }
        public string Themename { get; set; }
        public string Kwnameall { get; set; }
        public string Kwnameany { get; set; }
        public string Kwnamenot { get; set; }
        public string Kwactual { get; set; }
        public int KW_ALARMVALUE { get; set; }
    }
}
