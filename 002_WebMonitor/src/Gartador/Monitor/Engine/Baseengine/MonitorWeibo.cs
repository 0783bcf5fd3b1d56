/*
 * Polls a web service for Weibo posts that match the shared keyword list, and pushes each matching
 * post onto the shared data stack as a DataInfo record. The constructor reads the service address,
 * method name and other settings from configuration. Start clears the 微博 task state, hands
 * SetectWeiboContent to a ThreadManager, and then calls Changetask. The worker runs while
 * StaticCommon.station is true. For every keyword it fetches five pages of results, deserializes
 * the JSON, matches every post against the whole keyword list, and then sleeps thirty minutes
 * before the next round.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Gartador.Monitor.Engine.Baseengine;
using Gartador.Monitor.Engine.Common;
using System.Runtime.Serialization.Json;
using System.IO;
using WebMonitor;
using WebMonitor.CustomClass;
using WebMonitor.Model;
using WebMonitor.Utility;
using Logger;
using System.Data;
using System.Threading;
namespace Gartador.Monitor.Engine.Baseengine
{
    public class MonitorWeibo
    {
        /// <summary>
        /// webservice接口URL
        /// </summary>
        string webserviceUrl;
        /// <summary>
        /// webservice接口名称
        /// </summary>
        string webserveiceMethodName;
        /// <summary>
        /// 检测MicroBlog时间间隔
        /// </summary>
        string MicroBlogTime;
        /// <summary>
        /// API的URL
        /// </summary>        
        string APIUrl;
        /// <summary>
        /// 站点ID
        /// </summary>
        string SiteID;
        /// <summary>
        /// Every setting comes from ConfigHelper with the fallback given here; the service URL and
        /// method name fall back to empty strings, and the worker passes them unchanged to
        /// InvokeWebService on every call.
        /// </summary>
        public MonitorWeibo()
        {
            webserviceUrl = ConfigHelper.GetConfig("webservirUrl", "");
            webserveiceMethodName = ConfigHelper.GetConfig("weiboMethodName", "");
            MicroBlogTime = ConfigHelper.GetConfig("MicroBlogTime", "");
            APIUrl = ConfigHelper.GetConfig("APIUrl", "https://api.weibo.com/2/search/topics.json");
            SiteID = ConfigHelper.GetConfig("microBlog", "91701088");
        }

        /// <summary>
        /// The 微博 entry is cleared before the worker is handed to a thread, and Changetask runs
        /// only after threadMgr.Start has returned.
        /// </summary>
        public void Start()
        {
            // 微博数据;
            StaticCommon.Clear("微博");
            // A new ThreadManager is created on each call, so calling Start twice hands a second
            // polling worker to a second manager.
            ThreadManager threadMgr = new ThreadManager();
            // 微博数据;
            threadMgr.Start(1, new ThreadStart(this.SetectWeiboContent));
            StaticCommon.Changetask("微博");
        }

        /// <summary>
        /// 查询微博内容;
        /// </summary>
        public void SetectWeiboContent()
        {
            // The outer try catches only what escapes the loop itself; when it fires, the error is
            // logged and the method returns, which ends this worker.
            try
            {
                // StaticCommon.station is checked once per round, so clearing it stops the worker
                // only after the current round and its thirty-minute sleep have finished.
                while (StaticCommon.station)
                {
                    // An exception anywhere in a round, whether from the web call, JSON parsing or
                    // matching, abandons the rest of that round; it is logged, the sleep in
                    // finally still runs, and the next round starts again from the first keyword.
                    try
                    {
                        // 获取关键字列表数据;
                        List<KeyWordModel> kWordList = StaticCommon.ListKeyWord;
                        // A null or empty keyword list goes straight to the finally block, so the
                        // worker waits another thirty minutes instead of looping without pause.
                        if (null != kWordList && kWordList.Count > 0)
                        {
                            // 遍历关键字;
                            foreach (KeyWordModel model in kWordList)
                            {
                                // paras holds the five service arguments: the all, any and not
                                // keyword fields, then the start and end of a page range; the
                                // first three stay fixed across all five pages.
                                object[] paras = new object[5];
                                paras[0] = model.Kwnameall;
                                paras[1] = model.Kwnameany;
                                paras[2] = model.Kwnamenot;
                                //分页查询微博
                                for (int index = 0; index < 5; index++)
                                {
                                    // Each page spans 200 items: index 0 asks for 0 to 200, index
                                    // 1 for 200 to 400, and index 4 for 800 to 1000, so one
                                    // keyword fetches at most the range 0 to 1000 per round.
                                    paras[3] = index * 200;
                                    paras[4] = (index + 1) * 200;
                                    string result = (string)WebServiceHelper.InvokeWebService(webserviceUrl, webserveiceMethodName, paras);
                                    // Only the exact string "{}" is skipped as empty; any other
                                    // reply goes to the deserializer, and a null reply makes
                                    // Encoding.UTF8.GetBytes throw, which ends the round through
                                    // the catch below.
                                    if (result != "{}")
                                    {
                                        //反序列化 为实体对象
                                        List<WeiboContent> weiboList = new List<WeiboContent>();
                                        // The serializer is built from the runtime type of the
                                        // empty list, List<WeiboContent>, so the reply must be a
                                        // JSON array of WeiboContent objects.
                                        DataContractJsonSerializer serializer = new DataContractJsonSerializer(weiboList.GetType());
                                        Byte[] buff = Encoding.UTF8.GetBytes(result);
                                        MemoryStream ms = new MemoryStream(buff);
                                        weiboList = (List<WeiboContent>)serializer.ReadObject(ms);                                        
                                        if (weiboList.Count > 0)
                                        {
                                            foreach (WeiboContent item in weiboList)
                                            {
                                                // modelList is created fresh for each post, so
                                                // matches from one post never carry over to the
                                                // next.
                                                List<KeyWordModel> modelList = new List<KeyWordModel>();
                                                //关键字列表不为空
                                                if (StaticCommon.ListKeyWord != null && StaticCommon.ListKeyWord.Count > 0)
                                                {
                                                    // The keyword list is read again from StaticCommon
                                                    // here and in the match loop below, not from
                                                    // kWordList, so each post is matched against every
                                                    // keyword, not only the one whose query returned it;
                                                    // a post returned by several queries is processed
                                                    // once per query.
                                                    DataInfo data = new DataInfo();
                                                    //网页内容;
                                                    data.Body = item.Text;

                                                    //网页标题;
                                                    data.Title = HtmlTool.NoHTML(item.Text);

                                                    //网页摘要;
                                                    data.Description = HtmlTool.NoHTML(item.Text);

                                                    //来源;
                                                    data.Comments = item.Source;

                                                    //转发量;
                                                    data.ForwardCount = item.Reposts_count;

                                                    //评论量;;
                                                    data.CommentCount = item.Comments_count;

                                                    //发布时间;
                                                    data.PubDateTime = item.CreatedTime;

                                                    //================
                                                    //截获网页内容中关键字段; 
                                                    //================
                                                    string matchWords = data.Body;

                                                    // 匹配列表;
                                                    foreach (KeyWordModel modell in StaticCommon.ListKeyWord)
                                                    {
                                                        //匹配关键词，取所有匹配的关键词
                                                        string keyword = HtmlTool.FindKey(matchWords, modell.Kwnameall, modell.Kwnameany, modell.Kwnamenot);
                                                        // Only a non-empty FindKey result counts as a match,
                                                        // and that text is stored in Kwactual.
                                                        if (!String.IsNullOrEmpty(keyword))
                                                        {
                                                            // A new KeyWordModel is filled in rather than
                                                            // reusing modell, so setting Kwactual for this post
                                                            // leaves the shared entry in
                                                            // StaticCommon.ListKeyWord unchanged.
                                                            KeyWordModel kModel = new KeyWordModel();
                                                            kModel.Kwid = modell.Kwid;
                                                            kModel.Kwnameall = modell.Kwnameall;
                                                            kModel.Kwnameany = modell.Kwnameany;
                                                            kModel.Kwnamenot = modell.Kwnamenot;
                                                            kModel.Kwactual = keyword;
                                                            kModel.Themename = modell.Themename;
                                                            kModel.KW_ALARMVALUE = modell.KW_ALARMVALUE;
                                                            modelList.Add(kModel);
                                                        }
                                                    }

                                                    //匹配到关键字
                                                    if (modelList.Count > 0)
                                                    {
                                                        //md5码
                                                        data.Md5 = HtmlTool.GetMD5(data.Body + data.SiteID.ToString());
                                                        //微博的siteID是固定的
                                                        data.SiteID = 91701088;
                                                        //网站名称
                                                        data.SiteName = "微博";
                                                        //网站链接：微博用户地址
                                                        data.SiteUrl = item.Url;
                                                        //关键字列表
                                                        data.KeyWord = modelList;
                                                        //发布人
                                                        data.Author = item.User;
                                                        //链接地址
                                                        data.Url = item.Url;
                                                        //发布人ID
                                                        data.AuthorId = 0;
                                                        //信息类型;
                                                        data.Type = EnumType.Weibo.ToString();
                                                        //发布时间、来源或摘要为空的时候不推送
                                                        if (!String.IsNullOrEmpty(data.PubDateTime) && !String.IsNullOrEmpty(data.Comments) && !String.IsNullOrEmpty(data.Description))
                                                        {
                                                            //保存微博类数据至数据栈;
                                                            StaticCommon.dataStack.Push(data);
                                                        }
                                                    }//匹配到关键字***
                                                }//关键字列表不为空***
                                            }//遍历微博实体列表;
                                        }//结果对象不为空***
                                    }//查询不为空***
                                }//分页查询
                            }//遍历 关键字对象;
                        }
                    }
                    catch (Exception ex)
                    {
                        LogWriter.Error(ex, "");
                    }
                    finally
                    {
                        // 1000 * 60 * 30 = 1,800,000 ms, which is thirty minutes between rounds,
                        // applied after successful rounds and failed ones alike.
                        System.Threading.Thread.Sleep(1000 * 60 * 30);
                    }
                }
            }
            catch (Exception ex1)
            {
                // Nothing in this class restarts the worker after this point; polling resumes only
                // through another call to Start.
                LogWriter.Error(ex1, "");
            }
        }
    }
}
