using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Rss;
using WebMonitor.Utility;
using Xunit;

namespace WebMonitor.Tests
{
    public class WebServiceAndFeedTests
    {
        [Fact]
        public void InvokeWebServiceCallsTheWeiboSearchOfTheHostStandIn()
        {
            string data = Path.GetTempFileName();
            File.WriteAllText(data, "[" +
                "{\"Id\":1,\"Text\":\"食品安全 中毒\",\"User\":\"a\",\"Source\":\"微博\",\"CreatedTime\":\"2026-12-14 08:00:00\",\"Url\":\"http://weibo.test/1\"}," +
                "{\"Id\":2,\"Text\":\"食品安全 通报\",\"User\":\"b\",\"Source\":\"微博\",\"CreatedTime\":\"2026-12-14 09:00:00\",\"Url\":\"http://weibo.test/2\"}," +
                "{\"Id\":3,\"Text\":\"天气\",\"User\":\"c\",\"Source\":\"微博\",\"CreatedTime\":\"2026-12-14 10:00:00\",\"Url\":\"http://weibo.test/3\"}]", Encoding.UTF8);
            int port = LocalWebServer.FreePort();
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WebServiceHost.exe");
            using (Process host = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + port + " \"" + data + "\"") { UseShellExecute = false }))
            {
                try
                {
                    string url = "http://127.0.0.1:" + port + "/WeiboService.asmx";
                    WaitFor(url + "?wsdl");

                    string result = (string)WebServiceHelper.InvokeWebService(url, "SearchWeibo", new object[] { "食品", "中毒 通报", "天气", 0, 200 });
                    Assert.StartsWith("[", result);
                    Assert.True(result.IndexOf("weibo.test/2") < result.IndexOf("weibo.test/1"), result);
                    Assert.DoesNotContain("weibo.test/3", result);

                    Assert.Equal("{}", WebServiceHelper.InvokeWebService(url, "SearchWeibo", new object[] { "食品", "", "通报", 200, 400 }));
                    Assert.Throws<InvalidOperationException>(() => WebServiceHelper.InvokeWebService(url, "NoSuchMethod", new object[0]));
                }
                finally
                {
                    host.Kill();
                    File.Delete(data);
                }
            }
        }

        [Fact]
        public void RssFeedReadsChannelsAndItemsServedOverHttp()
        {
            using (var server = new LocalWebServer())
            {
                server.Add("/feed.xml", "application/rss+xml", Encoding.UTF8.GetBytes(
                    "<?xml version=\"1.0\" encoding=\"utf-8\"?><rss version=\"2.0\" xmlns:dc=\"http://purl.org/dc/elements/1.1/\"><channel><title>本地新闻</title>" +
                    "<item><title>食品安全通报</title><link>http://news.test/a.html</link><description>&lt;p&gt;摘要&lt;/p&gt;</description>" +
                    "<dc:creator>记者</dc:creator><pubDate>Mon, 14 Dec 2026 08:00:00 GMT</pubDate></item>" +
                    "<item><title>第二条</title><link>http://news.test/b.html</link><author>编辑</author><comments>http://news.test/b#c</comments></item></channel></rss>"));

                RssFeed feed = RssFeed.Read(server.Url("/feed.xml"));

                Assert.Single(feed.Channels);
                Assert.Equal("本地新闻", feed.Channels[0].Title);
                Assert.Equal(2, feed.Channels[0].Items.Count);
                RssItem first = feed.Channels[0].Items[0];
                Assert.Equal("食品安全通报", first.Title);
                Assert.Equal("http://news.test/a.html", first.Link.ToString());
                Assert.Equal("<p>摘要</p>", first.Description);
                Assert.Equal("记者", first.Author);
                Assert.Equal("", first.Comments);
                Assert.Equal(new DateTime(2026, 12, 14, 8, 0, 0, DateTimeKind.Utc).ToLocalTime(), first.PubDate);
                Assert.Equal("编辑", feed.Channels[0].Items[1].Author);
                Assert.Equal("http://news.test/b#c", feed.Channels[0].Items[1].Comments);
            }
        }

        private static void WaitFor(string url)
        {
            for (int i = 0; ; i++)
            {
                try
                {
                    using (var client = new WebClient()) client.DownloadString(url);
                    return;
                }
                catch (WebException) when (i < 100)
                {
                    Thread.Sleep(100);
                }
            }
        }
    }
}
