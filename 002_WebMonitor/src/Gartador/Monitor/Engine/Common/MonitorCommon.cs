/*
 * Turns configured monitored sites into stored child links and collected article records. Link
 * harvesting fetches a page and selects anchors by the site's XPath rules, or slices the page by
 * head/tail text when LinkXpath is empty. It then rebuilds each href from the page URL's segments
 * and host, and writes the batch through the insert_chlidlink stored procedure. ExecuteWhole and
 * ExecuteDirectional fetch child pages, extract title, body, description, source and publish time,
 * and push a DataInfo onto StaticCommon.dataStack. Start launches StaticCommon.StartDataToDb for
 * that stack. The harvesting and execution loops re-read StaticCommon.station, except
 * ProductionChildLink, and stop once it is false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Threading;
using Gartador.Monitor.Engine.Baseengine;
using log4net;
using WebMonitor.Model;
using WebMonitor.DBHelper;
using HtmlAgilityPack;
using System.Web;
using System.Data.Common;
using MySql.Data.MySqlClient;

namespace Gartador.Monitor.Engine.Common
{
    /// <summary>
    /// 简单的相同处理
    /// </summary>
    public class MonitorCommon
    {
        public int Productcount;//生产者线程数量
        public int Consumcount;//消费者线程数量
        public ThreadStart Productmethod;//生产者方法
        public ThreadStart Consummethod;//消费者方法
        private ThreadManager _threadmanager;//线程管理
        /// <summary>
        /// Only the ThreadManager is created here; the producer and consumer counts stay 0 and the
        /// two ThreadStart fields stay null until a caller assigns them.
        /// </summary>
        public MonitorCommon()
        {
            _threadmanager = new ThreadManager();

        }

        /// <summary>
        /// 取得网站类型
        /// </summary>
        /// <returns></returns>
        public DataTable GetUrlType()
        {

            // Calls the get_UrlType stored procedure with no parameters and returns its table as
            // the Mysql helper produces it, with no checks or mapping in this method.
            string sql = "get_UrlType";
            DataTable ds = Mysql.GetDataTable(sql, CommandType.StoredProcedure);
            return ds;
        }
        /// <summary>
        /// 生产子网站子链接
        /// </summary>
        public void ProductionChildLink(List<MysiteModel> listMysiteModel)
        {
            // A null or empty list does nothing. Each site is harvested on its own and its links
            // go to the database in one batch per site, so a site that yields no links writes
            // nothing. There is no try here, so an exception from the insert call ends the loop
            // for the remaining sites.
            if (listMysiteModel != null && listMysiteModel.Count > 0)
            {
                foreach (MysiteModel model in listMysiteModel)
                {
                    List<string> list = new List<string>();
                    List<string> templist = new List<string>();
                    //类别页中取历史资讯的地址,该地址从首页中按一定规则生成
                    string ParentXpath = model.LinkXpath;//暂时保存原始的xpath

                    // 首页与二级目录相同时
                    if (model.PARENTLINKXPATH != "")
                    {
                        // Two-level case: the model is switched to the parent rule so the same
                        // harvester first collects category pages from the start page. Only the
                        // empty string is excluded above, so a null PARENTLINKXPATH also lands
                        // here and sets LinkXpath to null, which the harvester treats as "every
                        // anchor with an href".
                        model.LinkXpath = model.PARENTLINKXPATH;//首页的link规则
                        templist = ProductChildLinkCommon(model);//分析出所有这种规则下的url
                        if (templist!=null&&templist.Count>0)
                        {
                            foreach (string item in templist)//真正的link的规则
                            {
                                // Before each second-pass call, model.Url is set to the category
                                // address and LinkXpath is restored to the original rule. Both
                                // changes stay on the caller's model after this method returns,
                                // with Url left at the last category address.
                                model.Url = item;
                                model.LinkXpath = ParentXpath;
                                List<string> linklist = ProductChildLinkCommon(model);
                                // A null result comes from a failed page, and
                                // ProductChildLinkCommon has already logged it. Skipping it lets
                                // the remaining categories still contribute links.
                                if (linklist != null && linklist.Count > 0)
                                {
                                    foreach (string d in linklist)
                                    {
                                        list.Add(d);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Single-level case: links come straight from the model's own page using
                        // its LinkXpath. The result may be null on failure, which the check below
                        // handles.
                        list = ProductChildLinkCommon(model);
                    }
                   
                    if (list != null && list.Count > 0)
                    {
                        // Each URL becomes its own four-parameter array: the link, a delete sign
                        // of "0", the site ID and the child flag. The whole list is handed to the
                        // stored procedure in one call. Duplicate URLs, for example the same
                        // article reached from two categories, are not removed here.
                        string storeproc = "insert_chlidlink";
                        List<MySqlParameter[]> parameterlist = new List<MySqlParameter[]>();

                        foreach (string url in list)
                        {
                            MySqlParameter urlpara = new MySqlParameter("i_url", MySqlDbType.String, 200);
                            urlpara.Value = url;
                            MySqlParameter deletepara = new MySqlParameter("i_deletesign", MySqlDbType.String, 20);
                            deletepara.Value = "0";
                            MySqlParameter siteidpara = new MySqlParameter("i_siteid", MySqlDbType.Int32);
                            siteidpara.Value = model.SiteID;
                            MySqlParameter childpara = new MySqlParameter("i_isChild", MySqlDbType.Int32);
                            childpara.Value = 1;//是否子链接 0:首页，1：子链接页
                            MySqlParameter[] infoparameter = { urlpara, deletepara, siteidpara, childpara };
                            parameterlist.Add(infoparameter);

                        }
                        Mysql.ExecuteNonQuery(storeproc, CommandType.StoredProcedure, parameterlist);//插入新的链接
                    }
                }
            }
        }
        /// <summary>
        /// 一级目录下的子链接
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public List<string> ProductChildLinkCommon(MysiteModel model)
        {
            // Returns the resolved link strings for one page, an empty list when nothing matches,
            // or null when any step throws; the exception is logged. LinkXpath picks the mode. An
            // empty string uses the head/tail text slice. Null selects every anchor with an href.
            // Any other value is one XPath or a comma-separated list of them.
            List<string> list = new List<string>();
            try
            {
                // The page is fetched once, before the mode is chosen, using model.ToString() as
                // the address. The other arguments are the same fixed values used at every
                // GetWebHtml call in this class.
                string webhtml = HtmlTool.GetWebHtml(model.ToString(), false, "", false, "", 0, "", "");
                if (model.LinkXpath != "")
                {
                    string url = model.ToString();
                    if (url.IndexOf("://") == -1)
                    {
                        url = "http://" + url;
                    }
                    Uri uri1 = new Uri(url);
                    HtmlDocument doc = new HtmlDocument();
                    if (doc != null)
                    {

                        doc.LoadHtml(webhtml);
                        HtmlNode htmlnode = doc.DocumentNode;
                        List<HtmlNodeCollection> nodecollist = new List<HtmlNodeCollection>();
                        // This is reached only when LinkXpath is null, because the empty string
                        // was routed to the head/tail branch above.
                        if (string.IsNullOrEmpty(model.LinkXpath))
                        {
                            nodecollist.Add(htmlnode.SelectNodes("//a[@href]"));
                        }
                        else if (model.LinkXpath.IndexOf(",") != -1)
                        {
                            // Split keeps empty entries here, unlike the comma split in
                            // ProductionWholeChildLink. Each expression's matches are kept as a
                            // separate collection and processed in list order, so links come out
                            // grouped by expression.
                            string[] array = model.LinkXpath.Split(',');
                            for (int index = 0; index < array.Length; index++)
                            {
                                nodecollist.Add(htmlnode.SelectNodes(array[index]));
                            }
                        }
                        else
                        {
                            if (model.LinkXpath != "")
                            {
                                nodecollist.Add(htmlnode.SelectNodes(model.LinkXpath));
                            }
                        }

                        //需要截取URL的路
                        string surl = "";
                        if (uri1.Segments.Length > 0)
                        {
                            for (int i = 0; i < uri1.Segments.Length; i++)
                            {
                                surl += uri1.Segments[i].ToString();
                            }
                        }
                        foreach (HtmlNodeCollection hnc in nodecollist)
                        {
                            // HtmlAgilityPack's SelectNodes returns null when an expression
                            // matches nothing. Such collections are skipped rather than treated as
                            // errors.
                            if (hnc != null && hnc.Count > 0)
                            {
                                foreach (HtmlNode node in hnc)
                                {
                                    if (node != null && node.Attributes["href"] != null)
                                    {
                                        // Anchors whose text is empty or a single character after
                                        // tag stripping are dropped. Only the href is kept; the
                                        // text serves solely as this filter.
                                        string title = HtmlTool.NoHTML(node.InnerHtml);
                                        if (!string.IsNullOrEmpty(title) && title.Length >= 2)
                                        {
                                            string value = node.Attributes["href"].Value.ToString();
                                            bool bl = false;
                                            string str2 = "";
                                            foreach (string s in uri1.Segments)
                                            {
                                                if (s != "/")
                                                {
                                                    int j1 = value.IndexOf(s);
                                                    if (j1 != -1)
                                                    {
                                                        str2 = uri1.ToString().Substring(0, uri1.ToString().IndexOf(s));
                                                        bl = true;
                                                        break;
                                                    }
                                                }
                                            }
                                            if (bl)//有公共部分
                                            {
                                                if (value.IndexOf(uri1.Host) == -1)
                                                {
                                                    //连接之后有重复，需要首先判断是否有重复
                                                    if (str2.Substring(str2.Length - 1, 1) == value.Substring(0, 1))
                                                    {
                                                        value = str2.Substring(0, str2.Length - 1) + value;
                                                    }
                                                    else if (value.IndexOf("%2f") == -1)
                                                    {
                                                        value = str2 + value;
                                                    }
                                                }
                                            }
                                            else if (value.IndexOf(uri1.Host) == -1 && value.IndexOf("//") == -1)
                                            {
                                                if (value.StartsWith("/"))
                                                {
                                                    value = uri1.Host + value;
                                                }
                                                else
                                                {
                                                    value = uri1.Host + "//" + value;
                                                }

                                            }


                                            if (value.IndexOf("http") == -1)
                                            {
                                                value = "http://" + value;
                                            }
                                            // HTML-encoded ampersands are decoded, so
                                            // "list.php?a=1&amp;b=2" is collected as
                                            // "list.php?a=1&b=2".
                                            if (value.IndexOf("&amp;") != -1)
                                            {
                                                value = value.Replace("&amp;", "&");
                                            }
                                            value = value.Replace("http://http", "");
                                            list.Add(value);
                                        }
                                    }
                                }
                            }

                        }
                    }
                }
                else
                {
                    string t = HtmlTool.GetKeyValue(webhtml, model.LinkHead, model.LinkTail);
                    if (t.Length < 1)
                    {
                        t = webhtml;
                    }
                    list = HtmlTool.GetLinks(new Uri(model.ToString()), t);
                }
                return list;
            }
            catch (Exception ex)
            {
                Logger.LogWriter.Error(ex, "");
                return null;
            }
        }

        /// <summary>
        /// 添加形参连表测试
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public List<QueueUri> ProductChildLinkCommonTest(MysiteModel model)
        {
            // Same harvesting as ProductChildLinkCommon, but it returns QueueUri items that carry
            // the anchor text in SiteName along with the URL. Unlike that method, &amp; is not
            // decoded here, and exceptions return null without being logged.
            List<QueueUri> list = new List<QueueUri>();
            try
            {
                string webhtml = HtmlTool.GetWebHtml(model.ToString(), false, "", false, "", 0, "", "");
                if (model.LinkXpath != "")
                {
                    string url = model.ToString();
                    if (url.IndexOf("://") == -1)
                    {
                        url = "http://" + url;
                    }
                    Uri uri1 = new Uri(url);
                    HtmlDocument doc = new HtmlDocument();
                    if (doc != null)
                    {

                        doc.LoadHtml(webhtml);
                        HtmlNode htmlnode = doc.DocumentNode;
                        List<HtmlNodeCollection> nodecollist = new List<HtmlNodeCollection>();
                        // Only null is tested, which is equivalent here because an empty LinkXpath
                        // already went to the head/tail branch. A null rule selects every anchor
                        // with an href.
                        if (model.LinkXpath == null)
                        {
                            nodecollist.Add(htmlnode.SelectNodes("//a[@href]"));
                        }
                        else if (model.LinkXpath.IndexOf(",") != -1)
                        {
                            string[] array = model.LinkXpath.Split(',');
                            for (int index = 0; index < array.Length; index++)
                            {
                                nodecollist.Add(htmlnode.SelectNodes(array[index]));
                            }
                        }
                        else
                        {
                            if (model.LinkXpath != "")
                            {
                                nodecollist.Add(htmlnode.SelectNodes(model.LinkXpath));
                            }
                        }

                        //需要截取URL的路
                        string surl = "";
                        if (uri1.Segments.Length > 0)
                        {
                            for (int i = 0; i < uri1.Segments.Length; i++)
                            {
                                surl += uri1.Segments[i].ToString();
                            }
                        }
                        foreach (HtmlNodeCollection hnc in nodecollist)
                        {
                            if (hnc != null && hnc.Count > 0)
                            {
                                foreach (HtmlNode node in hnc)
                                {
                                    QueueUri info = new QueueUri();
                                    if (node != null && node.Attributes["href"] != null)
                                    {
                                        info.SiteName = HtmlTool.NoHTML(node.InnerHtml);
                                        // This filter is stricter than in ProductChildLinkCommon:
                                        // an anchor needs more than 10 characters of stripped
                                        // text. A 6-character link text is dropped, while an
                                        // 11-character headline is kept.
                                        if (info.SiteName.Length > 10)
                                        {
                                            string value = node.Attributes["href"].Value.ToString();
                                            #region[过滤]
                                            bool bl = false;
                                            string str2 = "";
                                            foreach (string s in uri1.Segments)
                                            {
                                                if (s != "/")
                                                {
                                                    int j1 = value.IndexOf(s);
                                                    if (j1 != -1)
                                                    {
                                                        str2 = uri1.ToString().Substring(0, uri1.ToString().IndexOf(s));
                                                        bl = true;
                                                        break;
                                                    }
                                                }
                                            }
                                            if (bl)//有公共部分
                                            {
                                                if (value.IndexOf(uri1.Host) == -1)
                                                {
                                                    //连接之后有重复，需要首先判断是否有重复
                                                    if (str2.Substring(str2.Length - 1, 1) == value.Substring(0, 1))
                                                    {
                                                        value = str2.Substring(0, str2.Length - 1) + value;
                                                    }
                                                    else if (value.IndexOf("%2f") == -1)
                                                    {
                                                        value = str2 + value;
                                                    }
                                                }
                                            }
                                            else if (value.IndexOf(uri1.Host) == -1 && value.IndexOf("//") == -1)
                                            {
                                                // Joined as ProductChildLinkCommon joins it.
                                                value = uri1.Host + (value.StartsWith("/") ? "" : "//") + value;
                                            }
                                            if (value.IndexOf("http") == -1)
                                            {
                                                value = "http://" + value;
                                            }
                                            value = value.Replace("http://http", "");

                                            info.Url = value;
                                            #endregion
                                            list.Add(info);
                                        }
                                    }
                                }
                            }

                        }
                    }

                }
                else
                {
                    List<string> templist = new List<string>();
                    string t = HtmlTool.GetKeyValue(webhtml, model.LinkHead, model.LinkTail);
                    if (t.Length < 1)
                    {
                        t = webhtml;
                    }
                    // Head/tail mode yields items with only Url set, so SiteName keeps whatever
                    // default QueueUri gives it.
                    templist = HtmlTool.GetLinks(new Uri(model.ToString()), t);
                    if (templist != null && templist.Count > 0)
                    {
                        foreach (string s in templist)
                        {
                            QueueUri info = new QueueUri();
                            info.Url = s;
                            list.Add(info);
                        }
                    }
                }
                return list;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// 获取分类目录
        /// </summary>
        /// <returns></returns>
        public List<Catalog> GetCatalog()
        {
            try
            {
                // Maps each row's CataID and CataName into a Catalog. A non-numeric CataID makes
                // Convert.ToInt32 throw, and any exception returns null instead of a partial list;
                // a null or empty table gives an empty list.
                List<Catalog> list = new List<Catalog>();
                
                string storeproc = "";
                DataTable dt = Mysql.GetDataTable(storeproc, CommandType.StoredProcedure);

                if (dt != null && dt.Rows.Count > 0)
                {
                    foreach (DataRow info in dt.Rows)
                    {
                        Catalog cg = new Catalog();
                        cg.Id = Convert.ToInt32(info["CataID"].ToString());
                        cg.CatalogName = info["CataName"].ToString();
                        list.Add(cg);
                    }
                }
                return list;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// 整站采集子链接
        /// </summary>
        /// <param name="listMysiteModel"></param>
        public void ProductionWholeChildLink(List<MysiteModel> listMysiteModel, EnumType enumtype)
        {
            // Single-level harvesting that can be cancelled. Each site is processed only while
            // StaticCommon.station is true, and the first false stops all remaining sites. Every
            // inserted row also carries enumtype's name. Failures are logged per site and per
            // anchor, so one bad link or page does not end the run.
            if (listMysiteModel != null && listMysiteModel.Count > 0)
            {
                foreach (MysiteModel model in listMysiteModel)
                {
                    try
                    {
                        if (StaticCommon.station)
                        {
                            string webhtml = HtmlTool.GetWebHtml(model.Url, false, "", false, "", 0, "", "");
                            List<string> list = new List<string>();
                            if (model.LinkXpath != "")
                            {
                                Uri uri1 = new Uri(model.ToString());
                                HtmlDocument doc = new HtmlDocument();
                                if (doc != null)
                                {

                                    doc.LoadHtml(webhtml);
                                    HtmlNode htmlnode = doc.DocumentNode;
                                    List<HtmlNodeCollection> nodecollist = new List<HtmlNodeCollection>();
                                    if (string.IsNullOrEmpty(model.LinkXpath))
                                    {
                                        nodecollist.Add(htmlnode.SelectNodes("//a[@href]"));
                                    }
                                    else if (model.LinkXpath.IndexOf(",") != -1)
                                    {
                                        // Empty entries from stray commas are dropped here. A
                                        // single expression is passed on without an empty-string
                                        // check, because an empty LinkXpath never reaches this
                                        // branch.
                                        string[] array = model.LinkXpath.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                                        for (int index = 0; index < array.Length; index++)
                                        {
                                            nodecollist.Add(htmlnode.SelectNodes(array[index]));
                                        }
                                    }
                                    else
                                    {
                                        nodecollist.Add(htmlnode.SelectNodes(model.LinkXpath));
                                    }

                                    //需要截取URL的路径
                                    string surl = "";
                                    if (uri1.Segments.Length > 0)
                                    {
                                        for (int i = 0; i < uri1.Segments.Length; i++)
                                        {
                                            surl += uri1.Segments[i].ToString();
                                        }
                                    }
                                    foreach (HtmlNodeCollection hnc in nodecollist)
                                    {
                                        if (hnc != null && hnc.Count > 0)
                                        {
                                            foreach (HtmlNode node in hnc)
                                            {
                                                // Per-anchor try: an exception from one href is
                                                // logged and the loop moves on to the next anchor.
                                                try
                                                {
                                                    QueueUri info = new QueueUri();
                                                    if (node != null && node.Attributes["href"] != null)
                                                    {
                                                        string value = node.Attributes["href"].Value.ToString();
                                                        // Empty or whitespace-only hrefs are skipped. There
                                                        // is no anchor-text filter in this method, so links
                                                        // with no visible text are kept.
                                                        if (string.IsNullOrEmpty(value) || value.Trim() == "" || value.Length == 0)
                                                        {
                                                            continue; //跳过无连接的文章
                                                        }
                                                        bool bl = false;
                                                        string str2 = "";
                                                        foreach (string s in uri1.Segments)
                                                        {
                                                            if (s != "/")
                                                            {
                                                                int j1 = value.IndexOf(s);
                                                                if (j1 != -1)
                                                                {
                                                                    str2 = uri1.ToString().Substring(0, uri1.ToString().IndexOf(s));
                                                                    bl = true;
                                                                    break;
                                                                }
                                                            }
                                                        }
                                                        if (bl)//有公共部分
                                                        {
                                                            // This is the same base joining as
                                                            // ProductChildLinkCommon, except that an href
                                                            // containing "%2f" is also prefixed here.
                                                            if (value.IndexOf(uri1.Host) == -1)
                                                            {
                                                                //连接之后有重复，需要首先判断是否有重复
                                                                if (str2.Substring(str2.Length - 1, 1) == value.Substring(0, 1))
                                                                {
                                                                    value = str2.Substring(0, str2.Length - 1) + value;
                                                                }
                                                                else
                                                                {
                                                                    value = str2 + value;
                                                                }
                                                            }
                                                        }
                                                        else if (value.IndexOf(uri1.Host) == -1 && value.IndexOf("//") == -1)
                                                        {
                                                            // Substring(0, 1) cannot fail here, because empty
                                                            // and whitespace-only hrefs were skipped above.
                                                            if (value.Substring(0, 1) == "/")
                                                            {
                                                                value = uri1.Host + value;
                                                            }
                                                            else
                                                            {
                                                                value = uri1.Host + "//" + value;
                                                            }

                                                        }

                                                        if (value.IndexOf("http") == -1)
                                                        {
                                                            value = "http://" + value;
                                                        }
                                                        if (value.IndexOf("&amp;") != -1)
                                                        {
                                                            value = value.Replace("&amp;", "&");
                                                        }
                                                        value = value.Replace("http://http", "");
                                                        list.Add(value);
                                                    }
                                                }
                                                catch (Exception ex)
                                                {
                                                    Logger.LogWriter.Error(ex, "");
                                                }
                                            }
                                        }

                                    }
                                }
                            }
                            else
                            {
                                string t = HtmlTool.GetKeyValue(webhtml, model.LinkHead, model.LinkTail);
                                if (t.Length < 1)
                                {
                                    t = webhtml;
                                }

                                list = HtmlTool.GetLinks(new Uri(model.ToString()), t);
                            }
                            if (list != null && list.Count > 0)
                            {
                                string storeproc = "insert_chlidlink";
                                List<MySqlParameter[]> parameterlist = new List<MySqlParameter[]>();
                                // i_enumType receives enumtype.ToString(), the member's name for a
                                // defined value rather than its number. Unlike
                                // ProductionChildLink, no i_deletesign parameter is sent.
                                MySqlParameter enumTypeParam = new MySqlParameter("i_enumType", MySqlDbType.String, 20);
                                enumTypeParam.Value = enumtype.ToString();
                                foreach (string url in list)
                                {
                                    MySqlParameter urlpara = new MySqlParameter("i_url", MySqlDbType.String, 200);
                                    urlpara.Value = url;
                                    MySqlParameter siteidpara = new MySqlParameter("i_siteid", MySqlDbType.Int32);
                                    siteidpara.Value = model.SiteID;
                                    MySqlParameter childpara = new MySqlParameter("i_isChild", MySqlDbType.Int32);
                                    childpara.Value = 1;//是否子链接 0:首页，1：子链接页
                                    MySqlParameter[] infoparameter = { urlpara, enumTypeParam, siteidpara, childpara };
                                    parameterlist.Add(infoparameter);

                                }
                                Mysql.ExecuteNonQuery(storeproc, CommandType.StoredProcedure, parameterlist);
                            }
                            // A one-second pause follows each processed site. It sits inside the
                            // try, so a site that throws moves on to the next one without the
                            // pause.
                            Thread.Sleep(1000);
                        }
                        else
                        {
                            break;
                        }
                    }
                    catch (Exception ex)
                    {

                        Logger.LogWriter.Error(ex, "");
                    }
                }

            }
        }

        /// <summary>
        /// 整站监测监测分析
        /// </summary>
        public void ExecuteWhole(List<ChildSiteModel> listChildSiteModel, EnumType enumtype)
        {
            // Whole-site monitoring: each child page is fetched, its title and main content
            // extracted, and the text matched against the shared keyword list. Only pages with at
            // least one keyword hit are pushed to StaticCommon.dataStack, as Type "1". The loop
            // ends when station is false or the keyword list is null or empty. A 200 ms pause
            // follows every attempted page.
            try
            {
                if (listChildSiteModel != null && listChildSiteModel.Count > 0)
                {
                    foreach (ChildSiteModel model in listChildSiteModel)
                    {
                        // The keyword list is re-read from StaticCommon for every page, so a list
                        // replaced elsewhere takes effect on the next child page.
                        List<KeyWordModel> listkeyword = StaticCommon.ListKeyWord;
                        if (StaticCommon.station && listkeyword != null && listkeyword.Count > 0)
                        {
                            try
                            {
                                #region
                                string webhtml = HtmlTool.GetWebHtml(model.Url, false, "", false, "", 0, "", "");

                                if (webhtml.Length > 0)
                                {
                                    List<KeyWordModel> listkeyword2 = new List<KeyWordModel>();
                                    HtmlDocument doc = new HtmlDocument();
                                    DataInfo info = new DataInfo();
                                    if (doc != null)
                                    {
                                        doc.LoadHtml(webhtml);
                                        HtmlNode htmlnode = doc.DocumentNode;

                                        info.Url = model.Url;
                                        info.Title = HtmlTool.GetTitle(webhtml);
                                        if (string.IsNullOrEmpty(info.Title))
                                        {
                                            // continue inside the try still runs the finally
                                            // block, so pages skipped for an empty title or body
                                            // also wait 200 ms.
                                            continue;
                                        }

                                        // Posts a progress message with the page title and the
                                        // parent site's name through StaticCommon.Changetask.
                                        StaticCommon.Changetask("网站【" + info.Title +"】，来自站点【"+model.Mysitemodel.SiteName);
                                        info.Body = HtmlTool.GetMainContent(webhtml,info.Title);
                                        if (string.IsNullOrEmpty(info.Body))
                                        {
                                            continue;
                                        }

                                        // This is the initial description from the site's remark
                                        // rule. It is replaced below whenever the chosen keyword
                                        // token is found in the title-plus-body text.
                                        info.Description = GetByRole(model.Mysitemodel.RemarkXpath, htmlnode, webhtml, model.Mysitemodel.RemarkHead, model.Mysitemodel.RemarkTail);

                                        // Keywords are matched against title and body
                                        // concatenated. FindKey receives each keyword's all, any
                                        // and not word sets, and a null or empty result counts as
                                        // no match.
                                        string key = info.Title + info.Body;
                                        if (listkeyword != null && listkeyword.Count > 0)
                                        {
                                            string str = "";
                                            foreach (KeyWordModel item in listkeyword)
                                            {
                                                string tempstr = HtmlTool.FindKey(key, item.Kwnameall, item.Kwnameany, item.Kwnamenot);
                                                if (!string.IsNullOrEmpty(tempstr))
                                                {
                                                    // Each match is copied into a new KeyWordModel, so
                                                    // Kwactual is set without modifying the shared list
                                                    // in StaticCommon.
                                                    KeyWordModel info1 = new KeyWordModel();
                                                    info1.Kwid = item.Kwid;
                                                    info1.Kwnameall = item.Kwnameall;
                                                    info1.Kwnameany = item.Kwnameany;
                                                    info1.Kwnamenot = item.Kwnamenot;
                                                    info1.Kwactual = tempstr;
                                                    info1.Themename = item.Themename;
                                                    info1.KW_ALARMVALUE = item.KW_ALARMVALUE;
                                                    listkeyword2.Add(info1);
                                                }
                                            }
                                            if (listkeyword2.Count > 0)
                                            {
                                                // The source falls back to the site's REMARK when
                                                // GetSource finds nothing. The publish time falls
                                                // back to the current local time in yyyy-MM-dd
                                                // HH:mm:ss, while a found time uses
                                                // DateTime.ToString() in the current culture, so the
                                                // two paths can differ in format.
                                                info.Comments = HtmlTool.GetSource(webhtml, model.Url);
                                                if (string.IsNullOrEmpty(info.Comments))
                                                {
                                                    info.Comments = model.Mysitemodel.REMARK;
                                                }
                                                DateTime? pubtime = HtmlTool.GetPublishedTime(model.Url, webhtml);
                                                if (pubtime != null)
                                                {
                                                    info.PubDateTime = pubtime.Value.ToString();
                                                }
                                                else
                                                {
                                                    info.PubDateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                                }

                                                // Only the first matched keyword is used, since the
                                                // loop breaks after one pass. Of its actual text,
                                                // only the first comma-separated token is taken, or
                                                // else the first space-separated one. Example:
                                                // Kwactual "flood,storm" gives str "flood", and
                                                // "flood storm" gives "flood" too.
                                                foreach (KeyWordModel item in listkeyword2)
                                                {
                                                    if (item.Kwactual.Contains(","))
                                                    {
                                                        foreach (string str1 in item.Kwactual.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                                                        {
                                                            str = str1;
                                                            break;
                                                        }
                                                    }
                                                    else if (item.Kwactual.Contains(" "))
                                                    {
                                                        foreach (string str1 in item.Kwactual.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                                                        {
                                                            str = str1;
                                                            break;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        str = item.Kwactual;
                                                    }
                                                    break;
                                                }

                                                // The description becomes up to 200 characters of
                                                // the text starting at the keyword. Example: a
                                                // 1000-character key with the keyword at 300 gives
                                                // len 700, so Substring(300, 200) is taken; with the
                                                // keyword at 900, len is 100 and those last 100
                                                // characters are taken.
                                                if (key.IndexOf(str) != -1)
                                                {
                                                    int p = key.IndexOf(str);
                                                    int len = key.Length - p;
                                                    if (len > 200)
                                                    {
                                                        info.Description = HtmlTool.NoHTML(key.Substring(p, 200).Replace("\\r\\n", ""));
                                                    }
                                                    else
                                                    {
                                                        info.Description = HtmlTool.NoHTML(key.Substring(p, len).Replace("\r\n", ""));
                                                    }
                                                }
                                                // The MD5 is taken from the trimmed page URL, which
                                                // already holds model.Url from the earlier
                                                // assignment, so repeated visits to the same URL
                                                // yield the same hash.
                                                info.Md5 = HtmlTool.GetMD5(info.Url.Trim());
                                                info.Url = model.Url;
                                                info.SiteID = model.Mysitemodel.SiteID;
                                                info.SiteName = model.Mysitemodel.SiteName;
                                                info.SiteUrl = model.Mysitemodel.Url;
                                                info.KeyWord = listkeyword2;
                                                info.Type = "1";

                                                // Pages missing any of title, publish time, source
                                                // or description are dropped without a push. The
                                                // matched keyword copies travel with the record in
                                                // info.KeyWord.
                                                if (info.Title.Length > 0 && info.PubDateTime.Length > 0 && info.Comments.Length > 0 && info.Description.Length > 0)
                                                {
                                                    StaticCommon.dataStack.Push(info);
                                                }
                                            }
                                        }
                                    }
                                }
                                #endregion
                            }
                            catch (Exception ex)
                            {
                                Logger.LogWriter.Error(ex, "");
                            }
                            finally
                            {
                                Thread.Sleep(200);
                            }
                        }
                        else
                        {
                            break;
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // Exceptions raised outside the per-page try end the whole pass; they are logged
                // and not rethrown.
                Logger.LogWriter.Error(ex, "");
            }
        }

        /// <summary>
        /// 定向监测分析
        /// </summary>
        public void ExecuteDirectional(List<ChildSiteModel> listChildSiteModel)
        {
            // Directional monitoring: every child page is stored as Type "2", with no keyword
            // filtering. Pages are skipped only for an empty fetch, an empty title or an empty
            // body. station is checked before each page, and a 200 ms pause follows each attempt.
            try
            {
                if (listChildSiteModel != null && listChildSiteModel.Count > 0)
                {
                    foreach (ChildSiteModel model in listChildSiteModel)
                    {


                        if (!StaticCommon.station)
                        {
                            break;
                        }
                        try
                        {
                            StaticCommon.Changetask("正在处理子网站"+model.Mysitemodel.SiteName);
                            #region
                            string webhtml = HtmlTool.GetWebHtml(model.Url, false, "", false, "", 0, "", "");
                            if (webhtml.Length > 0)
                            {
                                DataInfo info = new DataInfo();
                                HtmlDocument doc = new HtmlDocument();
                                if (doc != null)
                                {
                                    doc.LoadHtml(webhtml);
                                    HtmlNode htmlnode = doc.DocumentNode;
                                    info.Title = HtmlTool.GetTitle(webhtml);
                                    StaticCommon.Changetask("处理网页【" + info.Title);
                                    if (string.IsNullOrEmpty(info.Title))
                                    {
                                        continue;
                                    }

                                    string contentstr = "";
                                    // Content is built from every node matched by every
                                    // comma-separated ContentXpath expression, joined in order
                                    // without separators and then tag-stripped. Example: two
                                    // expressions matching 1 and 2 nodes give three InnerHtml
                                    // pieces in one string.
                                    if (!string.IsNullOrEmpty(model.Mysitemodel.ContentXpath))
                                    {
                                        string[] contentxapths = model.Mysitemodel.ContentXpath.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                                        foreach (string s in contentxapths)
                                        {
                                            if (!string.IsNullOrEmpty(s))
                                            {
                                                HtmlNodeCollection nodecollection = htmlnode.SelectNodes(s);
                                                if (nodecollection != null && nodecollection.Count > 0)
                                                {
                                                    foreach (HtmlNode node in nodecollection)
                                                    {
                                                        contentstr += node.InnerHtml;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    contentstr = HtmlTool.NoHTML(contentstr);

                                    // If the XPath rules yield no text (none set, no match, or
                                    // markup only), the generic main-content extractor runs
                                    // instead, and its result is also tag-stripped.
                                    if (string.IsNullOrEmpty(contentstr))
                                    {
                                        contentstr = HtmlTool.GetMainContent(webhtml, info.Title);
                                        contentstr = HtmlTool.NoHTML(contentstr);

                                    }
                                    info.Body = contentstr;
                                    if (string.IsNullOrEmpty(info.Body))
                                    {
                                        continue;
                                    }

                                    // The source here is always the site's REMARK, never GetSource
                                    // as in ExecuteWhole. The publish time uses the same
                                    // found-or-now fallback as ExecuteWhole.
                                    info.Comments = model.Mysitemodel.REMARK;
                                    DateTime? dt = HtmlTool.GetPublishedTime(model.Url, webhtml);

                                    if (dt != null)
                                    {
                                        info.PubDateTime = dt.Value.ToString();
                                    }
                                    else
                                    {
                                        info.PubDateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                    }

                                    // When title plus body is longer than 200 characters, the
                                    // description is its first 200 characters; otherwise it is the
                                    // body alone, without the title. Example: a 30-character title
                                    // and a 100-character body total 130, so the description is
                                    // the 100-character body.
                                    string description = info.Title + info.Body;
                                    if (description.Length > 200)
                                    {
                                        info.Description = HtmlTool.NoHTML(description.Substring(0, 200).Replace("\\r\\n", ""));
                                    }
                                    else
                                    {
                                        info.Description = info.Body;
                                    }

                                    info.Url = model.Url;
                                    info.SiteID = model.Mysitemodel.SiteID;
                                    info.SiteName = model.Mysitemodel.SiteName;
                                    info.SiteUrl = model.Mysitemodel.Url;
                                    info.Type = "2";
                                    // The MD5 here uses the untrimmed URL, while ExecuteWhole
                                    // trims it first.
                                    info.Md5 = HtmlTool.GetMD5(info.Url);
                                    // The title is already known to be non-empty, so only publish
                                    // time, source and description are checked before the record
                                    // is pushed.
                                    if (info.PubDateTime.Length > 0 && info.Comments.Length > 0 && info.Description.Length > 0)
                                    {
                                        StaticCommon.dataStack.Push(info);
                                    }
                                }
                            }
                            #endregion
                        }
                        catch (Exception ex)
                        {
                            Logger.LogWriter.Error(ex, "");
                        }
                        finally
                        {
                            Thread.Sleep(200);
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
        /// 进入url查找数据
        /// </summary>
        /// <param name="xPath"></param>
        /// <param name="rootNode"></param>
        /// <param name="webhtml"></param>
        /// <param name="startstr"></param>
        /// <param name="endstr"></param>
        /// <returns></returns>
        public static string GetByRole(string xPath, HtmlNode rootNode, string webhtml, string startstr, string endstr)
        {
            // Extracts one text value. With a non-empty xPath, which may be one expression or a
            // comma list, it takes the stripped inner HTML of the first matching node. When xPath
            // is empty, or that text is empty, it uses the startstr/endstr slice of the page. The
            // result is always tag-stripped. Any exception, including a null xPath, returns the
            // empty string.
            try
            {
                string str;
                if (xPath != "")
                {
                    //从xapth路径获取
                    HtmlNode node = null;
                    if (xPath.IndexOf(",") != -1)
                    {
                        string[] strarray = xPath.Split(',');
                        for (int i = 0; i < strarray.Length; i++)
                        {
                            // Expressions are tried in order, and the first one that selects a
                            // node is used; later expressions are not evaluated.
                            node = rootNode.SelectSingleNode(strarray[i]);
                            if (node != null)
                            {
                                break;
                            }
                        }
                    }
                    else
                    {
                        node = rootNode.SelectSingleNode(xPath);
                    }
                    // If no expression matched, node is null and this line throws, so the catch
                    // returns "" without trying the head/tail fallback below.
                    str = HtmlTool.NoHTML(node.InnerHtml);
                }
                else //从首页就取截取值
                {
                    str = HtmlTool.GetKeyValue(webhtml, startstr, endstr);
                }
                //如果文章页取不到，再从子页中取
                if (str == "")
                {
                    // The fallback runs both when the XPath text was empty and when the head/tail
                    // slice above was already empty; in the second case the same slice is simply
                    // taken again.
                    str = HtmlTool.GetKeyValue(webhtml, startstr, endstr);
                }
                str = HtmlTool.NoHTML(str);
                return str;
            }
            catch (Exception ex)
            {
                return "";
            }

        }

        public static void Start()
        {
            // The shared station flag is set first, because the station-checking loops in this
            // class stop as soon as they read false. Next the database writer starts, then the
            // five monitors in order: fast, whole, RSS, Weibo and Weixin. They share one try, so
            // an exception from any Start call leaves the later monitors unstarted and is only
            // logged.
            try
            {
                StaticCommon.station = true;
                StaticCommon.StartDataToDb();//数据入库
                
                Gartador.Monitor.Engine.Baseengine.MonitorFast fast = new Gartador.Monitor.Engine.Baseengine.MonitorFast();
                fast.Start();
                Gartador.Monitor.Engine.Baseengine.MonitorWhole whole = new Gartador.Monitor.Engine.Baseengine.MonitorWhole();
                whole.Start();
                Gartador.Monitor.Engine.Baseengine.MonitorRSS rss = new Gartador.Monitor.Engine.Baseengine.MonitorRSS();
                rss.Start();
                Gartador.Monitor.Engine.Baseengine.MonitorWeibo weibo = new Gartador.Monitor.Engine.Baseengine.MonitorWeibo();
                weibo.Start();
                Gartador.Monitor.Engine.Baseengine.MonitorWeixin weixin = new Gartador.Monitor.Engine.Baseengine.MonitorWeixin();
                weixin.Start();
            }
            catch (Exception ex)
            {
                Logger.LogWriter.Error(ex, "");
            }
        }
    }
}
