/*
 * Runs a producer/consumer crawler that turns keywords into WeChat official-account search URLs
 * and scrapes the matching articles. Start clears earlier "weixin" state and hands Production and
 * Consumption to a ThreadManager; both loop while StaticCommon.station is true. Production waits
 * until StaticCommon reports no child URLs but at least one source. It then builds one URL per
 * keyword, or per keyword and "any" term, from each site's URL template and saves the batch
 * through a stored procedure. Consumption takes the child links StaticCommon returns and scrapes
 * each result page and its detail pages. Items whose body matches a keyword go onto
 * StaticCommon.dataStack.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using WebMonitor.Model;
using Gartador.Monitor.Engine.Common;
using HtmlAgilityPack;
using System.Data;
using MySql.Data.MySqlClient;
using DBHelper = WebMonitor.DBHelper;

namespace Gartador.Monitor.Engine.Baseengine
{
    /// <summary>
    /// Has no fields of its own; the run flag, keyword list, status text and result stack are all
    /// static members of StaticCommon, so every instance shares them.
    /// </summary>
    public class MonitorWeixin
    {
        /// <summary>
        /// 开始微信监控
        /// </summary>
        public void Start()
        {
            //清空之前数据
            StaticCommon.Clear("weixin");
            //开启生产消费线程
            ThreadManager threadManager = new ThreadManager();
            // The two delegates never call each other; they meet only through the database rows
            // Production inserts and the child links StaticCommon later hands to Consumption.
            threadManager.Start(1, Production, 1, Consumption);
            StaticCommon.Changetask("weixin" + "【微信采集程序开始】");
        }

        public void Production()
        {
            try
            {
                // The stop flag is read only at the top of each pass, so after it is cleared the
                // thread can still sit out the current sleep, up to 15 minutes plus the one-minute
                // finally.
                while (StaticCommon.station)
                {
                    try
                    {
                        int count = 0;
                        int Netcount = 0;
                        StaticCommon.GetChildUrlCount("weixin", out count);
                        StaticCommon.GetUrlCount("weixin", out Netcount);
                        // New links are built only when nothing is queued and at least one source
                        // exists. Example: count 0, Netcount 3 builds links then waits 15+1
                        // minutes; count 5, Netcount 3 waits 2+1 minutes; Netcount 0 waits 15+1
                        // minutes.
                        if (count == 0 && Netcount > 0)
                        {
                            StaticCommon.Changetask("weixin" + "【微信源码采集等待，开始获取源数据】");
                            Logger.LogWriter.Info("【微信源码采集等待，开始获取源数据】");
                            List<MysiteModel> listMysiteModel = StaticCommon.GetListMysite("weixin");
                            //采集微信公众号消息
                            ProductionFastChildLink(listMysiteModel);
                            // The long pause after building links leaves Consumption time to work
                            // through them before the queue is checked again.
                            Thread.Sleep(TimeSpan.FromMinutes(15));
                        }
                        else if (Netcount == 0)
                        {
                            Thread.Sleep(TimeSpan.FromMinutes(15));
                        }
                        else
                        {
                            Thread.Sleep(TimeSpan.FromMinutes(2));
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failed pass is only logged; the loop carries on after the finally
                        // delay.
                        Logger.LogWriter.Error(ex, "");
                    }
                    finally
                    {
                        // Runs on every pass, including after an exception, so each cycle is at
                        // least one minute and a repeating error cannot spin the thread.
                        Thread.Sleep(60 * 1000);
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached only if something outside the inner try throws; the thread then ends and
                // is not restarted here.
                Logger.LogWriter.Error(ex, "");
            }
        }

        public void Consumption()
        {
            try
            {
                while (StaticCommon.station)
                {
                    try
                    {
                        // An empty or null list means nothing to scrape; the else branch then
                        // polls again after about three minutes.
                        List<ChildSiteModel> listCSite = StaticCommon.GetYuanChildLink(EnumType.Weixin.ToString());
                        if (listCSite != null && listCSite.Count > 0)
                        {
                            Logger.LogWriter.Info("【微信开始采集】");
                            StaticCommon.Changetask("weixin" + "【微信采集程序开始】");
                            // The whole batch is scraped synchronously on this thread. The status
                            // text goes from started to finished and, one second later, back to
                            // empty.
                            ExecuteWeixin(listCSite);
                            Logger.LogWriter.Info("【微信结束采集，等待源码数据】");
                            StaticCommon.Changetask("weixin" + "【微信采集程序完成】");
                            Thread.Sleep(1000);
                            StaticCommon.Changetask("");
                        }
                        else
                        {
                            Thread.Sleep(TimeSpan.FromMinutes(2));
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.LogWriter.Error(ex, "");
                    }
                    finally
                    {
                        // Adds one more minute after every pass, so an idle cycle is 2+1 minutes
                        // and a busy one is scrape time plus 1+1 seconds plus one minute.
                        Thread.Sleep(60 * 1000);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogWriter.Error(ex, "");
            }
        }
       

        /// <summary>
        /// 采集第一级链接
        /// </summary>
        public void ProductionFastChildLink(List<MysiteModel> listMysiteModel)
        {
            //获取关键字
            List<KeyWordModel> list = StaticCommon.ListKeyWord;
            // With no sites, or once the stop flag is cleared, nothing is built or inserted. The
            // flag is checked only here, not between sites.
            if (listMysiteModel != null && listMysiteModel.Count > 0 && StaticCommon.station)
            {
                try
                {
                    foreach (MysiteModel siteinfo in listMysiteModel)
                    {
                        // A fresh list per site, so each site's links are inserted as one batch
                        // tagged with that site's SiteID.
                        List<YuanChildLink> listm = new List<YuanChildLink>();
                        try
                        {
                            // With no keywords, listm stays empty for every site and no insert is
                            // made.
                            if (list != null && list.Count > 0)
                            {
                                foreach (KeyWordModel kwitem in list)
                                {
                                    try
                                    {
                                        // scode is the charset of the site URL template's
                                        // "{url_encode:charset}", "" for "{url_encode}". Any exception here is
                                        // caught per keyword, so that keyword produces no link and
                                        // the rest still run.
                                        string scode = siteinfo.Url.Substring(siteinfo.Url.IndexOf("{") + 1, siteinfo.Url.IndexOf("}") - siteinfo.Url.IndexOf("{") - 1);
                                        // Example: a template containing "{url_encode:utf-8}"
                                        // gives inner text "url_encode:utf-8" and scode "utf-8";
                                        // "{url_encode}" has no colon, so scode becomes "".
                                        scode = scode.IndexOf(":") == -1 ? "" : scode.Substring(scode.IndexOf(":") + 1);
                                        //根据 关键字拼接url
                                        if (!string.IsNullOrEmpty(kwitem.Kwnameany))
                                        {
                                            // One link per "any" term, each joined to Kwnameall
                                            // with "+". Example: Kwnameall "A" and Kwnameany "x,y"
                                            // give the search strings "A+x" and "A+y", so two
                                            // links.
                                            List<string> any = GetlistAny(kwitem.Kwnameany);
                                            if (any != null && any.Count > 0)
                                            {
                                                foreach (string itemany in any)
                                                {
                                                    YuanChildLink info1 = new YuanChildLink();
                                                    string url = "";
                                                    if (scode != "")
                                                    {
                                                        Encoding urlencode = Encoding.GetEncoding(scode);
                                                        // The whole joined string is encoded, so
                                                        // HttpUtility.UrlEncode also turns the joining "+"
                                                        // into "%2b", while the branch without a charset
                                                        // keeps a literal "+".
                                                        string kw = System.Web.HttpUtility.UrlEncode(kwitem.Kwnameall + "+" + itemany, urlencode);
                                                        // The exact placeholder text is replaced; if the
                                                        // template does not contain it, the URL is stored
                                                        // unchanged.
                                                        url = siteinfo.Url.Replace("{url_encode:" + scode + "}", kw);
                                                    }
                                                    else
                                                    {
                                                        // No charset means the search text goes into the URL
                                                        // unencoded.
                                                        url = siteinfo.Url.Replace("{url_encode}", kwitem.Kwnameall + "+" + itemany);
                                                    }
                                                    info1.Url = url;
                                                    // Keyword holds the keyword's id, which later
                                                    // becomes the @keyid parameter.
                                                    info1.Keyword = kwitem.Kwid;
                                                    listm.Add(info1);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Without "any" terms each keyword gives exactly one
                                            // link, built from Kwnameall alone.
                                            YuanChildLink info1 = new YuanChildLink();
                                            string url = "";
                                            if (scode != "")
                                            {
                                                Encoding urlencode = Encoding.GetEncoding(scode);
                                                string kw = System.Web.HttpUtility.UrlEncode(kwitem.Kwnameall, urlencode);
                                                url = siteinfo.Url.Replace("{url_encode:" + scode + "}", kw);
                                            }
                                            else
                                            {
                                                url = siteinfo.Url.Replace("{url_encode}", kwitem.Kwnameall);
                                            }
                                            info1.Url = url;
                                            info1.Keyword = kwitem.Kwid;
                                            listm.Add(info1);
                                        }

                                    }
                                    catch (Exception ex)
                                    {
                                        // Per-keyword guard: an unknown charset in
                                        // Encoding.GetEncoding, or a template without braces
                                        // making Substring throw, skips only this keyword.
                                        Logger.LogWriter.Error(ex, "");
                                    }

                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Links built before an error in this site's loop are still inserted
                            // below.
                            Logger.LogWriter.Error(ex, "");
                        }
                        if (listm != null && listm.Count > 0)
                        {
                            // The same stored procedure runs once per link, with one parameter
                            // array per row.
                            string czName = "weixin_child_yuanlink_insert";
                            List<MySqlParameter[]> listParm1 = new List<MySqlParameter[]>();
                            // This single parameter object is placed in every array of the batch,
                            // so every row gets the same webname.
                            MySqlParameter NName1 = new MySqlParameter("@webname", MySqlDbType.VarChar, 20)
                            {
                                Value = "微信公众号"
                            };
                            foreach (YuanChildLink itemmodel in listm)
                            {
                                MySqlParameter url = new MySqlParameter("@url", MySqlDbType.VarChar, 200)
                                {
                                    Value = itemmodel.Url
                                };
                                MySqlParameter siteid = new MySqlParameter("@siteid", MySqlDbType.Int32)
                                {
                                    Value = siteinfo.SiteID
                                };
                                // Every row gets stype 1.
                                MySqlParameter stype = new MySqlParameter("@stype", MySqlDbType.Int32)
                                {
                                    Value = 1
                                };
                                MySqlParameter keyid = new MySqlParameter("@keyid", MySqlDbType.Int32)
                                {
                                    Value = itemmodel.Keyword
                                };

                                //获得执行某个存储过程所需的所有参数
                                MySqlParameter[] parm1 ={
                                                                 url,
                                                                 NName1,
                                                                 siteid,
                                                                 stype,
                                                                 keyid 
			                                                 };
                                // One array per link, with the parameters in the order url,
                                // webname, siteid, stype, keyid.
                                listParm1.Add(parm1);
                            }
                            // The whole site's batch is handed to DBHelper in a single call, then
                            // the thread pauses 100 ms before the next site.
                            DBHelper.Mysql.ExecuteNonQuery(czName, CommandType.StoredProcedure, listParm1);
                            Thread.Sleep(100);
                        }
                    }

                }
                catch (Exception ex)
                {
                    // An exception here, for example from the insert, ends the loop and the
                    // remaining sites get no links in this round.
                    Logger.LogWriter.Error(ex, "");
                }
            }

        }

        /// <summary>
        /// 获取关键词或
        /// </summary>
        public List<string> GetlistAny(string any)
        {
            // Splits an "any" keyword string into terms. Only one separator is used: commas if
            // there is any comma, otherwise spaces, otherwise the whole string is one term.
            List<string> listany = new List<string>();
            // Mixed input keeps the spaces. Example: "a,b c" gives "a" and "b c", and "a, b" gives
            // "a" and " b", with no trimming. A string of only commas gives an empty list, which
            // the caller checks for.
            if (any.Contains(","))
            {
                string[] anys = any.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string item in anys)
                {
                    listany.Add(item);
                }

            }
            else if (any.Contains(" "))
            {
                string[] anys = any.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string item in anys)
                {
                    listany.Add(item);
                }
            }
            else
            {
                // A null argument would throw at Contains; the caller only calls with a non-empty
                // string.
                listany.Add(any);
            }
            return listany;
        }

        /// <summary>
        /// 采集第二级
        /// </summary>
        public void ExecuteWeixin(object obj)
        {
            try
            {
                // The object parameter is cast back to the list. Any other type throws and is
                // caught by the outer handler, so nothing is scraped.
                List<ChildSiteModel> listCSite = (List<ChildSiteModel>)obj;
                if (listCSite != null && listCSite.Count > 0)
                {
                    //整体循环
                    foreach (var itemChile in listCSite)
                    {
                        try
                        {

                            // The stop flag is checked before each child link, so a stop takes
                            // effect between result pages.
                            if (!StaticCommon.station)
                            {
                                break;
                            }

                            Logger.LogWriter.Info(String.Format("【微信获取站点源码ID：{0}，名称：{1}】", itemChile.Mysitemodel.SiteID.ToString(), itemChile.Mysitemodel.SiteName));
                            StaticCommon.Changetask("weixin" + "【微信正在获取源码...】");
                            // An empty page skips parsing, but the success log and the one-second
                            // pause below still run.
                            string html = HtmlTool.GetWebHtml(itemChile.Url, false);
                            if (html.Length > 0)
                            {
                                HtmlDocument hd = new HtmlDocument();
                                if (hd != null)
                                {
                                    hd.LoadHtml(html);
                                    HtmlNode doc = hd.DocumentNode;
                                    // DivXpath selects one node per search result. A null or empty
                                    // selection yields no items for this page.
                                    HtmlNodeCollection nodeinput = doc.SelectNodes(itemChile.Mysitemodel.DivXpath);
                                    List<DataInfo> listDataInfo = new List<DataInfo>();
                                    if (nodeinput != null && nodeinput.Count > 0)
                                    {
                                        foreach (var item in nodeinput)
                                        {
                                            try
                                            {
                                                if (StaticCommon.station)
                                                {
                                                    List<KeyWordModel> listkw = new List<KeyWordModel>();
                                                    DataInfo datainfo = new DataInfo();
                                                    // The item's absolute XPath and LinkXpath are joined
                                                    // and evaluated from the document root, so LinkXpath
                                                    // must continue the path. Example:
                                                    // "/html/body/div[2]" plus "/h3/a" gives
                                                    // "/html/body/div[2]/h3/a".
                                                    HtmlNode node = doc.SelectSingleNode(item.XPath + itemChile.Mysitemodel.LinkXpath);
                                                    if (node != null && node.Attributes["href"] != null)
                                                    {
                                                        datainfo.Url = node.Attributes["href"].Value.ToString();
                                                        // The hash is taken over the trimmed URL, while Url
                                                        // itself is stored as found.
                                                        datainfo.Md5 = HtmlTool.GetMD5(datainfo.Url.Trim());
                                                        datainfo.Title = HtmlTool.NoHTML(node.InnerHtml);
                                                        if (string.IsNullOrEmpty(datainfo.Title))
                                                        {
                                                            // Items whose link text is empty after tag stripping
                                                            // are skipped before any detail page is fetched.
                                                            continue;
                                                        }
                                                        StaticCommon.Changetask("weixin" + "【正在采集:" + datainfo.Title);
                                                    }
                                                    //获取时间
                                                    string detailswebhtml = HtmlTool.GetWebHtml(datainfo.Url, false);
                                                    HtmlDocument childdoc = new HtmlDocument();
                                                    childdoc.LoadHtml(detailswebhtml);
                                                    HtmlNode childhnode = childdoc.DocumentNode;
                                                    HtmlNode pubnode = childhnode.SelectSingleNode(itemChile.Mysitemodel.PubDateXpath);
                                                    if (pubnode != null)
                                                    {
                                                        datainfo.PubDateTime = HtmlTool.NoHTML(pubnode.InnerHtml);
                                                    }
                                                    else
                                                    {
                                                        // With no date node, the item is dated today in
                                                        // yyyy-MM-dd form.
                                                        datainfo.PubDateTime = DateTime.Now.ToString("yyyy-MM-dd");
                                                    }
                                                    //内容
                                                    HtmlNode contentnode = childhnode.SelectSingleNode(itemChile.Mysitemodel.ContentXpath);
                                                    if (contentnode != null)
                                                    {
                                                        datainfo.Body = HtmlTool.NoHTML(contentnode.InnerHtml);
                                                    }
                                                    // An item without body text is dropped; everything
                                                    // after this line can rely on Body being non-empty.
                                                    if (string.IsNullOrEmpty(datainfo.Body))
                                                    {
                                                        continue;
                                                    }
                                                    //摘要
                                                    HtmlNode remarknode = childhnode.SelectSingleNode(itemChile.Mysitemodel.RemarkXpath);
                                                    if (remarknode != null)
                                                    {
                                                        // The summary uses InnerText, while title, date and
                                                        // body use InnerHtml passed through NoHTML.
                                                        datainfo.Description = HtmlTool.NoHTML(remarknode.InnerText ?? "");
                                                    }
                                                    if (string.IsNullOrEmpty(datainfo.Description))
                                                    {
                                                        // Fallback summary from the body. Example: a
                                                        // 350-character body gives its first 200 characters,
                                                        // and a 150-character body is used whole.
                                                        if (datainfo.Body.Length > 200)
                                                        {
                                                            datainfo.Description = datainfo.Body.Substring(0, 200);
                                                        }
                                                        else
                                                        {
                                                            datainfo.Description = datainfo.Body;
                                                        }
                                                    }
                                                    //作者
                                                    datainfo.Comments = "weixin";
                                                    // Keywords are matched against the body only, not
                                                    // the title or summary.
                                                    string content = datainfo.Body;
                                                    //根据关键字查找
                                                    if (StaticCommon.ListKeyWord != null && StaticCommon.ListKeyWord.Count > 0)
                                                    {
                                                        foreach (var kwitem in StaticCommon.ListKeyWord)
                                                        {
                                                            // A non-empty result from FindKey counts as a match.
                                                            // A copy of the keyword is stored, with that result
                                                            // kept in Kwactual.
                                                            string findKeyWord = HtmlTool.FindKey(content, kwitem.Kwnameall, kwitem.Kwnameany, kwitem.Kwnamenot);

                                                            if (!string.IsNullOrEmpty(findKeyWord))
                                                            {
                                                                KeyWordModel kw = new KeyWordModel();
                                                                kw.Kwid = kwitem.Kwid;
                                                                kw.Kwnameall = kwitem.Kwnameall;
                                                                kw.Kwnameany = kwitem.Kwnameany;
                                                                kw.Kwnamenot = kwitem.Kwnamenot;
                                                                kw.Kwactual = findKeyWord;
                                                                kw.Themename = kwitem.Themename;
                                                                kw.KW_ALARMVALUE = kwitem.KW_ALARMVALUE;
                                                                //获取实际关键字
                                                                listkw.Add(kw);
                                                            }
                                                        }
                                                        // Only items matching at least one keyword get site
                                                        // details and can reach the stack; others are
                                                        // discarded.
                                                        if (listkw.Count > 0)
                                                        {
                                                            //源ID
                                                            datainfo.SiteID = itemChile.Mysitemodel.SiteID;
                                                            //应用
                                                            datainfo.SiteName = itemChile.Mysitemodel.SiteName;
                                                            //站点链接
                                                            datainfo.SiteUrl = itemChile.Mysitemodel.Url;
                                                            //关键词
                                                            datainfo.KeyWord = listkw;
                                                            //采集类型
                                                            datainfo.Type = EnumType.Weixin.ToString(); ;
                                                            // By this point Comments is "weixin" and Description
                                                            // is non-empty, so the check mainly drops items
                                                            // whose extracted date text came out empty.
                                                            if (datainfo.PubDateTime.Length > 0 && datainfo.Comments.Length > 0 && datainfo.Description.Length > 0)
                                                            {
                                                                // Results are pushed onto the shared stack for code
                                                                // outside this class to consume.
                                                                StaticCommon.dataStack.Push(datainfo);
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // A cleared stop flag ends this page's item loop;
                                                    // the check at the top of the outer loop then stops
                                                    // the remaining links.
                                                    break;
                                                }

                                            }
                                            catch (Exception ex)
                                            {
                                                // A failure on one item, such as a bad detail page,
                                                // is logged and the next item is tried.
                                                Logger.LogWriter.Error(ex, ""); continue;
                                            }
                                        }

                                    }



                                }
                            }
                            Logger.LogWriter.Info(String.Format("【微信获取站点源码ID：{0}，名称：{1}成功完成了解析！】", itemChile.Mysitemodel.SiteID.ToString(), itemChile.Mysitemodel.SiteName));
                            // One-second pause between child links.
                            Thread.Sleep(1000);
                        }
                        catch (Exception ex)
                        {
                            // A failure on one child link is logged and the next link is
                            // processed.
                            Logger.LogWriter.Error(ex, "");
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // Reached mainly by the cast failing; nothing in the batch is scraped then.
                Logger.LogWriter.Error(ex, "");
            }
        }
    }
}
