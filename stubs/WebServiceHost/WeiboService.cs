// Stand-in for the microblog search web service (App.config webservirUrl, weiboMethodName):
// searches the posts of a JSON data file (an array of objects with WeiboContent's property names:
// Text, User, Source, CreatedTime, Url, Reposts_count, Comments_count ...) for a keyword rule.
using System;
using System.Collections.Generic;
using System.IO;
using System.Web.Script.Serialization;

namespace WebServiceHost
{
    public static class WeiboService
    {
        public const string Path = "/WeiboService.asmx";
        public const string MethodName = "SearchWeibo";

        private static readonly char[] Separators = { ',', '，', ' ', '|', '(', ')' };

        public static WebService Create(string dataFile)
        {
            WebService service = new WebService { Path = Path };
            service.Methods.Add(new WebMethod
            {
                Name = MethodName,
                Parameters = new[] { new[] { "keywordAll", "string" }, new[] { "keywordAny", "string" }, new[] { "keywordNot", "string" }, new[] { "startIndex", "int" }, new[] { "endIndex", "int" } },
                Invoke = args => Search(dataFile, args[0], args[1], args[2], int.Parse(args[3]), int.Parse(args[4]))
            });
            return service;
        }

        /// <summary>
        /// The matching posts numbered from startIndex up to endIndex (newest first) as a JSON array,
        /// or "{}" when there are none. A post matches when its text holds every word of all, at least
        /// one word of any (if any is given) and no word of not.
        /// </summary>
        public static string Search(string dataFile, string all, string any, string not, int startIndex, int endIndex)
        {
            JavaScriptSerializer json = new JavaScriptSerializer();
            List<Dictionary<string, object>> posts = dataFile == null ? new List<Dictionary<string, object>>()
                : json.Deserialize<List<Dictionary<string, object>>>(File.ReadAllText(dataFile));
            List<Dictionary<string, object>> found = new List<Dictionary<string, object>>();
            foreach (Dictionary<string, object> post in posts)
            {
                string text = post.ContainsKey("Text") ? Convert.ToString(post["Text"]) : "";
                if (Matches(text, all, any, not))
                {
                    found.Add(post);
                }
            }
            found.Sort((a, b) => Time(b).CompareTo(Time(a)));
            List<Dictionary<string, object>> page = new List<Dictionary<string, object>>();
            for (int i = Math.Max(startIndex, 0); i < Math.Min(endIndex, found.Count); i++)
            {
                page.Add(found[i]);
            }
            return page.Count == 0 ? "{}" : json.Serialize(page);
        }

        private static DateTime Time(Dictionary<string, object> post)
        {
            DateTime dt;
            return post.ContainsKey("CreatedTime") && DateTime.TryParse(Convert.ToString(post["CreatedTime"]), out dt) ? dt : DateTime.MinValue;
        }

        private static bool Matches(string text, string all, string any, string not)
        {
            string[] alls = (all ?? "").Split(Separators, StringSplitOptions.RemoveEmptyEntries);
            string[] anys = (any ?? "").Split(Separators, StringSplitOptions.RemoveEmptyEntries);
            if (alls.Length == 0 && anys.Length == 0)
            {
                return false;
            }
            foreach (string word in alls)
            {
                if (text.IndexOf(word, StringComparison.Ordinal) == -1) return false;
            }
            bool hit = anys.Length == 0;
            foreach (string word in anys)
            {
                if (text.IndexOf(word, StringComparison.Ordinal) != -1) hit = true;
            }
            foreach (string word in (not ?? "").Split(Separators, StringSplitOptions.RemoveEmptyEntries))
            {
                if (text.IndexOf(word, StringComparison.Ordinal) != -1) return false;
            }
            return hit;
        }
    }
}
