/*
 * Reads and updates news records in a MySQL database for the web monitor. Paged reads go through
 * GetNewsTable or GetNewsTableWithContent. Both normalise the sort column and direction with
 * BuildOrderClause, build a parameter array with CommonClass.SetPagerParameters, and read the
 * total row count back from the array's last parameter. GetNewsList and DataTableToList then turn
 * the rows into tb_sitenews models. Single-record reads join the news row with its body from a
 * separate contents table, while each update, delete, colour, bold and flag change calls one
 * stored procedure, and deletion also clears the ids from the Sphinx index once the database
 * delete reports success.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using WebMonitor.Model;
using System.Web;
using WebMonitor.Utility;

namespace WebMonitor.CustomClass
{
	/// <summary>
	/// Has only static members and no fields, so calls share no state and can be made in any order.
	/// </summary>
	public class NewsClass
	{
        /// <summary>
        /// Serves as the select list for paging and single-record reads, and also as the whitelist
        /// BuildOrderClause checks sort names against, so a column added here becomes both
        /// selectable and sortable.
        /// </summary>
        public static string DefaultColums
        {
            get { return "newsid,siteid,newstitle,newsauthor,crawltime,newssource,pubtime,newsflag,newstype,keywords,url,newsdescription,theme,newsenums,PinglunCount,newslable,content,bgcolor,titlecolor,istitlebold"; }
        }

        /// <summary>
        /// Returns null rather than an empty list when whereStr is null or empty, leaving total at
        /// 0 without querying. It also returns null when the page has no rows, so callers must
        /// check for null before iterating.
        /// </summary>
        public static List<tb_sitenews> GetNewsList(int page, int rows, string sortStr, string orderStr, string whereStr, out int total)
        {
            
            total = 0;
            if (string.IsNullOrEmpty(whereStr)) {
                return null;
            }
            List<tb_sitenews> records = null;
            DataTable dt = GetNewsTable(page, rows, sortStr, orderStr, whereStr, out total);

            if (null == dt || dt.Rows.Count == 0)
            {
                return null;
            }
            records = new List<tb_sitenews>();
            tb_sitenews model = null;
            foreach (DataRow dr in dt.Rows)
            {
                model = new tb_sitenews();

                // NewsID, SiteID and NewsFlag use .Value, so a row where GetInt or GetBoolean
                // yields null throws InvalidOperationException instead of being skipped.
                model.NewsID = ObjectEx.GetInt(dr["newsid"]).Value;
                model.SiteID = ObjectEx.GetInt(dr["siteid"]).Value;
                // The title is trimmed before the markup fragments are removed. For example, "
                // Hello<br/> " trims to "Hello<br/>" and then becomes "Hello"; a space left before
                // "<br/>" would remain.
                model.NewsTitle = (ObjectEx.GetString(dr["newstitle"]) ?? string.Empty).Trim().Replace("<!--emotion--><!-- -->", "").Replace("<br/>","");
                model.NewsAuthor = ObjectEx.GetString(dr["newsauthor"]) ?? string.Empty;
                model.NewsSource = ObjectEx.GetString(dr["newssource"]) ?? string.Empty;
                model.CrawlTime = ObjectEx.GetDateTime(dr["crawltime"]);
                model.PubTime = ObjectEx.GetDateTime(dr["pubtime"]);
                model.NewsFlag = ObjectEx.GetBoolean(dr["newsflag"]).Value;
                model.NewsType = ObjectEx.GetInt(dr["newstype"]);
                model.KeyWords = ObjectEx.GetString(dr["keywords"]) ?? string.Empty;
                model.Url = ObjectEx.GetString(dr["url"]) ?? string.Empty;
                model.NewsDescription = ObjectEx.GetString(dr["newsdescription"]) ?? string.Empty;
                model.Theme = ObjectEx.GetString(dr["theme"]) ?? string.Empty;
                // ToLower without a culture argument lowercases by the current culture's rules.
                model.NewsEnums = (ObjectEx.GetString(dr["newsenums"]) ?? string.Empty).ToLower();
                model.PinglunCount = ObjectEx.GetString(dr["PinglunCount"]) ?? string.Empty;
                // A null label becomes 0, whereas NewsType on the line above stays nullable.
                model.NewsLable = ObjectEx.GetInt(dr["newslable"]) ?? 0;

                records.Add(model);
            }
            return records;
        }
        /// <summary>
        /// When no sort is given, the sort falls back to pubtime and orderStr is passed on as is,
        /// so an empty order yields a clause with no direction word. A sort given without an order
        /// gets "asc". For example, sort "PubTime" with order null becomes "pubtime asc".
        /// </summary>
        public static DataTable GetNewsTable(int page, int rows, string sortStr, string orderStr, string whereStr, out int total)
        {
            if (!string.IsNullOrEmpty(sortStr))
            {
                if (string.IsNullOrEmpty(orderStr))
                {
                    orderStr = "asc";
                }
            }
            else
            {
                sortStr = "pubtime";
            }
            // Only a column name found in DefaultColums reaches the order clause. Any other sort
            // text is replaced by pubtime inside BuildOrderClause.
            string sqlstr = BuildOrderClause(DefaultColums, sortStr, orderStr);
            MySqlParameter[] oParams = CommonClass.SetPagerParameters("sitenews", DefaultColums, page, rows, sqlstr, whereStr);
            DataTable dt = CommonClass.GetDataTable(oParams);
            // The total is taken from the last parameter, and only after GetDataTable has run, so
            // SetPagerParameters must keep the count output in the final position. A null value
            // there gives 0.
            total = System.Convert.ToInt32(oParams[oParams.Length - 1].Value ?? 0);
            return dt;
        }
        /// <summary>
        /// Follows the same defaults as GetNewsTable but queries the seeds_pros table and appends
        /// content to both the select list and the sort whitelist.
        /// </summary>
        public static DataTable GetNewsTableWithContent(int page, int rows, string sortStr, string orderStr, string whereStr, out int total)
        {
            if (!string.IsNullOrEmpty(sortStr))
            {
                if (string.IsNullOrEmpty(orderStr))
                {
                    orderStr = "asc";
                }
            }
            else
            {
                sortStr = "pubtime";
            }
            string sqlstr = BuildOrderClause(DefaultColums + ",content", sortStr, orderStr);
            MySqlParameter[] oParams = CommonClass.SetPagerParameters("seeds_pros", DefaultColums + ",content", page, rows, sqlstr, whereStr);
            DataTable dt = CommonClass.GetDataTable(oParams);
            total = System.Convert.ToInt32(oParams[oParams.Length - 1].Value ?? 0);
            return dt;
        }
        /// <summary>
        /// Builds "column direction" for the pager. With sort " NewsTitle " and order "DESC" it
        /// returns "newstitle DESC". With sort "other" and order "up" it returns "pubtime asc".
        /// With order empty it returns the column followed by a single space.
        /// </summary>
        private static string BuildOrderClause(string columns, string sortStr, string orderStr)
        {
            string sort = (sortStr ?? string.Empty).Trim();
            // The match ignores case but returns the list's own spelling, so the clause always
            // uses the canonical column name. When no column matches, the result is null and
            // pubtime is used below.
            string column = columns.Split(',').Select(c => c.Trim())
                .FirstOrDefault(c => string.Equals(c, sort, StringComparison.OrdinalIgnoreCase));
            string order = (orderStr ?? string.Empty).Trim();
            // An empty order is kept empty. Any text other than asc or desc, in any case, is
            // forced to "asc". A valid order keeps the caller's casing.
            if (order.Length > 0
                && !string.Equals(order, "asc", StringComparison.OrdinalIgnoreCase)
                && !string.Equals(order, "desc", StringComparison.OrdinalIgnoreCase))
            {
                order = "asc";
            }
            return string.Format("{0} {1}", column ?? "pubtime", order);
        }
        /// <summary>
        /// Returns null when the query returns no table or a row count other than exactly one, so
        /// duplicate ids also give null. Unlike the list mappers, the string fields here may stay
        /// null, and Theme, NewsEnums and NewsLable are not filled.
        /// </summary>
        public static tb_sitenews GetNewsEntity(string newsId) {
            tb_sitenews news = null;
            DataTable dt = CommonClass.GetEntity("sitenews", "newsid", newsId, DefaultColums);
            if (null == dt)
            {
                return null;
            }
            if (dt.Rows.Count == 1)
            {
                news = new tb_sitenews();
                news.NewsID = ObjectEx.GetInt(dt.Rows[0]["newsid"]).Value;
                news.SiteID = ObjectEx.GetInt(dt.Rows[0]["siteid"]).Value;
                news.NewsTitle = ObjectEx.GetString(dt.Rows[0]["newstitle"]);
                news.NewsAuthor = ObjectEx.GetString(dt.Rows[0]["newsauthor"]);
                news.CrawlTime = ObjectEx.GetDateTime(dt.Rows[0]["crawltime"]);
                news.NewsSource = ObjectEx.GetString(dt.Rows[0]["newssource"]);
                news.PubTime = ObjectEx.GetDateTime(dt.Rows[0]["pubtime"]);
                news.NewsFlag = ObjectEx.GetBoolean(dt.Rows[0]["newsflag"]).Value;
                news.KeyWords = ObjectEx.GetString(dt.Rows[0]["keywords"]);
                news.Url = ObjectEx.GetString(dt.Rows[0]["url"]);
                news.NewsType = ObjectEx.GetInt(dt.Rows[0]["newstype"]);
                news.NewsDescription = ObjectEx.GetString(dt.Rows[0]["newsdescription"]);
                news.PinglunCount = ObjectEx.GetString(dt.Rows[0]["PinglunCount"]) ?? string.Empty;
                // The body lives in sitenews_contents and is only looked up once the main row has
                // been found. If that lookup does not return exactly one row, Content is set to an
                // empty string rather than left null.
                DataTable dtTemp = CommonClass.GetEntity("sitenews_contents", "newsid", newsId, "content");
                if (dtTemp != null && dtTemp.Rows.Count == 1)
                {
                    news.Content = ObjectEx.GetString(dtTemp.Rows[0]["content"]);
                }
                else
                {
                    news.Content = "";
                }
            }
            return news;
        }
        /// <summary>
        /// 更新新闻
        /// </summary>
        public static bool NewsUpdate(
            string newsId, string nTitle,string nDescription,
            string nAuthor,string nSource,int nType,DateTime? nPubTime,string nContent)
        {
            // Parameter names must match those of sp_sitenews_Update. The last two are outputs the
            // procedure fills with its error number and text, and the bool result comes from
            // CommonClass.Execute.
            MySqlParameter[] oParams = new MySqlParameter[] {
				new MySqlParameter{ ParameterName = "@rNewsID", DbType = DbType.Int32, Value = newsId },
				new MySqlParameter{ ParameterName = "@rTitle", DbType = DbType.String, Value = nTitle },
                new MySqlParameter{ ParameterName = "@rDescription", DbType = DbType.String, Value = nDescription },
                new MySqlParameter{ ParameterName = "@rAuthor", DbType = DbType.String, Value = nAuthor },
                new MySqlParameter{ ParameterName = "@rSource", DbType = DbType.String, Value = nSource },
                new MySqlParameter{ ParameterName = "@rType", DbType = DbType.Int32, Value = nType },
                new MySqlParameter{ ParameterName = "@rPubTime", Value = nPubTime, DbType=DbType.String},
                new MySqlParameter{ ParameterName = "@rContent", Value = nContent, DbType=DbType.String},
				new MySqlParameter{ ParameterName = "@rErrorNumber", DbType = DbType.Int32, Direction = ParameterDirection.Output },
				new MySqlParameter{ ParameterName = "@rErrorDescription", DbType = DbType.String, Direction = ParameterDirection.Output }
			};
            return CommonClass.Execute("sp_sitenews_Update", oParams);
        }
        /// <summary>
        /// 更新评论数
        /// </summary>
        /// <param name="newsId"></param>
        /// <param name="pingLunCount"></param>
        public static void UpdatePingLunCount(string newsId, int pingLunCount) {
            // The count is sent under DbType.String even though it arrives as an int, and no error
            // output parameters are declared for this procedure.
            MySqlParameter[] oParams = new MySqlParameter[] {
				new MySqlParameter{ ParameterName = "@rNewsID", DbType = DbType.Int32, Value = newsId },
                new MySqlParameter{ ParameterName = "@rPingLunCount", DbType = DbType.String, Value = pingLunCount }
			};
            // Any exception from the call is caught and discarded, so the method gives callers no
            // signal about whether the count was stored.
            try
            {
                DBHelper.Mysql.ExecuteNoneQuery("sp_sitenews_updatePingLunCount", CommandType.StoredProcedure, oParams);
            }
            catch { 
                
            }
        }
        public static bool NewsDelete(string ids) {
            // ids is one string handed unchanged to the procedure and, on success, to the Sphinx
            // delete.
            MySqlParameter[] oParams = new MySqlParameter[] {
				new MySqlParameter{ ParameterName = "@rIds", DbType = DbType.String, Value = ids },
				new MySqlParameter{ ParameterName = "@rErrorNumber", DbType = DbType.Int32, Direction = ParameterDirection.Output },
				new MySqlParameter{ ParameterName = "@rErrorDescription", DbType = DbType.String, Direction = ParameterDirection.Output }
			};
            // The database delete runs first. The index entries are removed only when Execute
            // returns true, so a failed delete leaves the index untouched.
            bool flag = CommonClass.Execute("sp_sitenews_delete", oParams);
            if (flag)
            {
                DBHelper.DBSphinxQL.DeleteSphinx(ids);
            }
            return flag;
        }
        /// <summary>
        /// 根据天数查询记录数
        /// </summary>
        /// <param name="days"></param>
        /// <returns></returns>
        public static int GetNewsCount(string days) {
            // The day count is passed as text, and the counting rule is left to
            // sp_sitenews_getcountbydays.
            MySqlParameter[] oParams = new MySqlParameter[] {
				new MySqlParameter{ ParameterName = "@rDays", DbType = DbType.String, Value = days }
			};            
            // A null scalar from the procedure becomes 0.
            return System.Convert.ToInt32(DBHelper.Mysql.ExecuteScaler("sp_sitenews_getcountbydays", CommandType.StoredProcedure, oParams)??0);
        }

        /// <summary>
        /// 设置背景色
        /// </summary>
        /// <param name="newsId"></param>
        /// <param name="color16"></param>
        /// <returns></returns>
        public static bool SetBgColor(int newsId, string color16)
        {
            // color16 is stored exactly as given. Its format is neither checked nor changed here.
            MySqlParameter[] oParams = new MySqlParameter[] {
				new MySqlParameter{ ParameterName = "@rNewsId", DbType = DbType.Int32, Value = newsId },
				new MySqlParameter{ ParameterName = "@rColor16", DbType = DbType.String, Value = color16 },
				new MySqlParameter{ ParameterName = "@rErrorNumber", DbType = DbType.Int32, Direction = ParameterDirection.Output },
				new MySqlParameter{ ParameterName = "@rErrorDescription", DbType = DbType.String, Direction = ParameterDirection.Output }
			};
            return CommonClass.Execute("sp_sitenews_setbgcolor", oParams);
        }

        /// <summary>
        /// 设置字体色
        /// </summary>
        /// <param name="newsId"></param>
        /// <param name="color16"></param>
        /// <returns></returns>
        public static bool SetTitleColor(int newsId, string color16)
        {
            // Has the same parameter layout as SetBgColor and differs only in the procedure
            // called.
            MySqlParameter[] oParams = new MySqlParameter[] {
				new MySqlParameter{ ParameterName = "@rNewsId", DbType = DbType.Int32, Value = newsId },
				new MySqlParameter{ ParameterName = "@rColor16", DbType = DbType.String, Value = color16 },
				new MySqlParameter{ ParameterName = "@rErrorNumber", DbType = DbType.Int32, Direction = ParameterDirection.Output },
				new MySqlParameter{ ParameterName = "@rErrorDescription", DbType = DbType.String, Direction = ParameterDirection.Output }
			};
            return CommonClass.Execute("sp_sitenews_settitlecolor", oParams);
        }


        /// <summary>
        /// 字体色加粗
        /// </summary>
        /// <param name="newsId"></param>
        /// <param name="isBold"></param>
        /// <returns></returns>
        public static bool SetTitleBold(int newsId, bool isBold)
        {
            // The bold state is sent as a Boolean, so one procedure serves both setting and
            // clearing bold.
            MySqlParameter[] oParams = new MySqlParameter[] {
				new MySqlParameter{ ParameterName = "@rNewsId", DbType = DbType.Int32, Value = newsId },
                new MySqlParameter{ ParameterName = "@rIsBold", DbType = DbType.Boolean, Value = isBold },
				new MySqlParameter{ ParameterName = "@rErrorNumber", DbType = DbType.Int32, Direction = ParameterDirection.Output },
				new MySqlParameter{ ParameterName = "@rErrorDescription", DbType = DbType.String, Direction = ParameterDirection.Output }
			};
            return CommonClass.Execute("sp_sitenews_settitlebold", oParams);
        }

        /// <summary>
        /// 标注
        /// </summary>
        /// <param name="newsId"></param>
        /// <returns></returns>
        public static bool SetFlag(int newsId)
        {
            // Only the id is sent, so what the flag becomes is decided entirely by
            // sp_sitenews_setflag.
            MySqlParameter[] oParams = new MySqlParameter[] {
				new MySqlParameter{ ParameterName = "@rNewsId", DbType = DbType.Int32, Value = newsId },
				new MySqlParameter{ ParameterName = "@rErrorNumber", DbType = DbType.Int32, Direction = ParameterDirection.Output },
				new MySqlParameter{ ParameterName = "@rErrorDescription", DbType = DbType.String, Direction = ParameterDirection.Output }
			};
            return CommonClass.Execute("sp_sitenews_setflag", oParams);
        }
        /// <summary>
        /// Returns null on an empty result or when the query throws. If an exception occurs part
        /// way through the loop, the rows mapped so far are still returned. Unlike GetNewsList,
        /// titles are not cleaned, Content is mapped, and NewsEnums and NewsLable are left unset.
        /// </summary>
        public static List<tb_sitenews> GetNewsListByIds(string ids)
        {
            List<tb_sitenews> records = null;
            try
            {
                DataTable dt = DBHelper.Mysql.GetDataTable("sp_sitenews_getbyids", CommandType.StoredProcedure,
                new MySqlParameter[] 
                { 
                    new MySqlParameter{ ParameterName = "@rNewsIds", Value = ids, DbType=DbType.String }
                });

                if (null == dt || dt.Rows.Count == 0)
                {
                    return null;
                }
                records = new List<tb_sitenews>();
                tb_sitenews model = null;
                foreach (DataRow dr in dt.Rows)
                {
                    model = new tb_sitenews();

                    model.NewsID = ObjectEx.GetInt(dr["newsid"]).Value;
                    model.SiteID = ObjectEx.GetInt(dr["siteid"]).Value;
                    model.NewsTitle = ObjectEx.GetString(dr["newstitle"]) ?? string.Empty;
                    model.NewsAuthor = ObjectEx.GetString(dr["newsauthor"]) ?? string.Empty;
                    model.NewsSource = ObjectEx.GetString(dr["newssource"]) ?? string.Empty;
                    model.CrawlTime = ObjectEx.GetDateTime(dr["crawltime"]);
                    model.PubTime = ObjectEx.GetDateTime(dr["pubtime"]);
                    model.NewsFlag = ObjectEx.GetBoolean(dr["newsflag"]).Value;
                    model.NewsType = ObjectEx.GetInt(dr["newstype"]);
                    model.KeyWords = ObjectEx.GetString(dr["keywords"]) ?? string.Empty;
                    model.Url = ObjectEx.GetString(dr["url"]) ?? string.Empty;
                    model.NewsDescription = ObjectEx.GetString(dr["newsdescription"]) ?? string.Empty;
                    model.Theme = ObjectEx.GetString(dr["theme"]) ?? string.Empty;
                    model.Content = ObjectEx.GetString(dr["content"]) ?? string.Empty;
                    model.PinglunCount = ObjectEx.GetString(dr["PinglunCount"]) ?? string.Empty;

                    records.Add(model);
                }
            }
            catch { }
            return records;
        }
        /// <summary>
        /// Returns the raw table from the same procedure as GetNewsListByIds, or null if the query
        /// throws.
        /// </summary>
        public static DataTable GetNewsTableByIds(string ids)
        {
            DataTable dt = null;
            try
            {
                dt = DBHelper.Mysql.GetDataTable("sp_sitenews_getbyids", CommandType.StoredProcedure,
                new MySqlParameter[] 
                { 
                    new MySqlParameter{ ParameterName = "@rNewsIds", Value = ids, DbType=DbType.String }
                });

                // Decoding runs only when a content column exists. It rewrites each row in place,
                // so "&lt;p&gt;" becomes "<p>" in the returned table.
                if (dt != null && dt.Columns.Contains("content"))
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        // Each row has its own try, so a row that fails to decode keeps its
                        // original value while the remaining rows are still processed.
                        try
                        {
                            dr["content"] = System.Web.HttpUtility.HtmlDecode(ObjectEx.GetString(dr["content"]) ?? string.Empty);
                        }
                        catch { }
                    }
                }
            }
            catch
            {
            }
            return dt;
        }

        /// <summary>
        /// Maps a table already fetched elsewhere, using the same title cleaning as GetNewsList. It
        /// returns an empty list for a table with no rows, but dt must not be null because dt.Rows
        /// is read directly.
        /// </summary>
        public static IList<tb_sitenews> DataTableToList(DataTable dt)
        {
            //定义集合
            IList<tb_sitenews> result = new List<tb_sitenews>();
            //定义临时实体
            tb_sitenews model = null;
            foreach (DataRow dr in dt.Rows)
            {
                model = new tb_sitenews();

                // As in GetNewsList, a null id, site id or flag throws here instead of skipping
                // the row.
                model.NewsID = ObjectEx.GetInt(dr["newsid"]).Value;
                model.SiteID = ObjectEx.GetInt(dr["siteid"]).Value;
                model.NewsTitle = (ObjectEx.GetString(dr["newstitle"]) ?? string.Empty).Trim().Replace("<!--emotion--><!-- -->", "").Replace("<br/>", "");
                model.NewsAuthor = ObjectEx.GetString(dr["newsauthor"]) ?? string.Empty;
                model.NewsSource = ObjectEx.GetString(dr["newssource"]) ?? string.Empty;
                model.CrawlTime = ObjectEx.GetDateTime(dr["crawltime"]);
                model.PubTime = ObjectEx.GetDateTime(dr["pubtime"]);
                model.NewsFlag = ObjectEx.GetBoolean(dr["newsflag"]).Value;
                model.NewsType = ObjectEx.GetInt(dr["newstype"]);
                model.KeyWords = ObjectEx.GetString(dr["keywords"]) ?? string.Empty;
                model.Url = ObjectEx.GetString(dr["url"]) ?? string.Empty;
                model.NewsDescription = ObjectEx.GetString(dr["newsdescription"]) ?? string.Empty;
                model.Theme = ObjectEx.GetString(dr["theme"]) ?? string.Empty;
                // The table passed in must contain a newsenums column, along with every other
                // column read in this loop, or the indexer throws.
                model.NewsEnums = (ObjectEx.GetString(dr["newsenums"]) ?? string.Empty).ToLower();
                model.PinglunCount = ObjectEx.GetString(dr["PinglunCount"]) ?? string.Empty;

                //添加到集合
                result.Add(model);
            }
            //返回
            return result;
        }
	}
}
