/*
 * Runs a keyword-driven web crawler as three producer and consumer pairs, one each for the Yuan,
 * Search and Bbs site types. Each producer checks counts reported by StaticCommon at intervals.
 * When its stage is idle, it launches ProductionUrl, which expands every configured site Url by
 * every keyword into query URLs and writes them through the AddYuanChildLink stored procedure.
 * Each consumer polls StaticCommon.GetYuanChildLink for child-link rows of its own type and hands
 * them to ExecuteFast, ExecuteSearch or ExecuteBbsSearch. Those methods fetch pages, extract a
 * title and body, test them against StaticCommon.ListKeyWord and push matching DataInfo records
 * onto the shared StaticCommon.dataStack. Every loop depends on StaticCommon.station and reports
 * progress through StaticCommon.Changetask, while CheckFastKeyword runs a separate one-shot crawl
 * for a single keyword on its own thread.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.UI;
using WebMonitor.Model;
using WebMonitor.DBHelper;
using MySql.Data.MySqlClient;
using HtmlAgilityPack;
using Gartador.Monitor.Engine.Common;

namespace Gartador.Monitor.Engine.Baseengine
{
    /// <summary>
    /// Declares no fields of its own: flags, keyword list, status text and the output stack are all
    /// read from StaticCommon, so separate instances act on the same shared state.
    /// </summary>
    public class MonitorFast
    {

        /// <summary>
        /// Clears the three count keys the producers read, then starts three pairs, each joining a
        /// producer loop with the consumer loop for the same type. The numbers passed with each
        /// delegate go to ThreadManager; the Search consumer is the only one given 2.
        /// </summary>
        public void Start()
        {
            StaticCommon.Clear("DifferenceYuan");//先清空
            StaticCommon.Clear("DifferenceSearch");//先清空
            // The key is spelled DifferrenceBbsSearch here, and ProductionBbsSearch reads the same
            // spelling; renaming one without the other would leave the Bbs count uncleared at
            // start.
            StaticCommon.Clear("DifferrenceBbsSearch");//先清空
            ThreadManager threadManager = new ThreadManager();
            // Each pair is started with its own ThreadManager.Start call, and all three use the
            // same manager instance.
            threadManager.Start(1, new ThreadStart(ProductionYuan), 1, new ThreadStart(Consumption));
            threadManager.Start(1, new ThreadStart(ProductionSearch), 2, new ThreadStart(ConsumptionSearch));
            threadManager.Start(1, new ThreadStart(ProductionBbsSearch), 1, new ThreadStart(ConsumptionBbsSearch));
        }

        /// <summary>
        ///  生产子站
        /// </summary>
        public void ProductionYuan()
        {
            // The outer try only sees what escapes the loop itself. The inner try covers one
            // polling cycle, so a failed cycle is logged and the loop resumes after a 2-minute
            // pause.
            try
            {
                while (StaticCommon.station)
                {
                    try
                    {
                        int countChildLink = 0;//正在生产的子站信息数量
                        int countSearch = 0;//正在生产的原始信息10000之后的数量
                        // Both counts are filled by StaticCommon through out parameters, so the
                        // initial zeros above are always overwritten by the callee.
                        StaticCommon.GetChildUrlCount("ProductionYuan", out countChildLink);
                        StaticCommon.GetUrlCount("DifferenceYuan", out countSearch);
                        // Three cases. A child-link count of 0 with countSearch above 0 starts a
                        // generation run. A countSearch of 0 waits 15 minutes. Anything else,
                        // meaning child links still pending and countSearch above 0, waits 2
                        // minutes and checks again. For example, 5 and 3 give the 2-minute wait,
                        // while 0 and 3 start ProductionUrl.
                        if (countChildLink == 0 && countSearch > 0)
                        {
                            // ProductionUrl runs on its own thread that is never joined; the
                            // 15-minute sleep below is the only spacing between one generation run
                            // and the next check.
                            Thread t = new Thread(ProductionUrl);
                            t.Start(EnumType.Yuan);
                            // A background thread does not keep the process alive; the property
                            // may be set after Start, as it is here.
                            t.IsBackground = true;
                            // Changetask overwrites one shared status text that the consumers and
                            // the finally block also write, so it shows whichever thread wrote
                            // last.
                            StaticCommon.Changetask("ProductionYuan"); 
                            Logger.LogWriter.Info("开始进入原始信息");
                            Thread.Sleep(TimeSpan.FromMinutes(15));//15分钟
                        }
                        else if (countSearch == 0)
                        {
                            // Nothing is counted under DifferenceYuan, so there is nothing to
                            // generate and the loop waits the full 15 minutes before asking again.
                            Thread.Sleep(TimeSpan.FromMinutes(15));//15分钟
                        }
                        else
                        { Thread.Sleep(TimeSpan.FromMinutes(2)); }
                    }
                    catch (Exception ex)
                    {
                        // The error is logged with an empty message, and the 2-minute pause keeps
                        // a failure that repeats on every cycle from looping without delay.
                        Logger.LogWriter.Error(ex, "");
                        Thread.Sleep(TimeSpan.FromMinutes(2));
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogWriter.Error(ex, "");
            }
            finally
            {
                // Runs once the loop ends, either because station turned false or because
                // something escaped the inner handler; it clears the shared status text and pauses
                // 100 ms before the thread returns.
                StaticCommon.Changetask("");
                Thread.Sleep(100);
            }
        }

        /// <summary>
        ///  生产搜索站
        /// </summary>
        public void ProductionSearch()
        {
            // Same cycle as ProductionYuan, with ProductionSearch as the child-link key,
            // DifferenceSearch as the count key and EnumType.Search passed to ProductionUrl.
            try
            {
                while (StaticCommon.station)
                {
                    try
                    {
                        int countChildLink = 0;//正在生产的子站信息数量
                        int countSearch = 0;//正在生产的原始信息10000之后的数量
                        StaticCommon.GetChildUrlCount("ProductionSearch", out countChildLink);
                        StaticCommon.GetUrlCount("DifferenceSearch", out countSearch);
                        if (countChildLink == 0 && countSearch > 0)
                        {
                            Thread t = new Thread(ProductionUrl);
                            // The boxed EnumType.Search is cast back inside ProductionUrl, where
                            // its name selects the Search sites.
                            t.Start(EnumType.Search);
                            t.IsBackground = true;
                            StaticCommon.Changetask("ProductionSearch"); 
                            Logger.LogWriter.Info("开始进入原始信息");
                            Thread.Sleep(TimeSpan.FromMinutes(15));//15分钟
                        }
                        else if (countSearch == 0)
                        {
                            // No DifferenceSearch count means nothing to generate, so the loop
                            // waits 15 minutes.
                            Thread.Sleep(TimeSpan.FromMinutes(15));//15分钟
                        }
                        else
                        { Thread.Sleep(TimeSpan.FromMinutes(2)); }
                    }
                    catch (Exception ex)
                    {
                        Logger.LogWriter.Error(ex, "");
                        // Same logged 2-minute back-off as the Yuan producer.
                        Thread.Sleep(TimeSpan.FromMinutes(2));
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogWriter.Error(ex, "");
            }
            finally
            {
                // Clears the shared status text when this producer stops.
                StaticCommon.Changetask("");
                Thread.Sleep(100);
            }
        }

        /// <summary>
        ///  生产论坛搜索站
        /// </summary>
        public void ProductionBbsSearch()
        {
            // Same cycle as ProductionYuan, with ProductionBbsSearch as the child-link key,
            // DifferrenceBbsSearch as the count key and EnumType.Bbs passed to ProductionUrl.
            try
            {
                while (StaticCommon.station)
                {
                    try
                    {
                        int countChildLink = 0;//正在生产的子站信息数量
                        int countSearch = 0;//正在生产的原始信息10000之后的数量
                        StaticCommon.GetChildUrlCount("ProductionBbsSearch", out countChildLink);
                        // Reads the DifferrenceBbsSearch spelling, matching the key Start clears.
                        StaticCommon.GetUrlCount("DifferrenceBbsSearch", out countSearch);
                        if (countChildLink == 0 && countSearch > 0)
                        {
                            Thread t = new Thread(ProductionUrl);
                            // EnumType.Bbs makes ProductionUrl load the sites of type Bbs and tag
                            // every stored link with that name.
                            t.Start(EnumType.Bbs);
                            t.IsBackground = true;
                            StaticCommon.Changetask("ProductionBbsSearch");
                            Logger.LogWriter.Info("开始进入原始信息");
                            Thread.Sleep(TimeSpan.FromMinutes(15));//15分钟
                        }
                        else if (countSearch == 0)
                        {
                            Thread.Sleep(TimeSpan.FromMinutes(15));//15分钟
                        }
                        else
                        { Thread.Sleep(TimeSpan.FromMinutes(2)); }
                    }
                    catch (Exception ex)
                    {
                        Logger.LogWriter.Error(ex, "");
                        Thread.Sleep(TimeSpan.FromMinutes(2));
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogWriter.Error(ex, "");
            }
            finally
            {
                // Clears the shared status text when this producer stops.
                StaticCommon.Changetask("");
                Thread.Sleep(100);
            }
        }
        /// <summary>
        /// 页面新闻URL，进行加工，生产子站页面URL信息
        /// </summary>
        public void ProductionUrl(object obj)
        {
            // Callers pass a boxed EnumType. Its name (Yuan, Search or Bbs) is both the filter for
            // GetListMysite and the per-type value stored with each generated link.
            EnumType et = (EnumType)obj;
            List<MysiteModel> listMysiteModel = StaticCommon.GetListMysite(et.ToString());
            // A null or empty site list ends the run here with a warning, and nothing is written.
            if (listMysiteModel == null || listMysiteModel.Count == 0)
            {
                Logger.LogWriter.Warn(string.Format("新闻源表没有找到ProType={0}的对照信息", et.ToString()));
                return;
            }
            // The enum value is passed on so that the stored rows carry the same type name used to
            // select the sites.
            ProductionFastChildLink(listMysiteModel, et);
        }

        /// <summary>
        /// For every site and every keyword, builds query URLs from the site's Url template, then
        /// writes that site's URLs in one stored-procedure call before moving to the next site. A
        /// failure while building one keyword's URLs drops only that keyword. A failure while
        /// storing is caught only by the outermost handler, which abandons the remaining sites.
        /// </summary>
        public void ProductionFastChildLink(List<MysiteModel> listMysiteModel, EnumType enumtype)
        {
            // The keyword list is read once here and reused for every site in this run.
            List<KeyWordModel> keyWordModels = StaticCommon.ListKeyWord;
            // station is tested only on entry; once generation starts, it runs through all sites
            // even if station turns false.
            if (listMysiteModel != null && listMysiteModel.Count > 0 && StaticCommon.station)
            {
                #region 生产子站URL
                try
                {
                    foreach (MysiteModel item in listMysiteModel)
                    {
                        // Holds URLs for the current site only, so each site's batch is stored
                        // separately by the block below.
                        List<YuanChildLink> Childlinklist = new List<YuanChildLink>();
                        try
                        {
                            if (keyWordModels != null && keyWordModels.Count > 0)
                            {
                                foreach (KeyWordModel itemKeyWordModel in keyWordModels)
                                {
                                    try
                                    {
                                        string key = string.Empty;
                                        // Kwnameall is split on space, comma and full-width comma,
                                        // and the pieces are joined with a trailing plus each; for
                                        // example, 'a b,c' becomes 'a+b+c+'.
                                        string[] arrKey = itemKeyWordModel.Kwnameall.Split(new char[] { ' ', ',', '，' }, StringSplitOptions.RemoveEmptyEntries);
                                        foreach (string s in arrKey)
                                        {
                                            key += s + "+";
                                        }
                                        // The trailing plus is cut, so 'a+b+c+' becomes 'a+b+c'
                                        // and a single piece 'x' becomes 'x+' then 'x'. A value
                                        // made only of separators leaves key empty, and the cut is
                                        // skipped.
                                        if (key.Length > 1)
                                        {
                                            key = key.Substring(0, key.Length - 1);
                                        }

                                        string encodeType = item.Url.Substring(item.Url.IndexOf("?") + 1, item.Url.IndexOf("=") - item.Url.IndexOf("?") - 1);

                                        // A non-empty Kwnameany yields one URL per entry returned
                                        // by GetlistAny, each searching key, then a plus, then
                                        // that entry; without it the keyword yields a single URL
                                        // for key alone.
                                        if (!string.IsNullOrEmpty(itemKeyWordModel.Kwnameany))
                                        {
                                            // For key 'x+y' and Kwnameany 'p|q r', GetlistAny
                                            // gives 'p|q' and 'r', so two URLs are built, for
                                            // 'x+y+p|q' and 'x+y+r'.
                                            List<string> listany = GetlistAny(itemKeyWordModel.Kwnameany);
                                            if (listany != null && listany.Count > 0)
                                            {
                                                foreach (string str in listany)
                                                {
                                                    YuanChildLink childurl = new YuanChildLink();
                                                    string encodeString = string.Empty;
                                                    if (encodeType != "")
                                                    {
                                                        // The Encoding is whichever one encodeType names,
                                                        // whatever the variable is called. An unknown name
                                                        // makes GetEncoding throw, and only this keyword is
                                                        // lost.
                                                        Encoding utf8 = Encoding.GetEncoding(encodeType);
                                                        // HttpUtility.UrlEncode turns each plus sign into
                                                        // %2b, so the joined words reach the site as encoded
                                                        // text rather than as literal plus signs.
                                                        encodeString = HttpUtility.UrlEncode(key + "+" + str, utf8);
                                                        // Every occurrence of the '&name=' segment in the
                                                        // template is replaced by the encoded text. For
                                                        // example, '&gb2312=' in the Url becomes the encoded
                                                        // query.
                                                        encodeString = item.Url.Replace("&" + encodeType + "=", encodeString);
                                                    }
                                                    else
                                                    {
                                                        // With no encoding name, the joined text goes in raw
                                                        // in place of the literal placeholder value-word, so
                                                        // 'a+b+c' keeps its plus signs, unlike the encoded
                                                        // branch.
                                                        encodeString = item.Url.Replace("value-word", key + "+" + str);
                                                    }
                                                    childurl.Url = encodeString;
                                                    // Kwid travels with the URL and becomes the
                                                    // ?v_keywordid parameter when the batch is stored.
                                                    childurl.Keyword = itemKeyWordModel.Kwid;
                                                    Childlinklist.Add(childurl);
                                                }
                                            }

                                        }
                                        else
                                        {
                                            YuanChildLink childurl = new YuanChildLink();
                                            string encodeString = string.Empty;

                                            // Same substitution as the Kwnameany branch, but for
                                            // key alone. For key 'a+b' and an empty encodeType,
                                            // 'value-word' in the Url becomes 'a+b'.
                                            if (encodeType != "")
                                            {
                                                Encoding utf8 = Encoding.GetEncoding(encodeType);
                                                string urlEncode = HttpUtility.UrlEncode(key, utf8);
                                                encodeString = item.Url.Replace("&" + encodeType + "=", urlEncode);
                                            }
                                            else
                                            {
                                                encodeString = item.Url.Replace("value-word", key);
                                            }
                                            childurl.Url = encodeString;
                                            childurl.Keyword = itemKeyWordModel.Kwid;
                                            Childlinklist.Add(childurl);
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // A failure for one keyword, such as an unknown encoding
                                        // name or a malformed Url template, is logged, and the
                                        // next keyword is tried.
                                        Logger.LogWriter.Error(ex, "");
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Reached only for failures outside the per-keyword handler; URLs
                            // already collected for this site are still stored below.
                            Logger.LogWriter.Error(ex, "");
                        }

                        // A site that produced no URLs, for example when the keyword list is
                        // empty, skips the database call.
                        if (Childlinklist != null && Childlinklist.Count > 0)
                        {
                            #region 存储完成站点父页面URL加工后的所有URL

                            // Name of a MySQL stored procedure, run for this site with one
                            // parameter set per URL.
                            string str_sql = "AddYuanChildLink";

                            List<MySqlParameter[]> Cllist = new List<MySqlParameter[]>();

                            // One type parameter is created per site, and the same object is
                            // placed in every parameter array built below; its value is the enum
                            // name, such as 'Search'.
                            MySqlParameter mtype = new MySqlParameter("?v_pertype", MySqlDbType.VarChar, 20) { Value = enumtype.ToString() };

                            foreach (YuanChildLink itemurl in Childlinklist)
                            {
                                // The URL parameter is declared as VarChar of size 200. Each row
                                // gets its own url, site id, depth and keyword id parameters.
                                MySqlParameter furl = new MySqlParameter("?v_url", MySqlDbType.VarChar, 200) { Value = itemurl.Url };
                                MySqlParameter fsiteid = new MySqlParameter("?v_siteid", MySqlDbType.Int32) { Value = item.SiteID };
                                // Every generated link is recorded with depth 1.
                                MySqlParameter fdepth = new MySqlParameter("?v_depth", MySqlDbType.Int32) { Value = 1 };
                                MySqlParameter fkeyid = new MySqlParameter("?v_keywordid", MySqlDbType.Int32) { Value = itemurl.Keyword };

                                // Parameter order in the array is url, type, site id, depth and
                                // keyword id.
                                MySqlParameter[] paras = { furl, mtype, fsiteid, fdepth, fkeyid };
                                Cllist.Add(paras);
                            }

                            // The whole list goes to Mysql.ExecuteNonQuery with
                            // CommandType.StoredProcedure; how the sets are executed is left to
                            // that helper.
                            Mysql.ExecuteNonQuery(str_sql, System.Data.CommandType.StoredProcedure, Cllist);

                            // A 100 ms pause follows each site's write.
                            Thread.Sleep(100);
                            #endregion
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failure reaching this handler, including one from the database call, ends
                    // generation for all remaining sites.
                    Logger.LogWriter.Error(ex, "");
                }
                #endregion
            }
        }

        #region 消费

        /// <summary>
        /// 消费原始信息子站链接
        /// </summary>
        public void Consumption()
        {
            // Runs while station is true. Each pass asks StaticCommon for Yuan child links and
            // crawls them synchronously with ExecuteFast, so the next fetch waits until the whole
            // batch is done. With nothing to crawl, it sleeps 120000 ms, which is two minutes.
            while (StaticCommon.station)
            {
                try
                {
                    List<ChildSiteModel> chillSiteList = StaticCommon.GetYuanChildLink(EnumType.Yuan.ToString());
                    if (chillSiteList != null && chillSiteList.Count > 0)
                    {
                        Logger.LogWriter.Info("初始化开始");
                        // The status text moves from a start message to a finish message, is held
                        // for 1 s, and is then cleared.
                        StaticCommon.Changetask("开始爬取原始信息"); 
                        ExecuteFast(chillSiteList);
                        Logger.LogWriter.Info("初始化结束");
                        StaticCommon.Changetask("全部原始信息爬取完成");
                        Thread.Sleep(1000);
                        StaticCommon.Changetask(""); 
                    }
                    else
                    {
                        Thread.Sleep(120000);
                    }

                }
                catch (Exception ex)
                {
                    // Errors are logged, and the loop retries at once with no pause, unlike the
                    // producers' 2-minute back-off.
                    Logger.LogWriter.Error(ex, "");
                }
            }
        }

        /// <summary>
        /// 消费检索链接
        /// </summary>
        public void ConsumptionSearch()
        {
            // Same loop as Consumption, but it reads Search links and crawls them with
            // ExecuteSearch.
            while (StaticCommon.station)
            {
                try
                {
                    List<ChildSiteModel> chillSiteList = StaticCommon.GetYuanChildLink(EnumType.Search.ToString());
                    if (chillSiteList != null && chillSiteList.Count > 0)
                    {
                        Logger.LogWriter.Info("初始化开始检索");
                        StaticCommon.Changetask("开始爬取检索信息"); 
                        ExecuteSearch(chillSiteList);
                        Logger.LogWriter.Info("初始化结束检索");
                        StaticCommon.Changetask("全部检索信息爬取完成");
                        Thread.Sleep(1000);
                        StaticCommon.Changetask(""); 
                    }
                    else
                    {
                        Thread.Sleep(120000);
                    }
                }
                catch (Exception ex)
                {
                    // As in Consumption, a failed pass is logged and retried without a pause.
                    Logger.LogWriter.Error(ex, "");
                }
            }
        }

        /// <summary>
        /// 消费论坛检索链接
        /// </summary>
        public void ConsumptionBbsSearch()
        {
            // Same loop as Consumption, but it reads Bbs links and crawls them with
            // ExecuteBbsSearch.
            while (StaticCommon.station)
            {
                try
                {
                    List<ChildSiteModel> chillSiteList = StaticCommon.GetYuanChildLink(EnumType.Bbs.ToString());
                    if (chillSiteList != null && chillSiteList.Count > 0)
                    {
                        Logger.LogWriter.Info("初始化开始论坛检索");
                        StaticCommon.Changetask("开始爬取论坛检索信息");
                        ExecuteBbsSearch(chillSiteList);
                        Logger.LogWriter.Info("初始化结束论坛检索");
                        StaticCommon.Changetask("全部论坛检索信息爬取完成");
                        Thread.Sleep(1000);
                        StaticCommon.Changetask("");
                    }
                    else
                    {
                        Thread.Sleep(120000);
                    }
                }
                catch (Exception ex)
                {
                    // As in Consumption, a failed pass is logged and retried without a pause.
                    Logger.LogWriter.Error(ex, "");
                }
            }
        }

        /// <summary>
        ///  爬取子站页面中的新闻链接并匹配关键词
        /// </summary>
        public void ExecuteFast(object obj)
        {
            // The argument is typed object so this method can also run as a
            // ParameterizedThreadStart, as CheckFastKeyword uses it. Anything other than a List of
            // ChildSiteModel fails the cast and is logged by this handler. For each child site, it
            // fetches the listing page, selects DivXpath blocks, collects link nodes inside them,
            // fetches each linked page and turns keyword matches into DataInfo records.
            try
            {
                List<ChildSiteModel> childsitelist = (List<ChildSiteModel>)obj;
                if (childsitelist != null && childsitelist.Count > 0)
                {
                    foreach (ChildSiteModel childsite in childsitelist)
                    {
                        // station is rechecked before each site and again before each listing
                        // block. A stop therefore takes effect at the next site or block, and the
                        // links of the current block are still finished.
                        if (StaticCommon.station == false)
                        {
                            break;
                        }
                        try
                        {
                            // Mysitemodel supplies the XPaths, name, id and REMARK used
                            // throughout, so a child site without one fails here and is logged by
                            // the per-site handler.
                            Logger.LogWriter.Info(string.Format("爬取{0}-{1}的ChildSite开始", childsite.Mysitemodel.SiteID.ToString(), childsite.Mysitemodel.SiteName));
                            StaticCommon.Changetask("正在爬取：" + childsite.Mysitemodel.SiteName); 
                            // An empty listing page skips the site, but the 100 ms pause and the
                            // end log below still run.
                            string html = HtmlTool.GetWebHtml(childsite.Url, false);
                            if (html.Length > 0)
                            {
                                HtmlDocument htmldoc = new HtmlDocument();
                                if (htmldoc != null)
                                {
                                    htmldoc.LoadHtml(html);
                                    HtmlNode doc = htmldoc.DocumentNode;
                                    // DivXpath selects the repeating blocks of the listing.
                                    // SelectNodes returns null when nothing matches, which skips
                                    // the site.
                                    HtmlNodeCollection divNodes = doc.SelectNodes(childsite.Mysitemodel.DivXpath);
                                    if (divNodes != null && divNodes.Count > 0)
                                    {
                                        foreach (HtmlNode div in divNodes)
                                        {
                                            try
                                            {
                                                if (StaticCommon.station)
                                                {
                                                    List<HtmlNodeCollection> nodeCollection = new List<HtmlNodeCollection>();
                                                    //截取每一个新闻条数
                                                    if (childsite.Mysitemodel.LinkXpath.IndexOf("|") == -1)
                                                    {
                                                        // div.XPath is the block's absolute path, and
                                                        // LinkXpath is appended directly to it. For example,
                                                        // '/html/body/div[2]' plus '/ul/li/a' gives
                                                        // '/html/body/div[2]/ul/li/a'.
                                                        nodeCollection.Add(doc.SelectNodes(div.XPath + childsite.Mysitemodel.LinkXpath));

                                                    }
                                                    else
                                                    {
                                                        // When LinkXpath contains '|', it is split on
                                                        // commas, not on '|'. Each piece is queried twice,
                                                        // once under the block's path and once across the
                                                        // whole document. The document-wide query returns
                                                        // the same nodes on every block iteration.
                                                        string[] strLinkxPaths = childsite.Mysitemodel.LinkXpath.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                                                        for (int i = 0; i < strLinkxPaths.Length; i++)
                                                        {
                                                            nodeCollection.Add(doc.SelectNodes(div.XPath + strLinkxPaths[i]));
                                                            nodeCollection.Add(doc.SelectNodes(strLinkxPaths[i]));
                                                        }
                                                    }

                                                    // A collection is null when its query matched
                                                    // nothing, and such collections are skipped.
                                                    foreach (HtmlNodeCollection hnc in nodeCollection)
                                                    {
                                                        //抓取到信息的链接、标题、时间
                                                        if (hnc != null && hnc.Count > 0)
                                                        {
                                                            foreach (HtmlNode a in hnc)
                                                            {
                                                                // A new keyword list and record are created for each
                                                                // link, so matches never carry over from one article
                                                                // to the next.
                                                                List<KeyWordModel> keywordmodellist = new List<KeyWordModel>();

                                                                DataInfo datainfo = new DataInfo();

                                                                if (a != null && a.Attributes["href"] != null)
                                                                {
                                                                    datainfo.Url = a.Attributes["href"].Value.ToString();
                                                                    if (datainfo.Url.IndexOf("://") == -1)
                                                                    {
                                                                        datainfo.Url = new Uri(new Uri(childsite.Url), datainfo.Url).AbsoluteUri;
                                                                    }
                                                                }
                                                                // The article is fetched and its title taken; a page
                                                                // with no title is skipped by continue. If the fetch
                                                                // or title step throws, the error is logged and
                                                                // processing goes on with Body and Title as they
                                                                // stood.
                                                                try
                                                                {
                                                                    datainfo.Body = HtmlTool.GetWebHtml(datainfo.Url, false);

                                                                    datainfo.Title = HtmlTool.GetTitle(datainfo.Body);
                                                                    if (string.IsNullOrEmpty(datainfo.Title)) { continue; }
                                                                    StaticCommon.Changetask("正在爬取：" + datainfo.Title);
                                                                }
                                                                catch (Exception ex)
                                                                {
                                                                    Logger.LogWriter.Error(ex, "");
                                                                }
                                                                //去掉所有html,为主内容
                                                                string mainBody = HtmlTool.NoHTML(HtmlTool.GetMainContent(datainfo.Body, datainfo.Title));
                                                                // GetMainContent picks the main text with the help
                                                                // of the title, NoHTML strips it, and Body is reset
                                                                // so that only this extracted text remains. When
                                                                // extraction gives an empty string, Body stays empty
                                                                // and the link is dropped at the next check.
                                                                datainfo.Body = "";
                                                                if (mainBody != "")
                                                                {
                                                                    datainfo.Body = mainBody;
                                                                }
                                                                if (!string.IsNullOrEmpty(datainfo.Body))
                                                                {
                                                                    // Matching runs on title and body together, so a
                                                                    // keyword found only in the title still counts.
                                                                    string body = datainfo.Title + datainfo.Body;
                                                                    if (StaticCommon.ListKeyWord != null && StaticCommon.ListKeyWord.Count > 0)
                                                                    {
                                                                        string key = String.Empty;
                                                                        foreach (KeyWordModel keyWordModel in StaticCommon.ListKeyWord)
                                                                        {
                                                                            // 过滤关键词
                                                                            string keyword = HtmlTool.FindKey(body, keyWordModel.Kwnameall, keyWordModel.Kwnameany, keyWordModel.Kwnamenot);
                                                                            // A non-empty FindKey result marks a match. Each
                                                                            // match is recorded as a copy of the keyword with
                                                                            // Kwactual set to that result, so the shared
                                                                            // StaticCommon.ListKeyWord entries are never
                                                                            // modified.
                                                                            if (!string.IsNullOrEmpty(keyword))
                                                                            {
                                                                                KeyWordModel model = new WebMonitor.Model.KeyWordModel();
                                                                                model.Kwid = keyWordModel.Kwid;
                                                                                model.Kwnameall = keyWordModel.Kwnameall;
                                                                                model.Kwnameany = keyWordModel.Kwnameany;
                                                                                model.Kwnamenot = keyWordModel.Kwnamenot;
                                                                                model.Kwactual = keyword;
                                                                                model.Themename = keyWordModel.Themename;
                                                                                model.KW_ALARMVALUE = keyWordModel.KW_ALARMVALUE;
                                                                                keywordmodellist.Add(model);
                                                                            }
                                                                        }
                                                                        // Only articles that matched at least one keyword
                                                                        // become records.
                                                                        if (keywordmodellist.Count > 0)
                                                                        {
                                                                            // Publication time defaults to now in the
                                                                            // 'yyyy-MM-dd HH:mm:ss' pattern. A time from
                                                                            // GetPublishedTime replaces it through the
                                                                            // nullable's ToString, which uses the current
                                                                            // culture's format rather than this fixed pattern.
                                                                            datainfo.PubDateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                                                            DateTime? pubTime = HtmlTool.GetPublishedTime(datainfo.Url, datainfo.Body);
                                                                            if (pubTime != null)
                                                                            {
                                                                                datainfo.PubDateTime = pubTime.ToString();
                                                                            }
                                                                            #region 发布来源
                                                                            // GetSource receives the extracted body text here,
                                                                            // not the page html as in ExecuteSearch.
                                                                            datainfo.Comments = HtmlTool.GetSource(datainfo.Body, datainfo.Url);
                                                                            if (datainfo.Comments == "")//正则获取失败的话写死 soso或者其它下拉框的网站会加载不出来
                                                                            {
                                                                                datainfo.Comments = childsite.Mysitemodel.REMARK;
                                                                            }
                                                                            #endregion

                                                                            //短内容
                                                                            datainfo.Description = HtmlTool.NoHTML(datainfo.Body);

                                                                            // Only the first matched model is used, because every
                                                                            // branch breaks. key becomes its first comma-separated
                                                                            // word, else its first space-separated token, else
                                                                            // the whole Kwactual.
                                                                            foreach (KeyWordModel kwmodel in keywordmodellist)
                                                                            {
                                                                                // Only the ASCII comma is tested here, so a
                                                                                // full-width comma falls through to the space or
                                                                                // whole-value cases. For example, 'a，b c' has no
                                                                                // ASCII comma but has a space, so key becomes 'a，b'.
                                                                                // ExecuteSearch splits on both kinds of comma.
                                                                                if (kwmodel.Kwactual.Contains(","))
                                                                                {
                                                                                    string[] str = kwmodel.Kwactual.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                                                                                    foreach (string s in str)
                                                                                    {
                                                                                        key = s; break;
                                                                                    }
                                                                                    break;
                                                                                }

                                                                                if (kwmodel.Kwactual.Contains(" "))
                                                                                {
                                                                                    string[] str = kwmodel.Kwactual.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                                                                                    foreach (string s in str)
                                                                                    {
                                                                                        key = s; break;
                                                                                    }
                                                                                    break;
                                                                                }
                                                                                else
                                                                                {
                                                                                    key = kwmodel.Kwactual; break;
                                                                                }
                                                                            }

                                                                            // Description becomes a window of at most 200
                                                                            // characters of title plus body, starting at the
                                                                            // first occurrence of key, with CRLF pairs removed.
                                                                            // For a 1000-character text, key at 900 gives the
                                                                            // last 100 characters, and key at 100 gives
                                                                            // characters 100 to 299. An empty key is found at
                                                                            // index 0, so the window starts at the title. If key
                                                                            // is absent, the full-body Description set above
                                                                            // remains.
                                                                            if (body.IndexOf(key) != -1)
                                                                            {
                                                                                int index = body.IndexOf(key);
                                                                                int instr = body.Length - index;
                                                                                if (instr > 200)
                                                                                    datainfo.Description = HtmlTool.NoHTML((body.Substring(index, 200)).Replace("\r\n", ""));
                                                                                else
                                                                                    datainfo.Description = HtmlTool.NoHTML((body.Substring(index, instr)).Replace("\r\n", ""));
                                                                            }
                                                                            // One configured site name switches the MD5 input
                                                                            // from the URL to the trimmed title combined with
                                                                            // the SiteID field. Every other site hashes the
                                                                            // trimmed article URL.
                                                                            if (childsite.Mysitemodel.SiteName == "中国政法大学")
                                                                            {
                                                                                datainfo.Md5 = HtmlTool.GetMD5(datainfo.Title.Trim() + datainfo.SiteID.ToString().Trim());
                                                                            }
                                                                            else
                                                                            {
                                                                                datainfo.Md5 = HtmlTool.GetMD5(datainfo.Url.Trim());
                                                                            }
                                                                            // Site fields come from the configured site, and
                                                                            // SiteUrl is the site's template Url, not the child
                                                                            // link.
                                                                            datainfo.SiteID = childsite.Mysitemodel.SiteID;
                                                                            datainfo.SiteName = childsite.Mysitemodel.SiteName;
                                                                            datainfo.SiteUrl = childsite.Mysitemodel.Url;
                                                                            datainfo.KeyWord = keywordmodellist;//关键字作临时使用文本形式爬取
                                                                            datainfo.Type = "正文";//载体作临时使用
                                                                            #region 存储数据

                                                                            // A record is pushed onto the shared dataStack only
                                                                            // when Title, PubDateTime, Comments and Description
                                                                            // are all non-empty. For example, a page with no
                                                                            // source found and an empty REMARK yields nothing.
                                                                            if (datainfo.Title.Length > 0 && datainfo.PubDateTime.Length > 0 && datainfo.Comments.Length > 0 && datainfo.Description.Length > 0)
                                                                            {
                                                                                StaticCommon.dataStack.Push(datainfo);
                                                                            }
                                                                            #endregion
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                { break; }
                                                // A 300 ms pause follows each listing block. It is
                                                // skipped when station is false, because the else
                                                // branch breaks first.
                                                Thread.Sleep(300);
                                            }
                                            catch (Exception ex)
                                            {
                                                // A failure inside one block is logged, and the next
                                                // block is tried.
                                                Logger.LogWriter.Error(ex, "");
                                            }
                                        }
                                    }
                                }
                            }
                            Thread.Sleep(100);
                            Logger.LogWriter.Info(string.Format("爬取{0}-{1}的ChildSite结束", childsite.Mysitemodel.SiteID.ToString(), childsite.Mysitemodel.SiteName));
                        }
                        catch (Exception ex)
                        {
                            // A failure for one child site, such as a missing Mysitemodel, is
                            // logged, and the next site follows.
                            Logger.LogWriter.Error(ex, "");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches a failed cast of the argument, so a wrong argument ends the call with a
                // log entry instead of an unhandled thread exception.
                Logger.LogWriter.Error(ex, "");
            }
        }

        /// <summary>
        /// Crawls search-result child links. For each child site,
        /// MonitorCommon.ProductChildLinkCommon extracts article URLs from the child URL. Each
        /// article is then fetched, and its body comes from ContentXpath, from an attribute of the
        /// ATTR5-selected node, or from GetMainContent. Keyword matches become DataInfo records
        /// tagged with this path's fixed type label.
        /// </summary>
        public void ExecuteSearch(object obj)
        {
            try
            {
                List<ChildSiteModel> childsitelist = (List<ChildSiteModel>)obj;
                if (childsitelist != null && childsitelist.Count > 0)
                {
                    foreach (ChildSiteModel childsite in childsitelist)
                    {
                        if (StaticCommon.station == false)
                        {
                            break;
                        }
                        try
                        {
                            Logger.LogWriter.Info(string.Format("爬取{0}-{1}的ChildSite开始", childsite.Mysitemodel.SiteID.ToString(), childsite.Mysitemodel.SiteName));
                            StaticCommon.Changetask("正在爬取：" + childsite.Mysitemodel.SiteName); 
                            #region 获取链接数据
                            MonitorCommon monitorcommon = new MonitorCommon();
                            // A temporary MysiteModel carries the child URL, site id and the two
                            // XPaths to ProductChildLinkCommon, and the list it returns drives the
                            // article loop.
                            MysiteModel model = new MysiteModel(childsite.Url.ToString(), childsite.Mysitemodel.SiteID);
                            model.LinkXpath = childsite.Mysitemodel.LinkXpath;
                            model.ContentXpath = childsite.Mysitemodel.ContentXpath;
                            List<string> linklist = monitorcommon.ProductChildLinkCommon(model);//获取链接数据 
                            #endregion
                            foreach (string thisUrl in linklist)
                            {
                                // station is rechecked before each article, so a stop takes effect
                                // between articles.
                                if (StaticCommon.station == false)
                                {
                                    break;
                                }
                                string html = "";
                                List<KeyWordModel> keywordmodellist = new List<KeyWordModel>();

                                DataInfo datainfo = new DataInfo();
                                datainfo.Url = thisUrl;
                                try
                                {
                                    // A failed fetch is logged and html stays empty; the article
                                    // is then skipped only if GetTitle finds no title.
                                    html = HtmlTool.GetWebHtml(datainfo.Url, false);
                                }
                                catch (Exception ex)
                                {
                                    Logger.LogWriter.Error(ex, "");
                                }
                                HtmlDocument htmldoc = new HtmlDocument();
                                htmldoc.LoadHtml(html);

                                HtmlNode doc = htmldoc.DocumentNode;
                                datainfo.Title = HtmlTool.GetTitle(html);
                                if (!string.IsNullOrEmpty(datainfo.Title))
                                {

                                    StaticCommon.Changetask("正在爬取：" + datainfo.Title);

                                    string tempbody = "";
                                    // The body source is chosen in order. First come the
                                    // ContentXpath nodes' inner HTML, concatenated. Otherwise,
                                    // when ATTR5 is not the empty string, an attribute of the
                                    // ATTR5 node is used. Whenever neither gave text,
                                    // GetMainContent is run on the whole page.
                                    if (!string.IsNullOrEmpty(childsite.Mysitemodel.ContentXpath))
                                    {
                                        HtmlNodeCollection nodecollection = doc.SelectNodes(childsite.Mysitemodel.ContentXpath);

                                        if (nodecollection != null && nodecollection.Count > 0)
                                        {
                                            // Inner HTML of all matches is appended in document
                                            // order, so tags are still present until NoHTML runs
                                            // below.
                                            foreach (HtmlNode a in nodecollection)
                                            {
                                                tempbody += a.InnerHtml;
                                            }
                                        }
                                    }
                                    else if (childsite.Mysitemodel.ATTR5 != "")
                                    {
                                        // The page is parsed again into a second document for the
                                        // ATTR5 lookup.
                                        HtmlDocument htmldoc2 = new HtmlDocument();
                                        htmldoc2.LoadHtml(html);

                                        HtmlNode doc2 = htmldoc2.DocumentNode;
                                        HtmlNode nodeiframe = doc2.SelectSingleNode(childsite.Mysitemodel.ATTR5);

                                        string iframecenter = "";
                                        // A page where ATTR5 matches no node is passed over alone.
                                        if (nodeiframe == null) { continue; }
                                        for (int i = 0; i < nodeiframe.Attributes.Count; i++)
                                        {
                                            if (nodeiframe.Attributes[i].Value.IndexOf(datainfo.Title) != -1)
                                            {
                                                iframecenter = nodeiframe.Attributes[i].Value;
                                                string iframeHtml = HtmlTool.GetWebHtml(iframecenter, false);
                                                tempbody = HtmlTool.NoHTML(iframeHtml);
                                                break;
                                            }
                                        }
                                    }

                                    // Falls back to GetMainContent on the whole page whenever the
                                    // configured XPaths gave nothing.
                                    if (string.IsNullOrEmpty(tempbody))
                                    {
                                        tempbody = HtmlTool.GetMainContent(html, datainfo.Title);
                                    }
                                    // NoHTML is applied to whichever source was used, including
                                    // text already stripped in the ATTR5 branch.
                                    datainfo.Body = HtmlTool.NoHTML(tempbody);

                                    if (!string.IsNullOrEmpty(datainfo.Body))
                                    {
                                        // Title and body are joined so that matching and the
                                        // Description window cover both.
                                        string body = datainfo.Title + datainfo.Body;

                                        if (StaticCommon.ListKeyWord != null && StaticCommon.ListKeyWord.Count > 0)
                                        {
                                            string key = String.Empty;
                                            foreach (KeyWordModel keyWordModel in StaticCommon.ListKeyWord)
                                            {
                                                // 过滤关键词
                                                string keyword = HtmlTool.FindKey(body, keyWordModel.Kwnameall, keyWordModel.Kwnameany, keyWordModel.Kwnamenot);
                                                if (!string.IsNullOrEmpty(keyword))
                                                {
                                                    KeyWordModel keyModel = new WebMonitor.Model.KeyWordModel();
                                                    keyModel.Kwid = keyWordModel.Kwid;
                                                    keyModel.Kwnameall = keyWordModel.Kwnameall;
                                                    keyModel.Kwnameany = keyWordModel.Kwnameany;
                                                    keyModel.Kwnamenot = keyWordModel.Kwnamenot;
                                                    keyModel.Kwactual = keyword;
                                                    keyModel.Themename = keyWordModel.Themename;
                                                    keyModel.KW_ALARMVALUE = keyWordModel.KW_ALARMVALUE;
                                                    keywordmodellist.Add(keyModel);
                                                }
                                            }
                                            // An article that matches no keyword is skipped before
                                            // any source or time work is done.
                                            if (keywordmodellist.Count == 0) { continue; }
                                            #region 发布来源
                                            // The source is parsed from the raw page html on this
                                            // path.
                                            datainfo.Comments = HtmlTool.GetSource(html, datainfo.Url);
                                            if (datainfo.Comments == "")//正则获取失败的话写死 soso或者其它下拉框的网站会加载不出来
                                            {
                                                datainfo.Comments = childsite.Mysitemodel.REMARK;
                                            }
                                            #endregion
                                            DateTime? pubTime = HtmlTool.GetPublishedTime(datainfo.Url, html);
                                            if (pubTime != null)
                                            {
                                                // pubTime.Value.ToString() uses the current
                                                // culture's format, while the fallback below uses
                                                // the fixed 'yyyy-MM-dd HH:mm:ss' pattern.
                                                datainfo.PubDateTime = pubTime.Value.ToString();
                                            }
                                            else
                                            {
                                                datainfo.PubDateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                            }

                                            foreach (KeyWordModel kwmodel in keywordmodellist)
                                            {
                                                // key is the first token of the first match's
                                                // Kwactual, split on comma, full-width comma and
                                                // space. For example, 'a，b c' gives 'a'. If Kwactual
                                                // holds only separators, key stays empty.
                                                string[] str = kwmodel.Kwactual.Split(new char[] { ',', '，', ' ' }, StringSplitOptions.RemoveEmptyEntries);
                                                foreach (string s in str)
                                                {
                                                    key = s; break;
                                                }
                                                break;
                                            }

                                            // Same 200-character window as ExecuteFast. Here
                                            // Description gets no earlier default, so it is set
                                            // only inside this branch.
                                            if (body.IndexOf(key) != -1)
                                            {
                                                int index = body.IndexOf(key);
                                                int instr = body.Length - index;
                                                if (instr > 200)
                                                    datainfo.Description = HtmlTool.NoHTML((body.Substring(index, 200)).Replace("\r\n", ""));
                                                else
                                                    datainfo.Description = HtmlTool.NoHTML((body.Substring(index, instr)).Replace("\r\n", ""));
                                            }

                                            // The MD5 is taken from the trimmed article URL for
                                            // every site on this path.
                                            datainfo.Md5 = HtmlTool.GetMD5(datainfo.Url.Trim());
                                            datainfo.SiteID = childsite.Mysitemodel.SiteID;
                                            datainfo.SiteName = childsite.Mysitemodel.SiteName;
                                            datainfo.SiteUrl = childsite.Mysitemodel.Url;
                                            datainfo.KeyWord = keywordmodellist;//关键字作临时使用文本形式爬取
                                            datainfo.Type = "检索";//载体作临时使用
                                            #region 存储数据
                                            // Same four non-empty conditions as ExecuteFast before
                                            // the record reaches the shared dataStack.
                                            if (datainfo.Title.Length > 0 && datainfo.PubDateTime.Length > 0 && datainfo.Comments.Length > 0 && datainfo.Description.Length > 0)
                                            {
                                                StaticCommon.dataStack.Push(datainfo);
                                            }
                                            #endregion
                                        }
                                    }
                                }
                            }
                            // A 100 ms pause follows each child site.
                            Thread.Sleep(100);
                            Logger.LogWriter.Info(string.Format("爬取{0}-{1}的ChildSite结束", childsite.Mysitemodel.SiteID.ToString(), childsite.Mysitemodel.SiteName));
                        }
                        catch (Exception ex)
                        {
                            // A failure for one child site, including one from
                            // ProductChildLinkCommon, is logged, and the next site follows.
                            Logger.LogWriter.Error(ex, "");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogWriter.Error(ex, "");
            }
        }

        /// <summary>
        /// Crawls forum child links the same way as ExecuteSearch, with three differences.
        /// ContentXpath may list several comma-separated XPaths. The ATTR5 lookup runs only when
        /// those gave no text, and it has its own error handler. The source is always the site's
        /// REMARK.
        /// </summary>
        public void ExecuteBbsSearch(object obj)
        {
            try
            {
                List<ChildSiteModel> childsitelist = (List<ChildSiteModel>)obj;
                if (childsitelist != null && childsitelist.Count > 0)
                {
                    foreach (ChildSiteModel childsite in childsitelist)
                    {
                        if (StaticCommon.station == false)
                        {
                            break;
                        }
                        try
                        {
                            Logger.LogWriter.Info(string.Format("爬取{0}-{1}的ChildSite开始检索", childsite.Mysitemodel.SiteID.ToString(), childsite.Mysitemodel.SiteName));
                            StaticCommon.Changetask("正在爬取：" + childsite.Mysitemodel.SiteName);
                            #region 获取链接数据
                            MonitorCommon monitorcommon = new MonitorCommon();
                            MysiteModel model = new MysiteModel(childsite.Url.ToString(), childsite.Mysitemodel.SiteID);
                            model.LinkXpath = childsite.Mysitemodel.LinkXpath;
                            model.ContentXpath = childsite.Mysitemodel.ContentXpath;
                            List<string> linklist = monitorcommon.ProductChildLinkCommon(model);//获取链接数据 
                            #endregion
                            foreach (string thisUrl in linklist)
                            {
                                if (StaticCommon.station == false)
                                {
                                    break;
                                }
                                string html = "";
                                List<KeyWordModel> keywordmodellist = new List<KeyWordModel>();

                                DataInfo datainfo = new DataInfo();
                                datainfo.Url = thisUrl;
                                try
                                {
                                    html = HtmlTool.GetWebHtml(datainfo.Url, false);
                                }
                                catch (Exception ex)
                                {
                                    Logger.LogWriter.Error(ex, "");
                                }
                                HtmlDocument htmldoc = new HtmlDocument();
                                htmldoc.LoadHtml(html);

                                HtmlNode doc = htmldoc.DocumentNode;
                                datainfo.Title = HtmlTool.GetTitle(html);
                                if (!string.IsNullOrEmpty(datainfo.Title))
                                {

                                    StaticCommon.Changetask("正在爬取：" + datainfo.Title);

                                    #region 论坛配置文章Xpath
                                    string tempbody = "";
                                    if (!string.IsNullOrEmpty(childsite.Mysitemodel.ContentXpath))
                                    {
                                        // Each comma-separated XPath is queried in turn, and all
                                        // matches of the first are concatenated before any of the
                                        // second. For example, '//div[@id=\"a\"],//td[@id=\"b\"]'
                                        // gives two queries.
                                        string[] xpaths = childsite.Mysitemodel.ContentXpath.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                                        foreach (string xpath in xpaths)
                                        {
                                            if (!string.IsNullOrEmpty(xpath))
                                            {
                                                HtmlNodeCollection nodecollection = doc.SelectNodes(xpath);
                                                if (nodecollection != null && nodecollection.Count > 0)
                                                {
                                                    foreach (HtmlNode a in nodecollection)
                                                    {
                                                        tempbody += a.InnerHtml;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // NoHTML runs before the emptiness test below, so XPaths that
                                    // matched only markup leave tempbody empty.
                                    tempbody = HtmlTool.NoHTML(tempbody);
                                    #endregion

                                    #region 配置Xpath其实无效，搜索页进行测试
                                    // Whitespace-only text counts as empty for this test because
                                    // of Trim.
                                    if (string.IsNullOrEmpty(tempbody.Trim()) && childsite.Mysitemodel.ATTR5 != "")
                                    {
                                        // Any failure in this lookup, including ATTR5 matching no
                                        // node, is logged and leaves tempbody unchanged for the
                                        // fallback below.
                                        try
                                        {
                                            HtmlDocument htmldoc2 = new HtmlDocument();
                                            htmldoc2.LoadHtml(html);

                                            HtmlNode doc2 = htmldoc2.DocumentNode;
                                            HtmlNode nodeiframe = doc2.SelectSingleNode(childsite.Mysitemodel.ATTR5);

                                            string iframecenter = "";
                                            // As in ExecuteSearch, the first attribute whose value
                                            // contains the title is fetched as a URL, and its
                                            // stripped text becomes the body.
                                            for (int i = 0; i < nodeiframe.Attributes.Count; i++)
                                            {
                                                if (nodeiframe.Attributes[i].Value.IndexOf(datainfo.Title) != -1)
                                                {
                                                    iframecenter = nodeiframe.Attributes[i].Value;
                                                    string iframeHtml = HtmlTool.GetWebHtml(iframecenter, false);
                                                    tempbody = HtmlTool.NoHTML(iframeHtml);
                                                    break;
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            Logger.LogWriter.Error(ex, "");
                                        }
                                    }
                                    #endregion

                                    // Only a truly empty string triggers GetMainContent here;
                                    // whitespace left by the XPath step does not.
                                    if (string.IsNullOrEmpty(tempbody))
                                    {
                                        tempbody = HtmlTool.GetMainContent(html, datainfo.Title);
                                    }
                                    // NoHTML runs again on text that may already be stripped.
                                    datainfo.Body = HtmlTool.NoHTML(tempbody);

                                    if (!string.IsNullOrEmpty(datainfo.Body))
                                    {
                                        string body = datainfo.Title + datainfo.Body;

                                        if (StaticCommon.ListKeyWord != null && StaticCommon.ListKeyWord.Count > 0)
                                        {
                                            string key = String.Empty;
                                            foreach (KeyWordModel keyWordModel in StaticCommon.ListKeyWord)
                                            {
                                                // 过滤关键词
                                                string keyword = HtmlTool.FindKey(body, keyWordModel.Kwnameall, keyWordModel.Kwnameany, keyWordModel.Kwnamenot);
                                                if (!string.IsNullOrEmpty(keyword))
                                                {
                                                    KeyWordModel keyModel = new WebMonitor.Model.KeyWordModel();
                                                    keyModel.Kwid = keyWordModel.Kwid;
                                                    keyModel.Kwnameall = keyWordModel.Kwnameall;
                                                    keyModel.Kwnameany = keyWordModel.Kwnameany;
                                                    keyModel.Kwnamenot = keyWordModel.Kwnamenot;
                                                    keyModel.Kwactual = keyword;
                                                    keyModel.Themename = keyWordModel.Themename;
                                                    keyModel.KW_ALARMVALUE = keyWordModel.KW_ALARMVALUE;
                                                    keywordmodellist.Add(keyModel);
                                                }
                                            }
                                            // An article with no keyword match is skipped before
                                            // any record fields are filled.
                                            if (keywordmodellist.Count == 0) { continue; }

                                            // Forum records always take their source from the
                                            // site's REMARK, so an empty REMARK blocks the push
                                            // below.
                                            datainfo.Comments = childsite.Mysitemodel.REMARK;
                                            DateTime? pubTime = HtmlTool.GetPublishedTime(datainfo.Url, html);
                                            if (pubTime != null)
                                            {
                                                datainfo.PubDateTime = pubTime.Value.ToString();
                                            }
                                            else
                                            {
                                                datainfo.PubDateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                            }

                                            foreach (KeyWordModel kwmodel in keywordmodellist)
                                            {
                                                // Same key rule as ExecuteSearch; for example, 'x，y'
                                                // gives 'x'.
                                                string[] str = kwmodel.Kwactual.Split(new char[] { ',', '，', ' ' }, StringSplitOptions.RemoveEmptyEntries);
                                                foreach (string s in str)
                                                {
                                                    key = s; break;
                                                }
                                                break;
                                            }

                                            // Same 200-character window starting at key. For a
                                            // 150-character text with key at 20, the window is the
                                            // last 130 characters.
                                            if (body.IndexOf(key) != -1)
                                            {
                                                int index = body.IndexOf(key);
                                                int instr = body.Length - index;
                                                if (instr > 200)
                                                    datainfo.Description = HtmlTool.NoHTML((body.Substring(index, 200)).Replace("\r\n", ""));
                                                else
                                                    datainfo.Description = HtmlTool.NoHTML((body.Substring(index, instr)).Replace("\r\n", ""));
                                            }

                                            // The MD5 is taken from the trimmed article URL.
                                            datainfo.Md5 = HtmlTool.GetMD5(datainfo.Url.Trim());
                                            datainfo.SiteID = childsite.Mysitemodel.SiteID;
                                            datainfo.SiteName = childsite.Mysitemodel.SiteName;
                                            datainfo.SiteUrl = childsite.Mysitemodel.Url;
                                            datainfo.KeyWord = keywordmodellist;//关键字作临时使用文本形式爬取
                                            datainfo.Type = "论坛";//载体作临时使用

                                            #region 存储数据
                                            // Same four non-empty conditions as the other paths
                                            // before the record reaches the shared dataStack.
                                            if (datainfo.Title.Length > 0 && datainfo.PubDateTime.Length > 0 && datainfo.Comments.Length > 0 && datainfo.Description.Length > 0)
                                            {
                                                StaticCommon.dataStack.Push(datainfo);
                                            }
                                            #endregion
                                        }
                                    }
                                }
                            }
                            Thread.Sleep(100);
                            Logger.LogWriter.Info(string.Format("爬取{0}-{1}的ChildSite结束", childsite.Mysitemodel.SiteID.ToString(), childsite.Mysitemodel.SiteName));

                        }
                        catch (Exception ex)
                        {
                            // A failure for one forum child site is logged, and the next site
                            // follows.
                            Logger.LogWriter.Error(ex, "");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogWriter.Error(ex, "");
            }
        }
        #endregion

        /// <summary>
        /// Runs one immediate crawl for a single keyword. It refreshes the keyword list, clears
        /// DifferenceSearch and builds one child link per Search site by placing the keyword into
        /// that site's Url template. It then starts ExecuteFast on a new thread with that list. The
        /// keyword argument is used only through ToString.
        /// </summary>
        public void CheckFastKeyword(object keyword)
        {
            try
            {
                #region 匹配检索
                StaticCommon.ChangeKeyWord();//检索前更新下检索词
                // Clears the same count key that ProductionSearch reads.
                StaticCommon.Clear("DifferenceSearch");
                List<MysiteModel> listMysiteModel = StaticCommon.GetListMysite(EnumType.Search.ToString());
                if (listMysiteModel != null && listMysiteModel.Count > 0)
                {
                    List<ChildSiteModel> childlinklist = new List<ChildSiteModel>();
                    foreach (MysiteModel item in listMysiteModel)
                    {
                        try
                        {
                            #region 构造检索链接

                            // Same encodeType rule as ProductionFastChildLink, but the whole
                            // keyword text is inserted as one piece with no splitting or plus
                            // joining. In the encoded branch, 'a b' becomes 'a+b', because
                            // UrlEncode turns spaces into plus signs.
                            string encodeType = item.Url.Substring(item.Url.IndexOf("?") + 1, item.Url.IndexOf("=") - item.Url.IndexOf("?") - 1);
                            string encodeString = string.Empty;
                            if (encodeType != "")
                            {
                                Encoding utf8 = Encoding.GetEncoding(encodeType);
                                encodeString = HttpUtility.UrlEncode(keyword.ToString(), utf8);
                                encodeString = item.Url.Replace("&" + encodeType + "=", encodeString);
                            }
                            else
                            {
                                // With no encoding name, the keyword replaces the literal
                                // value-word unencoded, spaces included.
                                encodeString = item.Url.Replace("value-word", keyword.ToString());
                            }
                            //存储链接
                            ChildSiteModel childsite = new ChildSiteModel();
                            childsite.Url = encodeString;
                            childsite.Mysitemodel = item;
                            // The keyword id comes from StaticCommon.KeyWordidBy, looked up with
                            // the same keyword text.
                            childsite.Keyword = StaticCommon.KeyWordidBy(keyword.ToString());
                            // Depth 1, matching the depth ProductionFastChildLink stores for its
                            // links.
                            childsite.Depth = 1;
                            childlinklist.Add(childsite);
                            #endregion
                        }
                        catch (Exception ex)
                        {
                            // A site whose template fails, for example because of an unknown
                            // encoding name, is logged and left out of the list.
                            Logger.LogWriter.Error(ex, "");
                        }
                    }
                    if (childlinklist != null && childlinklist.Count > 0)
                    {
                        // The crawl thread is started and not joined, so this method returns while
                        // crawling continues; the thread is not marked as background.
                        Thread t = new Thread(ExecuteFast);
                        t.Start(childlinklist);
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                Logger.LogWriter.Error(ex, "");
            }
        }

        /// <summary>
        /// Splits the optional-word string into entries only when it contains '(', ')' or '|'. In
        /// that case it breaks on space, comma and full-width comma; for example, '(a|b) c' gives
        /// '(a|b)' and 'c'. Otherwise the whole string, spaces included, is one entry, so 'a b'
        /// stays 'a b'. The caller passes a non-empty string.
        /// </summary>
        public List<string> GetlistAny(string any)
        {
            List<string> alllist = new List<string>();
            if (any.Contains("(") || any.Contains(")") || any.Contains("|"))
            {
                foreach (string arrey2 in any.Split(new char[] { ' ', ',', '，' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    alllist.Add(arrey2);
                }
            }
            else
            {
                alllist.Add(any);
            }
            return alllist;
        }
    }
}
