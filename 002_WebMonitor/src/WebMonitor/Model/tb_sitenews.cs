using System;

namespace WebMonitor.Model
{
    /// <summary>
    /// 新闻表 (sitenews)
    /// </summary>
    public class tb_sitenews
    {
        public int NewsID { get; set; }
        public int SiteID { get; set; }
        public string NewsTitle { get; set; }
        public string NewsAuthor { get; set; }
        public string NewsSource { get; set; }
        public DateTime? CrawlTime { get; set; }
        public DateTime? PubTime { get; set; }
        public bool NewsFlag { get; set; }
        public int? NewsType { get; set; }
        public string KeyWords { get; set; }
        public string Url { get; set; }
        public string NewsDescription { get; set; }
        public string Theme { get; set; }
        public string NewsEnums { get; set; }
        public string PinglunCount { get; set; }
        public int NewsLable { get; set; }
        public string Content { get; set; }

        /// <summary>
        /// The type as the news editor lists it: 0 文章, 1 漫画, 2 图片.
        /// </summary>
        public string NewsTypeStr
        {
            get
            {
                switch (NewsType)
                {
                    case 0: return "文章";
                    case 1: return "漫画";
                    case 2: return "图片";
                    default: return string.Empty;
                }
            }
        }
    }
}
