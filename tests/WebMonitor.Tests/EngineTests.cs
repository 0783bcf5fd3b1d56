using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using Gartador.Monitor.Engine.Baseengine;
using Gartador.Monitor.Engine.Common;
using MySql.Data.MySqlClient;
using WebMonitor.CustomClass;
using WebMonitor.DBHelper;
using WebMonitor.Model;
using Xunit;

namespace WebMonitor.Tests
{
    // The crawler against pages served from 127.0.0.1, with sites and keywords put in through the
    // data classes, and what it finds read back from the news table.
    public class EngineTests : IDisposable
    {
        static readonly List<string> Alarms = new List<string>();
        static bool storageStarted;
        readonly List<MysiteModel> sites = new List<MysiteModel>();
        readonly List<string> keywordIds = new List<string>();
        readonly LocalWebServer server = new LocalWebServer();
        readonly string w1 = Word(), w2 = Word();

        static EngineTests()
        {
            StaticCommon.E_ShowTask += task => { };
            StaticCommon.E_ShowMsg += (msg, keyword) => { lock (Alarms) Alarms.Add(keyword); };
        }

        public EngineTests()
        {
            StaticCommon.station = true;
            if (!storageStarted)
            {
                storageStarted = true;
                StaticCommon.StartDataToDb();
            }
        }

        public void Dispose()
        {
            StaticCommon.station = false;
            string err;
            foreach (MysiteModel site in sites) new UrldbClass().SiteDelete(site.SiteID.ToString(), out err);
            foreach (string id in keywordIds) new KeywordClass().KeywordDelete(id, out err);
            StaticCommon.ChangeKeyWord();
            server.Dispose();
        }

        static string Word()
        {
            return "kw" + Guid.NewGuid().ToString("N").Substring(0, 6);
        }

        int Keyword(string all, string any, int alarm = 100)
        {
            string err;
            var theme = new ThemeModel { THEMENAME = Word(), INTEREST = "高", MONITORTIME = 2, STATION = true };
            Assert.True(ThemeClass.ThemeUpdate(theme, out err), err);
            var keyword = new KeywordModel { KW_NAMEALL = all, KW_NAMEANY = any, KW_NAMENOT = "广告", KW_ALARMVALUE = alarm, THEMEID = theme.THEMEID, TYPEID = "1" };
            Assert.True(KeywordClass.KeyWordAdd(keyword, out err), err);
            keywordIds.Add(keyword.KW_ID);
            StaticCommon.ChangeKeyWord();
            return int.Parse(keyword.KW_ID);
        }

        MysiteModel Site(string url, string typeId, Action<MysiteModel> rules = null)
        {
            var site = new MysiteModel(url, 0) { SiteName = "站" + Word(), TypeId = typeId, CATALOGID = 1, MaxDepth = 1, Rank = 1 };
            if (rules != null) rules(site);
            string err;
            Assert.True(UrldbClass.SiteUpdate(site, out err), err);
            sites.Add(site);
            return site;
        }

        string Page(string path, string title, string text)
        {
            server.Add(path, "text/html; charset=utf-8", Encoding.UTF8.GetBytes("<html><head><title>" + title + "</title></head><body>" +
                "<div class=\"nav\"><a href=\"/\">首页</a></div><div class=\"content\"><p>来源：本地日报 " + DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd HH:mm") +
                "</p><p>今天的新闻报道了一些情况。" + text + "</p></div></body></html>"));
            return server.Url(path);
        }

        // The row stored for url, waited for while the storage thread works through its batches.
        static DataRow Stored(string url, int seconds = 18)
        {
            Stopwatch watch = Stopwatch.StartNew();
            do
            {
                DataTable dt = Mysql.GetDataTable("SELECT * FROM sitenews WHERE url = ?url", CommandType.Text, new[] { new MySqlParameter("?url", url) });
                if (dt != null && dt.Rows.Count > 0) return dt.Rows[0];
                Thread.Sleep(500);
            } while (watch.Elapsed.TotalSeconds < seconds);
            return null;
        }

        [Fact]
        public void MonitorFastStoresTheMatchingArticleOfASearchResultPage()
        {
            int kwid = Keyword(w1 + " " + w2, "");
            string hit = Page("/news/1.html", "消息一", "有关 " + w1 + " 和 " + w2 + " 的消息。");
            string miss = Page("/news/2.html", "消息二", "只有 " + w1 + " 的消息。");
            string relative = Page("/news/3.html", "消息三", "又有 " + w1 + " 和 " + w2 + " 的消息。");
            server.Add("/s", "text/html; charset=utf-8", Encoding.UTF8.GetBytes("<html><body>" +
                "<div class=\"result\"><h3><a href=\"" + hit + "\">消息一</a></h3></div>" +
                "<div class=\"result\"><h3><a href=\"" + miss + "\">消息二</a></h3></div>" +
                "<div class=\"result\"><h3><a href=\"/news/3.html\">消息三</a></h3></div></body></html>"));
            // "3" is the search type the directional-monitor dialog gives (EnumType.Yuan).
            MysiteModel site = Site(server.Url("/s?utf-8=1&wd=&utf-8="), "3", s => { s.DivXpath = "//div[@class='result']"; s.LinkXpath = "/h3/a"; });

            var fast = new MonitorFast();
            fast.ProductionUrl(EnumType.Yuan);
            List<ChildSiteModel> links = StaticCommon.GetYuanChildLink(EnumType.Yuan.ToString());
            Assert.Contains(links, l => l.Keyword == kwid && l.Mysitemodel.SiteID == site.SiteID);
            fast.ExecuteFast(links);

            DataRow row = Stored(hit);
            Assert.NotNull(row);
            Assert.Equal("消息一", row["newstitle"]);
            Assert.Equal(w1 + ";" + w2, row["keywords"]);
            Assert.Equal(kwid.ToString(), row["kwids"]);
            Assert.Equal("正文", row["newsenums"]);
            Assert.Equal("本地日报", row["newssource"]);
            Assert.Equal(site.SiteID, Convert.ToInt32(row["siteid"]));
            // The excerpt begins at the first matched word.
            Assert.StartsWith(w1, row["newsdescription"].ToString());
            Assert.Null(Stored(miss, 0));
            // A link relative to the result page is taken on that page's host.
            Assert.NotNull(Stored(relative));
        }

        [Fact]
        public void ExecuteSearchPassesOverOnlyThePageThatLacksTheAttr5Node()
        {
            Keyword(w1, "");
            string without = Page("/sr/1.html", "检索一", "关于 " + w1 + " 的消息。");
            string with = Page("/sr/2.html", "检索二", "关于 " + w1 + " 的消息。<iframe src=\"/none.html\"></iframe>");
            server.Add("/sr", "text/html; charset=utf-8", Encoding.UTF8.GetBytes("<html><body>" +
                "<div class=\"result\"><a href=\"" + without + "\">检索一</a></div><div class=\"result\"><a href=\"" + with + "\">检索二</a></div></body></html>"));
            var site = new MysiteModel(server.Url("/"), 0) { SiteName = "站" + w1, LinkXpath = "//div[@class='result']/a", ATTR5 = "//iframe" };

            new MonitorFast().ExecuteSearch(new List<ChildSiteModel> { new ChildSiteModel { Url = server.Url("/sr?wd=" + w1), Mysitemodel = site } });
            Assert.NotNull(Stored(with));
            Assert.Null(Stored(without, 0));
        }

        [Fact]
        public void MonitorWholeCrawlsTheLinksOfASiteAndStoresTheMatchingPages()
        {
            Keyword(w1, "");
            string hit = Page("/a.html", "全网一", "关于 " + w1 + " 的报道。");
            string miss = Page("/b.html", "全网二", "别的报道。");
            server.Add("/index.html", "text/html; charset=utf-8", Encoding.UTF8.GetBytes("<html><body><a href=\"a.html\">全网一</a> <a href=\"/b.html\">全网二</a></body></html>"));
            string err;
            // As the directional-monitor dialog adds a page to monitor: type "2" (EnumType.Whole).
            var url = new UrldbModel { URL = server.Url("/index.html"), URLNAME = "全网" + w1, DEPTH = 1, TYPEID = "2", CATALOGID = 1 };
            Assert.True(UrldbClass.AddSimpleURL(url, out err), err);
            MysiteModel site = StaticCommon.GetListMysite(EnumType.Whole.ToString()).Find(s => s.Url == url.URL);
            sites.Add(site);

            var common = new MonitorCommon();
            common.ProductionWholeChildLink(new List<MysiteModel> { site }, EnumType.Whole);
            List<ChildSiteModel> links = StaticCommon.GetChildLink(EnumType.Whole.ToString());
            Assert.Contains(links, l => l.Url == hit);
            common.ExecuteWhole(links, EnumType.Whole);

            DataRow row = Stored(hit);
            Assert.NotNull(row);
            Assert.Equal("全网一", row["newstitle"]);
            Assert.Equal(w1, row["keywords"]);
            Assert.Equal("1", row["newsenums"]);
            Assert.Null(Stored(miss, 0));
        }

        [Fact]
        public void TheLinkTestOfAChannelPageShowsTheLinksTheCrawlTakes()
        {
            server.Add("/channel/index.html", "text/html; charset=utf-8", Encoding.UTF8.GetBytes("<html><body>" +
                "<a href=\"/news/3.html\">第三篇新闻的标题很长很长</a> <a href=\"4.html\">第四篇新闻的标题很长很长</a>" +
                "<a href=\"\">没有链接地址的标题很长很长</a></body></html>"));
            var model = new MysiteModel(server.Url("/channel/index.html"), 0) { LinkXpath = "//a" };
            var common = new MonitorCommon();
            // The anchor with no address does not cost the page its other links.
            List<string> crawled = common.ProductChildLinkCommon(model);
            Assert.Equal(3, crawled.Count);
            Assert.Equal(crawled, common.ProductChildLinkCommonTest(model).ConvertAll(link => link.Url));
        }

        [Fact]
        public void ExecuteDirectionalStoresEveryPageOfADirectionalSite()
        {
            string one = Page("/d1.html", "定向一", "第一篇。");
            string two = Page("/d2.html", "定向二", "第二篇。");
            server.Add("/home.html", "text/html; charset=utf-8", Encoding.UTF8.GetBytes("<html><body><a href=\"d1.html\">定向一</a><a href=\"d2.html\">定向二</a></body></html>"));
            MysiteModel site = Site(server.Url("/home.html"), "Directional");

            var common = new MonitorCommon();
            common.ProductionWholeChildLink(StaticCommon.GetListMysite(EnumType.Directional.ToString()), EnumType.Directional);
            common.ExecuteDirectional(StaticCommon.GetChildLink(EnumType.Directional.ToString()));

            DataRow row = Stored(one);
            Assert.NotNull(row);
            Assert.Equal("定向一", row["newstitle"]);
            // Without a remark the source is the site's name.
            Assert.Equal(site.SiteName, row["newssource"]);
            Assert.Equal("2", row["newsenums"]);
            Assert.NotNull(Stored(two));
        }

        [Fact]
        public void MonitorRssStartStoresAMatchingFeedItemAndStationStopsIt()
        {
            StaticCommon.station = false;
            Keyword(w1, "");
            string hit = Page("/rss/1.html", "订阅一", "关于 " + w1 + " 的文章。");
            string miss = Page("/rss/2.html", "订阅二", "别的文章。");
            server.Add("/feed.xml", "application/rss+xml", Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><rss version=\"2.0\"><channel><title>本地订阅</title>" +
                "<item><title>订阅一</title><link>" + hit + "</link><description>摘要</description><author>记者</author><pubDate>" + DateTime.UtcNow.AddHours(-1).ToString("r") + "</pubDate></item>" +
                "<item><title>订阅二</title><link>" + miss + "</link><description>摘要</description><author>记者</author></item></channel></rss>"));
            // "7" is the site type MonitorRSS reads.
            MysiteModel site = Site(server.Url("/feed.xml"), "7");

            // As MonitorCommon.Start starts it (the whole of MonitorCommon.Start leaves threads asleep
            // in finally blocks for up to 30 minutes, which the test domain's unload would wait for).
            StaticCommon.station = true;
            new MonitorRSS().Start();
            DataRow row = Stored(hit);
            Assert.NotNull(row);
            Assert.Equal("订阅一", row["newstitle"]);
            Assert.Equal("本地订阅", row["newssource"]);
            Assert.Equal("记者", row["newsauthor"]);
            Assert.StartsWith(w1, row["newsdescription"].ToString());
            Assert.Null(Stored(miss, 0));

            // Once station is off the feed consumer takes no more links.
            StaticCommon.station = false;
            Thread.Sleep(1500);
            new MonitorRSS().ProductionRSSChildLink(new List<MysiteModel> { site });
            Thread.Sleep(2500);
            int waiting;
            Assert.Equal(1, StaticCommon.GetChildUrlCount("1", out waiting));
        }

        [Fact]
        public void MonitorWeiboStoresTheMatchingPostsOfTheSearchService()
        {
            Keyword(w1, w2);
            string id = Guid.NewGuid().ToString("N");
            string data = Path.GetTempFileName();
            File.WriteAllText(data, "[" +
                "{\"Id\":1,\"Text\":\"" + w1 + " " + w2 + " 一条微博\",\"User\":\"用户甲\",\"Source\":\"微博网页版\",\"CreatedTime\":\"2026-12-13 08:00:00\",\"Url\":\"http://weibo.test/" + id + "/1\",\"Reposts_count\":3}," +
                "{\"Id\":2,\"Text\":\"" + w1 + " 另一条\",\"User\":\"用户乙\",\"Source\":\"微博网页版\",\"CreatedTime\":\"2026-12-13 09:00:00\",\"Url\":\"http://weibo.test/" + id + "/2\"}]", Encoding.UTF8);
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WebServiceHost.exe");
            // The host listens where App.config's webservirUrl points.
            using (Process host = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" 8731 \"" + data + "\"") { UseShellExecute = false }))
            {
                try
                {
                    Stopwatch watch = Stopwatch.StartNew();
                    while (HtmlTool.GetWebHtml("http://127.0.0.1:8731/WeiboService.asmx?wsdl", false) == "" && watch.Elapsed.TotalSeconds < 10) Thread.Sleep(200);
                    // MonitorWeibo.Start's worker on a thread of the test's own, woken from its
                    // 30-minute pause when the test ends.
                    Thread worker = new Thread(new MonitorWeibo().SetectWeiboContent) { IsBackground = true };
                    worker.Start();
                    try
                    {
                        DataRow row = Stored("http://weibo.test/" + id + "/1");
                        Assert.NotNull(row);
                        Assert.Equal("用户甲", row["newsauthor"]);
                        Assert.Equal("微博网页版", row["newssource"]);
                        Assert.Equal("Weibo", row["newsenums"]);
                        Assert.Equal(91701088, Convert.ToInt32(row["siteid"]));
                        Assert.Equal(new DateTime(2026, 12, 13, 8, 0, 0), row["pubtime"]);
                        // The second post has no word of "any".
                        Assert.Null(Stored("http://weibo.test/" + id + "/2", 0));
                    }
                    finally
                    {
                        StaticCommon.station = false;
                        worker.Interrupt();
                    }
                }
                finally
                {
                    host.Kill();
                    File.Delete(data);
                }
            }
        }

        [Fact]
        public void MonitorWeixinStoresTheMatchingArticleOfASearchResultPage()
        {
            Keyword(w1, "");
            server.Add("/wx/1.html", "text/html; charset=utf-8", Encoding.UTF8.GetBytes("<html><body><em id=\"post-date\">2026-12-12</em><div id=\"js_content\"><p>公众号文章，谈到 " + w1 + "。</p></div></body></html>"));
            server.Add("/wx/2.html", "text/html; charset=utf-8", Encoding.UTF8.GetBytes("<html><body><div id=\"js_content\"><p>别的文章。</p></div></body></html>"));
            server.Add("/weixin", "text/html; charset=utf-8", Encoding.UTF8.GetBytes("<html><body>" +
                "<div class=\"txt-box\"><h3><a href=\"" + server.Url("/wx/1.html") + "\">微信一</a></h3></div>" +
                "<div class=\"txt-box\"><h3><a href=\"" + server.Url("/wx/2.html") + "\">微信二</a></h3></div></body></html>"));
            Site(server.Url("/weixin?type=2&query={url_encode:utf-8}"), "Weixin", s =>
            {
                s.DivXpath = "//div[@class='txt-box']"; s.LinkXpath = "/h3/a"; s.PubDateXpath = "//em[@id='post-date']";
                s.ContentXpath = "//div[@id='js_content']"; s.RemarkXpath = "//p[@class='summary']";
            });

            var weixin = new MonitorWeixin();
            weixin.ProductionFastChildLink(StaticCommon.GetListMysite("weixin"));
            List<ChildSiteModel> links = StaticCommon.GetYuanChildLink(EnumType.Weixin.ToString());
            Assert.Contains(links, l => l.Url == server.Url("/weixin?type=2&query=" + w1));
            weixin.ExecuteWeixin(links);

            DataRow row = Stored(server.Url("/wx/1.html"));
            Assert.NotNull(row);
            Assert.Equal("微信一", row["newstitle"]);
            Assert.Equal("weixin", row["newssource"]);
            Assert.Equal(new DateTime(2026, 12, 12), row["pubtime"]);
            Assert.Null(Stored(server.Url("/wx/2.html"), 0));
        }

        static DataInfo Item(string url, KeyWordModel keyword)
        {
            return new DataInfo { Url = url, Md5 = HtmlTool.GetMD5(url), Title = "标题", Body = "正文 " + keyword.Kwactual, Description = "摘要", Comments = "来源", Author = "作者",
                PubDateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), Type = "1", KeyWord = new List<KeyWordModel> { keyword } };
        }

        [Fact]
        public void AnItemIsStoredOnceByItsMd5AndTheAlarmComesWhenTheDailyCountPassesTheAlarmValue()
        {
            int kwid = Keyword(w1, "", 1);
            var keyword = new KeyWordModel { Kwid = kwid, Kwnameall = w1, Kwactual = w1, Themename = "主题", KW_ALARMVALUE = 1 };
            string first = "http://md5.test/" + w1 + "/1";

            StaticCommon.dataStack.Push(Item(first, keyword));
            Assert.NotNull(Stored(first));
            Assert.True(StaticCommon.IsExist(HtmlTool.GetMD5(first)));
            // Today's count 1 does not pass the alarm value 1.
            lock (Alarms) Assert.DoesNotContain(w1, Alarms);

            int count = StaticCommon.dataStack.Count;
            StaticCommon.dataStack.Push(Item(first, keyword));
            Assert.Equal(count, StaticCommon.dataStack.Count);

            string second = "http://md5.test/" + w1 + "/2";
            StaticCommon.dataStack.Push(Item(second, keyword));
            Assert.NotNull(Stored(second));
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.Elapsed.TotalSeconds < 5 && !Alarms.Contains(w1)) Thread.Sleep(200);
            lock (Alarms) Assert.Contains(w1, Alarms);
            Assert.Equal(1L, Convert.ToInt64(Mysql.ExecuteScaler("SELECT COUNT(*) FROM sitenews WHERE url = ?url", CommandType.Text, new[] { new MySqlParameter("?url", first) })));
        }

        [Fact]
        public void ACrawledKeywordRaisesItsAlarmOnlyWhenItsDailyCountPassesItsAlarmValue()
        {
            Keyword(w1, "", 2);
            var site = new MysiteModel(server.Url("/"), 0) { SiteName = "站" + w1 };
            var common = new MonitorCommon();
            // Crawled as the whole-site consumer crawls a site's links, two pages and then a third.
            Func<int, ChildSiteModel> link = n => new ChildSiteModel { Url = Page("/alarm" + n + ".html", "报警" + n, "关于 " + w1 + " 的报道。"), Mysitemodel = site };
            common.ExecuteWhole(new List<ChildSiteModel> { link(1), link(2) }, EnumType.Whole);
            Assert.NotNull(Stored(server.Url("/alarm1.html")));
            Assert.NotNull(Stored(server.Url("/alarm2.html")));
            Thread.Sleep(2000);
            lock (Alarms) Assert.DoesNotContain(w1, Alarms);

            common.ExecuteWhole(new List<ChildSiteModel> { link(3) }, EnumType.Whole);
            Assert.NotNull(Stored(server.Url("/alarm3.html")));
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.Elapsed.TotalSeconds < 5 && !Alarms.Contains(w1)) Thread.Sleep(200);
            lock (Alarms) Assert.Contains(w1, Alarms);
        }

        [Fact]
        public void AStoredItemListsEveryMatchedWordAndThemeThoughALongerOneHoldsIt()
        {
            var longer = new KeyWordModel { Kwid = 1, Kwactual = w1 + "局", Themename = w2 + "局" };
            DataInfo item = Item("http://md5.test/" + w1 + "/whole", longer);
            item.KeyWord.Add(new KeyWordModel { Kwid = 2, Kwactual = w1, Themename = w2 });
            StaticCommon.dataStack.Push(item);
            DataRow row = Stored(item.Url);
            Assert.Equal(w1 + "局;" + w1, row["keywords"]);
            Assert.Equal(w2 + "局;" + w2, row["theme"]);
        }
    }
}
