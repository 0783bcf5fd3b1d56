using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using HtmlAgilityPack;

namespace Gartador.Monitor.Engine.Common
{
    /// <summary>
    /// 网页下载与解析工具：下载、取标题、正文、来源、发布时间，关键词匹配
    /// </summary>
    public static class HtmlTool
    {
        /// <summary>
        /// 关键词之间的分隔符
        /// </summary>
        private static readonly char[] KeySeparators = { ',', '，', ' ', '|', '(', ')', '（', '）' };

        /// <summary>
        /// 下载网页（GET）
        /// </summary>
        public static string GetWebHtml(string url, bool isPost)
        {
            return GetWebHtml(url, isPost, "", false, "", 0, "", "");
        }

        /// <summary>
        /// 下载网页，按网页声明的字符集解码；失败时返回空字符串
        /// </summary>
        /// <param name="url">地址，没有协议头时按http</param>
        /// <param name="isPost">是否POST</param>
        /// <param name="postParam">POST的参数</param>
        /// <param name="useProxy">是否使用代理</param>
        /// <param name="proxyHost">代理地址</param>
        /// <param name="proxyPort">代理端口</param>
        /// <param name="proxyUser">代理用户</param>
        /// <param name="proxyPassword">代理密码</param>
        public static string GetWebHtml(string url, bool isPost, string postParam, bool useProxy, string proxyHost, int proxyPort, string proxyUser, string proxyPassword)
        {
            try
            {
                if (string.IsNullOrEmpty(url))
                {
                    return "";
                }
                url = url.Trim();
                if (url.IndexOf("://") == -1)
                {
                    url = "http://" + url;
                }
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.UserAgent = "Mozilla/5.0 (Windows NT 6.1; Trident/7.0; rv:11.0) like Gecko";
                request.Accept = "text/html,application/xhtml+xml,*/*";
                request.Timeout = 30000;
                request.ReadWriteTimeout = 30000;
                request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
                if (useProxy && !string.IsNullOrEmpty(proxyHost))
                {
                    WebProxy proxy = proxyPort > 0 ? new WebProxy(proxyHost, proxyPort) : new WebProxy(proxyHost);
                    if (!string.IsNullOrEmpty(proxyUser))
                    {
                        proxy.Credentials = new NetworkCredential(proxyUser, proxyPassword);
                    }
                    request.Proxy = proxy;
                }
                if (isPost)
                {
                    byte[] data = Encoding.UTF8.GetBytes(postParam ?? "");
                    request.Method = "POST";
                    request.ContentType = "application/x-www-form-urlencoded";
                    request.ContentLength = data.Length;
                    using (Stream rs = request.GetRequestStream())
                    {
                        rs.Write(data, 0, data.Length);
                    }
                }
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (Stream stream = response.GetResponseStream())
                using (MemoryStream ms = new MemoryStream())
                {
                    stream.CopyTo(ms);
                    return Decode(ms.ToArray(), response.ContentType);
                }
            }
            catch (Exception ex)
            {
                Logger.LogWriter.Error(ex, url);
                return "";
            }
        }

        /// <summary>
        /// 按BOM、HTTP头、meta中的charset依次确定编码，默认UTF-8
        /// </summary>
        private static string Decode(byte[] bytes, string contentType)
        {
            if (bytes.Length >= 3 && bytes[0] == 0xEF && bytes[1] == 0xBB && bytes[2] == 0xBF)
            {
                return Encoding.UTF8.GetString(bytes, 3, bytes.Length - 3);
            }
            Encoding encoding = GetCharset(contentType);
            if (encoding == null)
            {
                // meta在文档头部，用ASCII兼容的方式先读出来
                string head = Encoding.ASCII.GetString(bytes, 0, Math.Min(bytes.Length, 4096));
                Match m = Regex.Match(head, @"<meta[^>]+charset\s*=\s*[""']?\s*([\w\-]+)", RegexOptions.IgnoreCase);
                if (m.Success)
                {
                    encoding = GetCharset("charset=" + m.Groups[1].Value);
                }
            }
            return (encoding ?? Encoding.UTF8).GetString(bytes);
        }

        private static Encoding GetCharset(string contentType)
        {
            if (string.IsNullOrEmpty(contentType))
            {
                return null;
            }
            Match m = Regex.Match(contentType, @"charset\s*=\s*[""']?([\w\-]+)", RegexOptions.IgnoreCase);
            if (!m.Success)
            {
                return null;
            }
            try
            {
                return Encoding.GetEncoding(m.Groups[1].Value);
            }
            catch (ArgumentException)
            {
                return null;
            }
        }

        /// <summary>
        /// 网页标题
        /// </summary>
        public static string GetTitle(string html)
        {
            if (string.IsNullOrEmpty(html))
            {
                return "";
            }
            Match m = Regex.Match(html, @"<title[^>]*>(.*?)</title>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            return m.Success ? NoHTML(m.Groups[1].Value) : "";
        }

        /// <summary>
        /// 去掉HTML标记、脚本和样式，解码实体并合并空白
        /// </summary>
        public static string NoHTML(string html)
        {
            if (string.IsNullOrEmpty(html))
            {
                return "";
            }
            string s = Regex.Replace(html, @"<(script|style)[^>]*>.*?</\1\s*>", "", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            s = Regex.Replace(s, @"<!--.*?-->", "", RegexOptions.Singleline);
            s = Regex.Replace(s, @"<[^>]*>", "");
            s = HttpUtility.HtmlDecode(s);
            s = Regex.Replace(s, @"[\s\u00A0\u3000]+", " ");
            return s.Trim();
        }

        /// <summary>
        /// 取head与tail之间的文字；head为空从头取，tail为空取到尾，两者都空或找不到时返回空字符串
        /// </summary>
        public static string GetKeyValue(string html, string head, string tail)
        {
            if (string.IsNullOrEmpty(html) || (string.IsNullOrEmpty(head) && string.IsNullOrEmpty(tail)))
            {
                return "";
            }
            int start = 0;
            if (!string.IsNullOrEmpty(head))
            {
                start = html.IndexOf(head, StringComparison.Ordinal);
                if (start == -1)
                {
                    return "";
                }
                start += head.Length;
            }
            int end = html.Length;
            if (!string.IsNullOrEmpty(tail))
            {
                end = html.IndexOf(tail, start, StringComparison.Ordinal);
                if (end == -1)
                {
                    return "";
                }
            }
            return html.Substring(start, end - start);
        }

        /// <summary>
        /// 取html中全部超链接，按uri补全为绝对地址，去重
        /// </summary>
        public static List<string> GetLinks(Uri uri, string html)
        {
            List<string> list = new List<string>();
            if (string.IsNullOrEmpty(html))
            {
                return list;
            }
            foreach (Match m in Regex.Matches(html, @"<a\s[^>]*?href\s*=\s*(?:""([^""]*)""|'([^']*)'|([^\s>]+))", RegexOptions.IgnoreCase))
            {
                string href = HttpUtility.HtmlDecode((m.Groups[1].Value + m.Groups[2].Value + m.Groups[3].Value).Trim());
                Uri link;
                if (href.Length == 0 || href.StartsWith("#") || !Uri.TryCreate(uri, href, out link))
                {
                    continue;
                }
                if ((link.Scheme == Uri.UriSchemeHttp || link.Scheme == Uri.UriSchemeHttps) && !list.Contains(link.AbsoluteUri))
                {
                    list.Add(link.AbsoluteUri);
                }
            }
            return list;
        }

        /// <summary>
        /// 关键词匹配：all中的词须全部出现，any中的词至少出现一个（any为空时不限），not中的词一个也不能出现。
        /// 不满足时返回空字符串，满足时返回出现的词，以","分隔。各项中的词以逗号、空格或"|"分隔。
        /// </summary>
        public static string FindKey(string text, string all, string any, string not)
        {
            if (string.IsNullOrEmpty(text))
            {
                return "";
            }
            List<string> found = new List<string>();
            foreach (string word in SplitKey(all))
            {
                if (text.IndexOf(word, StringComparison.Ordinal) == -1)
                {
                    return "";
                }
                if (!found.Contains(word))
                {
                    found.Add(word);
                }
            }
            string[] anys = SplitKey(any);
            if (anys.Length > 0)
            {
                bool hit = false;
                foreach (string word in anys)
                {
                    if (text.IndexOf(word, StringComparison.Ordinal) != -1)
                    {
                        hit = true;
                        if (!found.Contains(word))
                        {
                            found.Add(word);
                        }
                    }
                }
                if (!hit)
                {
                    return "";
                }
            }
            foreach (string word in SplitKey(not))
            {
                if (text.IndexOf(word, StringComparison.Ordinal) != -1)
                {
                    return "";
                }
            }
            return string.Join(",", found.ToArray());
        }

        private static string[] SplitKey(string words)
        {
            return string.IsNullOrEmpty(words) ? new string[0] : words.Split(KeySeparators, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// 文章来源，如"来源：新华网"；取不到时返回空字符串
        /// </summary>
        public static string GetSource(string html, string url)
        {
            string text = NoHTML(html);
            Match m = Regex.Match(text, @"(?:来源|来自|出处|Source)\s*[:：]\s*([^\s:：|｜/]{1,30})", RegexOptions.IgnoreCase);
            return m.Success ? m.Groups[1].Value.Trim() : "";
        }

        /// <summary>
        /// 发布时间：先从网页文字中找，再从地址中找；都找不到时返回null
        /// </summary>
        public static DateTime? GetPublishedTime(string url, string html)
        {
            string text = NoHTML(html);
            DateTime? dateOnly = null;
            foreach (Match m in Regex.Matches(text, @"((?:19|20)\d{2})\s*[-/.年]\s*(\d{1,2})\s*[-/.月]\s*(\d{1,2})\s*日?(?:[\sT]*(\d{1,2})[:：时](\d{1,2})(?:[:：分](\d{1,2}))?)?"))
            {
                DateTime? dt = ToDate(m);
                // 带时分的日期优先，页头常有不带时间的当天日期
                if (dt != null && m.Groups[4].Success)
                {
                    return dt;
                }
                dateOnly = dateOnly ?? dt;
            }
            if (dateOnly != null)
            {
                return dateOnly;
            }
            if (!string.IsNullOrEmpty(url))
            {
                Match m = Regex.Match(url, @"((?:19|20)\d{2})[-/_]?(\d{2})[-/_]?(\d{2})(?!\d)");
                if (m.Success)
                {
                    return ToDate(m);
                }
            }
            return null;
        }

        private static DateTime? ToDate(Match m)
        {
            try
            {
                int hour = m.Groups.Count > 4 && m.Groups[4].Success ? int.Parse(m.Groups[4].Value) : 0;
                int minute = m.Groups.Count > 5 && m.Groups[5].Success ? int.Parse(m.Groups[5].Value) : 0;
                int second = m.Groups.Count > 6 && m.Groups[6].Success ? int.Parse(m.Groups[6].Value) : 0;
                DateTime dt = new DateTime(int.Parse(m.Groups[1].Value), int.Parse(m.Groups[2].Value), int.Parse(m.Groups[3].Value), hour, minute, second);
                // 将来的日期不是发布时间
                if (dt > DateTime.Now.AddDays(1))
                {
                    return null;
                }
                return dt;
            }
            catch (ArgumentException)
            {
                return null;
            }
        }

        /// <summary>
        /// 字符串的MD5值（UTF-8，32位小写十六进制）
        /// </summary>
        public static string GetMD5(string str)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(str ?? ""));
                StringBuilder sb = new StringBuilder();
                foreach (byte b in hash)
                {
                    sb.Append(b.ToString("x2"));
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// 将时间文字转为时间，不能识别时返回defaultTime
        /// </summary>
        public static DateTime FormatDateTime(string str, DateTime defaultTime)
        {
            if (string.IsNullOrEmpty(str))
            {
                return defaultTime;
            }
            str = str.Trim();
            DateTime dt;
            // 微博时间格式，如 "Mon Dec 14 08:00:00 +0800 2026"
            if (DateTime.TryParseExact(str, "ddd MMM dd HH:mm:ss zzz yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out dt)
                || DateTime.TryParse(str, out dt)
                || DateTime.TryParse(str, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out dt))
            {
                return dt;
            }
            Match m = Regex.Match(str, @"((?:19|20)\d{2})\s*[-/.年]\s*(\d{1,2})\s*[-/.月]\s*(\d{1,2})\s*日?(?:[\sT]*(\d{1,2})[:：时](\d{1,2})(?:[:：分](\d{1,2}))?)?");
            if (m.Success)
            {
                try
                {
                    return new DateTime(int.Parse(m.Groups[1].Value), int.Parse(m.Groups[2].Value), int.Parse(m.Groups[3].Value),
                        m.Groups[4].Success ? int.Parse(m.Groups[4].Value) : 0, m.Groups[5].Success ? int.Parse(m.Groups[5].Value) : 0, m.Groups[6].Success ? int.Parse(m.Groups[6].Value) : 0);
                }
                catch (ArgumentException)
                {
                }
            }
            return defaultTime;
        }

        /// <summary>
        /// body元素的内容；没有body元素时返回空字符串
        /// </summary>
        public static string GetBody(string html)
        {
            if (string.IsNullOrEmpty(html))
            {
                return "";
            }
            Match m = Regex.Match(html, @"<body[^>]*>(.*?)(?:</body\s*>|$)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            return m.Success ? m.Groups[1].Value.Trim() : "";
        }

        /// <summary>
        /// 文章页的正文块：自身文字（不计链接文字和嵌套的块）最多的元素的HTML；找不到时返回空字符串
        /// </summary>
        public static string GetMainContent(string html, string title)
        {
            if (string.IsNullOrEmpty(html))
            {
                return "";
            }
            HtmlDocument doc = new HtmlDocument();
            doc.LoadHtml(html);
            HtmlNodeCollection removes = doc.DocumentNode.SelectNodes("//script|//style|//noscript|//iframe|//head|//comment()");
            if (removes != null)
            {
                foreach (HtmlNode node in removes)
                {
                    node.Remove();
                }
            }
            HtmlNode best = null;
            int bestScore = 0;
            foreach (HtmlNode node in doc.DocumentNode.Descendants())
            {
                if (!IsBlock(node.Name))
                {
                    continue;
                }
                int score = OwnTextLength(node, title);
                if (score > bestScore)
                {
                    bestScore = score;
                    best = node;
                }
            }
            return best == null ? "" : best.InnerHtml.Trim();
        }

        private static bool IsBlock(string name)
        {
            return name == "div" || name == "td" || name == "article" || name == "section" || name == "main" || name == "body" || name == "table" || name == "ul" || name == "ol" || name == "form";
        }

        /// <summary>
        /// 元素自身的文字长度：不进入嵌套的块元素，不计链接文字和与标题相同的文字
        /// </summary>
        private static int OwnTextLength(HtmlNode node, string title)
        {
            int length = 0;
            foreach (HtmlNode child in node.ChildNodes)
            {
                if (child.NodeType == HtmlNodeType.Text)
                {
                    string text = NoHTML(child.InnerText);
                    if (text != title)
                    {
                        length += text.Length;
                    }
                }
                else if (child.NodeType == HtmlNodeType.Element && child.Name != "a" && !IsBlock(child.Name) && child.Name != "li")
                {
                    length += OwnTextLength(child, title);
                }
            }
            return length;
        }
    }
}
