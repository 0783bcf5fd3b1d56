/*
 * Lists the news columns, each member pairing a Chinese Description caption with a ColumnWidth
 * value; the widths add up to 1760.
 */
using System.ComponentModel;

namespace WebMonitor.Enums
{
    /// <summary>
    /// Backed by uint with implicit values, Title = 0 through PingLunCount = 11 in declaration
    /// order, so reordering members changes their numbers.
    /// </summary>
    public enum NewsColumn : uint
    {
        [Description("舆情信息")]
        [ColumnWidth(400)]
        Title,
        [Description("涉及专题")]
        [ColumnWidth(100)]
        Theme,  

        [Description("涉及关键字")]
        [ColumnWidth(120)]
        KeyWord,

        [Description("发布网址")]
        [ColumnWidth(200)]
        Url,
  
        [Description("发布日期")]
        [ColumnWidth(120)]
        PubDate,
 
        [Description("采集日期")]
        [ColumnWidth(120)]
        CrawlDate,
  
        [Description("新闻类型")]
        [ColumnWidth(100)]
        TypeID,
  
        [Description("摘要信息")]
        [ColumnWidth(200)]
        Description,
  
        [Description("发布作者")]
        [ColumnWidth(100)]
        Author,

        [Description("新闻正负性")]
        [ColumnWidth(100)]
        NewsType,
  
        [Description("来源")]
        [ColumnWidth(100)]
        Source,
  
        [Description("浏览量/评论数")]
        [ColumnWidth(100)]
        PingLunCount
    }
}
