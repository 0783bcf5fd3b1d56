/*
 * Runs an RSS crawl as two looping threads that share the static isconsumer flag and StaticCommon
 * state. Production wakes every 60 seconds, asks the stored procedure up_CheckRSS whether to run,
 * and on a result of 0 saves one child-link row per site from StaticCommon.GetListMysite("7")
 * through up_SaveChildLink. Consumption polls every second and, while isconsumer is false, reads
 * child links from StaticCommon.GetChildLink("1") and hands them to ExecuteRSS. ExecuteRSS reads
 * each feed, downloads each item's page and matches its main text against
 * StaticCommon.ListKeyWord. Items with at least one keyword hit go onto StaticCommon.dataStack,
 * and both loops end once StaticCommon.station turns false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using WebMonitor.DBHelper;
using Gartador.Monitor.Engine.Common;
using Gartador.Monitor.Engine.Baseengine;
using WebMonitor.Model;
using Rss;

namespace Gartador.Monitor.Engine.Baseengine
{
    public class MonitorRSS
    {
        private MonitorCommon monitorCommon;

        /// <summary>
        /// 判断是否在消费该网站
        /// </summary>
        static bool isconsumer = false;

        /// <summary>
        /// 开始执行
        /// </summary>
        public void Start()
        {
            ThreadManager threadManager = new ThreadManager();
            // Production and Consumption are started together through ThreadManager, so one Start
            // call runs both loops; the only link between them is the static isconsumer flag and
            // the database rows they share.
            threadManager.Start(1, new ThreadStart(Production), 1, new ThreadStart(Consumption));
        }

        /// <summary>
        /// 生产布局的方式
        /// </summary>
        public void Production()
        {
            try
            {
                // StaticCommon.station is checked once per cycle, so a stop request can wait up to
                // the 60 second sleep plus the time the current round takes.
                while (StaticCommon.station)
                {
                    try
                    {
                        string procedureName = "up_CheckRSS";
                        MySql.Data.MySqlClient.MySqlParameter parameter1 = new MySql.Data.MySqlClient.MySqlParameter("@_ExecuteTime", MySql.Data.MySqlClient.MySqlDbType.VarChar, 20);
                        // DateTime.Now.ToString() uses the current culture's format, so the text
                        // the procedure receives depends on the machine's culture settings.
                        parameter1.Value = DateTime.Now.ToString();
                        MySql.Data.MySqlClient.MySqlParameter[] parameters = { parameter1 };
                        object obj = WebMonitor.DBHelper.Mysql.ExecuteScaler(procedureName, System.Data.CommandType.StoredProcedure, parameters);
                        // Convert.ToInt32 returns 0 for a null object, so a null scalar also
                        // starts a round; a DBNull result throws instead, and the empty catch
                        // skips the round.
                        if (Convert.ToInt32(obj) == 0)
                        {
                            List<MysiteModel> listMysiteModel = StaticCommon.GetListMysite("7");
                            ProductionRSSChildLink(listMysiteModel);
                        }
                    }
                    catch (Exception ex) { }
                    finally
                    {
                        // The sleep is in finally, so a failed check or failed save still waits a
                        // full minute before the next try.
                        Thread.Sleep(60000);
                    }
                }
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// 消费布局的方式
        /// </summary>
        public void Consumption()
        {
            try
            {
                while (StaticCommon.station)
                {
                    try
                    {
                        // While the producer is writing child links, the consumer skips this poll
                        // and looks again one second later.
                        if (!isconsumer)
                        {
                            List<ChildSiteModel> listChildSiteModel = StaticCommon.GetChildLink("1");
                            if (listChildSiteModel != null && listChildSiteModel.Count > 0)
                            {
                                // ExecuteRSS runs on this thread and returns only after the whole
                                // list is crawled, so the next poll starts after that.
                                ExecuteRSS(listChildSiteModel);
                            }
                        }
                    }
                    catch (Exception ex) { }
                    finally
                    {
                        // One-second poll interval; a null or empty child-link list just waits for
                        // the next poll.
                        Thread.Sleep(1000);
                    }
                }
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// 网页的链接地址
        /// </summary>
        /// <param name="listMysiteModel"></param>
        public void ProductionRSSChildLink(List<MysiteModel> listMysiteModel)
        {

            // A null or empty site list does nothing: the flag is not set and there is no extra
            // sleep.
            if (listMysiteModel != null && listMysiteModel.Count > 0)
            {
                string procedureName = "up_SaveChildLink";
                List<MySql.Data.MySqlClient.MySqlParameter[]> mysqlParameters = new List<MySql.Data.MySqlClient.MySqlParameter[]>();
                // One parameter array is built per site, with its own creation time, its URL and
                // SiteID, and the type always 1.
                foreach (MysiteModel mysitemodel in listMysiteModel)
                {
                    MySql.Data.MySqlClient.MySqlParameter parameter1 = new MySql.Data.MySqlClient.MySqlParameter("@_CreateTime", MySql.Data.MySqlClient.MySqlDbType.VarChar, 20);
                    parameter1.Value = DateTime.Now.ToString();
                    MySql.Data.MySqlClient.MySqlParameter parameter2 = new MySql.Data.MySqlClient.MySqlParameter("@_Url", MySql.Data.MySqlClient.MySqlDbType.VarChar, 200);
                    parameter2.Value = mysitemodel.Url;
                    MySql.Data.MySqlClient.MySqlParameter parameter3 = new MySql.Data.MySqlClient.MySqlParameter("@_SiteID", MySql.Data.MySqlClient.MySqlDbType.Int32);
                    parameter3.Value = mysitemodel.SiteID;
                    MySql.Data.MySqlClient.MySqlParameter parameter4 = new MySql.Data.MySqlClient.MySqlParameter("@_Type", MySql.Data.MySqlClient.MySqlDbType.Int32);
                    parameter4.Value = 1;
                    MySql.Data.MySqlClient.MySqlParameter[] parameters = { parameter2, parameter1, parameter3, parameter4 };
                    mysqlParameters.Add(parameters);
                }
                // The flag is set only around the database write; it is reset even if
                // ExecuteNonQuery throws.
                isconsumer = true;
                try
                {
                    // The whole list of parameter arrays goes to the helper in a single call.
                    WebMonitor.DBHelper.Mysql.ExecuteNonQuery(procedureName, System.Data.CommandType.StoredProcedure, mysqlParameters);
                }
                finally
                {
                    isconsumer = false;
                }
                // This one-second pause comes on top of the 60-second sleep in Production.
                Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// 执行主题句RSS一次
        /// </summary>
        /// <param name="listChildSiteModel"></param>
        public void ExecuteRSS(List<ChildSiteModel> listChildSiteModel)
        {
            try
            {
                if (listChildSiteModel != null && listChildSiteModel.Count > 0)
                {
                    List<KeyWordModel> listKeyWord;
                    foreach (ChildSiteModel mychildsitemodel in listChildSiteModel)
                    {
                        try
                        {
                            // The keyword list is read from StaticCommon again for each site, so a
                            // change to it applies from the next site on.
                            listKeyWord = StaticCommon.ListKeyWord;
                            if (!StaticCommon.station || listKeyWord == null || listKeyWord.Count < 1)
                            {
                                // A stop request or an empty keyword list ends the whole run; the
                                // remaining sites in the list are not crawled.
                                break;
                            }

                            // Reports a status text that includes the site name.
                            StaticCommon.Changetask("正在抓取" + mychildsitemodel.Mysitemodel.SiteName);

                            //读取Rss连接
                            RssFeed mt = RssFeed.Read(mychildsitemodel.Url);

                            for (int i = 0; i < mt.Channels.Count; i++)
                            {
                                if (listKeyWord == null || listKeyWord.Count < 1)
                                {
                                    // This leaves ExecuteRSS entirely, not just this feed.
                                    return;
                                }

                                if (mt.Channels[i].Items.Count > 0)
                                {
                                    for (int j = 0; j < mt.Channels[i].Items.Count; j++)
                                    {
                                        try
                                        {
                                            if (!StaticCommon.station)
                                            {
                                                // This leaves only the item loop; each remaining
                                                // channel then stops at its first item, and the
                                                // check before the next site ends the run.
                                                break;
                                            }
                                            DataInfo mydatainfo = new DataInfo();
                                            mydatainfo.SiteName = mychildsitemodel.Mysitemodel.SiteName;//站点名称
                                            // SiteUrl holds the feed address, while Url below
                                            // holds the item's own link.
                                            mydatainfo.Type = string.Empty;
                                            mydatainfo.SiteUrl = mychildsitemodel.Url;//抓取的首页
                                            mydatainfo.SiteID = mychildsitemodel.Mysitemodel.SiteID;//站点ID
                                            mydatainfo.Title = HtmlTool.NoHTML(mt.Channels[i].Items[j].Title.Trim());
                                            StaticCommon.Changetask("抓取到标题" + mydatainfo.Title);
                                            mydatainfo.Author = mt.Channels[i].Items[j].Author.Trim();
                                            mydatainfo.Description = HtmlTool.NoHTML(mt.Channels[i].Items[j].Description.Trim());
                                            mydatainfo.Comments = mt.Channels[i].Items[j].Comments.ToString().Trim();
                                            if (string.IsNullOrEmpty(mydatainfo.Comments))
                                            {
                                                // An item with empty comments falls back to its
                                                // channel's title.
                                                mydatainfo.Comments = mt.Channels[i].Title;
                                            }
                                            mydatainfo.PubDateTime = mt.Channels[i].Items[j].PubDate.ToString().Trim();
                                            mydatainfo.Url = mt.Channels[i].Items[j].Link.ToString().Trim();

                                            // Only a page that comes back non-empty goes on to
                                            // content extraction and keyword matching; otherwise
                                            // the item is dropped.
                                            string html = HtmlTool.GetWebHtml(mydatainfo.Url, false, "", false, "", 0, "", "");
                                            if (html.Length > 0)
                                            {
                                                // GetMainContent is given the title along with the
                                                // page, and its result has the HTML stripped to form
                                                // the body.
                                                mydatainfo.Body = mydatainfo.Body = HtmlTool.NoHTML(HtmlTool.GetMainContent(html, mydatainfo.Title));
                                                List<KeyWordModel> lst = new List<KeyWordModel>();
                                                if (listKeyWord != null && listKeyWord.Count > 0)//进行关键词限制&&过滤
                                                {
                                                    string keyshiji = string.Empty;
                                                    foreach (KeyWordModel kw in listKeyWord)
                                                    {
                                                        // Each keyword rule has all, any and not terms; a
                                                        // non-empty result from FindKey means the body
                                                        // matched, and that text is kept as Kwactual.
                                                        string kwactualstr = HtmlTool.FindKey(mydatainfo.Body, kw.Kwnameall, kw.Kwnameany, kw.Kwnamenot); //记录关键词实际出现的地方
                                                        if (!string.IsNullOrEmpty(kwactualstr))
                                                        {
                                                            // A new KeyWordModel is built instead of setting
                                                            // Kwactual on kw, so the shared StaticCommon list is
                                                            // never changed.
                                                            KeyWordModel kwm = new KeyWordModel();
                                                            kwm.Kwid = kw.Kwid;
                                                            kwm.Kwnameall = kw.Kwnameall;
                                                            kwm.Kwnameany = kw.Kwnameany;
                                                            kwm.Kwnamenot = kw.Kwnamenot;
                                                            kwm.Kwactual = kwactualstr;
                                                            kwm.Themename = kw.Themename;
                                                            kwm.KW_ALARMVALUE = kw.KW_ALARMVALUE;
                                                            lst.Add(kwm);
                                                        }

                                                    }
                                                    // Only items with at least one matching rule are
                                                    // kept; the MD5 is taken from the trimmed item URL.
                                                    if (lst.Count > 0)//关键词不为空
                                                    {
                                                        mydatainfo.Md5 = HtmlTool.GetMD5(mydatainfo.Url.Trim());

                                                        foreach (KeyWordModel kwm in lst)
                                                        {
                                                            // Every branch ends with break, so only the first
                                                            // matched rule picks the snippet term. A comma wins
                                                            // over a space: "flood,rain" and "a,b c" give
                                                            // "flood" and "a", "flood rain" gives "flood", and a
                                                            // single word is used whole.
                                                            if (kwm.Kwactual.Contains(","))//并俩
                                                            {
                                                                string[] array = kwm.Kwactual.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                                                                foreach (string s in array)
                                                                {
                                                                    keyshiji = s;
                                                                    break;
                                                                }
                                                                break;
                                                            }
                                                            if (kwm.Kwactual.Contains(" "))
                                                            {
                                                                string[] array = kwm.Kwactual.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                                                                foreach (string s in array)
                                                                {
                                                                    keyshiji = s;
                                                                    break;
                                                                }
                                                                break;
                                                            }
                                                            keyshiji = kwm.Kwactual;
                                                            break;
                                                        }

                                                        // If the feed description does not contain the term,
                                                        // the snippet is cut from the body; otherwise it is
                                                        // cut from the description.
                                                        if (mydatainfo.Description.IndexOf(keyshiji) == -1)//摘要与关键字无关
                                                        {
                                                            string cleanBody = HtmlTool.NoHTML(mydatainfo.Body);//去除正文的Html标记
                                                            int jj = cleanBody.IndexOf(keyshiji);//所在位置

                                                            // The snippet starts at the term and is at most 200
                                                            // characters long: with 500 characters and the term
                                                            // at 120, 380 > 200 gives Substring(120, 200); with
                                                            // 250 characters it gives the last 130.
                                                            if (cleanBody.Length - jj > 200)
                                                            {
                                                                mydatainfo.Description = cleanBody.Substring(jj, 200);
                                                            }
                                                            else
                                                            {
                                                                mydatainfo.Description = cleanBody.Substring(jj, cleanBody.Length - jj);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            string cleandescription = HtmlTool.NoHTML(mydatainfo.Description);

                                                            int jj = cleandescription.IndexOf(keyshiji);
                                                            if (cleandescription.Length - jj > 200)
                                                            {
                                                                mydatainfo.Description = cleandescription.Substring(jj, 200);
                                                            }
                                                            else
                                                            {
                                                                mydatainfo.Description = cleandescription.Substring(jj, cleandescription.Length - jj);
                                                            }
                                                        }


                                                        // All matched rules, not just the one used for the
                                                        // snippet, are attached to the item before it is
                                                        // pushed onto the shared StaticCommon.dataStack.
                                                        mydatainfo.KeyWord = lst;
                                                        //将数据压入堆栈
                                                        StaticCommon.dataStack.Push(mydatainfo);
                                                    }
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {

                                        }

                                    }
                                }

                            }
                            // There is a 100 ms pause after each feed, including one that had no
                            // items.
                            Thread.Sleep(100);//抓完一条链接后睡眠一段时间
                        }
                        catch (Exception ex) { }
                    }

                }
            }
            catch (Exception ex) { }
        }
    }
}
