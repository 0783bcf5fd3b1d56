/*
 * Shared static state and database access for the monitoring crawler. Every query goes through a
 * MySQL stored procedure via DBHelper.Mysql, and result rows are mapped into site, child-link and
 * keyword models. Crawled items are pushed onto dataStack. StartDataToDb starts a background loop,
 * StorageStack, which drains that stack into listDatainfo and periodically calls StorageList.
 * StorageList snapshots the buffer, scores each item against the estimatelist words, inserts it,
 * mirrors it to Sphinx and then checks daily keyword counts against their alarm thresholds. UI
 * feedback leaves through the E_ShowTask and E_ShowMsg events, and most lookups return null, 0 or
 * an empty value on error instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using MySql.Data.MySqlClient;
using System.Management;
using WebMonitor.Model;
using WebMonitor.Utility;
using DBHelper = WebMonitor.DBHelper;

namespace Gartador.Monitor.Engine.Common
{
    /// <summary>
    /// All members are static, so the buffers, lists, flags and events here are process-wide and
    /// shared by every thread that uses them.
    /// </summary>
    public class StaticCommon
    {
        /// <summary>
        /// 通用堆栈
        /// </summary>
        public static UrlStack dataStack = new UrlStack();

        /// <summary>
        /// 需要存储的数据列表
        /// </summary>
        public static List<DataInfo> listDatainfo = new List<DataInfo>();

        /// <summary>
        /// 启动爬虫的总控  类型 全网 网站 论坛 Rss
        /// </summary>
        public static bool wholeStart = false;

        public static int wholethreadcount = 0;
        public static int directionalthreadcount = 0;
        public static int bbsthreadcount = 0;
        public static int rssthreadcount = 0;
        public static int fastthreadcount = 0;

        /// <summary>
        /// 标记是否在控制台运行
        /// </summary>
        public static bool station = false;
        /// <summary>
        /// 是否注册
        /// </summary>
        public static ServiceResultModel registModel;

        /// <summary>
        /// List&lt;T&gt; does not synchronize its own access, so threads sharing this list need to
        /// coordinate among themselves.
        /// </summary>
        public static List<System.Threading.Thread> CrawThreadList = new List<System.Threading.Thread>();

        // 全网、定向监测的类型键（计数、清空用）与任务文字
        public const string tasknamen02 = "DifferenceDirectional";
        /// <summary>
        /// tasknamen02 and tasknamer05 hold the same string, so comparisons against either constant
        /// behave identically.
        /// </summary>
        public const string tasknamen03 = "定向信息采集结束";
        public const string tasknamen10 = "全网信息采集开始";
        public const string tasknamen11 = "全网信息采集结束";
        public const string tasknamen12 = "全网监测";
        public const string tasknamen19 = "开始生成定向子链接";
        public const string tasknamen20 = "开始生成全网子链接";
        public const string tasknamen21 = "没有待采集的定向子链接";
        public const string tasknamen22 = "没有待采集的全网子链接";
        public const string tasknamer02 = "ProductionWhole";
        public const string tasknamer03 = "DifferenceWhole";
        public const string tasknamer04 = "ProductionDirectional";
        public const string tasknamer05 = "DifferenceDirectional";
        public const string tasknamer08 = "开始爬取定向信息";
        public const string tasknamer09 = "全部定向信息爬取完成";
        public const string tasknamer12 = "开始爬取全网信息";
        public const string tasknamer13 = "全部全网信息爬取完成";

        /// <summary>
        /// 预警启发库
        /// </summary>
        public static Dictionary<string, int> estimatelist = GetBadKey();

        /// <summary>
        /// 任务委托
        /// </summary>
        public static string Task;

        /// <summary>
        /// Handlers receive either the caller's task text or the fixed text chosen by Changetask.
        /// </summary>
        public delegate void ShowTask(string task);
        public static event ShowTask E_ShowTask;

        /// <summary>
        /// Raised through ShowMsg from StorageList with the alarm text and the single word whose
        /// daily count passed its threshold.
        /// </summary>
        public delegate void Del_ShowMsg(string msg, string keyword);
        public static event Del_ShowMsg E_ShowMsg;

        /// <summary>
        /// 切换全局的处理状态
        /// </summary>
        /// <param name="task"></param>
        public static void Changetask(string task)
        {
            // In console mode the caller's task text is forwarded; otherwise every call reports
            // the same fixed text. The event is invoked directly, so a handler must be attached
            // before the first call.
            if (station)
            {
                E_ShowTask(task);
            }
            else
            {
                E_ShowTask("WebMonitor.StationTask");
            }
        }

        /// <summary>
        /// 忽略的预警关键词
        /// </summary>
        public static List<string> keywordIgnor = new List<string>();
        /// <summary>
        /// 显示消息
        /// </summary>
        /// <param name="msg"></param>
        public static void ShowMsg(string msg, string keyword)
        {
            // Outside console mode messages are dropped entirely; in console mode a handler must
            // already be attached, because the event is invoked directly.
            if (station)
            {
                E_ShowMsg(msg, keyword);
            }
        }
        /// <summary>
        /// 获取网站列表
        /// </summary>
        /// <param name="typeid"></param>
        /// <returns></returns>
        public static List<MysiteModel> GetListMysite(string typeid)
        {
            // A row that fails to convert aborts the whole read, and the method then returns null
            // rather than a partial list. An empty result set gives an empty list, so callers must
            // tell null (error) apart from empty (no sites).
            try
            {
                List<MysiteModel> alllist = new List<MysiteModel>();
                string sql = "up_webmonitor_Mystiecode_Select";

                MySqlParameter prm1 = new MySqlParameter("?_typeid", MySqlDbType.VarChar, 20);
                prm1.Value = typeid;

                MySqlParameter[] prms = { prm1 };

                // A null table and a table with zero rows are treated alike and skip the mapping
                // loop.
                DataTable dt = DBHelper.Mysql.GetDataTable(sql, CommandType.StoredProcedure, prms);

                if (dt != null && dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        MysiteModel model = DataRowToMysiteModel(dr);
                        alllist.Add(model);
                    }

                }
                return alllist;
            }
            catch (Exception ex)
            {
                Logger.LogWriter.Error(ex, "");
                return null;
            }
        }

        /// <summary>
        /// 获取Rss二级地址列表
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static List<ChildSiteModel> GetChildLink(string type)
        {
            // Unlike GetListMysite, a bad row is logged and skipped, so one malformed link does
            // not lose the rest. Only a failure of the query itself yields null.
            try
            {
                string sql = "up_webmonitor_ChildLink_Select";

                MySqlParameter prm = new MySqlParameter("?_type", MySqlDbType.VarChar, 20);
                prm.Value = type;

                MySqlParameter[] prms = { prm };

                DataTable dt = DBHelper.Mysql.GetDataTable(sql, CommandType.StoredProcedure, prms);
                List<ChildSiteModel> list = new List<ChildSiteModel>();
                if (dt != null && dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        try
                        {
                            ChildSiteModel model = DataRowToChildSiteModel(dr);
                            list.Add(model);
                        }
                        catch(Exception ex)
                        {
                            Logger.LogWriter.Error(ex, "");
                        }
                        
                    }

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
        /// Same flow as GetChildLink, but it calls the optimization procedure and maps rows with
        /// DataRowToYuanChildSiteModel, which also needs a CHILDLINK_keyword column. Failed rows
        /// and query errors are dropped without any log entry.
        /// </summary>
        public static List<ChildSiteModel> GetYuanChildLink(string type)
        {
            try
            {
                string sql = "up_webmonitor_ChildLink_Select_yuan_optimization";

                MySqlParameter prm = new MySqlParameter("?_type", MySqlDbType.VarChar, 20);
                prm.Value = type;

                MySqlParameter[] prms = { prm };

                DataTable dt = DBHelper.Mysql.GetDataTable(sql, CommandType.StoredProcedure, prms);
                List<ChildSiteModel> list = new List<ChildSiteModel>();
                if (dt != null && dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        try
                        {
                            ChildSiteModel model = DataRowToYuanChildSiteModel(dr);
                            list.Add(model);
                        }
                        catch (Exception)
                        {

                        }

                    }

                }
                return list;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 将数据行转为二级连接对象
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        public static ChildSiteModel DataRowToYuanChildSiteModel(DataRow row)
        {
            ChildSiteModel model = new ChildSiteModel();
            // Throws if a column is absent or if LKIN_LEVEL or CHILDLINK_keyword is empty or not
            // an integer. The calling loop treats that as a skipped row.
            model.Url = row["LKIN_LINK"].ToString();
            model.Depth = Convert.ToInt32(row["LKIN_LEVEL"].ToString());
            model.Keyword = Convert.ToInt32(row["CHILDLINK_keyword"].ToString());

            // The same row also carries every site column, so the full site model is built from it
            // as well.
            MysiteModel mysitemodel = DataRowToMysiteModel(row);
            model.Mysitemodel = mysitemodel;
            return model;
        }

        /// <summary>
        /// 将数据行转为二级连接对象
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        public static ChildSiteModel DataRowToChildSiteModel(DataRow row)
        {
            ChildSiteModel model = new ChildSiteModel();
            // Url and Depth come from LKIN_LINK and LKIN_LEVEL, which the embedded MysiteModel
            // also reads, so both objects agree on them.
            model.Url = row["LKIN_LINK"].ToString();
            model.Depth = Convert.ToInt32(row["LKIN_LEVEL"].ToString());
            MysiteModel mysitemodel = DataRowToMysiteModel(row);
            model.Mysitemodel = mysitemodel;
            return model;
        }
        /// <summary>
        /// 将数据行转为实体对象
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        public static MysiteModel DataRowToMysiteModel(DataRow row)
        {
            // The constructor gets the site code and level. Convert.ToInt32 throws when LKIN_LEVEL
            // is empty or non-numeric, and that exception propagates to the caller.
            MysiteModel model = new MysiteModel(row["LKIN_CODE"].ToString(), Convert.ToInt32(row["LKIN_LEVEL"].ToString()));
            model.Url = row["LKIN_LINK"].ToString();
            model.SiteName = row["LKIN_COMMENT"].ToString();
            model.TypeId = row["LKIN_DEFINE1"].ToString();
            // Only the exact text "1" marks a POST site. "true", " 1" or a DBNull value (which
            // becomes "") all give false.
            model.IsPost =row["ATTR4"].ToString()=="1"?true:false;
            model.PostParam = row["ATTR5"].ToString();
            model.LinkHead = row["LINKHEAD"].ToString();
            model.LinkTail = row["LINKTAIL"].ToString();
            model.TitleHead = row["TITLEHEAD"].ToString();
            model.TitleTail = row["TITLETAIL"].ToString();
            model.ContentHead = row["CONTENTHEAD"].ToString();
            model.ContentTail = row["CONTENTTAIL"].ToString();
            model.RemarkHead = row["REMARKHEAD"].ToString();
            model.RemarkTail = row["REMARKTAIL"].ToString();
            model.SourceHead = row["SOURCEHEAD"].ToString();
            model.SourceTail = row["SOURCETAIL"].ToString();
            model.PubDateHead = row["PUBDATEHEAD"].ToString();
            model.PubDateTail = row["PUBDATETAIL"].ToString();
            model.PageFlag = row["PAGEFLAG"].ToString();
            model.ContentXpath = row["CONTENTPATH"].ToString();
            model.SourceXpath = row["SOURCEPATH"].ToString();
            model.PubDateXpath = row["PUBDATEPATH"].ToString();
            model.RemarkXpath = row["REMARKPATH"].ToString();
            model.TitleXpath = row["TITLEPATH"].ToString();
            model.LinkXpath = row["LINKPATH"].ToString();
            model.DivXpath = row["LINKCONTAINERXPATH"].ToString();

            // ATTR5 is read twice, into PostParam and into ATTR5, from the same column.
            model.ATTR5 = row["ATTR5"].ToString();
            model.PARENTLINKXPATH = row["PARENTLINKXPATH"].ToString();

            model.REMARK = row["REMARK"].ToString();

            // TryParse writes 0 into the field when the column is empty or non-numeric, so a blank
            // MAXDEPTH or RANK becomes 0 rather than an error.
            int.TryParse(row["MAXDEPTH"].ToString(), out model.MaxDepth);
            int.TryParse(row["RANK"].ToString(), out model.Rank);

            return model;
        }

        /// <summary>
        /// 是否存在该MD5
        /// </summary>
        /// <param name="md5"></param>
        /// <returns></returns>
        public static bool IsExist(string md5)
        {
            // A null scalar converts to 0 and counts as absent; any count above zero means the
            // hash is already stored. Database errors are not caught here and reach the caller.
            string sql = "up_webmonitor_md5_Select";

            MySqlParameter prm1 = new MySqlParameter("?_md5", MySqlDbType.VarChar, 60);
            prm1.Value = md5;

            MySqlParameter[] prms = { prm1 };

            object obj = DBHelper.Mysql.ExecuteScaler(sql, CommandType.StoredProcedure, prms);
            if (Convert.ToInt32(obj) > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 获取来源
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static string GetSourceBySourceInfo(string url)
        {
            string sql = "up_webmonitor_source_Select";
            // The empty string is returned both when no source is stored and when the lookup
            // failed.
            string result = "";
            try
            {
                MySqlParameter prm1 = new MySqlParameter("?_url", MySqlDbType.VarChar, 100);
                prm1.Value = url;

                MySqlParameter[] prms = { prm1 };

                object obj = DBHelper.Mysql.ExecuteScaler(sql, CommandType.StoredProcedure, prms);
                if (obj != null)
                {
                    result = obj.ToString();
                }
            }
            catch (Exception)
            {

            }
            return result;
        }

        /// <summary>
        /// 添加数据源名称
        /// </summary>
        /// <param name="url"></param>
        /// <param name="name"></param>
        public static void InsertSourceInfo(string url, string name)
        {
            // Failures are swallowed, so a caller cannot tell whether the name was saved.
            try
            {
                string sql = "up_webmonitor_source_Insert";
                MySqlParameter prm1 = new MySqlParameter("?_url", MySqlDbType.VarChar, 100);
                prm1.Value = url;

                MySqlParameter prm2 = new MySqlParameter("?_name", MySqlDbType.VarChar, 100);
                prm2.Value = name;

                MySqlParameter[] prms = { prm1, prm2 };

                DBHelper.Mysql.ExecuteNoneQuery(sql, CommandType.StoredProcedure, prms);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Reloads ListKeyWord from the database; StartDataToDb calls it once at start-up.
        /// </summary>
        public static void ChangeKeyWord()
        {
            GetKeyWords();
        }

        /// <summary>
        /// Replaced as a whole by GetKeyWords rather than edited in place. It stays null until the
        /// first successful load and keeps its previous value if a later load throws before the
        /// assignment.
        /// </summary>
        public static List<KeyWordModel> ListKeyWord;
        /// <summary>
        /// 获取关键词列表
        /// </summary>
        /// <returns></returns>
        public static void GetKeyWords()
        {
            // The kwid argument is sent as the text "-1". Rows whose kwid does not convert to an
            // integer are skipped by the inner catch, while a query failure leaves ListKeyWord
            // unchanged.
            try
            {
                List<KeyWordModel> list = new List<KeyWordModel>();
                string sql = "up_webmonitor_key_Select";
                Dictionary<int, string> keydic = new Dictionary<int, string>();

                MySqlParameter prm1 = new MySqlParameter("?_kwid", MySqlDbType.VarChar, 20);
                prm1.Value = "-1";

                MySqlParameter[] prms = { prm1 };

                DataTable dt = DBHelper.Mysql.GetDataTable(sql, CommandType.StoredProcedure, prms);

                if (dt != null && dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        try
                        {
                            KeyWordModel model = new KeyWordModel();
                            model.Kwid = Convert.ToInt32(dr["kwid"].ToString());

                            if (dr["Themename"] != null)
                            {
                                model.Themename = dr["Themename"].ToString();
                            }
                            if (dr["kwnameall"] != null)
                            {
                                model.Kwnameall = dr["kwnameall"].ToString();
                            }
                            if (dr["kwnameany"] != null)
                            {
                                model.Kwnameany = dr["kwnameany"].ToString();
                            }
                            if (dr["kwnamenot"] != null)
                            {
                                model.Kwnamenot= dr["kwnamenot"].ToString();
                            }
                            if (dr["KW_ALARMVALUE"] != null)
                            {
                                // A DBNull threshold falls back to 100.
                                model.KW_ALARMVALUE = ObjectEx.GetInt(dr["KW_ALARMVALUE"]) ?? 100;
                            }

                            list.Add(model);
                        }
                        catch (Exception)
                        {
                            
                        }
                    }

                }
                // The list is fully built before this single assignment, so readers see either the
                // old list or the complete new one, never a partly filled one.
                ListKeyWord = list;
            }
            catch (Exception)
            {
                
            }
        }

        /// <summary>
        /// 获取关键词列表
        /// </summary>
        /// <returns></returns>
        public static List<KeyWordModel> GetKeyWordsByid(int id)
        {
            // Only an exact one-row result is accepted. Zero or several rows, an empty Kwnameall,
            // or any error all return null, so callers never receive an empty list.
            try
            {
                List<KeyWordModel> list = new List<KeyWordModel>();
                string sql = "up_webmonitor_key_Select";

                KeyWordModel model = new KeyWordModel();
                Dictionary<int, string> keydic = new Dictionary<int, string>();

                // Here kwid is bound as Int32, while GetKeyWords sends it to the same procedure as
                // text.
                MySqlParameter prm1 = new MySqlParameter("?_kwid", MySqlDbType.Int32);
                prm1.Value = id;

                MySqlParameter[] prms = { prm1 };

                DataTable dt = DBHelper.Mysql.GetDataTable(sql, CommandType.StoredProcedure, prms);

                if (dt != null && dt.Rows.Count == 1)
                {
                    model.Kwid = Convert.ToInt32(dt.Rows[0]["kwid"].ToString());

                    if (dt.Rows[0]["Themename"] != null)
                    {
                        model.Themename = dt.Rows[0]["Themename"].ToString();
                    }
                    if (dt.Rows[0]["kwnameall"] != null)
                    {
                        model.Kwnameall = dt.Rows[0]["kwnameall"].ToString();
                    }
                    if (dt.Rows[0]["kwnameany"] != null)
                    {
                        model.Kwnameany = dt.Rows[0]["kwnameany"].ToString();
                    }
                    if (dt.Rows[0]["kwnamenot"] != null)
                    {
                        model.Kwnamenot = dt.Rows[0]["kwnamenot"].ToString();
                    }
                    if (dt.Rows[0]["Themename"] != null)
                    {
                        model.Themename = dt.Rows[0]["Themename"].ToString();
                    }
                    if (dt.Rows[0]["KW_ALARMVALUE"] != null)
                    {
                        model.KW_ALARMVALUE = ObjectEx.GetInt(dt.Rows[0]["KW_ALARMVALUE"]) ?? 100;
                    }

                    // Kwactual, the word list that StorageList later splits and records, is filled
                    // from Kwnameall only; the any and not lists are loaded but not copied into
                    // it.
                    if (model.Kwnameall != "")
                    {
                        model.Kwactual = model.Kwnameall;
                        list.Add(model);
                        return list;
                    }
                    return null;
                }
                return null;
            }
            catch (Exception)
            {
                
                return null;
            }

        }


        /// <summary>
        /// Returns 0 when the keyword is not found or the lookup fails, so 0 cannot be told apart
        /// from an error. A non-numeric scalar also ends in the catch and gives 0.
        /// </summary>
        public static int KeyWordidBy(string keywordname)
        {
            try
            {
                string sql = "up_webmonitor_key_ById_Select";

                MySqlParameter prm = new MySqlParameter("?_keyword", MySqlDbType.VarChar, 200);
                prm.Value = keywordname;
                MySqlParameter[] prms = { prm };

                object obj=DBHelper.Mysql.ExecuteScaler(sql, CommandType.StoredProcedure, prms);

                if (obj==null)
                {
                    return 0;
                }
                return Convert.ToInt32(obj.ToString());
            
            }
            catch (Exception)
            {
                return 0;
            }
        }

        

        /// <summary>
        /// Builds the heuristic word map used by state_initValue, keyed by INSTEAD_WORD with the
        /// row's type as value. It runs through the estimatelist field initializer, so later table
        /// changes are not seen until that field is reassigned.
        /// </summary>
        public static Dictionary<string,int> GetBadKey()
        {
            try
            {
                string sql = "up_webmonitor_instead_Select";

                Dictionary<string, int > keydic = new Dictionary<string,int >();

                MySqlParameter prm1 = new MySqlParameter("?_kwid", MySqlDbType.VarChar, 20);
                prm1.Value = "-1";

                MySqlParameter[] prms = { prm1 };

                DataTable dt = DBHelper.Mysql.GetDataTable(sql, CommandType.StoredProcedure, prms);

                if (dt != null && dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        try
                        {
                          // Add throws on a repeated word and the catch skips it, so the first row
                          // for each word wins. A non-numeric type also skips the row.
                          keydic.Add(dr["INSTEAD_WORD"].ToString(), Convert.ToInt32(dr["type"].ToString()));
                        }
                        catch (Exception)
                        {

                        }
                    }

                }
                return keydic;
            }
            catch (Exception)
            {
                // A null result here leaves estimatelist null, which state_initValue treats as no
                // scoring at all.
                return null;
            }
        }
        

        /// <summary>
        /// 删除网站进入标记
        /// </summary>
        /// <param name="typeid"></param>
        public static void Clear(object typeid)
        {
            // There is no try/catch, so a database error, or a null typeid failing on ToString,
            // throws to the caller.
            string sql = "up_webmonitor_url_CLEARDATA";
            MySqlParameter prm1 = new MySqlParameter("?_typeid", MySqlDbType.VarChar, 20);
            prm1.Value = typeid.ToString();

            MySqlParameter[] prms = { prm1 };

            DBHelper.Mysql.ExecuteNoneQuery(sql, CommandType.StoredProcedure, prms);
        }

        /// <summary>
        /// 启动数据入库
        /// </summary>
        public static void StorageStack()
        {
            // Runs forever on the background thread started by StartDataToDb. Each pass sleeps one
            // second in finally, so an exception is logged and the loop simply continues.
            int time = 0;
            while (true)
            {
                try
                {
                    // WaitOne(1000) blocks for up to one second waiting for a push signal. Only a
                    // signalled, non-empty stack is drained, and exactly the count read before the
                    // loop is popped, so items pushed meanwhile wait for the next pass.
                    if (dataStack.SyncEvent.WaitOne(1000) && dataStack.Count>0)
                    {
                        int count = dataStack.Count;
                        for (int i = 0; i < count; i++)
                        {
                            DataInfo info = (DataInfo)dataStack.Pop();
                            listDatainfo.Add(info);
                        }
                    }
                    // A batch is flushed once 50 items are buffered, or after three passes below
                    // that size. With 10 items, time goes to 1, 2 and 3 over three passes (each
                    // about one to two seconds through WaitOne and the finally sleep); the fourth
                    // pass resets it and calls StorageList.
                    if (listDatainfo!=null&&listDatainfo.Count>0)
                    {
                        if (listDatainfo.Count<50&&time<3)
                        {
                            time++;
                            // continue still runs the finally block, so the one-second sleep also
                            // applies to waiting passes.
                            continue;
                        }
                        time = 0;
                        StorageList();
                        // After a flush the loop sleeps here and again in finally, about two
                        // seconds in total.
                        System.Threading.Thread.Sleep(1000);
                    }
                }
                catch(Exception ex)
                {
                    Logger.LogWriter.Error(ex,"");
                }
                finally
                {
                    System.Threading.Thread.Sleep(1000);
                }
            }
        }

        /// <summary>
        /// 存储一个列表的信息
        /// </summary>
        public static void StorageList()
        {
            // Writes every buffered item through up_webmonitor_url_Insert and mirrors each stored
            // row to Sphinx. Afterwards it checks each keyword seen in this batch against its
            // daily alarm threshold. An error on one item is logged and the remaining items
            // continue.
            try
            {
                if (listDatainfo != null && listDatainfo.Count > 0)
                {
                    string sp = "up_webmonitor_url_Insert";
                    // Maps each distinct matched word in this batch to the KW_ALARMVALUE of the
                    // first keyword that produced it; the threshold check after the inserts uses
                    // this map.
                    Dictionary<string, int?> keywrodslist = new Dictionary<string, int?>();

                    /**取到了数据**/
                    DataInfo[] todolist = null;
                    // The buffer is copied and cleared under its own lock, and the slow inserts
                    // below then run on the copy without holding that lock.
                    lock (listDatainfo) 
                    {
                        todolist = new DataInfo[listDatainfo.Count];
                        listDatainfo.CopyTo(todolist);
                        listDatainfo.Clear();
                    }
                    if (todolist == null || todolist.Length == 0) {
                        return;
                    }
                    
                    // Scoring must run before the parameters are built, because p_state reads the
                    // State it sets.
                    state_initValue(ref todolist);

                    for (int i = 0; i < todolist.Length; i++)
                    {
                        DataInfo info = todolist[i];
                        if (info != null)
                        {
                            try
                            {
                                MySqlParameter p_siteid = new MySqlParameter("?_siteid", MySqlDbType.Int32);
                                p_siteid.Value = info.SiteID;

                                MySqlParameter p_Title = new MySqlParameter("?_title", MySqlDbType.VarChar, 500);
                                p_Title.Value = info.Title;

                                MySqlParameter p_Url = new MySqlParameter("?_url", MySqlDbType.VarChar, 200);
                                p_Url.Value = info.Url;

                                MySqlParameter p_body = new MySqlParameter("?_describe", MySqlDbType.VarChar, 1024);
                                p_body.Value = info.Description;

                                MySqlParameter p_author = new MySqlParameter("?_author", MySqlDbType.VarChar, 20);
                                p_author.Value = info.Author;

                                MySqlParameter p_klwords = new MySqlParameter("?_comments", MySqlDbType.VarChar, 20);
                                p_klwords.Value = info.Comments;

                                MySqlParameter p_state = new MySqlParameter("?_state", MySqlDbType.Int32);
                                p_state.Value = info.State;

                                MySqlParameter p_pubdatetime = new MySqlParameter("?_pubdatetime", MySqlDbType.DateTime);

                                p_pubdatetime.Value = HtmlTool.FormatDateTime(info.PubDateTime, DateTime.Now);

                                MySqlParameter p_alert = new MySqlParameter("?_alert", MySqlDbType.Int32);
                                // Alert is always written as 0 here; alarms are raised separately
                                // through ShowMsg after the inserts.
                                p_alert.Value = 0;

                                StringBuilder kwids = new StringBuilder();
                                StringBuilder kwnames = new StringBuilder();
                                StringBuilder themenames = new StringBuilder();
                                if (info.KeyWord != null)
                                {
                                    foreach (KeyWordModel key in info.KeyWord)
                                    {
                                        // Every keyword id is appended, duplicates included.
                                        // Keywords with ids 3 and 7 give "3;7;", and the trailing
                                        // separator is cut before binding.
                                        kwids.Append(key.Kwid);
                                        kwids.Append(";");

                                        if (!string.IsNullOrEmpty(key.Kwactual))
                                        {
                                            // Kwactual is split on ASCII comma, full-width comma,
                                            // space and vertical bar, so "a,b|c" yields a, b and
                                            // c.
                                            foreach (string str in key.Kwactual.Split(new char[] { ',', '，',' ','|' }, StringSplitOptions.RemoveEmptyEntries))
                                            {
                                                // Whole entries are compared, so a later "a" is
                                                // still listed after "ab".
                                                if (!kwnames.ToString().Split(';').Contains(str))
                                                {
                                                    kwnames.Append(str);
                                                    kwnames.Append(";");

                                                    if (!keywrodslist.ContainsKey(str))
                                                    {
                                                        keywrodslist.Add(str, key.KW_ALARMVALUE);
                                                    }
                                                }
                                                
                                            }
                                        }

                                        // Whole entries as well. An empty Themename matches the
                                        // empty last entry, so it is never listed.
                                        if (!themenames.ToString().Split(';').Contains(key.Themename))
                                        {
                                            themenames.Append(key.Themename);
                                            themenames.Append(";");
                                        }
                                       
                                    }
                                }
                                //关键词MYWEBWARNINGROWIDS
                                MySqlParameter p_MYWEBWARNINGROWIDS = new MySqlParameter("?_MYWEBWARNINGROWIDS", MySqlDbType.VarChar, 1024);
                                // If no keyword matched, Value is never assigned and the parameter
                                // keeps its default; the same holds for the kwnames and themes
                                // parameters below.
                                if (kwids.Length > 0)
                                {
                                    p_MYWEBWARNINGROWIDS.Value = kwids.ToString().Substring(0, kwids.Length - 1);
                                }

                                MySqlParameter p_content = new MySqlParameter("?_content", MySqlDbType.VarChar, 4096);
                                p_content.Value = info.Body;

                                MySqlParameter p_md5 = new MySqlParameter("?_md5", MySqlDbType.VarChar, 50);
                                // The hash is taken from the trimmed URL, so addresses differing
                                // only by surrounding spaces hash alike. A null Url throws here,
                                // and the item is logged and skipped.
                                p_md5.Value = HtmlTool.GetMD5(info.Url.Trim());

                                //关键词
                                MySqlParameter p_kwnames = new MySqlParameter("?_kwnames", MySqlDbType.VarChar, 200);
                                if (kwnames.Length > 0)
                                {
                                    p_kwnames.Value = kwnames.ToString().Substring(0, kwnames.Length - 1);
                                }

                                MySqlParameter p_siteType = new MySqlParameter("?_sitetype", MySqlDbType.VarChar, 20);
                                p_siteType.Value = info.Type;

                                MySqlParameter p_themes = new MySqlParameter("?_themename", MySqlDbType.VarChar, 200);
                                if (themenames.Length>0)
                                {
                                    p_themes.Value = themenames.ToString().Substring(0, themenames.Length - 1);
                                }

                                MySqlParameter p_outputid = new MySqlParameter("?_outputid", MySqlDbType.Int32);
                                // The procedure reports the new row id through this output
                                // parameter, which is read back after the call.
                                p_outputid.Direction = System.Data.ParameterDirection.Output;

                                MySqlParameter[] prms ={p_siteid,p_Url,p_body,p_Title,p_author,p_klwords,p_state,p_pubdatetime,p_alert,p_MYWEBWARNINGROWIDS,p_content,p_md5,p_kwnames,p_siteType, p_themes, p_outputid };

                                DBHelper.Mysql.ExecuteNoneQuery(sp, CommandType.StoredProcedure, prms);

                                int rowid = 0;
                                // A Sphinx entry is written only when the output id parses as an
                                // integer; otherwise the row is stored without one.
                                if (p_outputid.Value != null && int.TryParse(p_outputid.Value.ToString(), out rowid))
                                {
                                    DBHelper.DBSphinxQL.InsertSphinx(info, rowid);
                                }
                            }
                            catch (Exception ex)
                            {
                                Logger.LogWriter.Error(ex, "");
                            }
                        }
                    }

                    // Runs after all inserts, so the daily counts include this batch. Each word's
                    // check is preceded by a 100 ms pause.
                    foreach (KeyValuePair<string,int?> kv in keywrodslist)
                    {
                        System.Threading.Thread.Sleep(100);
                        try
                        {
                            if (!string.IsNullOrEmpty(kv.Key))
                            {
                                if (kv.Value != null)
                                {
                                    // The key is already a single split word, so this split
                                    // normally returns it unchanged.
                                    string[] arrwords = kv.Key.Split(new char[] { ',', '，', ' ', '|' }, StringSplitOptions.RemoveEmptyEntries);
                                    foreach (string word in arrwords)
                                    {
                                        object count = DBHelper.Mysql.ExecuteScaler("up_webmonitor_COUNTER_DAY_COUNT",
                                                                                    CommandType.StoredProcedure,
                                                                                    new MySqlParameter []
                                                                                        {
                                                                                            new MySqlParameter
                                                                                                {
                                                                                                    ParameterName = "?_keyword",
                                                                                                    Value = word,
                                                                                                    DbType = DbType.String
                                                                                                }
                                                                                        });
                                        // A null scalar is treated as a count of 0.
                                        if (count == null) count = 0;
                                        int countValue = Convert.ToInt32(count);
                                        // The count must be strictly greater than the threshold:
                                        // with a threshold of 100, a count of 100 stays silent and
                                        // 101 raises the message, unless the word is in
                                        // keywordIgnor.
                                        if (countValue > kv.Value.Value && !keywordIgnor.Contains(word))
                                        {

                                            ShowMsg(string.Format("关键词列表中的[{0}]超过预设值,一天敏感信息总数:{1};预设值为:{2} ", word, countValue, kv.Value.Value),word);
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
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
        /// 态初始
        /// </summary>
        /// <param name="c"></param>
        private static void state_initValue(ref DataInfo[] c)
        {
            // Scans each item's Body once per heuristic word, so a word counts once however often
            // it appears. n counts hits of type 1 and m counts hits of any other type. With two
            // type-1 hits and three others, n=2 and m=3, so State becomes 2; with 2 and 2 it
            // becomes 1. Items with no hits, a null Body or a null entry keep their State.
            try
            {
                Dictionary<string, int> d = estimatelist;
                if (d != null)
                {
                    for (int i = 0; i < c.Length; i++)
                    {
                        DataInfo item = c[i];
                        if (item == null || item.Body == null) continue;
                        int n = 0; int m = 0;
                        foreach (KeyValuePair<string, int> word in d)
                        {
                            if (item.Body != null && item.Body.IndexOf(word.Key) >= 0)
                            {
                                if (word.Value == 1)
                                {
                                    n++;
                                }
                                else
                                {
                                    m++;
                                }

                            }
                        }

                        if (n > 0 || m > 0)
                        {
                            // Ties go to 1; only a strict majority of non-type-1 hits gives 2.
                            item.State = n < m ? 2 : 1;
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                Logger.LogWriter.Error(ex, "");
            }
        }

        /// <summary>
        /// Same scoring as the array overload, applied to a List instead of an array.
        /// </summary>
        private static void state_initValue(ref List<DataInfo> c)
        {
            try
            {
                Dictionary<string, int> d = estimatelist;
                if (d != null)
                {
                    for (int i = 0; i < c.Count; i++)
                    {
                        DataInfo item = c[i];
                        if (item == null || item.Body == null) continue;
                        int n = 0; int m = 0;
                        foreach (KeyValuePair<string, int> word in d)
                        {
                            if (item.Body != null && item.Body.IndexOf(word.Key) >= 0)
                            {
                                if (word.Value == 1)
                                {
                                    n++;
                                }
                                else
                                {
                                    m++;
                                }

                            }
                        }

                        if (n > 0 || m > 0)
                        {
                            item.State = n < m ? 2 : 1;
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
        /// 是否超出最大尺寸
        /// </summary>
        /// <returns></returns>
        public static bool IsMaximum(out int maxsize)
        {
            // The limit is read first and is 0 when that lookup fails; then any non-null count,
            // including 0, compares as reached and the method returns true. With a limit of 5000,
            // a count of 4999 returns false and 5000 returns true. A null count or any error
            // returns false.
            maxsize =GetMuxsize();
            try
            {
                string sql = "up_webmonitor_URL_COUNT_Select";
                object obj=DBHelper.Mysql.ExecuteScaler(sql,CommandType.StoredProcedure,null);
                if (obj!=null)
                {
                    obj = Convert.ToDouble(obj.ToString());
                    if ((double)obj>=maxsize)
                    {
                        return true;
                    }
                    return false;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Reads the limit from the row whose ROWID key is -1, taking its ATTRIBUTENAME column as
        /// an integer. A missing row, missing column or non-numeric text falls into the catch and
        /// yields 0.
        /// </summary>
        private static int GetMuxsize()
        {
            int maxsize = 0;
            try
            {
                string sql = "up_webmonitor_LIMIT_SELECT";
                DataTable dt = DBHelper.Mysql.GetDataTable(sql, CommandType.StoredProcedure, null);
                if (dt != null && dt.Rows.Count > 0)
                {
                    // Rows.Find needs a primary key, so ROWID is declared as one on the loaded
                    // table. Duplicate ROWID values would make this assignment throw, which also
                    // ends in the catch.
                    dt.PrimaryKey = new DataColumn[] { dt.Columns["ROWID"] };
                    DataRow dr = dt.Rows.Find("-1");
                    maxsize = Convert.ToInt32(dr["ATTRIBUTENAME"].ToString());
                }
            }
            catch(Exception)
            {
                
            }
            return maxsize;
        }

        /// <summary>
        /// 自动清理数据
        /// </summary>
        /// <param name="day"></param>
        /// <returns></returns>
        public static int ClearData(DateTime day)
        {
            // Passes the cutoff date to the delete procedure and returns ExecuteNoneQuery's
            // result. On error 0 is returned, so 0 means either nothing matched or the call
            // failed.
            int result = 0;
            try
            {
                string sql = "up_webmonitor_URL_CHECK_DELETE";

                MySqlParameter prm = new MySqlParameter("?_date", MySqlDbType.DateTime);
                prm.Value = day;

                MySqlParameter[] prms = { prm };

                result=DBHelper.Mysql.ExecuteNoneQuery(sql, CommandType.StoredProcedure, prms);
            }
            catch(Exception)
            {

            }
            return result;
        }

        /// <summary>
        /// 开始数据
        /// </summary>
        public static void StartDataToDb()
        {
            // IsBackground lets the process exit without waiting for the endless storage loop.
            System.Threading.Thread threadStorage = new System.Threading.Thread(new System.Threading.ThreadStart(StorageStack));
            threadStorage.IsBackground = true;
            threadStorage.Start();
            // Keywords load after the thread starts. StorageList reads each item's own KeyWord
            // list, not ListKeyWord, so early batches are stored regardless.
            ChangeKeyWord();
        }

        /// <summary>
        /// 获取入库数
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static int GetUrlCount(string type,out int typecount)
        {
            // The count is both returned and written to typecount. A null or non-numeric result
            // gives 0, while database errors are not caught.
            typecount = 0;
            string sql = "up_webmonitor_url_count";

            MySqlParameter prm1 = new MySqlParameter("?_type", MySqlDbType.VarChar, 20);
            prm1.Value = type;

            MySqlParameter[] prms = { prm1 };

            object obj= DBHelper.Mysql.ExecuteScaler(sql, CommandType.StoredProcedure, prms);
            if (obj!=null)
            {
                int.TryParse(obj.ToString(), out typecount);
            }
            return typecount;
        }

        /// <summary>
        /// Same pattern as GetUrlCount, run against the child-URL count procedure.
        /// </summary>
        public static int GetChildUrlCount(string type, out int typecount)
        {
            typecount = 0;
            string sql = "up_webmonitor_ChildUrl_count";

            MySqlParameter prm1 = new MySqlParameter("?_type", MySqlDbType.VarChar, 20);
            prm1.Value = type;

            MySqlParameter[] prms = { prm1 };

            object obj = DBHelper.Mysql.ExecuteScaler(sql, CommandType.StoredProcedure, prms);
            if (obj != null)
            {
                int.TryParse(obj.ToString(), out typecount);
            }
            return typecount;
        }
    }
}
