using System.Text;
using Gartador.Monitor.Engine.Common;
using Xunit;

namespace WebMonitor.Tests
{
    public class HtmlToolTests
    {
        [Fact]
        public void FindKeyNeedsEveryAllWordOneAnyWordAndNoNotWord()
        {
            string text = "某市召开食品安全会议，通报了一起中毒事件。";
            Assert.Equal("食品,安全,中毒", HtmlTool.FindKey(text, "食品 安全", "中毒,腹泻", ""));
            Assert.Equal("会议", HtmlTool.FindKey(text, "会议", "", ""));
            Assert.Equal("", HtmlTool.FindKey(text, "食品 火灾", "", ""));
            Assert.Equal("", HtmlTool.FindKey(text, "食品", "腹泻|呕吐", ""));
            Assert.Equal("", HtmlTool.FindKey(text, "食品", "中毒", "通报"));
            Assert.Equal("", HtmlTool.FindKey(text, "", "", ""));
        }

        [Fact]
        public void GetWebHtmlDecodesGbkPagesByTheirDeclaredCharset()
        {
            Encoding gbk = Encoding.GetEncoding("GBK");
            using (var server = new LocalWebServer())
            {
                server.Add("/meta.html", "text/html", gbk.GetBytes("<html><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=gb2312\"><title>食品安全</title></head><body>正文</body></html>"));
                server.Add("/header.html", "text/html; charset=GBK", gbk.GetBytes("<html><head><title>中毒事件</title></head></html>"));

                Assert.Equal("食品安全", HtmlTool.GetTitle(HtmlTool.GetWebHtml(server.Url("/meta.html"), false, "", false, "", 0, "", "")));
                Assert.Equal("中毒事件", HtmlTool.GetTitle(HtmlTool.GetWebHtml(server.Url("/header.html"), false)));
                Assert.Equal("", HtmlTool.GetWebHtml(server.Url("/missing.html"), false));
            }
        }
    }
}
