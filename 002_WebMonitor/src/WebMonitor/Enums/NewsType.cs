/*
 * Names monitoring task kinds, each with a Chinese Description caption and an explicit value from
 * 0 to 6.
 */
using System.ComponentModel;

namespace WebMonitor.Enums
{
    //采集任务 id

    public enum NewsType 
    {
        [Description("快速监测")]
        yuan=0,

        [Description("定向监测")]
        directional = 1,

        [Description("论坛监测")]
        bbs = 2,

        [Description("新闻监测")]
        news = 3,

        [Description("博客监测")]
        blog = 4,

        [Description("微博监测")]
        mblog = 5,

        [Description("聚合监测")]
        rss = 6,
    }
}
