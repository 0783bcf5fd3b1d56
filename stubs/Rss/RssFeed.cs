// Stand-in for RSS.NET's RssFeed, RssChannel and RssItem: downloads a feed over HTTP and reads
// RSS 0.9x/2.0 and RDF (RSS 1.0) channels and items with System.Xml.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Text.RegularExpressions;
using System.Xml;

namespace Rss
{
    public class RssFeed
    {
        public List<RssChannel> Channels { get; } = new List<RssChannel>();

        /// <summary>Downloads and parses the feed at url.</summary>
        public static RssFeed Read(string url)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            using (WebClient client = new WebClient())
            using (var stream = client.OpenRead(url))
            {
                doc.Load(stream);
            }
            RssFeed feed = new RssFeed();
            foreach (XmlElement channelNode in Children(doc.DocumentElement, "channel"))
            {
                RssChannel channel = new RssChannel { Title = Text(channelNode, "title") };
                // RSS 2.0 keeps items inside channel; RDF puts them beside it.
                List<XmlElement> items = Children(channelNode, "item");
                items.AddRange(Children(doc.DocumentElement, "item"));
                foreach (XmlElement itemNode in items)
                {
                    string author = Text(itemNode, "author");
                    string link = Text(itemNode, "link");
                    string date = Text(itemNode, "pubDate");
                    Uri uri;
                    Uri.TryCreate(link, UriKind.Absolute, out uri);
                    channel.Items.Add(new RssItem
                    {
                        Title = Text(itemNode, "title"),
                        Link = uri,
                        Description = Text(itemNode, "description"),
                        Author = author != "" ? author : Text(itemNode, "creator"),
                        Comments = Text(itemNode, "comments"),
                        PubDate = ParseDate(date != "" ? date : Text(itemNode, "date"))
                    });
                }
                feed.Channels.Add(channel);
            }
            return feed;
        }

        private static List<XmlElement> Children(XmlElement parent, string localName)
        {
            List<XmlElement> list = new List<XmlElement>();
            foreach (XmlNode node in parent.ChildNodes)
            {
                if (node is XmlElement && node.LocalName == localName)
                {
                    list.Add((XmlElement)node);
                }
            }
            return list;
        }

        private static string Text(XmlElement parent, string localName)
        {
            List<XmlElement> list = Children(parent, localName);
            return list.Count > 0 ? list[0].InnerText.Trim() : "";
        }

        /// <summary>RFC 822 dates ("Mon, 14 Dec 2026 08:00:00 +0800" or "... GMT") and W3C dates; MinValue when absent.</summary>
        private static DateTime ParseDate(string text)
        {
            if (text == "")
            {
                return DateTime.MinValue;
            }
            text = Regex.Replace(text, @"\s([+-]\d{2})(\d{2})$", " $1:$2");
            text = Regex.Replace(text, @"\s(GMT|UT|UTC|Z)$", " +00:00");
            DateTimeOffset dto;
            if (DateTimeOffset.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out dto))
            {
                return dto.LocalDateTime;
            }
            DateTime dt;
            return DateTime.TryParse(text, out dt) ? dt : DateTime.MinValue;
        }
    }

    public class RssChannel
    {
        public string Title { get; set; }

        public List<RssItem> Items { get; } = new List<RssItem>();
    }

    public class RssItem
    {
        public string Title { get; set; }

        public Uri Link { get; set; }

        public string Description { get; set; }

        public string Author { get; set; }

        public string Comments { get; set; }

        public DateTime PubDate { get; set; }
    }
}
