namespace Gartador.Monitor.Engine.Common
{
    public enum EnumType
    {
        //更改值之后，CompetenceCacheHelper.GetRoleCurrentMode需一起修改
        Custom = 0,        //自定义

        /// <summary>
        /// Wholehigh lies outside the web-wide range 2–9 marked below, so range checks on that
        /// block exclude it.
        /// </summary>
        Wholehigh = 1,     //全网监测-舆情发掘

        //--------------------全网监测开始

        Whole = 2,         //全网
        Yuan = 3,          //舆让中
        Bbs=4,             //论坛
        Directional = 5,   //定向
        Blog = 6,          //博客
        Weibo = 7,          //微博

        Weixin = 8,          //微信

              // 实现等同舆让中的“快速监控”的栏目， 且采样舆请中的数据。
        Search = 9,//搜索
        //--------------------全网监测结束
    }
}
