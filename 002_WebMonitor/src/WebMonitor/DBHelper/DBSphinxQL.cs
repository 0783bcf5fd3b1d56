/*
 * Writes, deletes and searches rows of the Sphinx real-time index rt_news in SphinxQL through the
 * Mysql helper's Sphinx methods. InsertSphinx replaces the row for a given news ID with a title
 * and body, and DeleteSphinx removes a list of IDs. SelectSphinx and QuerySphinx run the same
 * paged full-text MATCH with an optional NewsType filter and ordering. Each reads SHOW META as a
 * second result set to get the total and maps the rows to tb_sitenews. Every method swallows
 * exceptions: the writes fail silently, and a failed search returns null with total 0.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using MySql.Data.MySqlClient;
using WebMonitor.Utility;
using WebMonitor.Model;

namespace WebMonitor.DBHelper
{
    public class DBSphinxQL
    {
        /// <summary>
        /// 保存到sphinx
        /// </summary>
        /// <param name="OneData"></param>
        public static void InsertSphinx(WebMonitor.Model.DataInfo OneData,int newsID)
        {
            try
            {
                // The item's Body, not its Description, is stored in the newsdescription field,
                // under the id the caller passes.
                MySql.Data.MySqlClient.MySqlParameter[] parameters =  
                {
                    new MySql.Data.MySqlClient.MySqlParameter("@id", newsID),
                    new MySql.Data.MySqlClient.MySqlParameter("@newstitle", OneData.Title),
                    new MySql.Data.MySqlClient.MySqlParameter("@newsdescription", OneData.Body)
                };
                // REPLACE INTO overwrites any row that already has this id, so saving the same
                // news ID twice leaves one row.
                string sqlcommandtext = "replace into rt_news(id,newstitle,newsdescription) values (@id,@newstitle,@newsdescription)";
                WebMonitor.DBHelper.Mysql.ExecuteNoneQuerySphinx(sqlcommandtext, CommandType.Text, parameters);
            }
            catch
            {

            }
        }

        /// <summary>
        /// 删除sphinx的无用数据
        /// </summary>
        /// <param name="ids"></param>
        public static void DeleteSphinx(string ids)
        {
            try
            {
                // ids is formatted straight into the statement, so only digits, commas and
                // whitespace are allowed; "3, 7,9" passes, while an empty or null value or "3a"
                // returns without running anything.
                if (string.IsNullOrEmpty(ids) || !Regex.IsMatch(ids, @"^[\d,\s]+$"))
                {
                    return;
                }
                string sqlcommandtext = string.Format("delete from rt_news where id in ({0})", ids);
                WebMonitor.DBHelper.Mysql.ExecuteNoneQuerySphinx(sqlcommandtext);
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// 这是新方法，专门用来解决sphinx搜索 sphinx 查询出数据与同时过滤条件查出来的总数不一致问题，添加两个表，一个查结果，一个查总数
        /// sphinx 查询的方法 
        /// </summary>
        /// <param name="keyword">搜索关键词</param>
        /// <param name="sortfield">排序字段</param>
        /// <param name="ordertype">排序类型 升序 降序</param>
        /// <param name="newsenum">新闻类型 0普通新闻 9代表网页 27代表事件</param>
        /// <param name="offset">第几页数量</param> 
        /// <param name="limit">一页多少条数据</param>
        /// <param name="total">返回值 返回查询出的总数量</param>
        /// <returns>返回查询结果集合</returns>
        public static List<tb_sitenews> SelectSphinx(string keyword, string sortfield, string ordertype,
           string newsenum, int offset, int limit, out int total)
        {
            // total is set before anything can throw, so callers see 0 on every failure path.
            total = 0;
            List<tb_sitenews> ListNews = new List<tb_sitenews>();
            tb_sitenews sitenews = null;
            string orderstr = "";

            string newsenumstr = "";
            try
            {
                // Invalid paging is normalized: a limit of 0 or less becomes 20 and a negative
                // offset becomes 0. offset is the number of rows skipped in LIMIT, so offset 40
                // with limit 20 returns matches 41 to 60.
                if (limit <= 0)
                {
                    limit = 20;
                }
                if (offset < 0)
                {
                    offset = 0;
                }
                // sortfield and ordertype are concatenated into the query, so only word characters
                // are allowed for the field and only asc/desc for the direction, with desc as the
                // default. If sortfield fails the check, the query has no ORDER BY.
                if (sortfield.Length > 0 && Regex.IsMatch(sortfield, @"^\w+$"))
                {
                    if (ordertype.Length == 0 || !Regex.IsMatch(ordertype, "^(asc|desc)$", RegexOptions.IgnoreCase))
                    {
                        ordertype = "desc";
                    }
                    orderstr = "ORDER BY " + sortfield + " " + ordertype;
                }
                // newsenum gets the same digit-list check as DeleteSphinx: "0,9" adds " AND
                // NewsType IN (0,9)", and anything else drops the type filter.
                if (newsenum.Length > 0 && Regex.IsMatch(newsenum, @"^[\d,\s]+$"))
                {
                    newsenumstr = " AND NewsType IN (" + newsenum + ")";
                }
                // The keyword is bound as a parameter, while the filter, order and paging are
                // formatted in. max_matches keeps at most 10000 matches for paging, and SHOW META
                // returns the second result set.
                string queryString = string.Format(@"SELECT NewsID,SiteID,NewsTitle,NewsAuthor,NewsSource,CrawlTime,
                PubTime,NewsFlag,NewsType,KeyWords,Url,NewsDescription,Theme,NewsEnums, PinglunCount FROM rt_news WHERE MATCH (@keyword) 
                {2} {3} LIMIT {0},{1}  OPTION max_matches = 10000;SHOW META;", offset, limit, newsenumstr, orderstr);
                MySqlParameter[] parameters = { new MySqlParameter("@keyword", keyword) };
                DataSet ds = Mysql.GetDataSetSphinx(queryString, CommandType.Text, parameters);
                // If the two result sets do not both come back, the method returns an empty list
                // and total stays 0.
                if (ds != null && ds.Tables.Count > 1)
                {
                    DataTable dttotal = ds.Tables[1];
                    //总数
                    foreach (DataRow row in dttotal.Rows)
                    {
                        if (row["Variable_name"].ToString() == "total_found")
                        {
                            // searchd sends the plain number.
                            int.TryParse(row["Value"].ToString(), out total);
                            break;
                        }
                    }
                    if (total == 0)
                    {
                        // If no total_found row is read, total falls back to the row count of this
                        // page only.
                        total = ds.Tables[0].Rows.Count;
                    }
                    DataTable dt = ds.Tables[0];
                    foreach (DataRow row in dt.Rows)
                    {
                        sitenews = new tb_sitenews();
                        // NewsID, SiteID and NewsFlag use .Value, so a row where any of them
                        // converts to null throws, and the whole call returns null.
                        sitenews.NewsID = ObjectEx.GetInt(row["NewsID"]).Value;
                        sitenews.SiteID = ObjectEx.GetInt(row["SiteID"]).Value;
                        // Literal <b> and </b> tags are removed from the title after trimming.
                        sitenews.NewsTitle = (ObjectEx.GetString(row["NewsTitle"]) ?? string.Empty).Trim().Replace("<b>", "").Replace("</b>", "");
                        sitenews.NewsAuthor = ObjectEx.GetString(row["NewsAuthor"]) ?? string.Empty;
                        sitenews.NewsSource = ObjectEx.GetString(row["NewsSource"]) ?? string.Empty;
                        sitenews.CrawlTime = ObjectEx.GetDateTime(row["CrawlTime"]);
                        sitenews.PubTime = ObjectEx.GetDateTime(row["PubTime"]);
                        sitenews.NewsFlag = ObjectEx.GetBoolean(row["NewsFlag"]).Value;
                        sitenews.NewsType = ObjectEx.GetInt(row["NewsType"]);
                        sitenews.KeyWords = ObjectEx.GetString(row["KeyWords"]) ?? string.Empty;
                        sitenews.Url = ObjectEx.GetString(row["Url"]) ?? string.Empty;
                        sitenews.NewsDescription = ObjectEx.GetString(row["NewsDescription"]) ?? string.Empty;
                        sitenews.Theme = ObjectEx.GetString(row["Theme"]) ?? string.Empty;
                        sitenews.NewsEnums = (ObjectEx.GetString(row["NewsEnums"]) ?? string.Empty).ToLower();

                        ListNews.Add(sitenews);
                    }
                }

                return ListNews;
            }
            catch (Exception ex)
            {
                total = 0;
                // Callers must handle null here, which is different from the empty list returned
                // when results are missing.
                return null;
            }
        }

        /// <summary>
        /// sphinx
        /// </summary>
        /// <param name="keyword"></param>
        /// <param name="sortfield"></param>
        /// <param name="ordertype"></param>
        /// <param name="newsenum"></param>
        /// <param name="offset"></param>
        /// <param name="limit"></param>
        /// <param name="total"></param>
        /// <returns></returns>
        public static List<tb_sitenews> QuerySphinx(string keyword, string sortfield, string ordertype,
            string newsenum, int offset, int limit, out int total)
        {
            // This follows SelectSphinx except for three things: count(*) is added to the select
            // list, the total is read by position, and PinglunCount is copied into each result.
            total = 0;
            List<tb_sitenews> ListNews = new List<tb_sitenews>();
            tb_sitenews sitenews = null;
            string orderstr = "";

            string newsenumstr = "";
            try
            {
                if (limit <= 0)
                {
                    limit = 20;
                }
                if (offset < 0)
                {
                    offset = 0;
                }
                if (sortfield.Length > 0 && Regex.IsMatch(sortfield, @"^\w+$"))
                {
                    if (ordertype.Length == 0 || !Regex.IsMatch(ordertype, "^(asc|desc)$", RegexOptions.IgnoreCase))
                    {
                        ordertype = "desc";
                    }
                    orderstr = "ORDER BY " + sortfield + " " + ordertype;
                }
                if (newsenum.Length > 0 && Regex.IsMatch(newsenum, @"^[\d,\s]+$"))
                {
                    newsenumstr = " AND NewsType IN (" + newsenum + ")";
                }
                string queryString = string.Format(@"SELECT NewsID,SiteID,NewsTitle,NewsAuthor,NewsSource,CrawlTime,
                PubTime,NewsFlag,NewsType,KeyWords,Url,NewsDescription,Theme,NewsEnums, PinglunCount ,count(*) FROM rt_news WHERE MATCH (@keyword) 
                {2} {3} LIMIT {0},{1}  OPTION max_matches = 10000;SHOW META;", offset, limit, newsenumstr, orderstr);
                MySqlParameter[] parameters = { new MySqlParameter("@keyword", keyword) };
                DataSet ds = Mysql.GetDataSetSphinx(queryString, CommandType.Text, parameters);
                if (ds != null && ds.Tables.Count > 1)
                {
                    DataTable dttotal = ds.Tables[1];
                    // The total is read from the value cell of the second table's first row
                    // (total), not looked up by variable name as in SelectSphinx.
                    int.TryParse(dttotal.Rows[0][1].ToString(), out total);

                    if (total == 0)
                    {
                        total = ds.Tables[0].Rows.Count;
                    }

                    DataTable dt = ds.Tables[0];
                    foreach (DataRow row in dt.Rows)
                    {
                        sitenews = new tb_sitenews();
                        sitenews.NewsID = ObjectEx.GetInt(row["NewsID"]).Value;
                        sitenews.SiteID = ObjectEx.GetInt(row["SiteID"]).Value;
                        sitenews.NewsTitle = (ObjectEx.GetString(row["NewsTitle"]) ?? string.Empty).Trim().Replace("<b>", "").Replace("</b>", "");
                        sitenews.NewsAuthor = ObjectEx.GetString(row["NewsAuthor"]) ?? string.Empty;
                        sitenews.NewsSource = ObjectEx.GetString(row["NewsSource"]) ?? string.Empty;
                        sitenews.CrawlTime = ObjectEx.GetDateTime(row["CrawlTime"]);
                        sitenews.PubTime = ObjectEx.GetDateTime(row["PubTime"]);
                        sitenews.NewsFlag = ObjectEx.GetBoolean(row["NewsFlag"]).Value;
                        sitenews.NewsType = ObjectEx.GetInt(row["NewsType"]);
                        sitenews.KeyWords = ObjectEx.GetString(row["KeyWords"]) ?? string.Empty;
                        sitenews.Url = ObjectEx.GetString(row["Url"]) ?? string.Empty;
                        sitenews.NewsDescription = ObjectEx.GetString(row["NewsDescription"]) ?? string.Empty;
                        sitenews.Theme = ObjectEx.GetString(row["Theme"]) ?? string.Empty;
                        sitenews.NewsEnums = (ObjectEx.GetString(row["NewsEnums"]) ?? string.Empty).ToLower();
                        // PinglunCount is mapped as a string, with empty text when the value is
                        // null.
                        sitenews.PinglunCount = ObjectEx.GetString(row["PinglunCount"]) ?? string.Empty;

                        ListNews.Add(sitenews);
                    }
                }

                return ListNews;
            }
            catch (Exception ex)
            {
                total = 0;
                return null;
            }
        }
    }
}
