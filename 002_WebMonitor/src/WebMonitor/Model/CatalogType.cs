/*
 * Serializable catalog kinds numbered 1 to 7; 快速监测 is 6 here but 0 in NewsType.
 */
using System;

namespace WebMonitor.Model
{
     [Serializable]
    public enum CatalogType
    {
        全网监测=1,
        定向监测=2,
        论坛监测=3,
        微博监测=4,
        聚合监测=5,
        快速监测=6,
        微信监测=7
    }
}
